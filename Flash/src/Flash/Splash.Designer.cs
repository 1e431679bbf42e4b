using System.Drawing;
using System.Windows.Forms;

namespace Flash
{
	public partial class Splash
	{
		/// <summary>
		/// Creates the controls the splash uses. The pictures are blank placeholders; the items
		/// after the first are revealed one by one by timer1_Tick.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.pictureBox2 = new PictureBox();
			this.pictureBox3 = new PictureBox();
			this.pictureBox4 = new PictureBox();
			this.pictureBox5 = new PictureBox();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label7 = new Label();
			this.label8 = new Label();
			this.smoothProgressBar1 = new SmoothProgressBar.SmoothProgressBar();

			this.timer1.Enabled = true;
			this.timer1.Interval = 400;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

			Setup_Item(this.pictureBox3, this.label1, "Loading the data access library...", 20);
			Setup_Item(this.pictureBox2, this.label2, "Loading the reporting subsystem...", 50);
			Setup_Item(this.pictureBox4, this.label3, "Loading the user interface...", 80);
			Setup_Item(this.pictureBox5, this.label8, "Checking for the Excel module...", 110);

			this.label7.SetBounds(20, 150, 360, 20);
			this.smoothProgressBar1.SetBounds(20, 180, 360, 16);

			this.ClientSize = new Size(400, 215);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.smoothProgressBar1);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.ControlBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Flash!";
			this.Load += new System.EventHandler(this.Splash_Load);
		}

		private void Setup_Item(PictureBox Picture, Label Caption, string Text_In, int Top)
		{
			Picture.SetBounds(20, Top, 20, 20);
			Picture.BorderStyle = BorderStyle.FixedSingle;
			Picture.Visible = false;
			Caption.SetBounds(50, Top + 2, 330, 20);
			Caption.Text = Text_In;
			Caption.Visible = false;
			this.Controls.Add(Picture);
			this.Controls.Add(Caption);
		}
	}
}
