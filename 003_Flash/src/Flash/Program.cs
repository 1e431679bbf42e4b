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
