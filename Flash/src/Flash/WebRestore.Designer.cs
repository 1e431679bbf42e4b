using System.Drawing;
using System.Windows.Forms;

namespace Flash
{
	public partial class WebRestore
	{
		/// <summary>
		/// Creates the controls the restore uses: the title bar with its close button, the
		/// machine's backups, the progress bar with the status line, and Restore, Cancel and Finish.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new Panel();
			this.label4 = new Label();
			this.button9 = new Button();
			this.groupBox2 = new GroupBox();
			this.dataGrid1 = new DataGrid();
			this.label1 = new Label();
			this.label2 = new Label();
			this.smoothProgressBar1 = new SmoothProgressBar.SmoothProgressBar();
			this.button3 = new Button();
			this.button2 = new Button();
			this.button1 = new Button();

			this.panel1.SetBounds(0, 0, 460, 30);
			this.panel1.BackColor = Color.SteelBlue;
			this.panel1.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
			this.panel1.MouseUp += new MouseEventHandler(this.panel1_MouseUp);
			this.label4.SetBounds(10, 7, 300, 18);
			this.label4.ForeColor = Color.White;
			this.label4.Text = "Flash! Web Restore";
			this.label4.MouseMove += new MouseEventHandler(this.label4_MouseMove);
			this.label4.MouseUp += new MouseEventHandler(this.label4_MouseUp);
			this.button9.SetBounds(430, 3, 25, 24);
			this.button9.Text = "X";
			this.button9.Click += new System.EventHandler(this.button9_Click);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.button9);

			this.groupBox2.SetBounds(15, 40, 430, 200);
			this.groupBox2.Text = "Backups";
			this.dataGrid1.SetBounds(10, 20, 410, 170);
			this.dataGrid1.CaptionVisible = false;
			this.dataGrid1.ReadOnly = true;
			this.groupBox2.Controls.Add(this.dataGrid1);

			this.label1.SetBounds(15, 250, 50, 20);
			this.label1.Text = "Status:";
			this.label2.SetBounds(70, 250, 375, 20);
			this.label2.Text = "Idle";
			this.smoothProgressBar1.SetBounds(15, 275, 430, 16);
			this.button3.SetBounds(185, 305, 80, 28);
			this.button3.Text = "Restore";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			this.button2.SetBounds(275, 305, 80, 28);
			this.button2.Text = "Cancel";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			this.button1.SetBounds(365, 305, 80, 28);
			this.button1.Text = "Finish";
			this.button1.Click += new System.EventHandler(this.button1_Click);

			this.ClientSize = new Size(460, 350);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.smoothProgressBar1);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = FormBorderStyle.None;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Flash! Web Restore";
			this.Load += new System.EventHandler(this.WebRestore_Load);
		}
	}
}
