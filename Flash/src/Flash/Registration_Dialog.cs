using System;
using System.Drawing;
using System.Windows.Forms;

namespace Flash
{
	/// <summary>
	/// Takes the six codes of a key and runs the licence check on them. OK only when the check
	/// accepts the key and has activated the copy.
	/// </summary>
	public class Registration_Dialog : System.Windows.Forms.Form
	{
		private TextBox[] Codes = new TextBox[6];

		public Registration_Dialog()
		{
			this.Text = "Flash! Registration";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ClientSize = new Size(560, 130);

			Label Prompt = new Label();
			Prompt.SetBounds(15, 15, 530, 20);
			Prompt.Text = "This copy of Flash! is not activated. Enter the six codes of your key.";
			this.Controls.Add(Prompt);
			for (int i = 0; i < Codes.Length; i++)
			{
				Codes[i] = new TextBox();
				Codes[i].SetBounds(15 + i * 90, 45, 80, 22);
				this.Controls.Add(Codes[i]);
			}

			Button Activate = new Button();
			Activate.Text = "Activate";
			Activate.SetBounds(370, 90, 85, 28);
			Activate.Click += new EventHandler(Activate_Click);
			Button Cancel = new Button();
			Cancel.Text = "Cancel";
			Cancel.DialogResult = DialogResult.Cancel;
			Cancel.SetBounds(460, 90, 85, 28);
			this.Controls.Add(Activate);
			this.Controls.Add(Cancel);
			this.AcceptButton = Activate;
			this.CancelButton = Cancel;
		}

		private void Activate_Click(object sender, EventArgs e)
		{
			// The check tells the user itself whether the key was taken; a refused key ends here.
			bool Activated = new Flash_Enums.Registration_Key_DB_License_Type().RunFullCheck(Codes[0].Text, Codes[1].Text,
				Codes[2].Text, Codes[3].Text, Codes[4].Text, Codes[5].Text, 0, false);
			this.DialogResult = Activated ? DialogResult.OK : DialogResult.Cancel;
		}
	}
}
