/*
 * Validates a multi-part activation key and, when it is accepted, records the activation through
 * the registry and database helpers and thanks the user. RunFullCheck is the entry point. In
 * pre-registration mode it activates at once. Otherwise it decodes trial start and end dates from
 * the first two codes with the Check lookup methods, verifies the checksum and license type, and
 * requires the current time to fall between the two dates. The lookup methods map fixed code
 * strings to numbers and return an out-of-range value for anything unknown, so the range tests in
 * RunFullCheck reject it.
 */
using System;
using Flash;

namespace Flash_Enums
{
	public class Registration_Key_DB_License_Type
	{
        /// <summary>
        /// Returns true only after the activation has been stored, and false after showing the
        /// invalid-key message. In the trial branch Code_1_In must hold at least eight characters:
        /// the start month, day and year codes sit at offsets 0, 2 and 4, with lengths 2, 2 and 4.
        /// Code_2_In holds the end date in the same layout. Code_3_In selects the license type and
        /// Code_5_In carries the checksum.
        /// </summary>
        public bool RunFullCheck(string Code_1_In, string Code_2_In, string Code_3_In, string Code_4_In, string Code_5_In, string Code_6_In, int Check_Type, bool PreReg)
        {
            if (PreReg == true) // if the dialog is being loaded in a pre-reg context
            {
                // In this branch no date, checksum or license-type test runs. Whatever
                // CheckLicenseType returns, including 100 for an unknown code, is passed to
                // DB_Register.
                int intLicenseType = this.CheckLicenseType(Code_3_In);

                Flash_Utils.PPDB_DAL_REGISTRY_SET objSetRegistry = new Flash_Utils.PPDB_DAL_REGISTRY_SET();
                objSetRegistry.Activate(Code_6_In, Code_1_In, Code_2_In, Code_3_In, Code_4_In, Code_5_In);

                Flash_Utils.Flash_DB_Registration objRegister = new Flash_Utils.Flash_DB_Registration();
                // DB_Register gets codes one to five joined into a single string, plus Code_6_In
                // and the license number separately. Activate, above, takes Code_6_In first and
                // then the other five in order.
                objRegister.DB_Register(Code_1_In + Code_2_In + Code_3_In + Code_4_In + Code_5_In, Code_6_In, intLicenseType);


                FlashBox objFlashBox = new FlashBox("Thank you for activating your copy of Flash!.", "Flash!", FlashUtils.UserInputWindowButtons.OK, FlashUtils.MessageBoxIcons.OffSite);
                objFlashBox.ShowDialog();
                objFlashBox.Close();
                return true;
            }
            else // the dialog is being loaded in a free trial context
            {
                // check the all date values are within acceptable trial evaluation date values
                bool blnProperCode = false;

                int intStartMonth;
                try
                {
                    // Substring throws if Code_1_In is null or too short for the requested range,
                    // and the catch turns that into the invalid-key message. For example, a
                    // three-character Code_1_In passes this call but fails at Substring(2, 2),
                    // because the range needs a length of at least four.
                    intStartMonth = this.CheckStartMonth(Code_1_In.Substring(0, 2));
                }
                catch
                {
                    FlashBox objFlashBox1 = new FlashBox("The key you entered is not valid.", "Flash!", FlashUtils.UserInputWindowButtons.OK, FlashUtils.MessageBoxIcons.Exclamation);
                    objFlashBox1.ShowDialog();
                    objFlashBox1.Close();
                    return false;
                }

                // CheckStartMonth returns 101 for a code missing from its table, so this test also
                // catches unknown codes. Each range test sets blnProperCode to true on failure.
                // All six parts are decoded before the flag is read, so a bad part is reported
                // only once, at the end.
                if (intStartMonth > 12)
                {
                    blnProperCode = true;
                }


                int intStartDay;
                try
                {
                    intStartDay = this.CheckStartDay(Code_1_In.Substring(2, 2));
                }
                catch
                {
                    FlashBox objFlashBox1 = new FlashBox("The key you entered is not valid.", "Flash!", FlashUtils.UserInputWindowButtons.OK, FlashUtils.MessageBoxIcons.Exclamation);
                    objFlashBox1.ShowDialog();
                    objFlashBox1.Close();
                    return false;
                }
                // The unknown-day value is also 101. Only the upper bound is tested, because every
                // value in the day tables is at least 1.
                if (intStartDay > 31)
                {
                    blnProperCode = true;
                }



                int intStartYear;

                try
                {
                    intStartYear = this.CheckStartYear(Code_1_In.Substring(4, 4));
                }
                catch
                {
                    FlashBox objFlashBox1 = new FlashBox("The key you entered is not valid.", "Flash!", FlashUtils.UserInputWindowButtons.OK, FlashUtils.MessageBoxIcons.Exclamation);
                    objFlashBox1.ShowDialog();
                    objFlashBox1.Close();
                    return false;
                }

                // The year lookups return 100 for unknown codes, which is below 2004 and so is
                // flagged here.
                if (intStartYear < 2004)
                {
                    blnProperCode = true;
                }


                int intEndMonth;

                try
                {
                    // The end date is read from the same offsets of Code_2_In but through the End
                    // lookup tables. Those tables give the same code strings different values, so
                    // one code decodes to different start and end numbers.
                    intEndMonth = this.CheckEndMonth(Code_2_In.Substring(0, 2));
                }
                catch
                {
                    FlashBox objFlashBox1 = new FlashBox("The key you entered is not valid.", "Flash!", FlashUtils.UserInputWindowButtons.OK, FlashUtils.MessageBoxIcons.Exclamation);
                    objFlashBox1.ShowDialog();
                    objFlashBox1.Close();
                    return false;
                }

                if (intEndMonth > 12)
                {
                    blnProperCode = true;
                }


                int intEndDay;

                try
                {
                    intEndDay = this.CheckEndDay(Code_2_In.Substring(2, 2));
                }
                catch
                {
                    FlashBox objFlashBox1 = new FlashBox("The key you entered is not valid.", "Flash!", FlashUtils.UserInputWindowButtons.OK, FlashUtils.MessageBoxIcons.Exclamation);
                    objFlashBox1.ShowDialog();
                    objFlashBox1.Close();
                    return false;
                }

                if (intEndDay > 31)
                {
                    blnProperCode = true;
                }


                int intEndYear;

                try
                {
                    intEndYear = this.CheckEndYear(Code_2_In.Substring(4, 4));
                }
                catch
                {
                    FlashBox objFlashBox1 = new FlashBox("The key you entered is not valid.", "Flash!", FlashUtils.UserInputWindowButtons.OK, FlashUtils.MessageBoxIcons.Exclamation);
                    objFlashBox1.ShowDialog();
                    objFlashBox1.Close();
                    return false;
                }


                if (intEndYear < 2004)
                {
                    blnProperCode = true;
                }

                // Reached only when all six lookups ran without throwing. Rejecting here, before
                // the DateTime constructors, keeps sentinel values such as month 101 or year 100
                // away from them.
                if (blnProperCode == true)
                {
                    FlashBox objFlashBox1 = new FlashBox("The key you entered is not valid.", "Flash!", FlashUtils.UserInputWindowButtons.OK, FlashUtils.MessageBoxIcons.Exclamation);
                    objFlashBox1.ShowDialog();
                    objFlashBox1.Close();
                    return false;
                }

                // Both dates fall at midnight at the start of their day.
                DateTime dtStart = new DateTime(intStartYear, intStartMonth, intStartDay);

                DateTime dtEnd = new DateTime(intEndYear, intEndMonth, intEndDay);

                // Local time is used for the comparison.
                DateTime dtNow = System.DateTime.Now;

                int intLicenseType = this.CheckLicenseType(Code_3_In);

                // Code_5_In is passed as the checksum argument, so Code_4_In takes no part in the
                // checksum.
                bool CheckSum = this.CheckSecurityCheckSum(Code_1_In, Code_2_In, Code_3_In, Code_5_In);


                // Both bounds are inclusive, but dtEnd is midnight at the start of the end day, so
                // the key stops being accepted once that day begins. For example, with an end date
                // of 10 March 2010, the check passes up to 9 March 2010 at 23:59:59.
                if ((dtStart <= dtNow) && (dtEnd >= dtNow))
                {
                    if (CheckSum == true)
                    {
                        // Accepts the codes that map to 1 through 20, 90 and 91. It rejects the
                        // code that maps to 92 and any unknown code, which maps to 100.
                        if (intLicenseType < 92)
                        {
                            Flash_Utils.PPDB_DAL_REGISTRY_SET objSetRegistry = new Flash_Utils.PPDB_DAL_REGISTRY_SET();
                            objSetRegistry.Activate(Code_6_In, Code_1_In, Code_2_In, Code_3_In, Code_4_In, Code_5_In);

                            Flash_Utils.Flash_DB_Registration objRegister = new Flash_Utils.Flash_DB_Registration();
                            objRegister.DB_Register(Code_1_In + Code_2_In + Code_3_In + Code_4_In + Code_5_In, Code_6_In, intLicenseType);


                            FlashBox objFlashBox = new FlashBox("Thank you for activating your copy of Flash!.", "Flash!", FlashUtils.UserInputWindowButtons.OK, FlashUtils.MessageBoxIcons.OffSite);
                            objFlashBox.ShowDialog();
                            objFlashBox.Close();

                            return true;
                        }
                        else
                        {
                            FlashBox objFlashBox = new FlashBox("The key you entered is not valid.", "Flash!", FlashUtils.UserInputWindowButtons.OK, FlashUtils.MessageBoxIcons.Exclamation);
                            objFlashBox.ShowDialog();
                            objFlashBox.Close();
                            return false;
                        }
                    }
                    else
                    {
                        FlashBox objFlashBox = new FlashBox("The key you entered is not valid.", "Flash!", FlashUtils.UserInputWindowButtons.OK, FlashUtils.MessageBoxIcons.Exclamation);
                        objFlashBox.ShowDialog();
                        objFlashBox.Close();
                        return false;
                    }
                }
                else
                {
                    FlashBox objFlashBox = new FlashBox("The key you entered is not valid.", "Flash!", FlashUtils.UserInputWindowButtons.OK, FlashUtils.MessageBoxIcons.Exclamation);
                    objFlashBox.ShowDialog();
                    objFlashBox.Close();
                    return false;
                }
            }
        }
            
            

        /// <summary>
        /// Maps each known four-character code to a license type number by exact, case-sensitive
        /// match. Any other input returns 100, and so does null, because a switch on a null string
        /// falls through without throwing. The break after each return is never reached.
        /// </summary>
        public int CheckLicenseType(string Code_In)
		{
			switch(Code_In)
			{
				case "5X1A":
					return 1;
					break;
				case "N2BF":
					return 2;
					break;
				case "4B0D":
					return 3;
					break;
				case "DB4A":
					return 4;
					break;
				case "CAF5":
					return 5;
					break;
				case "5TDE":
					return 6;
					break;
				case "48K7":
					return 7;
					break;
				case "4W8Q":
					return 8;
					break;
				case "F3N7":
					return 9;
					break;
				case "9X8X":
					return 10;
					break;
				case "X6A8":
					return 11;
					break;
				case "F4D7":
					return 12;
					break;
				case "9VED":
					return 13;
					break;
				case "AA0F":
					return 14;
					break;
				case "A8Z3":
					return 15;
					break;
				case "B9R5":
					return 16;
					break;
				case "3A4B":
					return 17;
					break;
				case "0C4P":
					return 18;
					break;
				case "5F2P":
					return 19;
					break;
				case "AC2V":
					return 20;
					break;
				case "A7C1":
					return 90;
					break;
				case "FF4N":
					return 91;
					break;
				case "N6XD":
					return 92;
					break;
			}
			return 100;
		}

		/// <summary>
		/// A case-sensitive lookup of a two-character code that returns a month from 1 to 12.
		/// Unknown codes return 101, so the greater-than-12 test in RunFullCheck rejects them.
		/// </summary>
		public int CheckStartMonth(string Code_In)
		{
			switch(Code_In)
			{
				case "0A":
					return 1;
					break;
				case "2D":
					return 2;
					break;
				case "F7":
					return 3;
					break;
				case "G1":
					return 4;
					break;
				case "X5":
					return 5;
					break;
				case "8E":
					return 6;
					break;
				case "4Q":
					return 7;
					break;
				case "U6":
					return 8;
					break;
				case "L9":
					return 9;
					break;
				case "0N":
					return 10;
					break;
				case "FF":
					return 11;
					break;
				case "NK":
					return 12;
					break;
			}
			return 101;
		}

		/// <summary>
		/// Uses the same code strings as CheckStartMonth, but each value is one month lower, and
		/// the code that means month 1 there wraps round to 12 here. Unknown codes still return
		/// 101.
		/// </summary>
		public int CheckEndMonth(string Code_In)
		{
			switch(Code_In)
			{
				case "0A":
					return 12;
					break;
				case "2D":
					return 1;
					break;
				case "F7":
					return 2;
					break;
				case "G1":
					return 3;
					break;
				case "X5":
					return 4;
					break;
				case "8E":
					return 5;
					break;
				case "4Q":
					return 6;
					break;
				case "U6":
					return 7;
					break;
				case "L9":
					return 8;
					break;
				case "0N":
					return 9;
					break;
				case "FF":
					return 10;
					break;
				case "NK":
					return 11;
					break;
			}
			return 101;
		}

		/// <summary>
		/// Returns a day from 1 to 31 for each known two-character code and 101 for anything else.
		/// The range test in RunFullCheck only catches that sentinel; it does not check the day
		/// against the month.
		/// </summary>
		public int CheckStartDay(string Code_In)
		{
			switch(Code_In)
			{
				case "QA":
					return 1;
					break;
				case "WS":
					return 2;
					break;
				case "ED":
					return 3;
					break;
				case "RF":
					return 4;
					break;
				case "TG":
					return 5;
					break;
				case "YH":
					return 6;
					break;
				case "UJ":
					return 7;
					break;
				case "IK":
					return 8;
					break;
				case "OL":
					return 9;
					break;
				case "AZ":
					return 10;
					break;
				case "SX":
					return 11;
					break;
				case "DC":
					return 12;
					break;
				case "FV":
					return 13;
					break;
				case "GB":
					return 14;
					break;
				case "HN":
					return 15;
					break;
				case "JM":
					return 16;
					break;
				case "KL":
					return 17;
					break;
				case "QP":
					return 18;
					break;
				case "WO":
					return 19;
					break;
				case "EI":
					return 20;
					break;
				case "RU":
					return 21;
					break;
				case "TY":
					return 22;
					break;
				case "AL":
					return 23;
					break;
				case "SK":
					return 24;
					break;
				case "DJ":
					return 25;
					break;
				case "GH":
					return 26;
					break;
				case "ZM":
					return 27;
					break;
				case "XN":
					return 28;
					break;
				case "VB":
					return 29;
					break;
				case "CR":
					return 30;
					break;
				case "NU":
					return 31;
					break;
			}
			return 101;
		}

		/// <summary>
		/// Uses the same code strings as CheckStartDay, but each value is one day lower, and the
		/// code that means day 1 there wraps round to 31 here. Unknown codes return 101.
		/// </summary>
		public int CheckEndDay(string Code_In)
		{
			switch(Code_In)
			{
				case "QA":
					return 31;
					break;
				case "WS":
					return 1;
					break;
				case "ED":
					return 2;
					break;
				case "RF":
					return 3;
					break;
				case "TG":
					return 4;
					break;
				case "YH":
					return 5;
					break;
				case "UJ":
					return 6;
					break;
				case "IK":
					return 7;
					break;
				case "OL":
					return 8;
					break;
				case "AZ":
					return 9;
					break;
				case "SX":
					return 10;
					break;
				case "DC":
					return 11;
					break;
				case "FV":
					return 12;
					break;
				case "GB":
					return 13;
					break;
				case "HN":
					return 14;
					break;
				case "JM":
					return 15;
					break;
				case "KL":
					return 16;
					break;
				case "QP":
					return 17;
					break;
				case "WO":
					return 18;
					break;
				case "EI":
					return 19;
					break;
				case "RU":
					return 20;
					break;
				case "TY":
					return 21;
					break;
				case "AL":
					return 22;
					break;
				case "SK":
					return 23;
					break;
				case "DJ":
					return 24;
					break;
				case "GH":
					return 25;
					break;
				case "ZM":
					return 26;
					break;
				case "XN":
					return 27;
					break;
				case "VB":
					return 28;
					break;
				case "CR":
					return 29;
					break;
				case "NU":
					return 30;
					break;
			}
			return 101;
		}


		/// <summary>
		/// Returns a year from 2004 to 2016 for each known four-character code. Anything else
		/// returns 100, which RunFullCheck rejects as earlier than 2004.
		/// </summary>
		public int CheckStartYear(string Code_In)
		{

			switch(Code_In)
			{
				case "IDW5":
					return 2004;
					break;
				case "FED6":
					return 2005;
					break;
				case "JYR3":
					return 2006;
					break;
				case "PQH4":
					return 2007;
					break;
				case "KND8":
					return 2008;
					break;
				case "SWA1":
					return 2009;
					break;
				case "ZHE9":
					return 2010;
					break;
				case "LNA5":
					return 2011;
					break;
				case "PKV7":
					return 2012;
					break;
				case "WDI4":
					return 2013;
					break;
				case "SXG7":
					return 2014;
					break;
				case "QPB5":
					return 2015;
					break;
				case "HYE4":
					return 2016;
					break;
			}
			return 100;
		}

		/// <summary>
		/// Its code strings and values do not mirror CheckStartYear entry for entry. An end-year
		/// code is accepted only if it appears in this table, and unknown codes return 100.
		/// </summary>
		public int CheckEndYear(string Code_In)
		{

			switch(Code_In)
			{
				case "HXC6":
					return 2004;
					break;
				case "FED6":
					return 2016;
					break;
				case "JYR3":
					return 2005;
					break;
				case "PQH4":
					return 2006;
					break;
				case "KND8":
					return 2007;
					break;
				case "SQA1":
					return 2008;
					break;
				case "ZHE9":
					return 2009;
					break;
				case "LNA5":
					return 2010;
					break;
				case "PKV7":
					return 2011;
					break;
				case "WDI4":
					return 2012;
					break;
				case "SXG7":
					return 2013;
					break;
				case "QPB5":
					return 2014;
					break;
				case "HYE4":
					return 2015;
					break;
			}
			return 100;
		}

		/// <summary>
		/// Sums the numbers embedded in the first three codes and compares the total with the
		/// number left in the fourth. Uppercase letters become commas in the first three, so each
		/// run of digits becomes a separate number. In the fourth code letters are deleted, so all
		/// its digits join into one number. For example, "12A3", "4B" and "C5" give 12+3+4+5 = 24,
		/// and a fourth code of "2X4" becomes 24, so the method returns true.
		/// </summary>
		public bool CheckSecurityCheckSum(string Code_1_In, string Code_2_In, string Code_3_In, string Code_4_In)
		{
			Code_1_In = Code_1_In.Replace("A",",");
			Code_1_In = Code_1_In.Replace("B",",");
			Code_1_In = Code_1_In.Replace("C",",");
			Code_1_In = Code_1_In.Replace("D",",");
			Code_1_In = Code_1_In.Replace("E",",");
			Code_1_In = Code_1_In.Replace("F",",");
			Code_1_In = Code_1_In.Replace("G",",");
			Code_1_In = Code_1_In.Replace("H",",");
			Code_1_In = Code_1_In.Replace("I",",");
			Code_1_In = Code_1_In.Replace("J",",");
			Code_1_In = Code_1_In.Replace("K",",");
			Code_1_In = Code_1_In.Replace("L",",");
			Code_1_In = Code_1_In.Replace("M",",");
			Code_1_In = Code_1_In.Replace("N",",");
			Code_1_In = Code_1_In.Replace("O",",");
			Code_1_In = Code_1_In.Replace("P",",");
			Code_1_In = Code_1_In.Replace("Q",",");
			Code_1_In = Code_1_In.Replace("R",",");
			Code_1_In = Code_1_In.Replace("S",",");
			Code_1_In = Code_1_In.Replace("T",",");
			Code_1_In = Code_1_In.Replace("U",",");
			Code_1_In = Code_1_In.Replace("V",",");
			Code_1_In = Code_1_In.Replace("W",",");
			Code_1_In = Code_1_In.Replace("X",",");
			Code_1_In = Code_1_In.Replace("Y",",");
			Code_1_In = Code_1_In.Replace("Z",",");


			Code_2_In = Code_2_In.Replace("A",",");
			Code_2_In = Code_2_In.Replace("B",",");
			Code_2_In = Code_2_In.Replace("C",",");
			Code_2_In = Code_2_In.Replace("D",",");
			Code_2_In = Code_2_In.Replace("E",",");
			Code_2_In = Code_2_In.Replace("F",",");
			Code_2_In = Code_2_In.Replace("G",",");
			Code_2_In = Code_2_In.Replace("H",",");
			Code_2_In = Code_2_In.Replace("I",",");
			Code_2_In = Code_2_In.Replace("J",",");
			Code_2_In = Code_2_In.Replace("K",",");
			Code_2_In = Code_2_In.Replace("L",",");
			Code_2_In = Code_2_In.Replace("M",",");
			Code_2_In = Code_2_In.Replace("N",",");
			Code_2_In = Code_2_In.Replace("O",",");
			Code_2_In = Code_2_In.Replace("P",",");
			Code_2_In = Code_2_In.Replace("Q",",");
			Code_2_In = Code_2_In.Replace("R",",");
			Code_2_In = Code_2_In.Replace("S",",");
			Code_2_In = Code_2_In.Replace("T",",");
			Code_2_In = Code_2_In.Replace("U",",");
			Code_2_In = Code_2_In.Replace("V",",");
			Code_2_In = Code_2_In.Replace("W",",");
			Code_2_In = Code_2_In.Replace("X",",");
			Code_2_In = Code_2_In.Replace("Y",",");
			Code_2_In = Code_2_In.Replace("Z",",");


			Code_3_In = Code_3_In.Replace("A",",");
			Code_3_In = Code_3_In.Replace("B",",");
			Code_3_In = Code_3_In.Replace("C",",");
			Code_3_In = Code_3_In.Replace("D",",");
			Code_3_In = Code_3_In.Replace("E",",");
			Code_3_In = Code_3_In.Replace("F",",");
			Code_3_In = Code_3_In.Replace("G",",");
			Code_3_In = Code_3_In.Replace("H",",");
			Code_3_In = Code_3_In.Replace("I",",");
			Code_3_In = Code_3_In.Replace("J",",");
			Code_3_In = Code_3_In.Replace("K",",");
			Code_3_In = Code_3_In.Replace("L",",");
			Code_3_In = Code_3_In.Replace("M",",");
			Code_3_In = Code_3_In.Replace("N",",");
			Code_3_In = Code_3_In.Replace("O",",");
			Code_3_In = Code_3_In.Replace("P",",");
			Code_3_In = Code_3_In.Replace("Q",",");
			Code_3_In = Code_3_In.Replace("R",",");
			Code_3_In = Code_3_In.Replace("S",",");
			Code_3_In = Code_3_In.Replace("T",",");
			Code_3_In = Code_3_In.Replace("U",",");
			Code_3_In = Code_3_In.Replace("V",",");
			Code_3_In = Code_3_In.Replace("W",",");
			Code_3_In = Code_3_In.Replace("X",",");
			Code_3_In = Code_3_In.Replace("Y",",");
			Code_3_In = Code_3_In.Replace("Z",",");


			Code_4_In = Code_4_In.Replace("A","");
			Code_4_In = Code_4_In.Replace("B","");
			Code_4_In = Code_4_In.Replace("C","");
			Code_4_In = Code_4_In.Replace("D","");
			Code_4_In = Code_4_In.Replace("E","");
			Code_4_In = Code_4_In.Replace("F","");
			Code_4_In = Code_4_In.Replace("G","");
			Code_4_In = Code_4_In.Replace("H","");
			Code_4_In = Code_4_In.Replace("I","");
			Code_4_In = Code_4_In.Replace("J","");
			Code_4_In = Code_4_In.Replace("K","");
			Code_4_In = Code_4_In.Replace("L","");
			Code_4_In = Code_4_In.Replace("M","");
			Code_4_In = Code_4_In.Replace("N","");
			Code_4_In = Code_4_In.Replace("O","");
			Code_4_In = Code_4_In.Replace("P","");
			Code_4_In = Code_4_In.Replace("Q","");
			Code_4_In = Code_4_In.Replace("R","");
			Code_4_In = Code_4_In.Replace("S","");
			Code_4_In = Code_4_In.Replace("T","");
			Code_4_In = Code_4_In.Replace("U","");
			Code_4_In = Code_4_In.Replace("V","");
			Code_4_In = Code_4_In.Replace("W","");
			Code_4_In = Code_4_In.Replace("X","");
			Code_4_In = Code_4_In.Replace("Y","");
			Code_4_In = Code_4_In.Replace("Z","");


			int intCode_Length = Code_1_In.Length;

			// Adjacent, leading or trailing letters leave empty pieces, and the test below skips
			// them. The codes must hold only digits and uppercase A to Z. Any other character
			// stays inside a piece and makes Convert.ToInt32 throw FormatException.
			string [] arrCheckSumPieces1 = Code_1_In.Split(',');
			int intCheckCount1 = 0;

			for (int i = 0; i < arrCheckSumPieces1.Length; i++)
			{
				if (arrCheckSumPieces1[i].ToString() != "")
					intCheckCount1 = intCheckCount1 + Convert.ToInt32(arrCheckSumPieces1[i].ToString());
			}

			intCode_Length = Code_2_In.Length;

			string [] arrCheckSumPieces2 = Code_2_In.Split(',');
			int intCheckCount2 = 0;

			for (int i = 0; i < arrCheckSumPieces2.Length; i++)
			{
				if (arrCheckSumPieces2[i].ToString() != "")
					intCheckCount2 = intCheckCount2 + Convert.ToInt32(arrCheckSumPieces2[i].ToString());
			}

			intCode_Length = Code_3_In.Length;

			string [] arrCheckSumPieces3 = Code_3_In.Split(',');
			int intCheckCount3 = 0;

			for (int i = 0; i < arrCheckSumPieces3.Length; i++)
			{
				if (arrCheckSumPieces3[i].ToString() != "")
					intCheckCount3 = intCheckCount3 + Convert.ToInt32(arrCheckSumPieces3[i].ToString());
			}

			int intTotalCheck = intCheckCount1 + intCheckCount2 + intCheckCount3;
			// A fourth code made only of letters becomes empty, and Convert.ToInt32 throws
			// FormatException on an empty string. A digit run too large for an int throws
			// OverflowException.
			int intCheckSumCode = Convert.ToInt32(Code_4_In.ToString());

			// Together, the two tests leave true only when the total equals the checksum exactly.
			if (intTotalCheck < (intCheckSumCode))
				return false;

			if (intTotalCheck > (intCheckSumCode))
				return false;

			return true;
		}
	}
}
