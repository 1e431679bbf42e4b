using System.Drawing;
using System.Windows.Forms;

namespace Flash
{
	public partial class SaveOrderTemplate
	{
		/// <summary>
		/// Creates the controls the dialog uses: a title bar and the template's name with Save
		/// (button1) and Cancel (button2).
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new Panel();
			this.label7 = new Label();
			this.button9 = new Button();
			this.textBox1 = new TextBox();
			this.button1 = new Button();
			this.button2 = new Button();

			this.panel1.SetBounds(0, 0, 360, 28);
			this.panel1.BackColor = Color.FromArgb(111, 137, 192);
			this.label7.SetBounds(8, 6, 300, 18);
			this.label7.ForeColor = Color.White;
			this.label7.Text = "Name of the new order template";
			this.button9.SetBounds(328, 3, 26, 22);
			this.button9.Text = "X";
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.button9);
			this.label7.MouseMove += new MouseEventHandler(this.label7_MouseMove);
			this.label7.MouseUp += new MouseEventHandler(this.label7_MouseUp);
			this.panel1.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
			this.panel1.MouseUp += new MouseEventHandler(this.panel1_MouseUp);
			this.button9.Click += new System.EventHandler(this.button9_Click);

			this.textBox1.SetBounds(15, 45, 330, 20);
			this.textBox1.MaxLength = 100;
			this.button1.SetBounds(145, 85, 95, 28);
			this.button1.Text = "Save";
			this.button2.SetBounds(250, 85, 95, 28);
			this.button2.Text = "Cancel";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button2.Click += new System.EventHandler(this.button2_Click);

			this.ClientSize = new Size(360, 125);
			this.Controls.AddRange(new Control[] { this.panel1, this.textBox1, this.button1, this.button2 });
			this.FormBorderStyle = FormBorderStyle.None;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Save Order Template";
		}
	}
}
