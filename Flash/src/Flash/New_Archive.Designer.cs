using System.Drawing;
using System.Windows.Forms;

namespace Flash
{
	public partial class New_Archive
	{
		/// <summary>
		/// Creates the controls the dialog uses: a title bar with its close button, and the new
		/// price history's name with Save (button1) and Cancel (button2).
		/// </summary>
		private void InitializeComponent()
		{
			this.panel8 = new Panel();
			this.label60 = new Label();
			this.button30 = new Button();
			this.label47 = new Label();
			this.textBox32 = new TextBox();
			this.button1 = new Button();
			this.button2 = new Button();

			this.panel8.SetBounds(0, 0, 360, 28);
			this.panel8.BackColor = Color.FromArgb(111, 137, 192);
			this.label60.SetBounds(8, 6, 300, 18);
			this.label60.ForeColor = Color.White;
			this.label60.Text = "New Price History";
			this.button30.SetBounds(328, 3, 26, 22);
			this.button30.Text = "X";
			this.panel8.Controls.Add(this.label60);
			this.panel8.Controls.Add(this.button30);
			this.label60.MouseMove += new MouseEventHandler(this.label60_MouseMove);
			this.label60.MouseUp += new MouseEventHandler(this.label60_MouseUp);
			this.panel8.MouseMove += new MouseEventHandler(this.panel8_MouseMove);
			this.panel8.MouseUp += new MouseEventHandler(this.panel8_MouseUp);
			this.button30.Click += new System.EventHandler(this.button30_Click);

			this.label47.SetBounds(15, 40, 330, 18);
			this.label47.Text = "Name of the history";
			this.textBox32.SetBounds(15, 60, 330, 20);
			this.textBox32.MaxLength = 100;
			this.button1.SetBounds(145, 95, 95, 28);
			this.button1.Text = "Save";
			this.button2.SetBounds(250, 95, 95, 28);
			this.button2.Text = "Cancel";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button2.Click += new System.EventHandler(this.button2_Click);

			this.ClientSize = new Size(360, 135);
			this.Controls.AddRange(new Control[] { this.panel8, this.label47, this.textBox32, this.button1, this.button2 });
			this.FormBorderStyle = FormBorderStyle.None;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "New Price History";
		}
	}
}
