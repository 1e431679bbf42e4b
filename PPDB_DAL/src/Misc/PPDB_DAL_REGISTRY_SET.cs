using Microsoft.Win32;

namespace PPDB_DAL.Misc
{
	/// <summary>
	/// Summary description for PPDB_DAL_REGISTRY_SETTINGS.
	/// </summary>
	public class PPDB_DAL_REGISTRY_SET
	{
		private string SQL_Server_User_ID = "";
		private string SQL_Server_Path = "";
		private string SQL_Server_Password = "";
		private string Install_Directory = "";
		private string Storage_Directory = "";
		private string SQL_Connect_String = "";

		/// <summary>
		/// Every instance reads the registry again. If the key or any named value but SQL_Server_Path is absent,
		/// OpenSubKey or GetValue returns null and this constructor throws NullReferenceException.
		/// </summary>
		public PPDB_DAL_REGISTRY_SET()
		{
			//Open Machine Root Registry
			RegistryKey RegKey = Registry.LocalMachine;

			//Open Settings Key
			RegKey = RegKey.OpenSubKey("Software\\BriraLio\\MMS_PLUS\\Settings");

			//Read Values
			this.Storage_Directory = RegKey.GetValue("Storage_Directory").ToString();
			this.SQL_Server_User_ID = RegKey.GetValue("SQL_Server_User_ID").ToString();
			this.SQL_Server_Path =  RegKey.GetValue("SQL_Server_Path", "").ToString();
			this.SQL_Server_Password = RegKey.GetValue("SQL_Server_Password").ToString();
			this.SQL_Connect_String = RegKey.GetValue("SQL_Connect_String").ToString();
			this.Install_Directory = RegKey.GetValue("Install_Directory").ToString();

		}

		/// <summary>
		/// The properties expose the values as they were read at construction; later registry
		/// changes are not seen.
		/// </summary>
		public string MMS_SQL_Server_User_ID
		{
			get
			{
				return this.SQL_Server_User_ID;
			}
		}

		public string MMS_SQL_Server_Path
		{
			get
			{
				return this.SQL_Server_Path;
			}
		}

		public string MMS_SQL_Server_Password
		{
			get
			{
				return this.SQL_Server_Password;
			}
		}

		public string MMS_Storage_Directory
		{
			get
			{
				return this.Storage_Directory;
			}
		}

		public string MMS_SQL_Connect_String
		{
			get
			{
				return this.SQL_Connect_String;
			}
		}
	
		public string MMS_Install_Directory
		{
			get
			{
				return this.Install_Directory;
			}
		}
	}
}
