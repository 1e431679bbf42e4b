using System;
using System.Windows.Forms;

namespace Flash
{
	/// <summary>
	/// Flash!'s start: the splash, the licence gate, the login and the main window.
	/// </summary>
	public class Program
	{
		[STAThread]
		public static void Main()
		{
			Application.EnableVisualStyles();
			// An exception that no handler catches is shown, and Flash! goes on, as .NET's default does.
			// Mono's own default closes every window and leaves the program running without one.
			Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e)
			{
				FlashBox Error_Box = new FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.", "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error, e.Exception);
				Error_Box.ShowDialog();
				Error_Box.Close();
			};

			// The splash hides itself once it has shown every step, which ends ShowDialog.
			Splash Splash_Screen = new Splash();
			Splash_Screen.MyBuild = Application.ProductVersion;
			Splash_Screen.ShowDialog();
			Splash_Screen.Close();

			// A copy that is not activated must pass the registration check, or the program ends.
			if (!new Flash_Utils.PPDB_DAL_REGISTRY_SET().Is_Activated)
			{
				Registration_Dialog Registration = new Registration_Dialog();
				DialogResult Registered = Registration.ShowDialog();
				Registration.Close();
				if (Registered != DialogResult.OK)
					return;
			}

			Login_Dialog Login = new Login_Dialog();
			DialogResult Logged_In = Login.ShowDialog();
			Login.Close();
			if (Logged_In != DialogResult.OK)
				return;

			Application.Run(new Main_Menu(Login.Broker_ID, Login.User_ID));
		}
	}
}
