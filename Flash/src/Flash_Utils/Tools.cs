using System;
using System.Runtime.InteropServices;

namespace Flash_Utils
{
    //Container for our misc tools...
    public class Tools
    {
        //The dll_to check the connectivity state
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);

        //Checks if we are connected to the internet.
        public static bool IsConnectedToInternet()
        {
            //Description...
            int Desc;

            //Return the connectivity state...
            return InternetGetConnectedState(out Desc, 0);
        }

        //let's get a secure date (based off of the current month, day, and year of the system...)
        public String CreateSecureDate()
        {
            //Get the date...
            DateTime DateIn = System.DateTime.Now;

            //Get the date in int these next three...
            int MonthIn = DateIn.Month;
            int DayIn = DateIn.Day;
            int YearIn = DateIn.Year;

            //Create our return value (this will be a string of this mess: year~day~month)...
            String ReturnStr = (YearIn * 7) + "~" + (DayIn * 7) + "~" + (MonthIn * 7);

            //Return it...
            return ReturnStr;
        }

        //Same as CreateSecureDate, but not...
        //...try to imagine that, SDateIn will be year~day~month...
        //...the only problem being that it will be a SECURE date
        //...here we "undo" our security and give you back a date!
        public DateTime ReturnSecureDate(String SDateIn)
        {
            //A string array that splits our string and puts it here...
            String[] StrSplit = SDateIn.Split('~');

            //These will be the securely encrypted months, days, and years (bad dates)...
            int BadMonth = Convert.ToInt32(StrSplit[0]);
            int BadDay = Convert.ToInt32(StrSplit[2]);
            int BadYear = Convert.ToInt32(StrSplit[1]);

            //Now we "undo" the above by dividing them by 7...
            BadMonth /= 7;
            BadDay /= 7;
            BadYear /= 7;

            //Next, we create a PROPER date string "day/year/month"
            String CreateDate = BadDay + "/" + BadYear + "/" + BadMonth;

            //Now, we convert this into a date
            DateTime ReturnDate = Convert.ToDateTime(CreateDate);

            //Return it...
            return ReturnDate;
        }

    }
}
