using System.Drawing;
using System.Windows.Forms;

namespace Flash
{
	public partial class MassUpdate
	{
		/// <summary>
		/// Creates the controls the wizard uses: a title bar, its pages in one place (groupBox1 the
		/// welcome, groupBox2 the choice with the import's history and zero-price rule, groupBox3 the
		/// file, groupBox4 the work, groupBox6 the end) and Next (button1), Close (button2) and Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel8 = new Panel();
			this.label60 = new Label();
			this.button30 = new Button();
			this.groupBox1 = new GroupBox();
			this.label1 = new Label();
			this.label2 = new Label();
			this.groupBox2 = new GroupBox();
			this.label42 = new Label();
			this.comboBox12 = new ComboBox();
			this.label6 = new Label();
			this.comboBox1 = new ComboBox();
			this.button6 = new Button();
			this.label9 = new Label();
			this.comboBox2 = new ComboBox();
			this.groupBox3 = new GroupBox();
			this.label5 = new Label();
			this.textBox43 = new TextBox();
			this.button4 = new Button();
			this.groupBox4 = new GroupBox();
			this.label7 = new Label();
			this.smoothProgressBar1 = new SmoothProgressBar.SmoothProgressBar();
			this.button5 = new Button();
			this.groupBox6 = new GroupBox();
			this.label8 = new Label();
			this.button1 = new Button();
			this.button2 = new Button();
			this.button3 = new Button();
			this.openFileDialog1 = new OpenFileDialog();
			this.saveFileDialog1 = new SaveFileDialog();

			this.panel8.SetBounds(0, 0, 480, 28);
			this.panel8.BackColor = Color.FromArgb(111, 137, 192);
			this.label60.SetBounds(8, 6, 300, 18);
			this.label60.ForeColor = Color.White;
			this.label60.Text = "Flash! - Mass Update";
			this.button30.SetBounds(448, 3, 26, 22);
			this.button30.Text = "X";
			this.panel8.Controls.Add(this.label60);
			this.panel8.Controls.Add(this.button30);
			this.label60.MouseMove += new MouseEventHandler(this.label60_MouseMove);
			this.label60.MouseUp += new MouseEventHandler(this.label60_MouseUp);
			this.panel8.MouseMove += new MouseEventHandler(this.panel8_MouseMove);
			this.panel8.MouseUp += new MouseEventHandler(this.panel8_MouseUp);
			this.button30.Click += new System.EventHandler(this.button30_Click);

			this.groupBox1.SetBounds(10, 36, 460, 200);
			this.groupBox1.Text = "Welcome";
			this.label1.SetBounds(10, 22, 440, 36);
			this.label1.Text = "This wizard changes the prices of your products in bulk, through a spreadsheet.";
			this.label2.SetBounds(10, 64, 440, 120);
			this.label2.Text = "First create a spreadsheet: it has a sheet for each vendor, listing its items with their prices. " +
				"Type the new prices into the New Price column and save it. Then run this wizard again and import the " +
				"spreadsheet: each changed product is kept in a price history and takes its new price.\r\n\r\nClick Next to begin.";
			this.groupBox1.Controls.AddRange(new Control[] { this.label1, this.label2 });

			this.groupBox2.SetBounds(10, 36, 460, 200);
			this.groupBox2.Text = "Create or Import";
			this.groupBox2.Visible = false;
			this.label42.SetBounds(10, 24, 180, 18);
			this.label42.Text = "What would you like to do?";
			this.comboBox12.SetBounds(195, 22, 250, 21);
			this.comboBox12.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox12.Items.AddRange(new object[] { "Create a Spreadsheet", "Import a Spreadsheet" });
			this.label6.SetBounds(10, 62, 180, 18);
			this.label6.Text = "Keep the old prices in";
			this.label6.Visible = false;
			this.comboBox1.SetBounds(195, 60, 150, 21);
			this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox1.Visible = false;
			this.button6.SetBounds(350, 58, 95, 25);
			this.button6.Text = "New History";
			this.button6.Visible = false;
			this.label9.SetBounds(10, 100, 180, 18);
			this.label9.Text = "When a new price is zero";
			this.label9.Visible = false;
			this.comboBox2.SetBounds(195, 98, 250, 21);
			this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox2.Items.AddRange(new object[] { "Skip the item", "Prompt for a price", "Remove the item from the database", "Leave the price as zero" });
			this.comboBox2.SelectedIndex = 0;
			this.comboBox2.Visible = false;
			this.groupBox2.Controls.AddRange(new Control[] { this.label42, this.comboBox12, this.label6, this.comboBox1,
				this.button6, this.label9, this.comboBox2 });
			this.comboBox12.SelectedIndexChanged += new System.EventHandler(this.comboBox12_SelectedIndexChanged);
			this.button6.Click += new System.EventHandler(this.button6_Click);

			this.groupBox3.SetBounds(10, 36, 460, 200);
			this.groupBox3.Text = "The Spreadsheet";
			this.groupBox3.Visible = false;
			this.label5.SetBounds(10, 24, 440, 18);
			this.label5.Text = "The spreadsheet's file (*.xls)";
			this.textBox43.SetBounds(10, 46, 340, 20);
			this.textBox43.Text = "C:\\";
			this.button4.SetBounds(360, 44, 85, 25);
			this.button4.Text = "Browse...";
			this.groupBox3.Controls.AddRange(new Control[] { this.label5, this.textBox43, this.button4 });
			this.button4.Click += new System.EventHandler(this.button4_Click);

			this.groupBox4.SetBounds(10, 36, 460, 200);
			this.groupBox4.Text = "Working";
			this.groupBox4.Visible = false;
			this.label7.SetBounds(10, 24, 440, 36);
			this.smoothProgressBar1.SetBounds(10, 66, 435, 20);
			this.button5.SetBounds(10, 100, 160, 28);
			this.button5.Text = "Open the Spreadsheet";
			this.button5.Visible = false;
			this.groupBox4.Controls.AddRange(new Control[] { this.label7, this.smoothProgressBar1, this.button5 });
			this.button5.Click += new System.EventHandler(this.button5_Click);

			this.groupBox6.SetBounds(10, 36, 460, 200);
			this.groupBox6.Text = "Finished";
			this.groupBox6.Visible = false;
			this.label8.SetBounds(10, 24, 440, 36);
			this.label8.Text = "Flash! has finished. Click Close.";
			this.groupBox6.Controls.Add(this.label8);

			this.button1.SetBounds(280, 246, 90, 28);
			this.button1.Text = "Next >";
			this.button2.SetBounds(280, 246, 90, 28);
			this.button2.Text = "Close";
			this.button2.Visible = false;
			this.button3.SetBounds(380, 246, 90, 28);
			this.button3.Text = "Cancel";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button2.Click += new System.EventHandler(this.button2_Click);
			this.button3.Click += new System.EventHandler(this.button3_Click);

			this.ClientSize = new Size(480, 284);
			this.Controls.AddRange(new Control[] { this.panel8, this.groupBox1, this.groupBox2, this.groupBox3, this.groupBox4,
				this.groupBox6, this.button1, this.button2, this.button3 });
			this.FormBorderStyle = FormBorderStyle.None;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Mass Update";
			this.Load += new System.EventHandler(this.MassUpdate_Load);
		}
	}
}
