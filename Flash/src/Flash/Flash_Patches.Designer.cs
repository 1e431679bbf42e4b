using System.Drawing;
using System.Windows.Forms;

namespace Flash
{
	public partial class Flash_Patches
	{
		/// <summary>
		/// Creates the controls the patch download uses: the title bar with its close button, the
		/// program's version, the newer patches, the status line with the progress bar, and
		/// Download and Close.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new Panel();
			this.label1 = new Label();
			this.button9 = new Button();
			this.label4 = new Label();
			this.label5 = new Label();
			this.label42 = new Label();
			this.dataGrid1 = new DataGrid();
			this.label2 = new Label();
			this.label3 = new Label();
			this.smoothProgressBar1 = new SmoothProgressBar.SmoothProgressBar();
			this.button1 = new Button();
			this.button2 = new Button();

			this.panel1.SetBounds(0, 0, 460, 30);
			this.panel1.BackColor = Color.SteelBlue;
			this.panel1.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
			this.panel1.MouseUp += new MouseEventHandler(this.panel1_MouseUp);
			this.label1.SetBounds(10, 7, 300, 18);
			this.label1.ForeColor = Color.White;
			this.label1.Text = "Flash! Patches";
			this.label1.MouseMove += new MouseEventHandler(this.label1_MouseMove);
			this.label1.MouseUp += new MouseEventHandler(this.label1_MouseUp);
			this.button9.SetBounds(430, 3, 25, 24);
			this.button9.Text = "X";
			this.button9.Click += new System.EventHandler(this.button2_Click);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.button9);

			this.label4.SetBounds(15, 42, 110, 20);
			this.label4.Text = "Current version:";
			this.label5.SetBounds(130, 42, 200, 20);
			this.label42.SetBounds(15, 70, 200, 20);
			this.label42.Text = "Newer patches:";
			this.dataGrid1.SetBounds(15, 92, 430, 170);
			this.dataGrid1.CaptionVisible = false;
			this.dataGrid1.ReadOnly = true;

			this.label2.SetBounds(15, 272, 50, 20);
			this.label2.Text = "Status:";
			this.label3.SetBounds(70, 272, 375, 20);
			this.smoothProgressBar1.SetBounds(15, 297, 430, 16);
			this.button1.SetBounds(275, 325, 80, 28);
			this.button1.Text = "Download";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button2.SetBounds(365, 325, 80, 28);
			this.button2.Text = "Close";
			this.button2.Click += new System.EventHandler(this.button2_Click);

			this.ClientSize = new Size(460, 370);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label42);
			this.Controls.Add(this.dataGrid1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.smoothProgressBar1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.button2);
			this.FormBorderStyle = FormBorderStyle.None;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Flash! Patches";
			this.Load += new System.EventHandler(this.Flash_Patches_Load);
		}
	}
}
