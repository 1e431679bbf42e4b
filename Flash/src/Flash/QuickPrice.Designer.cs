using System.Drawing;
using System.Windows.Forms;

namespace Flash
{
	public partial class QuickPrice
	{
		/// <summary>
		/// Creates the controls the dialog uses: a title bar, the product (label1), its new price and OK.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel8 = new Panel();
			this.label60 = new Label();
			this.label1 = new Label();
			this.label2 = new Label();
			this.textBox1 = new TextBox();
			this.button1 = new Button();

			this.panel8.SetBounds(0, 0, 360, 28);
			this.panel8.BackColor = Color.FromArgb(111, 137, 192);
			this.label60.SetBounds(8, 6, 300, 18);
			this.label60.ForeColor = Color.White;
			this.label60.Text = "Price Needed";
			this.panel8.Controls.Add(this.label60);

			this.label1.SetBounds(15, 38, 330, 80);
			this.label2.SetBounds(15, 128, 80, 18);
			this.label2.Text = "New Price";
			this.textBox1.SetBounds(100, 126, 100, 20);
			this.button1.SetBounds(250, 160, 95, 28);
			this.button1.Text = "OK";
			this.button1.Click += new System.EventHandler(this.button1_Click);

			this.ClientSize = new Size(360, 200);
			this.Controls.AddRange(new Control[] { this.panel8, this.label1, this.label2, this.textBox1, this.button1 });
			this.AcceptButton = this.button1;
			this.FormBorderStyle = FormBorderStyle.None;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Price Needed";
			this.Load += new System.EventHandler(this.QuickPrice_Load);
		}
	}
}
