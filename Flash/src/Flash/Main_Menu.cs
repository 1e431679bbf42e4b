/*
 * Keeps the logged-in broker and user, looks up the customer record that stands for the broker,
 * and lays out one button per tool in a two-column grid. Each button's handler builds its form,
 * copies in the IDs that form uses, shows it modally and closes it. A second handler on the same
 * button then re-enables the menu or ends the process. Update Product first asks for a product in
 * a small picker built on the spot.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Flash
{
	/// <summary>
	/// The main window: holds the broker, the user and the broker's own customer, and opens the
	/// forms with those set.
	/// </summary>
	public class Main_Menu : System.Windows.Forms.Form
	{
		public int Current_Broker_ID = 0;
		public int Current_User_ID = 0;
		/// <summary>
		/// Stays 0 when the broker has no customer row; otherwise it is column 0 of the first row.
		/// </summary>
		public int Current_Customer_ID = 0;

		public Main_Menu(int Broker_ID, int User_ID)
		{
			Current_Broker_ID = Broker_ID;
			Current_User_ID = User_ID;
			DataTable Customer = new Flash_Utils.Flash_DB_Registration().Get_Broker_As_Customer(Broker_ID);
			if (Customer.Rows.Count > 0)
				Current_Customer_ID = Convert.ToInt32(Customer.Rows[0][0]);

			this.Text = "Flash!";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ClientSize = new Size(420, 300);

			// The call order fixes each button's place: Order at the top left, Daily Sales beside
			// it, and Mass Update, the ninth, alone in the fifth row.
			Add_Form_Button("Order", new EventHandler(Order_Click));
			Add_Form_Button("Daily Sales", new EventHandler(Sales_Click));
			Add_Form_Button("Update Product", new EventHandler(Update_Product_Click));
			Add_Form_Button("Reports", new EventHandler(Reports_Click));
			Add_Form_Button("Web Backup", new EventHandler(WebBackup_Click));
			Add_Form_Button("Web Restore", new EventHandler(WebRestore_Click));
			Add_Form_Button("Patches", new EventHandler(Flash_Patches_Click));
			Add_Form_Button("Import Products", new EventHandler(Flash_Importer_Click));
			Add_Form_Button("Mass Update", new EventHandler(MassUpdate_Click));
		}

		private void Order_Click(object sender, EventArgs e)
		{
			// Order receives all three IDs; the other handlers pass only what their forms take,
			// and WebBackup, WebRestore and Flash_Patches take none.
			Order Order_Form = new Order();
			Order_Form.Current_Broker_ID = Current_Broker_ID;
			Order_Form.Current_User_ID = Current_User_ID;
			Order_Form.Current_Customer_ID = Current_Customer_ID;
			Order_Form.ShowDialog();
			Order_Form.Close();
		}

		private void Sales_Click(object sender, EventArgs e)
		{
			Sales Daily_Sales = new Sales();
			Daily_Sales.Current_Broker_ID = Current_Broker_ID;
			Daily_Sales.ShowDialog();
			Daily_Sales.Close();
		}

		private void Reports_Click(object sender, EventArgs e)
		{
			Reports_Menu Reports = new Reports_Menu();
			Reports.CurrentBrokerID = Current_Broker_ID;
			Reports.ShowDialog();
			Reports.Close();
		}

		/// <summary>
		/// Opens Update_Product for a product picked from the broker's products.
		/// </summary>
		private void Update_Product_Click(object sender, EventArgs e)
		{
			DataTable Products = new Flash_Utils.Flash_DB_Registration().Get_All_Broker_Products_Details(Current_Broker_ID);
			Form Picker = new Form();
			DataGrid Grid = new DataGrid();
			Button Pick = new Button();
			Grid.SetBounds(10, 10, 620, 300);
			Grid.ReadOnly = true;
			// With sorting off, the grid's CurrentRowIndex is also the row's index in Products,
			// which the ID lookup below relies on.
			Grid.AllowSorting = false;
			Grid.CaptionVisible = false;
			Grid.DataSource = Products;
			Pick.SetBounds(545, 320, 85, 28);
			Pick.Text = "Update";
			Pick.DialogResult = DialogResult.OK;
			Picker.Text = "Pick the product to update";
			Picker.ClientSize = new Size(640, 358);
			Picker.StartPosition = FormStartPosition.CenterParent;
			Picker.Controls.AddRange(new Control[] { Grid, Pick });
			Picker.AcceptButton = Pick;
			// Closing the picker any other way, or an empty product table, counts as no pick and
			// opens nothing.
			bool Picked = Picker.ShowDialog(this) == DialogResult.OK && Products.Rows.Count > 0;
			// The product ID is column 0 of the highlighted row, read before the picker is closed.
			int Product_ID = Picked ? Convert.ToInt32(Products.Rows[Grid.CurrentRowIndex][0]) : 0;
			Picker.Close();
			if (!Picked)
				return;

			Update_Product Update = new Update_Product();
			Update.Current_Broker_ID = Current_Broker_ID;
			Update.Current_Customer_ID = Current_Customer_ID;
			Update.Current_Product_ID = Product_ID;
			Update.ShowDialog();
			Update.Close();
		}

		private void WebBackup_Click(object sender, EventArgs e)
		{
			WebBackup Backup = new WebBackup();
			Backup.ShowDialog();
			Backup.Close();
		}

		private void WebRestore_Click(object sender, EventArgs e)
		{
			WebRestore Restore = new WebRestore();
			Restore.ShowDialog();
			Restore.Close();
		}

		private void Flash_Patches_Click(object sender, EventArgs e)
		{
			Flash_Patches Patches = new Flash_Patches();
			Patches.ShowDialog();
			Patches.Close();
		}

		private void Flash_Importer_Click(object sender, EventArgs e)
		{
			Flash_Importer Importer = new Flash_Importer();
			Importer.Current_Broker_ID = Current_Broker_ID;
			Importer.ShowDialog();
			Importer.Close();
		}

		private void MassUpdate_Click(object sender, EventArgs e)
		{
			MassUpdate Mass_Update = new MassUpdate();
			Mass_Update.Current_Broker_ID = Current_Broker_ID;
			Mass_Update.Current_Customer_ID = Current_Customer_ID;
			Mass_Update.ShowDialog();
			Mass_Update.Close();
		}

		/// <summary>
		/// Adds the button that opens one form; the buttons stand in two columns, in the order added.
		/// </summary>
		private void Add_Form_Button(string Caption, EventHandler Opener)
		{
			// The count stands for the number of buttons already added, so any other control added
			// to the form before these calls would shift the grid.
			int Index = this.Controls.Count;
			Button Opens = new Button();
			Opens.Text = Caption;
			// The fourth button (Index 3) lands at 20 + 195 = 215 across and 20 + 40 = 60 down;
			// columns are 185 wide with a 10 gap.
			Opens.SetBounds(20 + (Index % 2) * 195, 20 + (Index / 2) * 40, 185, 30);
			// Handlers run in the order added, so the delegate below runs only after the opener's
			// modal form has returned.
			Opens.Click += Opener;
			// The forms end their dialogs by hiding themselves, which under Mono leaves the window
			// that showed them disabled; and Application.Exit called inside a dialog (WebRestore's
			// Finish) closes every form there but leaves the program running.
			Opens.Click += delegate
			{
				if (this.IsDisposed)
					Environment.Exit(0);
				this.Enabled = true;
			};
			this.Controls.Add(Opens);
		}
	}
}
