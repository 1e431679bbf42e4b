using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Flash_Utils
{
    /// <summary>
    /// This class contains all the functions for reading and setting..
    /// ..the PPSALES registry values. PLEASE NOTE: All Is_XXX functions are FLAGGED!!!!
    /// </summary>
    public class PPDB_DAL_REGISTRY_SET
    {
        //Values of globals...

        private String Is_First_Run_String = ""; //FLAG VALUE
        /// <summary>
        /// These flag fields hold opaque tokens that the properties below compare against fixed
        /// strings. "NULL" means the registry value was absent when read.
        /// </summary>
        private String Is_Registered = ""; // FLAG VALUE
        private String Is_Logged_In = ""; //FLAG VALUE
        private String Reg_Hash = ""; // FLAG VALUE
        private int Logged_In_As = 0; //If not logged in = 0, otherwise = USER_ID!
        private int Broker_Logged_In_As = 0; //If not logged in = 0, otherwise = BROKER_ID!

        public PPDB_DAL_REGISTRY_SET()
        {
            //Get to registry...
            RegistryKey rk = Microsoft.Win32.Registry.LocalMachine;

            //Open the sub key...
            rk = rk.OpenSubKey("Software\\BriraLio\\Flash\\1.0\\Config", true);

            //Is this new?
            if (rk == null)
            {
                //Create it...
                rk = Microsoft.Win32.Registry.LocalMachine;
                // The constructor creates the Config key when it is missing. The other methods
                // only open it, so they rely on this constructor having run at least once.
                rk = rk.CreateSubKey("Software\\BriraLio\\Flash\\1.0\\Config");
            }

            //Get some values...
            Is_First_Run_String = rk.GetValue("X4-19Bc28-N", "NULL").ToString();
            Is_Registered = rk.GetValue("VZ-0x4eN1-P", "NULL").ToString();
            Reg_Hash = rk.GetValue("MD-99f-0-a", "NULL").ToString();
            // Convert.ToInt32 turns a missing (null) value into 0, which is the "not logged in"
            // id.
            Logged_In_As = Convert.ToInt32(rk.GetValue("9X-pNvvy-0"));
            Broker_Logged_In_As = Convert.ToInt32(rk.GetValue("Vn-Rxvc-0x"));

            //Set logged in...
            rk.SetValue("RM-M9iCC-5", "Qv-816-0x0xN");
            // The stored login token is overwritten, not read, so every new instance starts logged
            // out. Only Requery reads this value back.
            Is_Logged_In = "Qv-816-0x0xN";

            //Is this surely new?
            if (Is_First_Run_String == "NULL")
            {
                //Yes, set it up...
                rk.SetValue("X4-19Bc28-N", "pr98x");
                // A missing value is seeded with the token Is_First_Run maps to true. It stays
                // true until SetupComplete writes the other token.
                Is_First_Run_String = "pr98x";
            }

            //Is this surely new?
            if (Is_Registered == "NULL")
            {
                //Yes, set it up...
                rk.SetValue("VZ-0x4eN1-P", "Mj0c700");
                // The seeded token is the one Is_Activated maps to false.
                Is_Registered = "Mj0c700";
            }

        }

        /// <summary>
        /// Resets login knowledge...
        /// </summary>
        public void Clean()
        {
            //Get to rgistry...
            RegistryKey rk = Microsoft.Win32.Registry.LocalMachine;

            //Get to the settings place...
            rk = rk.OpenSubKey("Software\\BriraLio\\Flash\\1.0\\Config", true);

            //Update user id...
            rk.SetValue("9X-pNvvy-0", 0);
            //Update broker id...
            rk.SetValue("Vn-Rxvc-0x", 0);

            //Update login field...
            rk.SetValue("RM-M9iCC-5", "Qv-816-0x0xN");

        }

        /// <summary>
        /// Requery the registry...
        /// </summary>
        public void Requery()
        {
            //Get to rgistry...
            RegistryKey rk = Microsoft.Win32.Registry.LocalMachine;

            //Get to the settings place...
            rk = rk.OpenSubKey("Software\\BriraLio\\Flash\\1.0\\Config", true);

            //Get some values...
            Is_First_Run_String = rk.GetValue("X4-19Bc28-N", "NULL").ToString();
            Is_Registered = rk.GetValue("VZ-0x4eN1-P", "NULL").ToString();
            Reg_Hash = rk.GetValue("MD-99f-0-a", "NULL").ToString();
            // Unlike the constructor, this reads the stored login token, so a Login written
            // through any instance shows up here.
            Is_Logged_In = rk.GetValue("RM-M9iCC-5", "NULL").ToString();
            Logged_In_As = Convert.ToInt32(rk.GetValue("9X-pNvvy-0"));
            Broker_Logged_In_As = Convert.ToInt32(rk.GetValue("Vn-Rxvc-0x"));

            //Is this surely new?
            if (Is_First_Run_String == "NULL")
            {
                //Yes, set it up...
                rk.SetValue("X4-19Bc28-N", "pr98x");
                Is_First_Run_String = "pr98x";
            }

            //Is this surely new?
            if (Is_Registered == "NULL")
            {
                //Yes, set it up...
                rk.SetValue("VZ-0x4eN1-P", "Mj0c700");
                Is_Registered = "Mj0c700";
            }

            //Is this surely new?
            if (Is_Logged_In == "NULL")
            {
                //Yes, set it up...
                rk.SetValue("RM-M9iCC-5", "Qv-816-0x0xN");
                // A missing login token is seeded as logged out, matching what Clean writes.
                Is_Logged_In = "Qv-816-0x0xN";
            }


        }

        /// <summary>
        /// Temporarily activate PPSales...
        /// </summary>
        public void TempActivate()
        {
            //Get to rgistry...
            RegistryKey rk = Microsoft.Win32.Registry.LocalMachine;

            //Get to the settings place...
            rk = rk.OpenSubKey("Software\\BriraLio\\Flash\\1.0\\Config", true);

            //update the variable
            rk.SetValue("VZ-0x4eN1-P", "Tjr6Pme");

        }

        /// <summary>
        /// Activate PPSales...
        /// </summary>
        /// <param name="HashIn"></param>
        public void Activate(String HashIn, String Field1, String Field2, String Field3, String Field4, String Field5)
        {
            //Get to rgistry...
            RegistryKey rk = Microsoft.Win32.Registry.LocalMachine;

            //Get to the settings place...
            rk = rk.OpenSubKey("Software\\BriraLio\\Flash\\1.0\\Config", true);

            //update the variable
            rk.SetValue("VZ-0x4eN1-P", "F9pLxc4");
            // Only the registry gets the new hash here. Reg_Hash and RH1 keep the previously
            // loaded value until Requery or a new instance reads it.
            rk.SetValue("MD-99f-0-a", HashIn);

            //Update the variable needed...
            Is_Registered = "F9pLxc4";

            //Get to the version registry location
            RegistryKey rk2 = Microsoft.Win32.Registry.LocalMachine;

            //Get to the settings place...
            rk2 = rk2.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\SecureTimeCheck", true);

            //Set it...
            rk2.SetValue("PL6v118t", "vnjwu83j40-2");
            // These five values go under a second key that is opened, not created, so it must
            // already exist for these writes to succeed.
            rk2.SetValue("F_1", Field1);
            rk2.SetValue("F_2", Field2);
            rk2.SetValue("F_3", Field3);
            rk2.SetValue("F_4", Field4);
            rk2.SetValue("F_5", Field5);

        }

        //Sets the setup to complete
        public void SetupComplete()
        {
            //Get to rgistry...
            RegistryKey rk = Microsoft.Win32.Registry.LocalMachine;

            //Get to the settings place...
            rk = rk.OpenSubKey("Software\\BriraLio\\Flash\\1.0\\Config", true);

            //update the variable
            rk.SetValue("X4-19Bc28-N", "GNM614");

            //Update...
            Is_First_Run_String = "GNM614";

        }

        //Logs into Flash with the given user id...
        public void Login(int Logged_In_As_In, int Broker_ID)
        {
            //Get to rgistry...
            RegistryKey rk = Microsoft.Win32.Registry.LocalMachine;

            //Get to the settings place...
            rk = rk.OpenSubKey("Software\\BriraLio\\Flash\\1.0\\Config", true);

            //Set login in...
            rk.SetValue("RM-M9iCC-5", "vCn-000-8xb4");
            // Login writes the logged-in token and both ids, and it updates the cached fields in
            // step, so no Requery is needed afterwards.
            Is_Logged_In = "vCn-000-8xb4";

            //Update user id...
            rk.SetValue("9X-pNvvy-0", Logged_In_As_In);
            Logged_In_As = Logged_In_As_In;

            //Update broker id...
            rk.SetValue("Vn-Rxvc-0x", Broker_ID);
            Broker_Logged_In_As = Broker_ID;

        }

        //sets the current install location
        public void SetInstallPath()
        {
            //Get to rgistry...
            RegistryKey rk = Microsoft.Win32.Registry.LocalMachine;

            //Get to the settings place...
            rk = rk.OpenSubKey("Software\\BriraLio\\Flash\\1.0\\Config", true);

            //Update install path
            rk.SetValue("Install_Path", Application.StartupPath);

        }

        //Checks the first run
        public bool Is_First_Run
        {
            get
            {
                // Only the seeded token counts as first run. The completed token and any
                // unrecognised value return false.
                switch (Is_First_Run_String.ToString())
                {
                    case "pr98x":
                        //EXACTLY equals :)
                        return true;

                    case "GNM614":
                        //returns false
                        return false;

                    default:
                        //This is the catch-all..
                        //returns false
                        return false;

                }
            }
        }

        //Checks if the program is registered...
        public bool Is_Activated
        {
            get
            {
                //Switch the string...
                switch (Is_Registered.ToString())
                {
                    //Activated for sure...
                    case "F9pLxc4":
                        //return true
                        return true;

                    //not activated..
                    case "Mj0c700":
                        //return false
                        return false;

                    //Temporary activation!
                    case "Tjr6Pme":
                        // Temporary activation reads as activated, the same as a full Activate.
                        // Only the seeded token and unrecognised values give false.
                        return true;

                    default:
                        //This is the catch-all..
                        return false;
                }
            }
        }

        //Checks if the program is logged in...
        public bool Logged_In
        {
            get
            {
                //Switch the string...
                switch (Is_Logged_In.ToString())
                {
                    //Logged in for sure...
                    case "vCn-000-8xb4":
                        //return true
                        return true;

                    //not logged in..
                    case "Qv-816-0x0xN":
                        //return false
                        return false;

                    // Any value other than the logged-in token, including the one Clean and the
                    // constructor write, reads as logged out.
                    default:
                        //This is the catch-all..
                        return false;
                }
            }
        }

        //Returns the quick id of the user currently logged in.
        public int User_ID
        {
            get
            {
                // 0 means no user. A missing value, Clean, and a fresh install all yield 0.
                return Logged_In_As;
            }
        }

        //Returns the id of the broker in question
        public int Broker_ID
        {
            get
            {
                // 0 means no broker, the same as User_ID.
                return Broker_Logged_In_As;
            }
        }

        //Reg hash value...
        public String RH1
        {
            get
            {
                //Return...
                String BLAHR = Reg_Hash;
                // This returns the hash as last loaded, or "NULL" if no hash had been written at
                // load time.
                return BLAHR;
            }
        }
    }
}
