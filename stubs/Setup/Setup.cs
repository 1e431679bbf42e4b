// Stand-in for Flash!'s installer: writes into the (Mono) registry what an installer writes under
// HKLM\Software\BriraLio, and lays out the folders the code expects under the install folder.
// It activates nothing: the licence gate stays as a fresh install has it.
// Usage: mono Setup.exe <install folder> [web service URL]
using System;
using System.IO;
using Microsoft.Win32;

namespace Setup
{
	public class Setup
	{
		public static int Main(string[] args)
		{
			string Install = Path.GetFullPath(args.Length > 0 ? args[0] : ".");
			string Web_Service = args.Length > 1 ? args[1] : "http://127.0.0.1:8081/Service1.asmx";

			Directory.CreateDirectory(Path.Combine(Install, "Storage"));
			Directory.CreateDirectory(Path.Combine(Install, "Backups"));
			foreach (string Template in new string[] { "Customer", "Vendor" })
				Directory.CreateDirectory(Path.Combine(Path.Combine(Path.Combine(Install, "Resources"), "Templates"), Template));

			using (RegistryKey Settings = Registry.LocalMachine.CreateSubKey("Software\\BriraLio\\MMS_PLUS\\Settings"))
			{
				Settings.SetValue("Install_Directory", Install);
				// The makers put a new customer's, vendor's or inventory's folder straight after this root.
				Settings.SetValue("Storage_Directory", Path.Combine(Install, "Storage") + Path.DirectorySeparatorChar);
				Settings.SetValue("SQL_Server_User_ID", "sa");
				Settings.SetValue("SQL_Server_Password", "");
				Settings.SetValue("SQL_Connect_String", "user id=sa;password=;initial catalog=PPDB;data source=127.0.0.1\\PPDB");
			}
			using (RegistryKey Config = Registry.LocalMachine.CreateSubKey("Software\\BriraLio\\Flash\\1.0\\Config"))
			{
				Config.SetValue("Install_Path", Install);
				Config.SetValue("Web_Reource_Locator", Web_Service);
			}
			// Activation records the key's codes here; the key itself is the installer's.
			Registry.LocalMachine.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\SecureTimeCheck").Close();

			Console.WriteLine("Flash! set up in " + Install);
			return 0;
		}
	}
}
