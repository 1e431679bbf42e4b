// Stand-in for Flash!'s web service (the product's server, which can't be had here): Service1.asmx with the
// web methods that Flash.localhost.Service1 calls. It keeps backups by machine id, and serves patches from a
// folder, both in the folder that FLASH_WEBSERVICE_DATA names (default App_Data beside Service1.asmx):
//   Store.xml                              the backups' and the patches' ids and details
//   Backups/<id>.bak                       each backup's file
//   Patches/<product>/<version>/<file>     the patches; each file gets its id when it is first listed
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web.Hosting;
using System.Web.Services;

namespace WebService
{
	[WebService(Namespace = "http://tempuri.org/")]
	public class Service1 : System.Web.Services.WebService
	{
		private static readonly object Store_Lock = new object();

		[WebMethod]
		public bool Echo()
		{
			return true;
		}

		// The machine's backups: id, name, the product's version and the time it was stored.
		[WebMethod]
		public DataSet List_Backups(string Machine_ID)
		{
			DataTable List = new DataTable("Backups");
			List.Columns.Add("Backup_ID", typeof(int));
			List.Columns.Add("Backup_Name", typeof(string));
			List.Columns.Add("Version", typeof(string));
			List.Columns.Add("Backup_Date", typeof(DateTime));
			lock (Store_Lock)
			{
				foreach (DataRow Backup in Load_Store().Tables["Backups"].Rows)
					if ((string)Backup["Machine_ID"] == Machine_ID)
						List.Rows.Add(Backup["Backup_ID"], Backup["Backup_Name"], Backup["Version"], Backup["Backup_Date"]);
			}
			return In_Set(List);
		}

		[WebMethod]
		public void WebBackup(string Product, string Version, string Machine_ID, string Backup_Name, byte[] Backup_File)
		{
			lock (Store_Lock)
			{
				DataSet Store = Load_Store();
				DataTable Backups = Store.Tables["Backups"];
				int Backup_ID = Next_ID(Backups);
				File.WriteAllBytes(Backup_Path(Backup_ID), Backup_File);
				Backups.Rows.Add(Backup_ID, Machine_ID, Backup_Name, Product, Version, DateTime.Now);
				Save_Store(Store);
			}
		}

		[WebMethod]
		public void OverwriteWebBackup(int Backup_ID, byte[] Backup_File)
		{
			lock (Store_Lock)
			{
				DataSet Store = Load_Store();
				DataRow Backup = Store.Tables["Backups"].Rows.Find(Backup_ID);
				if (Backup == null)
					throw new ArgumentException("There is no backup " + Backup_ID + ".");
				File.WriteAllBytes(Backup_Path(Backup_ID), Backup_File);
				Backup["Backup_Date"] = DateTime.Now;
				Save_Store(Store);
			}
		}

		[WebMethod]
		public byte[] GetBackupFile(int Backup_ID, string Machine_ID)
		{
			lock (Store_Lock)
			{
				DataRow Backup = Load_Store().Tables["Backups"].Rows.Find(Backup_ID);
				if (Backup == null || (string)Backup["Machine_ID"] != Machine_ID)
					throw new ArgumentException("This machine has no backup " + Backup_ID + ".");
				return File.ReadAllBytes(Backup_Path(Backup_ID));
			}
		}

		// The product's patches newer than Version, oldest first: id, version and file name.
		[WebMethod]
		public DataSet List_Patches(string Product, string Version)
		{
			Version Current = new Version(Version);
			DataTable List = new DataTable("Patches");
			List.Columns.Add("Patch_ID", typeof(int));
			List.Columns.Add("Version", typeof(string));
			List.Columns.Add("File_Name", typeof(string));
			lock (Store_Lock)
			{
				DataSet Store = Load_Store();
				DataTable Patches = Store.Tables["Patches"];
				string Product_Folder = Path.Combine(Patch_Folder(), Product);
				List<Version> Versions = new List<Version>();
				if (Directory.Exists(Product_Folder))
				{
					foreach (string Version_Folder in Directory.GetDirectories(Product_Folder))
					{
						Version Patch_Version;
						if (System.Version.TryParse(Path.GetFileName(Version_Folder), out Patch_Version) && Patch_Version > Current)
							Versions.Add(Patch_Version);
					}
				}
				Versions.Sort();
				foreach (Version Patch_Version in Versions)
				{
					string[] Files = Directory.GetFiles(Path.Combine(Product_Folder, Patch_Version.ToString()));
					Array.Sort(Files, StringComparer.Ordinal);
					foreach (string Patch_File in Files)
						List.Rows.Add(Patch_ID(Patches, Product, Patch_Version.ToString(), Path.GetFileName(Patch_File)), Patch_Version.ToString(), Path.GetFileName(Patch_File));
				}
				Save_Store(Store);
			}
			return In_Set(List);
		}

		// One patch: its file name, its bytes and the folder it goes into (its version).
		[WebMethod]
		public DataSet Get_Patch(int Patch_ID)
		{
			DataRow Patch;
			lock (Store_Lock)
			{
				Patch = Load_Store().Tables["Patches"].Rows.Find(Patch_ID);
			}
			if (Patch == null)
				throw new ArgumentException("There is no patch " + Patch_ID + ".");
			DataTable One = new DataTable("Patch");
			One.Columns.Add("File_Name", typeof(string));
			One.Columns.Add("File", typeof(byte[]));
			One.Columns.Add("Folder", typeof(string));
			string Patch_File = Path.Combine(Path.Combine(Path.Combine(Patch_Folder(), (string)Patch["Product"]), (string)Patch["Version"]), (string)Patch["File_Name"]);
			One.Rows.Add(Patch["File_Name"], File.ReadAllBytes(Patch_File), Patch["Version"]);
			return In_Set(One);
		}

		private static DataSet In_Set(DataTable Table)
		{
			DataSet Set = new DataSet();
			Set.Tables.Add(Table);
			return Set;
		}

		// The id a patch file was given, or a new one.
		private static int Patch_ID(DataTable Patches, string Product, string Version, string File_Name)
		{
			foreach (DataRow Patch in Patches.Rows)
				if ((string)Patch["Product"] == Product && (string)Patch["Version"] == Version && (string)Patch["File_Name"] == File_Name)
					return (int)Patch["Patch_ID"];
			int ID = Next_ID(Patches);
			Patches.Rows.Add(ID, Product, Version, File_Name);
			return ID;
		}

		private static int Next_ID(DataTable Table)
		{
			int Last = 0;
			foreach (DataRow Row in Table.Rows)
				Last = Math.Max(Last, (int)Row[0]);
			return Last + 1;
		}

		private static string Data_Folder()
		{
			string Folder = Environment.GetEnvironmentVariable("FLASH_WEBSERVICE_DATA");
			return string.IsNullOrEmpty(Folder) ? HostingEnvironment.MapPath("~/App_Data") : Folder;
		}

		private static string Patch_Folder()
		{
			return Path.Combine(Data_Folder(), "Patches");
		}

		private static string Backup_Path(int Backup_ID)
		{
			string Folder = Path.Combine(Data_Folder(), "Backups");
			Directory.CreateDirectory(Folder);
			return Path.Combine(Folder, Backup_ID + ".bak");
		}

		private static DataSet Load_Store()
		{
			DataSet Store = new DataSet("Store");
			DataTable Backups = Store.Tables.Add("Backups");
			Backups.Columns.Add("Backup_ID", typeof(int));
			Backups.Columns.Add("Machine_ID", typeof(string));
			Backups.Columns.Add("Backup_Name", typeof(string));
			Backups.Columns.Add("Product", typeof(string));
			Backups.Columns.Add("Version", typeof(string));
			Backups.Columns.Add("Backup_Date", typeof(DateTime));
			Backups.PrimaryKey = new DataColumn[] { Backups.Columns[0] };
			DataTable Patches = Store.Tables.Add("Patches");
			Patches.Columns.Add("Patch_ID", typeof(int));
			Patches.Columns.Add("Product", typeof(string));
			Patches.Columns.Add("Version", typeof(string));
			Patches.Columns.Add("File_Name", typeof(string));
			Patches.PrimaryKey = new DataColumn[] { Patches.Columns[0] };
			string Path_In = Path.Combine(Data_Folder(), "Store.xml");
			if (File.Exists(Path_In))
				Store.ReadXml(Path_In);
			return Store;
		}

		private static void Save_Store(DataSet Store)
		{
			Directory.CreateDirectory(Data_Folder());
			Store.WriteXml(Path.Combine(Data_Folder(), "Store.xml"));
		}
	}
}
