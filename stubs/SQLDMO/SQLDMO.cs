// Stand-in for SQL-DMO, SQL Server's administration COM (its interop assembly), with the members Flash! calls:
// connecting to the server, backing a database up to a file and restoring it from one. The server here is the
// SQL Server stand-in, whose data lives in MariaDB (the connection string PPDB_SQLSERVER_MARIADB, with the
// stand-in's default), so the work is handed on to MariaDB's own tools: mariadb-dump writes the database's
// tables, rows and procedures to the file, and the mariadb client loads them back. The files are opened
// here, so that paths the code writes with backslashes work under MONO_IOMAP.
using System;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;

namespace SQLDMO
{
	public interface _SQLServer
	{
		void Connect(string ServerName, string Login, string Password);
		void Shutdown(int Wait);
		void Start(bool StartMode, string Server, string Login, string Password);
	}

	public class SQLServerClass : _SQLServer
	{
		private readonly DbConnectionStringBuilder MariaDB = new DbConnectionStringBuilder();

		public SQLServerClass()
		{
			string Setting = Environment.GetEnvironmentVariable("PPDB_SQLSERVER_MARIADB");
			MariaDB.ConnectionString = string.IsNullOrEmpty(Setting) ? "Server=127.0.0.1;Port=3306;User ID=root" : Setting;
		}

		// The stand-in takes the login as SQL Server's own stand-in does; MariaDB has its own.
		public void Connect(string ServerName, string Login, string Password)
		{
			Run("mariadb", "\"--execute=SELECT 1\"", null, null);
		}

		// The database keeps running here: nothing on this machine would start it again.
		public void Shutdown(int Wait)
		{
			throw new COMException("[SQL-DMO]The server on this machine is not shut down; it keeps running.");
		}

		// The server is already running; StartMode asks for a connection to it as well.
		public void Start(bool StartMode, string Server, string Login, string Password)
		{
			if (StartMode)
				Connect(Server, Login, Password);
		}

		// Runs one of MariaDB's tools against the server, feeding it Input (then the file In) and
		// writing what it prints into the file Out; what it reports on failure becomes the exception.
		internal void Run(string Tool, string Arguments, string Input, string In, string Out = null)
		{
			ProcessStartInfo Start_Info = new ProcessStartInfo(Tool, "--no-defaults --host=" + Setting("Server") + " --port=" + (Setting("Port") ?? "3306") + " --user=" + Setting("User ID") + " " + Arguments);
			Start_Info.UseShellExecute = false;
			Start_Info.RedirectStandardInput = true;
			Start_Info.RedirectStandardOutput = true;
			Start_Info.RedirectStandardError = true;
			if (Setting("Password") != null)
				Start_Info.EnvironmentVariables["MYSQL_PWD"] = Setting("Password");
			using (Process Tool_Run = Process.Start(Start_Info))
			{
				Task<string> Errors = Tool_Run.StandardError.ReadToEndAsync();
				Task Output = Task.Run(delegate
				{
					if (Out == null)
						Tool_Run.StandardOutput.ReadToEnd();
					else
						using (FileStream Written = new FileStream(Out, FileMode.Create, FileAccess.Write))
							Tool_Run.StandardOutput.BaseStream.CopyTo(Written);
				});
				if (Input != null)
				{
					byte[] Text = Encoding.UTF8.GetBytes(Input);
					Tool_Run.StandardInput.BaseStream.Write(Text, 0, Text.Length);
				}
				if (In != null)
					using (FileStream Read = new FileStream(In, FileMode.Open, FileAccess.Read))
						Read.CopyTo(Tool_Run.StandardInput.BaseStream);
				Tool_Run.StandardInput.Close();
				Output.Wait();
				Tool_Run.WaitForExit();
				if (Tool_Run.ExitCode != 0)
					throw new COMException("[SQL-DMO]" + Tool + ": " + Errors.Result.Trim());
			}
		}

		private string Setting(string Name)
		{
			object Value;
			return MariaDB.TryGetValue(Name, out Value) ? Value.ToString() : null;
		}
	}

	public interface Backup
	{
		string Devices { get; set; }
		string Files { get; set; }
		string Database { get; set; }
		bool Initialize { get; set; }
		void SQLBackup(_SQLServer ServerObject);
	}

	// Backs Database up into the file that Files names ("[path]"), written anew each time.
	public class BackupClass : Backup
	{
		public string Devices { get; set; } = "";
		public string Files { get; set; } = "";
		public string Database { get; set; } = "";
		public bool Initialize { get; set; }

		public void SQLBackup(_SQLServer ServerObject)
		{
			((SQLServerClass)ServerObject).Run("mariadb-dump", "--single-transaction --routines --triggers " + Database, null, null, Files.Trim('[', ']'));
		}
	}

	public interface Restore
	{
		string Devices { get; set; }
		string Files { get; set; }
		string Database { get; set; }
		bool ReplaceDatabase { get; set; }
		void SQLRestore(_SQLServer ServerObject);
	}

	// Restores Database from the file that Files names; with ReplaceDatabase the database there is dropped first,
	// without it a database that exists is left as it is and the restore fails.
	public class RestoreClass : Restore
	{
		public string Devices { get; set; } = "";
		public string Files { get; set; } = "";
		public string Database { get; set; } = "";
		public bool ReplaceDatabase { get; set; }

		public void SQLRestore(_SQLServer ServerObject)
		{
			string Create = (ReplaceDatabase ? "DROP DATABASE IF EXISTS `" + Database + "`;\n" : "") + "CREATE DATABASE `" + Database + "`;\nUSE `" + Database + "`;\n";
			((SQLServerClass)ServerObject).Run("mariadb", "", Create, Files.Trim('[', ']'));
		}
	}
}
