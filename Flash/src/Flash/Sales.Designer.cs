using System.Drawing;
using System.Windows.Forms;

namespace Flash
{
	public partial class Sales
	{
		/// <summary>
		/// Creates the controls the form uses: the title bar with its close button, the calendar
		/// that picks the day, the grid of that day's sales centers, and Save and Close.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new Panel();
			this.label1 = new Label();
			this.button9 = new Button();
			this.groupBox2 = new GroupBox();
			this.monthCalendar1 = new MonthCalendar();
			this.groupBox1 = new GroupBox();
			this.dataGrid3 = new DataGrid();
			this.button1 = new Button();
			this.button2 = new Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid3)).BeginInit();

			this.panel1.SetBounds(0, 0, 640, 28);
			this.panel1.BackColor = Color.SteelBlue;
			this.panel1.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
			this.panel1.MouseUp += new MouseEventHandler(this.panel1_MouseUp);
			this.label1.SetBounds(8, 6, 300, 18);
			this.label1.ForeColor = Color.White;
			this.label1.Text = "Daily Sales";
			this.label1.MouseMove += new MouseEventHandler(this.label1_MouseMove);
			this.label1.MouseUp += new MouseEventHandler(this.label1_MouseUp);
			this.button9.SetBounds(610, 3, 24, 22);
			this.button9.Text = "X";
			this.button9.Click += new System.EventHandler(this.button9_Click);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.button9);

			this.groupBox2.SetBounds(10, 36, 250, 200);
			this.groupBox2.Text = "Date";
			this.monthCalendar1.Location = new Point(8, 20);
			this.monthCalendar1.MaxSelectionCount = 1;
			this.monthCalendar1.DateChanged += new DateRangeEventHandler(this.monthCalendar1_DateChanged);
			this.groupBox2.Controls.Add(this.monthCalendar1);

			this.groupBox1.SetBounds(270, 36, 360, 300);
			this.groupBox1.Text = "Sales Centers";
			this.dataGrid3.SetBounds(8, 20, 344, 272);
			this.dataGrid3.CaptionVisible = false;
			this.dataGrid3.DataMember = "";
			this.dataGrid3.BindingContextChanged += new System.EventHandler(this.dataGrid3_BindingContextChanged);
			this.groupBox1.Controls.Add(this.dataGrid3);

			this.button1.SetBounds(450, 346, 85, 28);
			this.button1.Text = "Save";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button2.SetBounds(545, 346, 85, 28);
			this.button2.Text = "Close";
			this.button2.Click += new System.EventHandler(this.button2_Click);

			this.ClientSize = new Size(640, 384);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.button2);
			this.FormBorderStyle = FormBorderStyle.None;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Daily Sales";
			this.Load += new System.EventHandler(this.Sales_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid3)).EndInit();
		}
	}
}
