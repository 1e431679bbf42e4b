using System.Drawing;
using System.Windows.Forms;

namespace Flash
{
	public partial class New_Vendor
	{
		/// <summary>
		/// Creates the controls the form uses: the title bar with its close button, the new
		/// vendor's name and terms with Save (button13), the broker's vendors, and Close (button1).
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new Panel();
			this.label1 = new Label();
			this.button9 = new Button();
			this.groupBox6 = new GroupBox();
			this.label28 = new Label();
			this.textBox15 = new TextBox();
			this.label44 = new Label();
			this.comboBox4 = new ComboBox();
			this.button13 = new Button();
			this.label2 = new Label();
			this.listBox3 = new ListBox();
			this.button1 = new Button();

			this.panel1.SetBounds(0, 0, 420, 28);
			this.panel1.BackColor = Color.FromArgb(111, 137, 192);
			this.label1.SetBounds(8, 6, 300, 18);
			this.label1.ForeColor = Color.White;
			this.label1.Text = "New Vendor";
			this.button9.SetBounds(388, 3, 26, 22);
			this.button9.Text = "X";
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.button9);
			this.label1.MouseMove += new MouseEventHandler(this.label1_MouseMove);
			this.label1.MouseUp += new MouseEventHandler(this.label1_MouseUp);
			this.panel1.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
			this.panel1.MouseUp += new MouseEventHandler(this.panel1_MouseUp);
			this.button9.Click += new System.EventHandler(this.button9_Click);

			this.groupBox6.SetBounds(10, 36, 400, 110);
			this.groupBox6.Text = "Vendor";
			this.label28.SetBounds(10, 22, 90, 18);
			this.label28.Text = "Vendor Name";
			this.textBox15.SetBounds(105, 20, 285, 20);
			this.textBox15.MaxLength = 100;
			this.label44.SetBounds(10, 50, 90, 18);
			this.label44.Text = "Terms";
			this.comboBox4.SetBounds(105, 48, 180, 21);
			this.comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
			this.button13.SetBounds(300, 76, 90, 26);
			this.button13.Text = "Save";
			this.groupBox6.Controls.AddRange(new Control[] { this.label28, this.textBox15, this.label44, this.comboBox4, this.button13 });
			this.groupBox6.Enter += new System.EventHandler(this.groupBox6_Enter);
			this.button13.Click += new System.EventHandler(this.button13_Click);

			this.label2.SetBounds(10, 154, 200, 18);
			this.label2.Text = "Vendors";
			this.listBox3.SetBounds(10, 174, 400, 150);
			this.button1.SetBounds(320, 334, 90, 28);
			this.button1.Text = "Close";
			this.button1.Click += new System.EventHandler(this.button1_Click);

			this.ClientSize = new Size(420, 372);
			this.Controls.AddRange(new Control[] { this.panel1, this.groupBox6, this.label2, this.listBox3, this.button1 });
			this.FormBorderStyle = FormBorderStyle.None;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "New Vendor";
			this.Load += new System.EventHandler(this.New_Vendor_Load);
		}
	}
}
