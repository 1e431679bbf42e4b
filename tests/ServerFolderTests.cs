/*
 * Builds a temp install folder holding a Customer template and points the settings registry values
 * at it, blanking the storage and SQL values. Construct_Server_Folder must then copy the template,
 * subfolders included, and reject a folder type with no template. Dispose restores the registry
 * and deletes the temp tree.
 */
using System;
using System.IO;
using Microsoft.Win32;
using PPDB_DAL.Enums;
using PPDB_DAL.Exceptions.Misc;
using PPDB_DAL.Misc;
using Xunit;

namespace Flash.Tests
{
	public class ServerFolderTests : IDisposable
	{
		private readonly string Root = Path.Combine(Path.GetTempPath(), "flash-folder-" + Guid.NewGuid().ToString("N"));
		private readonly RegistrySnapshot Saved = new RegistrySnapshot("Software\\BriraLio\\MMS_PLUS\\Settings");

		public ServerFolderTests()
		{
			string template = Path.Combine(Root, "install", "Resources", "Templates", "Customer");
			Directory.CreateDirectory(Path.Combine(template, "Invoices"));
			File.WriteAllText(Path.Combine(template, "readme.txt"), "customer template");
			File.WriteAllText(Path.Combine(template, "Invoices", "blank.txt"), "invoice");
			// The snapshot keeps each earlier value, so the machine's real settings come back in
			// Dispose.
			foreach (string name in new string[] { "Storage_Directory", "SQL_Server_User_ID", "SQL_Server_Password", "SQL_Connect_String" })
				Saved.Write(name, "");
			Saved.Write("Install_Directory", Path.Combine(Root, "install"));
		}

		public void Dispose()
		{
			Saved.Restore();
			Directory.Delete(Root, true);
		}

		[Fact]
		public void Customer_folder_is_filled_from_its_template()
		{
			string target = Path.Combine(Root, "Customers", "C42");

			// 0 is the success result; the copied files are then compared by content.
			Assert.Equal(0, new PPDB_DAL_MISC_FUNCTIONS().Construct_Server_Folder(target, Create_Folder_Types.Customer));

			Assert.Equal("customer template", File.ReadAllText(Path.Combine(target, "readme.txt")));
			Assert.Equal("invoice", File.ReadAllText(Path.Combine(target, "Invoices", "blank.txt")));
		}

		[Fact]
		public void Folder_type_without_a_template_is_refused()
		{
			var e = Assert.Throws<PPDB_DAL_Create_Directory_Exception>(
				() => new PPDB_DAL_MISC_FUNCTIONS().Construct_Server_Folder(Path.Combine(Root, "Other"), (Create_Folder_Types)7));
			Assert.Equal("Unknown PPDB DAL Object Passed as Parameter.", e.Message);
		}
	}
}
