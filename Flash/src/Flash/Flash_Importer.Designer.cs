using System.Drawing;
using System.Windows.Forms;

namespace Flash
{
	public partial class Flash_Importer
	{
		/// <summary>
		/// Creates the controls the wizard uses: a title bar, its pages in one place (groupBox1 the
		/// welcome, groupBox2 the spreadsheet and default vendor, groupBox3 the products read,
		/// groupBox4 what to fill in, groupBox5 the check, groupBox9 its errors and warnings, groupBox6
		/// ready, groupBox7 the import, groupBox8 the end) and Next (button2), Cancel and Finish.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new Panel();
			this.label23 = new Label();
			this.button9 = new Button();
			this.groupBox1 = new GroupBox();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.groupBox2 = new GroupBox();
			this.label4 = new Label();
			this.textBox1 = new TextBox();
			this.button5 = new Button();
			this.label20 = new Label();
			this.comboBox12 = new ComboBox();
			this.groupBox3 = new GroupBox();
			this.label7 = new Label();
			this.smoothProgressBar1 = new SmoothProgressBar.SmoothProgressBar();
			this.dataGrid1 = new DataGrid();
			this.groupBox4 = new GroupBox();
			this.label5 = new Label();
			this.label6 = new Label();
			this.button7 = new Button();
			this.groupBox5 = new GroupBox();
			this.label10 = new Label();
			this.smoothProgressBar2 = new SmoothProgressBar.SmoothProgressBar();
			this.label21 = new Label();
			this.groupBox9 = new GroupBox();
			this.label19 = new Label();
			this.dataGrid2 = new DataGrid();
			this.button6 = new Button();
			this.groupBox6 = new GroupBox();
			this.label12 = new Label();
			this.label13 = new Label();
			this.groupBox7 = new GroupBox();
			this.label11 = new Label();
			this.smoothProgressBar3 = new SmoothProgressBar.SmoothProgressBar();
			this.label22 = new Label();
			this.groupBox8 = new GroupBox();
			this.label14 = new Label();
			this.label15 = new Label();
			this.button2 = new Button();
			this.button3 = new Button();
			this.button4 = new Button();
			this.openFileDialog1 = new OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).BeginInit();

			this.panel1.SetBounds(0, 0, 640, 28);
			this.panel1.BackColor = Color.FromArgb(111, 137, 192);
			this.label23.SetBounds(8, 6, 400, 18);
			this.label23.ForeColor = Color.White;
			this.label23.Text = "Flash! - Product Importer";
			this.button9.SetBounds(608, 3, 26, 22);
			this.button9.Text = "X";
			this.panel1.Controls.Add(this.label23);
			this.panel1.Controls.Add(this.button9);
			this.label23.MouseMove += new MouseEventHandler(this.label23_MouseMove);
			this.label23.MouseUp += new MouseEventHandler(this.label23_MouseUp);
			this.label23.Click += new System.EventHandler(this.label23_Click);
			this.panel1.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
			this.panel1.MouseUp += new MouseEventHandler(this.panel1_MouseUp);
			this.button9.Click += new System.EventHandler(this.button9_Click);

			// Welcome.
			this.groupBox1.SetBounds(10, 36, 620, 340);
			this.groupBox1.Text = "Welcome";
			this.label1.SetBounds(10, 22, 600, 20);
			this.label1.Text = "Welcome to the Flash! Product Importer.";
			this.label2.SetBounds(10, 50, 600, 80);
			this.label2.Text = "This wizard adds new products from an Excel spreadsheet. Its sheet \"Products\" has the columns Select, " +
				"Vendor, Product ID, Vendor Part, Category, Product, Portion, Price, Cost Center 1, Cost Center 2, Cost Center 3, " +
				"Available Cost Centers, Available Categories and Available Vendors.";
			this.label3.SetBounds(10, 140, 600, 20);
			this.label3.Text = "Click Next to begin.";
			this.groupBox1.Controls.AddRange(new Control[] { this.label1, this.label2, this.label3 });

			// The spreadsheet and the vendor every product gets.
			this.groupBox2.SetBounds(10, 36, 620, 340);
			this.groupBox2.Text = "Select the Spreadsheet";
			this.groupBox2.Visible = false;
			this.label4.SetBounds(10, 24, 600, 18);
			this.label4.Text = "The spreadsheet to import (*.xls)";
			this.textBox1.SetBounds(10, 46, 500, 20);
			this.textBox1.Text = "C:\\";
			this.button5.SetBounds(520, 44, 90, 25);
			this.button5.Text = "Browse...";
			this.label20.SetBounds(10, 86, 600, 18);
			this.label20.Text = "The vendor of the products";
			this.comboBox12.SetBounds(10, 108, 300, 21);
			this.comboBox12.DropDownStyle = ComboBoxStyle.DropDownList;
			this.groupBox2.Controls.AddRange(new Control[] { this.label4, this.textBox1, this.button5, this.label20, this.comboBox12 });
			this.button5.Click += new System.EventHandler(this.button5_Click);

			// The products read from the spreadsheet.
			this.groupBox3.SetBounds(10, 36, 620, 340);
			this.groupBox3.Text = "Your Products";
			this.groupBox3.Visible = false;
			this.label7.SetBounds(10, 22, 600, 18);
			this.smoothProgressBar1.SetBounds(10, 44, 600, 16);
			this.smoothProgressBar1.Visible = false;
			this.dataGrid1.SetBounds(10, 66, 600, 264);
			this.dataGrid1.ReadOnly = true;
			this.dataGrid1.CaptionVisible = false;
			this.groupBox3.Controls.AddRange(new Control[] { this.label7, this.smoothProgressBar1, this.dataGrid1 });

			// What to fill in before the check.
			this.groupBox4.SetBounds(10, 36, 620, 340);
			this.groupBox4.Text = "Prepare the Spreadsheet";
			this.groupBox4.Visible = false;
			this.label5.SetBounds(10, 22, 600, 80);
			this.label5.Text = "In the spreadsheet, put an X in the Select column of each product to import, and give it a category, " +
				"a price and up to three cost centers, as the Available lists of the spreadsheet name them (id:name).";
			this.label6.SetBounds(10, 110, 600, 36);
			this.label6.Text = "Save the spreadsheet, then click Next to check it.";
			this.button7.SetBounds(10, 156, 160, 28);
			this.button7.Text = "Open the Spreadsheet";
			this.groupBox4.Controls.AddRange(new Control[] { this.label5, this.label6, this.button7 });
			this.button7.Click += new System.EventHandler(this.button7_Click_1);

			// The check.
			this.groupBox5.SetBounds(10, 36, 620, 340);
			this.groupBox5.Text = "Checking";
			this.groupBox5.Visible = false;
			this.label10.SetBounds(10, 22, 600, 18);
			this.label10.Text = "Flash! is checking the products marked for import.";
			this.smoothProgressBar2.SetBounds(10, 46, 600, 16);
			this.label21.SetBounds(10, 72, 600, 18);
			this.groupBox5.Controls.AddRange(new Control[] { this.label10, this.smoothProgressBar2, this.label21 });

			// What the check found.
			this.groupBox9.SetBounds(10, 36, 620, 340);
			this.groupBox9.Text = "Errors and Warnings";
			this.groupBox9.Visible = false;
			this.label19.SetBounds(10, 22, 600, 32);
			this.label19.Text = "Correct the errors in the spreadsheet and save it, then click Next to check it again.";
			this.dataGrid2.SetBounds(10, 58, 600, 236);
			this.dataGrid2.ReadOnly = true;
			this.dataGrid2.CaptionVisible = false;
			this.button6.SetBounds(10, 302, 160, 28);
			this.button6.Text = "Open the Spreadsheet";
			this.groupBox9.Controls.AddRange(new Control[] { this.label19, this.dataGrid2, this.button6 });
			this.button6.Click += new System.EventHandler(this.button6_Click);

			// Ready.
			this.groupBox6.SetBounds(10, 36, 620, 340);
			this.groupBox6.Text = "Ready to Import";
			this.groupBox6.Visible = false;
			this.label12.SetBounds(10, 22, 600, 18);
			this.label12.Text = "Your spreadsheet is ready.";
			this.label13.SetBounds(10, 46, 600, 18);
			this.label13.Text = "Click Next to import the products marked with an X.";
			this.groupBox6.Controls.AddRange(new Control[] { this.label12, this.label13 });

			// The import.
			this.groupBox7.SetBounds(10, 36, 620, 340);
			this.groupBox7.Text = "Importing";
			this.groupBox7.Visible = false;
			this.label11.SetBounds(10, 22, 600, 18);
			this.label11.Text = "Flash! is importing your products.";
			this.smoothProgressBar3.SetBounds(10, 46, 600, 16);
			this.label22.SetBounds(10, 72, 600, 18);
			this.groupBox7.Controls.AddRange(new Control[] { this.label11, this.smoothProgressBar3, this.label22 });

			// The end.
			this.groupBox8.SetBounds(10, 36, 620, 340);
			this.groupBox8.Text = "Finished";
			this.groupBox8.Visible = false;
			this.label14.SetBounds(10, 22, 600, 18);
			this.label14.Text = "Flash! has imported your products.";
			this.label15.SetBounds(10, 46, 600, 18);
			this.label15.Text = "Click Finish to close the wizard.";
			this.groupBox8.Controls.AddRange(new Control[] { this.label14, this.label15 });

			this.button2.SetBounds(340, 386, 90, 28);
			this.button2.Text = "Next >";
			this.button3.SetBounds(440, 386, 90, 28);
			this.button3.Text = "Cancel";
			this.button4.SetBounds(540, 386, 90, 28);
			this.button4.Text = "Finish";
			this.button4.Enabled = false;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			this.button3.Click += new System.EventHandler(this.button3_Click);
			this.button4.Click += new System.EventHandler(this.button4_Click);

			this.ClientSize = new Size(640, 424);
			this.Controls.AddRange(new Control[] { this.panel1, this.groupBox1, this.groupBox2, this.groupBox3, this.groupBox4,
				this.groupBox5, this.groupBox9, this.groupBox6, this.groupBox7, this.groupBox8, this.button2, this.button3, this.button4 });
			this.FormBorderStyle = FormBorderStyle.None;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Product Importer";
			this.Load += new System.EventHandler(this.Flash_Importer_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Flash_Importer_Closing);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).EndInit();
		}
	}
}
