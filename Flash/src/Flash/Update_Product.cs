/*
 * Edits a customer product by replacing it. On load, both combo boxes and the text fields are
 * filled from the database. Saving passes the current product and the history chosen in comboBox1
 * to Archive_Customer_Product, builds a new customer product from the edited fields, and remaps
 * cost-center and item-template links between the old and new IDs. The caller must set
 * Current_Product_ID, Current_Broker_ID and Current_Customer_ID before the form loads. While code
 * fills the controls, the Updating flag keeps the change handlers from treating that as a user
 * edit. The title label and panel8 drag the form while isMouseDown is true.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Flash
{
	/// <summary>
	/// Summary description for Update_Product.
	/// </summary>
	public partial class Update_Product : System.Windows.Forms.Form
	{
		private System.Drawing.Point mouseOffset;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Label label60;
		private System.Windows.Forms.Button button30;
		private System.Windows.Forms.ComboBox comboBox7;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox textBox43;
		private System.Windows.Forms.Label label56;
		private System.Windows.Forms.TextBox textBox29;
		private System.Windows.Forms.TextBox textBox30;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.TextBox textBox31;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.TextBox textBox32;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Button button3;

		/// <summary>
		/// Read at load to fetch the product's display row. button1_Click also passes it as the old
		/// ID to the archive and both remap calls.
		/// </summary>
		public int Current_Product_ID = 0;
		public int Current_Broker_ID = 0;
		public int Current_Customer_ID = 0;
		private bool isMouseDown = false;
		private bool HasChanged = false;
		/// <summary>
		/// True while code fills controls. The TextChanged and SelectedIndexChanged handlers return
		/// early while it is set, so loading values does not enable button1.
		/// </summary>
		private bool Updating = false;
		/// <summary>
		/// Taken from column 6 of the product's display row at load. No control edits it, and it is
		/// passed unchanged into the new customer product.
		/// </summary>
		private int ProdPort = 0;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Update_Product()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void button30_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}

		private void label60_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (isMouseDown)
			{
				Point mousePos = Control.MousePosition;
				// mouseOffset is added to the screen cursor position to give the form's new
				// top-left corner.
				mousePos.Offset(mouseOffset.X, mouseOffset.Y);
				Location = mousePos;
			}
		}

		private void label60_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
				isMouseDown = false;
		}

		private void panel8_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (isMouseDown)
			{
				Point mousePos = Control.MousePosition;
				mousePos.Offset(mouseOffset.X, mouseOffset.Y);
				Location = mousePos;
			}
		}

		private void panel8_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
				isMouseDown = false;
		}

		/// <summary>
		/// Rebinds comboBox7 to the broker's vendors, with column 1 as the display text and column
		/// 0 as the value. DataSource is cleared before Items.Clear because a bound list cannot be
		/// cleared. Setting SelectedIndex to 0 throws if the table has no rows.
		/// </summary>
		private void Populate_Vendors_List()
		{
			this.Updating = true;
			
			Flash_Utils.Flash_DB_Registration DbHelper = new Flash_Utils.Flash_DB_Registration();
			DataTable table = new DataTable();
			DataSet Master_Table = new DataSet();

			table = DbHelper.Get_Broker_Vendors(this.Current_Broker_ID);
			Master_Table.Tables.Add(table);

			this.comboBox7.DataSource = null;
			this.comboBox7.Items.Clear();
			comboBox7.DataSource = Master_Table.Tables[0];
			comboBox7.DisplayMember = Master_Table.Tables[0].Columns[1].ToString();
			comboBox7.ValueMember = Master_Table.Tables[0].Columns[0].ToString();
			comboBox7.SelectedIndex = 0;

			this.Updating = false;
		}

		/// <summary>
		/// Uses the same binding pattern as Populate_Vendors_List, but fills comboBox1 with history
		/// entries fetched for the broker.
		/// </summary>
		private void Populate_Histories()
		{
			this.Updating = true;
			
			Flash_Utils.Flash_DB_Registration DbHelper = new Flash_Utils.Flash_DB_Registration();
			DataTable table = new DataTable();
			DataSet Master_Table = new DataSet();

			table = DbHelper.Get_Customer_Product_Histories(this.Current_Broker_ID);
			Master_Table.Tables.Add(table);

			this.comboBox1.DataSource = null;
			this.comboBox1.Items.Clear();
			comboBox1.DataSource = Master_Table.Tables[0];
			comboBox1.DisplayMember = Master_Table.Tables[0].Columns[1].ToString();
			comboBox1.ValueMember = Master_Table.Tables[0].Columns[0].ToString();
			comboBox1.SelectedIndex = 0;

			this.Updating = false;
		}


		/// <summary>
		/// Both combo boxes are bound first, so that setting comboBox7.SelectedValue from column 5
		/// has items to match against. Columns 0 to 4 of the first row fill the text boxes. The
		/// lookup must return at least one row, and columns 5 and 6 must hold integers.
		/// </summary>
		private void Update_Product_Load(object sender, System.EventArgs e)
		{
			this.Populate_Histories();

			this.Populate_Vendors_List();

			// Raised again because each populate method sets Updating back to false when it
			// finishes.
			this.Updating = true;
			
			Flash_Utils.Flash_DB_Registration DbHelper = new Flash_Utils.Flash_DB_Registration();
			DataTable table = new DataTable();

			table = DbHelper.Get_Display_Data_For_Product_Update(this.Current_Product_ID);

			textBox30.Text = table.Rows[0].ItemArray.GetValue(0).ToString();
			textBox43.Text = table.Rows[0].ItemArray.GetValue(1).ToString();
			textBox32.Text = table.Rows[0].ItemArray.GetValue(2).ToString();
			textBox31.Text = table.Rows[0].ItemArray.GetValue(3).ToString();
			textBox29.Text = table.Rows[0].ItemArray.GetValue(4).ToString();

			// Selects the vendor item whose column 0 value equals this ID. If no item matches, no
			// vendor is selected.
			this.comboBox7.SelectedValue = Convert.ToInt32(table.Rows[0].ItemArray.GetValue(5).ToString());
			this.ProdPort = Convert.ToInt32(table.Rows[0].ItemArray.GetValue(6).ToString());

			this.Updating = false;
		}

		/// <summary>
		/// Opens New_Vendor for the same broker, then rebinds comboBox7 so a newly added vendor
		/// appears. The rebind resets the selection to index 0, and since Populate_Vendors_List
		/// raises Updating, that reset does not enable button1.
		/// </summary>
		private void button20_Click(object sender, System.EventArgs e)
		{
			New_Vendor nv = new New_Vendor();
			nv.Current_Broker_ID = this.Current_Broker_ID;
			nv.ShowDialog();
			nv.Close();
			// New_Vendor hides itself, which under Mono leaves this form disabled.
			this.Enabled = true;

			this.Populate_Vendors_List();
		}

		/// <summary>
		/// A user edit marks the form as changed and enables the save button. Fills done by code
		/// are skipped through Updating.
		/// </summary>
		private void textBox30_TextChanged(object sender, System.EventArgs e)
		{
			if (Updating)
				return;
		
			HasChanged = true;

			button1.Enabled = true;
		}

		private void textBox43_TextChanged(object sender, System.EventArgs e)
		{
			if (Updating)
				return;
		
			HasChanged = true;

			button1.Enabled = true;
		}

		private void textBox29_TextChanged(object sender, System.EventArgs e)
		{
			if (Updating)
				return;
		
			HasChanged = true;

			button1.Enabled = true;
		}

		/// <summary>
		/// Follows the same rule as the text handlers. Rebinding in Populate_Vendors_List also
		/// fires this event, but Updating filters it out.
		/// </summary>
		private void comboBox7_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (Updating)
				return;
		
			HasChanged = true;

			button1.Enabled = true;
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}

		/// <summary>
		/// Checks only the price in textBox29. A blank value, a non-decimal value and a negative
		/// value each add a line to Error_List, and all lines are shown together in one FlashBox. A
		/// non-numeric price leaves myDec at 0, so it is not also reported as negative. Example:
		/// "-5" parses and fails only with "Price is less than zero."
		/// </summary>
		private bool Validate_Product()
		{
			bool IsValid = true;
			System.Text.StringBuilder Error_List = new System.Text.StringBuilder();

			if (textBox29.Text.ToString() == "")
			{
				IsValid = false;
				Error_List.Append("Price is Blank.");
				Error_List.Append("\r\n");
			}
			else
			{
				decimal myDec = 0;
			
				try
				{
					myDec = Convert.ToDecimal(textBox29.Text.ToString());
				}
				catch(FormatException)
				{
					IsValid = false;
					Error_List.Append("Price is not a number.");
					Error_List.Append("\r\n");
				}

				if (myDec < 0)
				{
					IsValid = false;
					Error_List.Append("Price is less than zero.");
					Error_List.Append("\r\n");
				}
			}

			if (Error_List.ToString() != "")
			{
				FlashBox fb = new FlashBox(Error_List.ToString(), "Validation Error", FlashBox.BOX_TYPE_INTERFACE.OK_INTERFACE, FlashBox.BOX_TYPE_IMAGE.GENERAL_ERROR_IMAGE);
				fb.ShowDialog();
				fb.Close();
			}

			return IsValid;
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// Validate Inputs
			if (Validate_Product())
			{
				PPDB_DAL.Makers.PPDB_DAL_Product_Maker m = new PPDB_DAL.Makers.PPDB_DAL_Product_Maker();

				PPDB_DAL.Structs.Insert_Return_Objects.Product.Create_Customer_Product_Return_Structure ret;
				ret = new PPDB_DAL.Structs.Insert_Return_Objects.Product.Create_Customer_Product_Return_Structure();

				Flash_Utils.Flash_DB_Registration DbHelper = new Flash_Utils.Flash_DB_Registration();

				// comboBox1 must have a selected value here, or SelectedValue.ToString throws.
				DbHelper.Archive_Customer_Product(this.Current_Product_ID, Convert.ToInt32(comboBox1.SelectedValue.ToString()));

				try
				{
					decimal myPrice = Convert.ToDecimal(textBox29.Text.ToString());
					// The edited price is passed three times and the vendor ID from comboBox7
					// twice. ProdPort and the fixed flag and count arguments are passed along with
					// them.
					ret = m.Construct_Customer_Product_With_Double_Vendor(Current_Customer_ID,textBox30.Text.ToString(),ProdPort,textBox43.Text.ToString(),
						myPrice,myPrice,Convert.ToInt32(comboBox7.SelectedValue.ToString()),PPDB_DAL.Enums.DB_BOOLS.DB_TRUE,PPDB_DAL.Enums.DB_BOOLS.DB_TRUE,1,1,"1",
						Convert.ToInt32(this.comboBox7.SelectedValue.ToString()),myPrice);
				}
				catch(PPDB_DAL.Exceptions.Insert.Product.PPDB_DAL_Insert_Customer_Product_Exception mex)
				{
					FlashBox fb = new FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.", "Flash! General Error", FlashBox.BOX_TYPE_INTERFACE.OK_INTERFACE, FlashBox.BOX_TYPE_IMAGE.GENERAL_ERROR_IMAGE, mex);
					fb.ShowDialog();
					fb.Close();
					return;
				}
				catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception PPDB_gex)
				{
					FlashBox fb = new FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.", "Flash! General Error", FlashBox.BOX_TYPE_INTERFACE.OK_INTERFACE, FlashBox.BOX_TYPE_IMAGE.GENERAL_ERROR_IMAGE, PPDB_gex);
					fb.ShowDialog();
					fb.Close();
					return;
				}
				catch(Exception ex)
				{
					FlashBox fb = new FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.", "Flash! General Error", FlashBox.BOX_TYPE_INTERFACE.OK_INTERFACE, FlashBox.BOX_TYPE_IMAGE.GENERAL_ERROR_IMAGE, ex);
					fb.ShowDialog();
					fb.Close();
					return;
				}

				// Runs only after construction succeeded. Both remaps take the new ID from ret
				// first and the old Current_Product_ID second.
				DbHelper.Remap_Cost_Center_Association(ret.Customer_Product_ID, this.Current_Product_ID);
				DbHelper.Remap_Item_Templates(ret.Customer_Product_ID, this.Current_Product_ID);

				FlashBox nfb = new FlashBox("Your change has been made.", "Flash!", FlashBox.BOX_TYPE_INTERFACE.OK_INTERFACE, FlashBox.BOX_TYPE_IMAGE.GENERAL_SUCCESS_IMAGE);
				nfb.ShowDialog();
				nfb.Close();

				this.Hide();
			}
		}

		/// <summary>
		/// Opens New_Archive for the broker, then rebinds comboBox1 so a newly added history entry
		/// can be chosen.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{
			New_Archive na = new New_Archive();
			na.Current_Broker_ID = this.Current_Broker_ID;
			na.ShowDialog();
			na.Close();
			// New_Archive hides itself, which under Mono leaves this form disabled.
			this.Enabled = true;

			this.Populate_Histories();
		}

		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}
	}
}
