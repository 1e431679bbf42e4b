using System.Drawing;
using System.Windows.Forms;

namespace Flash
{
	public partial class WebBackup
	{
		/// <summary>
		/// Creates the controls the backup uses: the title bar with its close button, the choice
		/// between a new backup (named in groupBox3) and overwriting one of the machine's backups
		/// (listed in groupBox2), the progress bar, and Backup, Cancel and Done.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new Panel();
			this.label4 = new Label();
			this.button9 = new Button();
			this.groupBox1 = new GroupBox();
			this.label6 = new Label();
			this.comboBox1 = new ComboBox();
			this.groupBox2 = new GroupBox();
			this.dataGrid1 = new DataGrid();
			this.groupBox3 = new GroupBox();
			this.label1 = new Label();
			this.textBox31 = new TextBox();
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
			this.label4.Text = "Flash! Web Backup";
			this.label4.MouseMove += new MouseEventHandler(this.label4_MouseMove);
			this.label4.MouseUp += new MouseEventHandler(this.label4_MouseUp);
			this.button9.SetBounds(430, 3, 25, 24);
			this.button9.Text = "X";
			this.button9.Click += new System.EventHandler(this.button9_Click);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.button9);

			this.groupBox1.SetBounds(15, 40, 430, 55);
			this.groupBox1.Text = "Backup";
			this.label6.SetBounds(10, 24, 90, 20);
			this.label6.Text = "Backup to:";
			this.comboBox1.SetBounds(105, 20, 310, 24);
			this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox1.Items.AddRange(new object[] { "Create New Backup", "Overwrite Existing Backup" });
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.comboBox1);

			this.groupBox2.SetBounds(15, 105, 430, 190);
			this.groupBox2.Text = "Existing backups";
			this.groupBox2.Visible = false;
			this.dataGrid1.SetBounds(10, 20, 410, 160);
			this.dataGrid1.CaptionVisible = false;
			this.dataGrid1.ReadOnly = true;
			this.groupBox2.Controls.Add(this.dataGrid1);

			this.groupBox3.SetBounds(15, 105, 430, 60);
			this.groupBox3.Text = "New backup";
			this.label1.SetBounds(10, 24, 90, 20);
			this.label1.Text = "Name:";
			this.textBox31.SetBounds(105, 20, 310, 22);
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.textBox31);

			this.smoothProgressBar1.SetBounds(15, 305, 430, 16);
			this.button3.SetBounds(185, 335, 80, 28);
			this.button3.Text = "Backup";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			this.button2.SetBounds(275, 335, 80, 28);
			this.button2.Text = "Cancel";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			this.button1.SetBounds(365, 335, 80, 28);
			this.button1.Text = "Done";
			this.button1.Click += new System.EventHandler(this.button1_Click);

			this.comboBox1.SelectedIndex = 0;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);

			this.ClientSize = new Size(460, 380);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.smoothProgressBar1);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = FormBorderStyle.None;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Flash! Web Backup";
			this.Load += new System.EventHandler(this.WebBackup_Load);
		}
	}
}
