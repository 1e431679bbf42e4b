using System.Drawing;
using System.Windows.Forms;

namespace Flash
{
	public partial class Order
	{
		/// <summary>
		/// Creates the controls the order form uses: a title bar, page 1 (panel1: the mode and its
		/// selector, the products, the holding and its totals) and page 2 (panel2: the purchase
		/// orders and their preview). Place order (button2) gives way to button7 once the order
		/// is placed.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel6 = new Panel();
			this.label10 = new Label();
			this.button9 = new Button();
			this.panel1 = new Panel();
			this.comboBox1 = new ComboBox();
			this.groupBox1 = new GroupBox();
			this.comboBox2 = new ComboBox();
			this.groupBox6 = new GroupBox();
			this.comboBox3 = new ComboBox();
			this.groupBox9 = new GroupBox();
			this.comboBox4 = new ComboBox();
			this.groupBox8 = new GroupBox();
			this.comboBox5 = new ComboBox();
			this.textBox1 = new TextBox();
			this.groupBox2 = new GroupBox();
			this.dataGrid2 = new DataGrid();
			this.button1 = new Button();
			this.dataGrid1 = new DataGrid();
			this.button3 = new Button();
			this.button4 = new Button();
			this.textBox2 = new TextBox();
			this.textBox3 = new TextBox();
			this.textBox4 = new TextBox();
			this.textBox5 = new TextBox();
			this.panel2 = new Panel();
			this.dataGrid3 = new DataGrid();
			this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.button6 = new Button();
			this.button5 = new Button();
			this.button8 = new Button();
			this.button2 = new Button();
			this.button7 = new Button();
			this.printDialog1 = new PrintDialog();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid3)).BeginInit();

			// The title bar.
			this.panel6.SetBounds(0, 0, 920, 28);
			this.panel6.BackColor = Color.FromArgb(111, 137, 192);
			this.label10.SetBounds(8, 6, 600, 18);
			this.label10.ForeColor = Color.White;
			this.label10.Text = "Flash! - Place an Order";
			this.button9.SetBounds(888, 3, 26, 22);
			this.button9.Text = "X";
			this.panel6.Controls.Add(this.label10);
			this.panel6.Controls.Add(this.button9);
			this.label10.MouseMove += new MouseEventHandler(this.label10_MouseMove);
			this.label10.MouseUp += new MouseEventHandler(this.label10_MouseUp);
			this.panel6.MouseMove += new MouseEventHandler(this.panel6_MouseMove);
			this.panel6.MouseUp += new MouseEventHandler(this.panel6_MouseUp);
			this.button9.Click += new System.EventHandler(this.button9_Click_1);

			// Page 1: the mode picks which selector shows; all of them stand in one place.
			this.panel1.SetBounds(0, 28, 920, 590);
			this.comboBox1.SetBounds(10, 16, 250, 21);
			this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox1.Items.AddRange(new object[] { "All Cost Centers & Categories", "By Category", "By Cost Center", "By Order Template", "By Vendor" });
			this.comboBox1.SelectedIndex = 0;
			Setup_Selector(this.groupBox1, this.comboBox2, "Cost Center");
			Setup_Selector(this.groupBox6, this.comboBox3, "Category");
			Setup_Selector(this.groupBox9, this.comboBox4, "Order Template");
			Setup_Selector(this.groupBox8, this.comboBox5, "Vendor");
			this.textBox1.SetBounds(560, 16, 60, 20);
			this.groupBox2.SetBounds(10, 50, 900, 270);
			this.groupBox2.Text = "Products";
			this.dataGrid2.Dock = DockStyle.Fill;
			this.dataGrid2.CaptionVisible = false;
			this.groupBox2.Controls.Add(this.dataGrid2);
			this.button1.SetBounds(10, 326, 120, 26);
			this.button1.Text = "Add to Order";
			this.dataGrid1.SetBounds(10, 358, 900, 172);
			this.dataGrid1.CaptionText = "On this order";
			this.dataGrid1.ReadOnly = true;
			this.button3.SetBounds(10, 536, 120, 26);
			this.button3.Text = "Remove Item";
			this.button4.SetBounds(136, 536, 120, 26);
			this.button4.Text = "Clear All";
			this.textBox5.SetBounds(270, 539, 160, 20);
			this.textBox5.MaxLength = 50;
			this.textBox2.SetBounds(560, 539, 110, 20);
			this.textBox3.SetBounds(680, 539, 110, 20);
			this.textBox4.SetBounds(800, 539, 110, 20);
			foreach (TextBox Sum in new TextBox[] { this.textBox2, this.textBox3, this.textBox4 })
			{
				Sum.ReadOnly = true;
				Sum.TextAlign = HorizontalAlignment.Right;
			}
			this.panel1.Controls.AddRange(new Control[] { this.comboBox1, this.groupBox1, this.groupBox6, this.groupBox9, this.groupBox8,
				this.textBox1, this.groupBox2, this.button1, this.dataGrid1, this.button3, this.button4, this.textBox5,
				this.textBox2, this.textBox3, this.textBox4 });
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged_1);
			this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged_1);
			this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged_1);
			this.comboBox4.SelectedIndexChanged += new System.EventHandler(this.comboBox4_SelectedIndexChanged_1);
			this.comboBox5.SelectedIndexChanged += new System.EventHandler(this.comboBox5_SelectedIndexChanged);
			this.textBox1.KeyPress += new KeyPressEventHandler(this.textBox1_KeyPress);
			this.dataGrid2.MouseUp += new MouseEventHandler(this.dataGrid2_MouseUp);
			this.button1.Click += new System.EventHandler(this.button1_Click_1);
			this.button3.Click += new System.EventHandler(this.button3_Click_1);
			this.button4.Click += new System.EventHandler(this.button4_Click_1);

			// Page 2: the purchase orders; a click on one previews it.
			this.panel2.SetBounds(0, 28, 920, 590);
			this.panel2.Visible = false;
			this.dataGrid3.SetBounds(10, 10, 330, 520);
			this.dataGrid3.CaptionText = "Purchase Orders";
			this.dataGrid3.ReadOnly = true;
			this.crystalReportViewer1.SetBounds(350, 10, 560, 520);
			this.button6.SetBounds(10, 536, 120, 26);
			this.button6.Text = "Print";
			this.button5.SetBounds(136, 536, 120, 26);
			this.button5.Text = "Print All";
			this.button8.SetBounds(262, 536, 120, 26);
			this.button8.Text = "Close";
			this.panel2.Controls.AddRange(new Control[] { this.dataGrid3, this.crystalReportViewer1, this.button6, this.button5, this.button8 });
			this.dataGrid3.MouseDown += new MouseEventHandler(this.dataGrid3_MouseDown);
			this.dataGrid3.MouseUp += new MouseEventHandler(this.dataGrid3_MouseUp);
			this.button6.Click += new System.EventHandler(this.button6_Click);
			this.button5.Click += new System.EventHandler(this.button5_Click);
			this.button8.Click += new System.EventHandler(this.button8_Click);

			this.button2.SetBounds(790, 624, 120, 28);
			this.button2.Text = "Place Order";
			this.button2.Enabled = false;
			this.button7.SetBounds(790, 624, 120, 28);
			this.button7.Text = "Finish";
			this.button7.Visible = false;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			this.button7.Click += new System.EventHandler(this.button7_Click);

			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid3)).EndInit();
			this.ClientSize = new Size(920, 662);
			this.Controls.AddRange(new Control[] { this.panel6, this.panel1, this.panel2, this.button2, this.button7 });
			this.FormBorderStyle = FormBorderStyle.None;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Order";
			this.Load += new System.EventHandler(this.Order_Load);
		}

		private void Setup_Selector(GroupBox Box, ComboBox Selector, string Caption)
		{
			Box.SetBounds(270, 2, 270, 45);
			Box.Text = Caption;
			Box.Visible = false;
			Selector.SetBounds(10, 16, 250, 21);
			Selector.DropDownStyle = ComboBoxStyle.DropDownList;
			Box.Controls.Add(Selector);
		}
	}
}
