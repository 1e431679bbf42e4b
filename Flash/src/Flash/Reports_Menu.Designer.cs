using System.Drawing;
using System.Windows.Forms;

namespace Flash
{
	public partial class Reports_Menu
	{
		/// <summary>
		/// Creates the controls the report menu uses: the title bar with its close button, the
		/// list of installed reports with Run, Print, Install and Close, and the viewer.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel6 = new Panel();
			this.label3 = new Label();
			this.button9 = new Button();
			this.label1 = new Label();
			this.comboBox1 = new ComboBox();
			this.button3 = new Button();
			this.button1 = new Button();
			this.button4 = new Button();
			this.button2 = new Button();
			this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();

			this.panel6.SetBounds(0, 0, 800, 30);
			this.panel6.BackColor = Color.SteelBlue;
			this.panel6.MouseMove += new MouseEventHandler(this.panel6_MouseMove);
			this.panel6.MouseUp += new MouseEventHandler(this.panel6_MouseUp);
			this.label3.SetBounds(10, 7, 300, 18);
			this.label3.ForeColor = Color.White;
			this.label3.Text = "Flash! Reports";
			this.label3.MouseMove += new MouseEventHandler(this.label3_MouseMove);
			this.label3.MouseUp += new MouseEventHandler(this.label3_MouseUp);
			this.button9.SetBounds(770, 3, 25, 24);
			this.button9.Text = "X";
			this.button9.Click += new System.EventHandler(this.button9_Click);
			this.panel6.Controls.Add(this.label3);
			this.panel6.Controls.Add(this.button9);

			this.label1.SetBounds(15, 45, 60, 20);
			this.label1.Text = "Report:";
			this.comboBox1.SetBounds(80, 42, 300, 24);
			this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			Setup_Button(this.button3, "Run", 390, new System.EventHandler(this.button3_Click));
			Setup_Button(this.button1, "Print", 475, new System.EventHandler(this.button1_Click));
			Setup_Button(this.button4, "Install...", 560, new System.EventHandler(this.button4_Click_1));
			Setup_Button(this.button2, "Close", 645, new System.EventHandler(this.button2_Click));
			this.crystalReportViewer1.SetBounds(15, 80, 770, 505);

			this.ClientSize = new Size(800, 600);
			this.Controls.Add(this.panel6);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.crystalReportViewer1);
			this.FormBorderStyle = FormBorderStyle.None;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Flash! Reports";
			this.Load += new System.EventHandler(this.Reports_Menu_Load);
		}

		private void Setup_Button(Button Item, string Caption, int Left, System.EventHandler Click)
		{
			Item.SetBounds(Left, 40, 80, 28);
			Item.Text = Caption;
			Item.Click += Click;
			this.Controls.Add(Item);
		}
	}
}
