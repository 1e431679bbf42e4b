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
			// The example report plug-in (examples/PO_Report), which comes with the installer: copied
			// into the Reports folder and registered under the key of the purchase-order report.
			string Reports = Path.Combine(Install, "Reports");
			Directory.CreateDirectory(Reports);
			foreach (string Part in new string[] { "PO_Report.dll", "PO_Report.rpt" })
				File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Part), Path.Combine(Reports, Part), true);
			using (RegistryKey Report = Registry.LocalMachine.CreateSubKey("Software\\BriraLio\\Flash\\1.0\\Reports\\6D6828C8-0133-415A-B9FB-DFC34D351393"))
			{
				Report.SetValue("Title", "Purchase Order");
				Report.SetValue("Version", "1.0");
				Report.SetValue("License", "PO-REPORT-EXAMPLE-1");
				Report.SetValue("Install Base", Path.Combine(Reports, "PO_Report.rpt"));
				Report.SetValue("Author", "Flash! report example");
				Report.SetValue("Assembly_Path", Path.Combine(Reports, "PO_Report.dll"));
				Report.SetValue("Param_Count", "1");
				Report.SetValue("Show_In_Menu", "Yes");
			}
			// Activation records the key's codes here; the key itself is the installer's.
			Registry.LocalMachine.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\SecureTimeCheck").Close();

			Console.WriteLine("Flash! set up in " + Install);
			return 0;
		}
	}
}
