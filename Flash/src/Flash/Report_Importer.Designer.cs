using System.Drawing;
using System.Windows.Forms;

namespace Flash
{
	public partial class Report_Importer
	{
		/// <summary>
		/// Creates the controls the importer uses: the title bar with its close button, the
		/// package's path with Browse, and Install and Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			this.openFileDialog1 = new OpenFileDialog();
			this.panel1 = new Panel();
			this.label1 = new Label();
			this.button9 = new Button();
			this.groupBox1 = new GroupBox();
			this.textBox1 = new TextBox();
			this.button1 = new Button();
			this.button2 = new Button();
			this.button3 = new Button();

			this.panel1.SetBounds(0, 0, 420, 30);
			this.panel1.BackColor = Color.SteelBlue;
			this.panel1.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
			this.panel1.MouseUp += new MouseEventHandler(this.panel1_MouseUp);
			this.label1.SetBounds(10, 7, 300, 18);
			this.label1.ForeColor = Color.White;
			this.label1.Text = "Install a Report Module";
			this.label1.MouseMove += new MouseEventHandler(this.label1_MouseMove);
			this.label1.MouseUp += new MouseEventHandler(this.label1_MouseUp);
			this.button9.SetBounds(390, 3, 25, 24);
			this.button9.Text = "X";
			this.button9.Click += new System.EventHandler(this.button9_Click);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.button9);

			this.groupBox1.SetBounds(15, 45, 390, 60);
			this.groupBox1.Text = "Module package (.xfm)";
			this.textBox1.SetBounds(10, 22, 280, 22);
			this.textBox1.Text = "C:\\";
			this.button1.SetBounds(300, 20, 80, 26);
			this.button1.Text = "Browse...";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.groupBox1.Controls.Add(this.textBox1);
			this.groupBox1.Controls.Add(this.button1);

			this.button2.SetBounds(235, 120, 80, 28);
			this.button2.Text = "Install";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			this.button3.SetBounds(325, 120, 80, 28);
			this.button3.Text = "Cancel";
			this.button3.Click += new System.EventHandler(this.button3_Click);

			this.ClientSize = new Size(420, 165);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button3);
			this.FormBorderStyle = FormBorderStyle.None;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Install a Report Module";
		}
	}
}
