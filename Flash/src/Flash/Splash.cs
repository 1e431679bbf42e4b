/*
 * Shows a startup screen that reveals its pictures and labels one step per timer1 tick, fills
 * smoothProgressBar1 in steps of 20 and then hides itself. Spalsh_Loader carries the step number
 * from tick to tick. The fourth step looks for Excel install keys in the local-machine registry
 * and reports the result in label8. MyBuild should be set before the form loads, because
 * Splash_Load copies it into label7 only once.
 */
using Microsoft.Win32;

namespace Flash
{
	/// <summary>
	/// Startup splash screen.
	/// </summary>
	public partial class Splash : System.Windows.Forms.Form
	{

		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Timer timer1;
		/// <summary>
		/// Step number read by timer1_Tick. It grows by one on every tick and is never reset, so
		/// values past 5 match no case and do nothing.
		/// </summary>
		private int Spalsh_Loader = 0;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private SmoothProgressBar.SmoothProgressBar smoothProgressBar1;
		public string MyBuild = "";
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel1;

		public Splash()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any and all resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			switch(Spalsh_Loader)
			{
				case 0:
					pictureBox3.Visible = true;
					label1.Visible = true;
					smoothProgressBar1.Value = 20;
					// Refresh repaints at once, so each newly shown step is drawn before the next
					// tick.
					this.Refresh();
					break;
				case 1:
					pictureBox2.Visible = true;
					label2.Visible = true;
					smoothProgressBar1.Value = 40;
					this.Refresh();
					break;

				case 2:
					pictureBox4.Visible = true;
					label3.Visible = true;
					smoothProgressBar1.Value = 60;
					this.Refresh();
					break;

				case 3:
					pictureBox5.Visible = true;
					label8.Visible = true;
					RegistryKey rkey;
					rkey = Registry.LocalMachine;
					try
					{
						// Two InstallRoot keys are tried in turn, and label8 reports the module
						// missing only when both OpenSubKey calls return null. Any exception from
						// the lookup goes to the catch, which sets the installed text.
						rkey = rkey.OpenSubKey("Software\\Microsoft\\Office\\11.0\\Excel\\InstallRoot", false);
					
						if(rkey == null)
						{
							rkey = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Office\\10.0\\Excel\\InstallRoot", false);
							if(rkey == null)
								label8.Text = "Excel module not installed.";
							else
								label8.Text = "Excel module installed.";
						}
						else
							label8.Text = "Excel module installed.";
					}
					catch
					{
						label8.Text = "Excel module installed.";
					}
					smoothProgressBar1.Value = 80;
					this.Refresh();
					break;

				case 4:
					smoothProgressBar1.Value = 100;
					this.Refresh();
					break;

				case 5:
					this.Hide();
					break;
			}
			// The counter moves after the switch. The first tick runs case 0 and the sixth runs
			// case 5, which hides the form.
			Spalsh_Loader++;
		}

		private void Splash_Load(object sender, System.EventArgs e)
		{
			label7.Text = "Build Number: " + MyBuild.ToString();
		}
	}
}
