/*
 * Lets a user log in with a broker name, user name and password, filling the broker list from the
 * database when the form is built. Log_In_Click keeps the dialog open after a lookup error or an
 * unknown login. On a match it stores the two IDs, records the login through the registry class
 * and ends the dialog with OK, after which the caller reads Broker_ID and User_ID.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Flash
{
	/// <summary>
	/// Asks for the broker, the user and the password until Flash_DB_Registration.Login finds
	/// the user, and records the login in the registry.
	/// </summary>
	public class Login_Dialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Both stay 0 unless a login has succeeded.
		/// </summary>
		public int Broker_ID = 0;
		public int User_ID = 0;

		private ComboBox Broker = new ComboBox();
		private TextBox User_Name = new TextBox();
		private TextBox Password = new TextBox();

		public Login_Dialog()
		{
			this.Text = "Flash! Login";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ClientSize = new Size(330, 160);

			Add_Field("Broker:", Broker, 15);
			Add_Field("User:", User_Name, 45);
			Add_Field("Password:", Password, 75);
			Password.PasswordChar = '*';

			Button Log_In = new Button();
			Log_In.Text = "Log in";
			Log_In.SetBounds(140, 115, 85, 28);
			Log_In.Click += new EventHandler(Log_In_Click);
			Button Cancel = new Button();
			Cancel.Text = "Cancel";
			Cancel.DialogResult = DialogResult.Cancel;
			Cancel.SetBounds(230, 115, 85, 28);
			this.Controls.Add(Log_In);
			this.Controls.Add(Cancel);
			this.AcceptButton = Log_In;
			this.CancelButton = Cancel;

			// The brokers to pick from; a name can also be typed in.
			try
			{
				// Only column 1 of each broker row is listed; the login later sends the combo's
				// text, not an ID.
				foreach (DataRow Row in new Flash_Utils.Flash_DB_Registration().Get_Brokers().Rows)
					Broker.Items.Add(Row[1].ToString());
				if (Broker.Items.Count > 0)
					Broker.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				FlashBox fb = new FlashBox("The list of brokers could not be read.", "Flash! Login", FlashButtonTypes.bt_OK, FlashImageType.i_Error, ex);
				fb.ShowDialog();
				fb.Close();
			}
		}

		private void Add_Field(string Caption, Control Field, int Top)
		{
			Label Field_Label = new Label();
			Field_Label.Text = Caption;
			Field_Label.SetBounds(15, Top + 3, 80, 20);
			Field.SetBounds(100, Top, 215, 22);
			this.Controls.Add(Field_Label);
			this.Controls.Add(Field);
		}

		private void Log_In_Click(object sender, EventArgs e)
		{
			DataTable Found;
			try
			{
				Found = new Flash_Utils.Flash_DB_Registration().Login(Broker.Text, User_Name.Text, Password.Text);
			}
			catch (Exception ex)
			{
				FlashBox fb = new FlashBox("The login could not be checked.", "Flash! Login", FlashButtonTypes.bt_OK, FlashImageType.i_Error, ex);
				fb.ShowDialog();
				fb.Close();
				return;
			}
			if (Found.Rows.Count == 0)
			{
				FlashBox fb = new FlashBox("The broker, user or password is not valid.", "Flash! Login", FlashButtonTypes.bt_OK, FlashImageType.i_Warning);
				fb.ShowDialog();
				fb.Close();
				// Broker and user stay filled, so only the password has to be typed again.
				Password.Text = "";
				return;
			}

			// Flash_Login answers the broker and the system user, in that order.
			Broker_ID = Convert.ToInt32(Found.Rows[0][0]);
			User_ID = Convert.ToInt32(Found.Rows[0][1]);
			// The registry call takes the user first, the reverse of the row's column order.
			new Flash_Utils.PPDB_DAL_REGISTRY_SET().Login(User_ID, Broker_ID);
			// Log_In has no DialogResult of its own, so only this assignment closes the dialog.
			this.DialogResult = DialogResult.OK;
		}
	}
}
