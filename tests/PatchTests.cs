/*
 * Checks that the patch form lists only patches newer than the running assembly's version and
 * downloads the chosen one into the Patches folder beside the program. The constructor points the
 * config registry key at a local web service and writes two patch folders for it to serve, and
 * Dispose undoes all of this.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Flash.Tests
{
	public class PatchTests : IDisposable
	{
		private readonly RegistrySnapshot Saved = new RegistrySnapshot("Software\\BriraLio\\Flash\\1.0\\Config");
		// The web service's stand-in serves the patches under Patches/<product>/<version>/ of its folder.
		private readonly string Served = Path.Combine(Environment.GetEnvironmentVariable("FLASH_WEBSERVICE_DATA"), "Patches", "Flash!");
		// The program's version, which the form compares the patches' versions with.
		private readonly Version Current = typeof(Flash_Patches).Assembly.GetName().Version;
		private readonly string Patches = Path.Combine(Application.StartupPath, "Patches");
		private readonly bool Made_Patches;
		private readonly string Newer;
		private readonly string Older;

		public PatchTests()
		{
			Saved.Write("Web_Reource_Locator", "http://127.0.0.1:8081/Service1.asmx");
			// A random revision keeps the newer version's folder name distinct between runs.
			int unique = new Random().Next(1, 60000);
			Newer = new Version(Current.Major + 1, 0, 0, unique).ToString();
			// A patch at exactly the current version must not be listed.
			Older = Current.ToString();
			// Records whether Patches already existed, so Dispose deletes the whole folder only if
			// the test made it, and otherwise just the downloaded version.
			Made_Patches = !Directory.Exists(Patches);
			foreach (string version in new[] { Newer, Older })
			{
				Directory.CreateDirectory(Path.Combine(Served, version));
				File.WriteAllText(Path.Combine(Served, version, "patch.txt"), "patch " + version);
			}
		}

		public void Dispose()
		{
			Saved.Restore();
			foreach (string version in new[] { Newer, Older })
				Directory.Delete(Path.Combine(Served, version), true);
			if (Made_Patches && Directory.Exists(Patches))
				Directory.Delete(Patches, true);
			else if (Directory.Exists(Path.Combine(Patches, Newer)))
				Directory.Delete(Path.Combine(Patches, Newer), true);
		}

		[Fact]
		public void Newer_patch_is_listed_and_downloaded_into_the_patches_folder()
		{
			using (Dialogs boxes = new Dialogs(DialogResult.OK))
			{
				Flash_Patches patches = new Flash_Patches();
				patches.Show();
				DataTable listed = FormFields.Grid(patches, "dataGrid1");
				DataRow[] newer = listed.Select("Version = '" + Newer + "'");
				Assert.Single(newer);
				Assert.Empty(listed.Select("Version = '" + Older + "'"));

				// Moving the binding position selects the newer row, which button1 then downloads.
				patches.BindingContext[listed].Position = listed.Rows.IndexOf(newer[0]);
				FormFields.Click(patches, "button1");
				Assert.Equal(DialogResult.Yes, patches.DialogResult);
				patches.Close();
			}
			Assert.Equal("patch " + Newer, File.ReadAllText(Path.Combine(Patches, Newer, "patch.txt")));
		}
	}
}
