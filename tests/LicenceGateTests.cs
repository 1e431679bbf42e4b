/*
 * Checks that a registration key which is not valid is refused. The key check runs inside a
 * Dialogs helper that answers OK and keeps the text of every box shown. The test expects exactly
 * the one invalid-key message, and the copy must still not be activated afterward. The Flash
 * config key is written for the test and restored in Dispose.
 */
using System.Windows.Forms;
using Flash_Enums;
using Xunit;

namespace Flash.Tests
{
	public class LicenceGateTests : System.IDisposable
	{
		private readonly RegistrySnapshot Saved = new RegistrySnapshot("Software\\BriraLio\\Flash\\1.0\\Config");

		public LicenceGateTests()
		{
			// Written in the constructor, so every case of the theory starts from the same config
			// value.
			Saved.Write("VZ-0x4eN1-P", "Mj0c700");
		}

		public void Dispose()
		{
			Saved.Restore();
		}

		[Theory]
		[InlineData("XX", "", "", "", "", "")]
		[InlineData("0A0B0C0D", "0E0F0G0H", "5X1A", "0000", "0000", "HASH")]
		public void Key_that_is_not_valid_is_refused_and_leaves_the_copy_not_activated(string c1, string c2, string c3, string c4, string c5, string c6)
		{
			// The Dialogs helper answers the message box, so the call can return instead of
			// waiting on a modal box.
			using (Dialogs boxes = new Dialogs(DialogResult.OK))
			{
				Assert.False(new Registration_Key_DB_License_Type().RunFullCheck(c1, c2, c3, c4, c5, c6, 0, false));
				Assert.Equal(new[] { "The key you entered is not valid." }, boxes.Shown);
			}
			// A fresh registry reader still reports not activated after the refusal.
			Assert.False(new Flash_Utils.PPDB_DAL_REGISTRY_SET().Is_Activated);
		}
	}
}
