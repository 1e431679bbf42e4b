using System.Drawing;
using System.Windows.Forms;

namespace Flash
{
	public partial class Update_Product
	{
		private System.Windows.Forms.Button button20;

		/// <summary>
		/// Creates the controls the form uses: the title bar with its close button, the product's
		/// number, vendor part, price and vendor (with New Vendor, button20), the history the old
		/// product is kept under (with New History, button3), and Save (button1) and Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel8 = new Panel();
			this.label60 = new Label();
			this.button30 = new Button();
			this.groupBox1 = new GroupBox();
			this.label43 = new Label();
			this.textBox30 = new TextBox();
			this.label47 = new Label();
			this.textBox32 = new TextBox();
			this.label46 = new Label();
			this.textBox31 = new TextBox();
			this.label44 = new Label();
			this.textBox43 = new TextBox();
			this.label56 = new Label();
			this.textBox29 = new TextBox();
			this.label11 = new Label();
			this.comboBox7 = new ComboBox();
			this.button20 = new Button();
			this.groupBox2 = new GroupBox();
			this.label1 = new Label();
			this.comboBox1 = new ComboBox();
			this.button3 = new Button();
			this.label2 = new Label();
			this.button1 = new Button();
			this.button2 = new Button();

			this.panel8.SetBounds(0, 0, 440, 28);
			this.panel8.BackColor = Color.FromArgb(111, 137, 192);
			this.label60.SetBounds(8, 6, 300, 18);
			this.label60.ForeColor = Color.White;
			this.label60.Text = "Update Product";
			this.button30.SetBounds(408, 3, 26, 22);
			this.button30.Text = "X";
			this.panel8.Controls.Add(this.label60);
			this.panel8.Controls.Add(this.button30);
			this.label60.MouseMove += new MouseEventHandler(this.label60_MouseMove);
			this.label60.MouseUp += new MouseEventHandler(this.label60_MouseUp);
			this.panel8.MouseMove += new MouseEventHandler(this.panel8_MouseMove);
			this.panel8.MouseUp += new MouseEventHandler(this.panel8_MouseUp);
			this.button30.Click += new System.EventHandler(this.button30_Click);

			this.groupBox1.SetBounds(10, 36, 420, 200);
			this.groupBox1.Text = "Product";
			this.label43.SetBounds(10, 22, 110, 18);
			this.label43.Text = "Product Number";
			this.textBox30.SetBounds(125, 20, 150, 20);
			this.textBox30.MaxLength = 20;
			this.label47.SetBounds(10, 48, 110, 18);
			this.label47.Text = "Product";
			this.textBox32.SetBounds(125, 46, 285, 20);
			this.textBox32.ReadOnly = true;
			this.label46.SetBounds(10, 74, 110, 18);
			this.label46.Text = "Size";
			this.textBox31.SetBounds(125, 72, 285, 20);
			this.textBox31.ReadOnly = true;
			this.label44.SetBounds(10, 100, 110, 18);
			this.label44.Text = "Vendor Part";
			this.textBox43.SetBounds(125, 98, 150, 20);
			this.textBox43.MaxLength = 20;
			this.label56.SetBounds(10, 126, 110, 18);
			this.label56.Text = "Price";
			this.textBox29.SetBounds(125, 124, 100, 20);
			this.label11.SetBounds(10, 154, 110, 18);
			this.label11.Text = "Vendor";
			this.comboBox7.SetBounds(125, 152, 190, 21);
			this.comboBox7.DropDownStyle = ComboBoxStyle.DropDownList;
			this.button20.SetBounds(320, 150, 90, 25);
			this.button20.Text = "New Vendor";
			this.groupBox1.Controls.AddRange(new Control[] { this.label43, this.textBox30, this.label47, this.textBox32,
				this.label46, this.textBox31, this.label44, this.textBox43, this.label56, this.textBox29, this.label11,
				this.comboBox7, this.button20 });
			this.textBox30.TextChanged += new System.EventHandler(this.textBox30_TextChanged);
			this.textBox43.TextChanged += new System.EventHandler(this.textBox43_TextChanged);
			this.textBox29.TextChanged += new System.EventHandler(this.textBox29_TextChanged);
			this.comboBox7.SelectedIndexChanged += new System.EventHandler(this.comboBox7_SelectedIndexChanged);
			this.button20.Click += new System.EventHandler(this.button20_Click);

			this.groupBox2.SetBounds(10, 244, 420, 90);
			this.groupBox2.Text = "Price History";
			this.label1.SetBounds(10, 22, 110, 18);
			this.label1.Text = "Keep the old in";
			this.comboBox1.SetBounds(125, 20, 190, 21);
			this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.button3.SetBounds(320, 18, 90, 25);
			this.button3.Text = "New History";
			this.label2.SetBounds(10, 50, 400, 32);
			this.label2.Text = "The product as it is now is archived under this history, and a new one takes its place.";
			this.groupBox2.Controls.AddRange(new Control[] { this.label1, this.comboBox1, this.button3, this.label2 });
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			this.button3.Click += new System.EventHandler(this.button3_Click);

			this.button1.SetBounds(240, 344, 90, 28);
			this.button1.Text = "Save";
			this.button1.Enabled = false;
			this.button2.SetBounds(340, 344, 90, 28);
			this.button2.Text = "Cancel";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button2.Click += new System.EventHandler(this.button2_Click);

			this.ClientSize = new Size(440, 382);
			this.Controls.AddRange(new Control[] { this.panel8, this.groupBox1, this.groupBox2, this.button1, this.button2 });
			this.FormBorderStyle = FormBorderStyle.None;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Update Product";
			this.Load += new System.EventHandler(this.Update_Product_Load);
		}
	}
}
