/*
 * Drives the WebBackup and WebRestore forms end to end. The test backs up under a unique name,
 * overwrites that backup, deletes the rows, restores, and checks that the broker rows come back.
 * The constructor writes the config values the forms read and makes the Backups folder if it is
 * missing. Dialogs answers every message box with Yes and records each one, so the count of boxes
 * marks each step.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Flash.Tests
{
	// The restore replaces PPDB while nothing else runs (the tests run one at a time).
	public class WebBackupTests : IDisposable
	{
		private readonly RegistrySnapshot Saved = new RegistrySnapshot("Software\\BriraLio\\Flash\\1.0\\Config");
		private readonly string Backups = Path.Combine(Application.StartupPath, "Backups");
		private readonly bool Made_Backups;

		public WebBackupTests()
		{
			// An activated copy: the machine id is the key's registration hash; the service is the stand-in here.
			Saved.Write("MD-99f-0-a", Guid.NewGuid().ToString());
			Saved.Write("Web_Reource_Locator", "http://127.0.0.1:8081/Service1.asmx");
			// Recorded before CreateDirectory, so Dispose deletes the folder only when this test
			// made it.
			Made_Backups = !Directory.Exists(Backups);
			Directory.CreateDirectory(Backups);
		}

		public void Dispose()
		{
			Saved.Restore();
			if (Made_Backups)
				Directory.Delete(Backups, true);
		}

		[Fact]
		public void Backup_sent_listed_overwritten_and_restored_brings_the_data_back()
		{
			string name = "Backup " + Guid.NewGuid();
			Db.Broker("First " + name);
			using (Dialogs boxes = new Dialogs(DialogResult.Yes))
			{
				WebBackup backup = new WebBackup();
				backup.Show();
				Assert.Equal(0, FormFields.Grid(backup, "dataGrid1").Rows.Count);
				FormFields.Get<TextBox>(backup, "textBox31").Text = name;
				FormFields.Click(backup, "button3");
				// A hidden button3 is taken as the sign that the send ran.
				Assert.False(FormFields.Get<Button>(backup, "button3").Visible);
				backup.Close();
				Assert.Empty(boxes.Shown);

				Db.Broker("Second " + name);
				WebBackup overwrite = new WebBackup();
				overwrite.Show();
				// Index 1 with button3 is the overwrite path, and it shows exactly one box.
				FormFields.Get<ComboBox>(overwrite, "comboBox1").SelectedIndex = 1;
				FormFields.Click(overwrite, "button3");
				Assert.False(FormFields.Get<Button>(overwrite, "button3").Visible);
				overwrite.Close();
				Assert.Single(boxes.Shown);

				// Both brokers ending in name are removed, and Third is added so the restore must
				// also drop it.
				Db.Execute("DELETE FROM Broker WHERE Broker_Name LIKE @p0", "% " + name);
				Db.Broker("Third " + name);
				WebRestore restore = new WebRestore();
				restore.Show();
				DataTable listed = FormFields.Grid(restore, "dataGrid1");
				// One listed row shows the overwrite replaced the backup rather than adding one.
				Assert.Equal(1, listed.Rows.Count);
				Assert.Equal(name, listed.Rows[0][1]);
				FormFields.Click(restore, "button3");
				Assert.Equal("Restore Complete", FormFields.Get<Label>(restore, "label2").Text);
				restore.Close();
				// The restore adds two more boxes, making three.
				Assert.Equal(3, boxes.Shown.Count);
			}

			// The backup was taken after Second was added, so the restore brings back First and
			// Second in id order and drops Third.
			Assert.Equal("First " + name + "|Second " + name, Db.Scalar("SELECT GROUP_CONCAT(Broker_Name ORDER BY Broker_ID SEPARATOR '|') FROM Broker WHERE Broker_Name LIKE @p0", "% " + name));
			// The procedures came back too, and the SQL Server stand-in serves them.
			Assert.Contains(new Flash_Utils.Flash_DB_Registration().Get_Brokers().Rows.Cast<DataRow>(), r => r[1].ToString() == "Second " + name);
		}
	}
}
