/*
 * Creates a vendor for the current broker and adds its related records, after loading the broker's
 * existing vendors and terms list when the form loads. Saving runs as a fixed chain keyed by
 * VendorID: the vendor row, then terms, an address, a fax number and a contact, all with fixed
 * values. Last comes the contact's phone number, which needs the Contact_ID returned by the
 * contact insert. Only a failed vendor insert stops the chain; later failures are logged to the
 * console and reported in one dialog after every step has been tried. The move and mouse-up
 * handlers share isMouseDown and mouseOffset to let the form be dragged.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Flash_Utils;
using PPDB_DAL;
using PPDB_DAL.Makers;
using PPDB_DAL.Selectors;
using PPDB_DAL.Exceptions.Insert.Vendor;
using PPDB_DAL.Exceptions.Debug.Assertion;

namespace Flash
{
	/// <summary>
	/// Summary description for New_Vendor.
	/// </summary>
	public partial class New_Vendor : System.Windows.Forms.Form
	{
		#region public variables
		/// <summary>
		/// Broker that owns the new vendor and whose vendors and terms are listed; it defaults to
		/// 0.
		/// </summary>
		public int Current_Broker_ID = 0;
		#endregion


		#region definitions
		/// <summary>
		/// While true, the label1 and panel1 move handlers reposition the form; a left-button up on
		/// either clears it.
		/// </summary>
		private bool isMouseDown = false;
		/// <summary>
		/// Created once per form and reused by every save in button13_Click.
		/// </summary>
		private PPDB_DAL_Vendor_Maker Vendor_Maker = new PPDB_DAL_Vendor_Maker();
		private PPDB_DAL_Contact_Maker Contact_Maker = new PPDB_DAL_Contact_Maker();
		#endregion


		private System.Drawing.Point mouseOffset;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.ComboBox comboBox4;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Button button13;
		private System.Windows.Forms.TextBox textBox15;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button9;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ListBox listBox3;
		/// <summary>
		/// Holds the ID from the latest vendor insert and keys each later insert of that save; it
		/// keeps its value between saves on the same form.
		/// </summary>
		private int VendorID = 0;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region constructors
		public New_Vendor()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion

		#region "Dispose"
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
		#endregion

		#region "Events"
		/// <summary>
		/// Inserts run only when Validate_Vendor passes; a failed validation has already shown its
		/// own message.
		/// </summary>
		private void button13_Click(object sender, System.EventArgs e)
		{
			if(Validate_Vendor())
			{
				// Saved collects the outcome of every step. Contact_Saved separately records
				// whether the contact insert worked, so the phone step can be skipped when there
				// is no Contact_ID.
				bool Saved = true;
				bool Contact_Saved = false;

				//************************************
				//*  Insert Vendor Record.
				//************************************
				try
				{
					// Every new vendor starts with a zero payables balance.
					decimal Payables_Balance = new decimal(0);
					
					// VendorID is filled in by reference here and then used by every later insert;
					// if this insert throws, the later inserts are skipped.
					Vendor_Maker.Construct_Vendor(this.Current_Broker_ID,this.textBox15.Text.ToString(),ref this.VendorID,Payables_Balance);
				}
				catch(PPDB_DAL_Insert_Vendor_Exception PPDB_E)
				{
					Saved = false;
					System.Console.WriteLine(PPDB_E.Message.ToString());
				}
				catch(PPDB_DAL_General_Assertion_Failure_Exception PPDB_E)
				{
					Saved = false;
					System.Console.WriteLine(PPDB_E.Message.ToString());
				}
				catch(Exception E)
				{
					Saved = false;
					System.Console.WriteLine(E.Message.ToString());
				}
				// A vendor failure ends the save at once, since every later step needs its
				// VendorID; after this point failures only clear Saved and the chain carries on.
				if(!Saved)
				{
					Show_Save_Error();
					return;
				}

				//************************************
				//*  Insert Vendor's "Terms" Record.
				//************************************
				try
				{
					// SelectedValue comes from column 0 of the terms table bound in PopulateTerms;
					// Convert.ToInt32 turns a null value into 0.
					Vendor_Maker.Construct_Vendor_Terms(this.VendorID,Convert.ToInt32(this.comboBox4.SelectedValue));	
				}
				catch(PPDB_DAL_Insert_Terms_Exception PPDB_E)
				{
					Saved = false;
					System.Console.WriteLine(PPDB_E.Message.ToString());
				}
				catch(PPDB_DAL_General_Assertion_Failure_Exception PPDB_E)
				{
					Saved = false;
					System.Console.WriteLine(PPDB_E.Message.ToString());
				}
				catch(Exception E)
				{
					Saved = false;
					System.Console.WriteLine(E.Message.ToString());
				}
				
				//************************************
				//*  Insert Vendor's "Physical_Address" Record.
				//************************************
				try
				{
					Vendor_Maker.Construct_Vendor_Address(this.VendorID,1,"","","","",0,0,"USA","BLAH","VENDOR ADDRESSX");
				}
				catch(PPDB_DAL_Insert_Address_Exception PPDB_E)
				{
					Saved = false;
					System.Console.WriteLine(PPDB_E.Message.ToString());
				}
				catch(PPDB_DAL_Insert_Vendor_Address_Exception PPDB_E)
				{
					Saved = false;
					System.Console.WriteLine(PPDB_E.Message.ToString());
				}
				catch(PPDB_DAL_General_Assertion_Failure_Exception PPDB_E)
				{
					Saved = false;
					System.Console.WriteLine(PPDB_E.Message.ToString());
				}
				catch(Exception E)
				{
					Saved = false;
					System.Console.WriteLine(E.Message.ToString());
				}
				
				//************************************
				//*  Insert Vendor's "Vendor Fax Number" Record.
				//************************************
				try
				{
					Vendor_Maker.Construct_Vendor_Fax_Number(this.VendorID,"","","","VENDOR_FAX");
				}
				catch(PPDB_DAL_Insert_Phone_Number_Exception PPDB_E)
				{
					Saved = false;
					System.Console.WriteLine(PPDB_E.Message.ToString());
				}
				catch(PPDB_DAL_Insert_Vendor_Fax_Number_Exception PPDB_E)
				{
					Saved = false;
					System.Console.WriteLine(PPDB_E.Message.ToString());
				}
				catch(PPDB_DAL_General_Assertion_Failure_Exception PPDB_E)
				{
					Saved = false;
					System.Console.WriteLine(PPDB_E.Message.ToString());
				}
				catch(Exception E)
				{
					Saved = false;
					System.Console.WriteLine(E.Message.ToString());
				}




				//************************************
				//*  Insert Vendor's "Vendor Contact" Record.
				//************************************
				PPDB_DAL.Structs.Insert_Return_Objects.Vendor.Create_Vendor_Contact_Return_Structure Return_Vendor_Contact;
				// The struct is assigned only inside the try, so C# definite-assignment rules
				// require a value here before the phone step can read it.
				Return_Vendor_Contact = default(PPDB_DAL.Structs.Insert_Return_Objects.Vendor.Create_Vendor_Contact_Return_Structure);
				try
				{
					Return_Vendor_Contact= Vendor_Maker.Construct_Vendor_Contact(this.VendorID,"","","","","","","");
					Contact_Saved = true;
				}
				catch(PPDB_DAL_Insert_Person_Exception PPDB_E)
				{
					Saved = false;
					System.Console.WriteLine(PPDB_E.Message.ToString());
				}
				catch(PPDB_DAL_Insert_Contact_Exception PPDB_E)
				{
					Saved = false;
					System.Console.WriteLine(PPDB_E.Message.ToString());
				}
				catch(PPDB_DAL_Insert_Vendor_Contact_Exception PPDB_E)
				{
					Saved = false;
					System.Console.WriteLine(PPDB_E.Message.ToString());
				}
				catch(PPDB_DAL_General_Assertion_Failure_Exception PPDB_E)
				{
					Saved = false;
					System.Console.WriteLine(PPDB_E.Message.ToString());
				}
				catch(Exception E)
				{
					Saved = false;
					System.Console.WriteLine(E.Message.ToString());
				}

				//************************************
				//*  Insert Contact's "Primary Phone Number" Record.
				//************************************
				try
				{
					// Without a saved contact there is no Contact_ID, so the phone insert is
					// skipped and this step leaves Saved unchanged.
					if(Contact_Saved)
						Contact_Maker.Construct_Contact_Primary_Phone_Number(Return_Vendor_Contact.Contact_ID,"","","","Primary Phone NumberX");
				}
				catch(PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Phone_Number PPDB_E)
				{
					Saved = false;
					System.Console.WriteLine(PPDB_E.Message.ToString());
				}
				catch(PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Contact_Primary_Phone_Number PPDB_E)
				{
					Saved = false;
					System.Console.WriteLine(PPDB_E.Message.ToString());
				}
				catch(PPDB_DAL_General_Assertion_Failure_Exception PPDB_E)
				{
					Saved = false;
					System.Console.WriteLine(PPDB_E.Message.ToString());
				}
				catch(Exception E)
				{
					Saved = false;
					System.Console.WriteLine(E.ToString());
				}
				
				// Reached with Saved false when any step after the vendor insert failed; records
				// already inserted are not undone here, which is why the message says the vendor
				// was not saved completely.
				if(!Saved)
				{
					Show_Save_Error();
					return;
				}

				FlashBox fb;
				fb = new FlashBox("Your Vendor was saved successfully, Would you like to create another?","Create Another",FlashBox.Button_Show_Types.Yes_No,FlashBox.Image_Types.Question);
				DialogResult result = fb.ShowDialog();
				fb.Close();
				// Only Yes and No are handled. Yes clears the name, keeps the chosen terms, and
				// reloads the list so the new vendor appears; any other result leaves the form as
				// it is.
				switch(result)
				{
					case DialogResult.Yes : 
						this.textBox15.Text = "";
						this.Populate_Vendors_List();
						break;
					case DialogResult.No : 
						this.Hide();
						break;
				}

			}
		}

		private void Show_Save_Error()
		{
			FlashBox fb = new FlashBox("Your Vendor could not be saved completely.","Save Error",FlashBox.Button_Show_Types.OK,FlashBox.Image_Types.Exclamation);
			fb.ShowDialog();
			fb.Close();
		}

		private void Populate_Vendors_List()
		{
			Flash_DB_Registration F_R = new Flash_DB_Registration();
			DataTable dt = new DataTable();
			DataSet ds = new DataSet();

			dt = F_R.Get_Broker_Vendors(this.Current_Broker_ID);
			ds.Tables.Add(dt);

			// The list is unbound before Items.Clear because WinForms throws when the item
			// collection of a data-bound ListBox is changed directly.
			this.listBox3.DataSource = null;
			this.listBox3.Items.Clear();

			this.listBox3.DataSource = ds.Tables[0];
			// Column 1 is displayed and column 0 is the value, so the column order of the returned
			// table decides which field acts as the ID.
			this.listBox3.DisplayMember = ds.Tables[0].Columns[1].ToString();
			this.listBox3.ValueMember = ds.Tables[0].Columns[0].ToString();

			// With no vendors the table is empty, so setting index 0 throws; the empty catch
			// leaves nothing selected.
			try{this.listBox3.SelectedIndex = 0;}
			catch{}
		}

		private bool Validate_Vendor()
		{
			bool Validates = true;
			System.Text.StringBuilder SB = new System.Text.StringBuilder();

			// Each failed check appends a message line ending in CRLF, so when both checks fail
			// one dialog shows "Vendor Name is Blank." above "Select terms.".
			if(this.textBox15.Text.ToString() == "")
			{
				Validates = false;
				SB.Append("Vendor Name is Blank.");
				SB.Append("\r\n");
			}

			// Checks the combo's text rather than SelectedValue, so an empty terms list or blank
			// combo text fails here.
			if(this.comboBox4.Text.ToString() == "")
			{
				Validates = false;
				SB.Append("Select terms.");
				SB.Append("\r\n");
			}


			// SB is non-empty exactly when a check failed, so the dialog appears only together
			// with a false result.
			if(SB.ToString() != "")
			{
				FlashBox fb = new FlashBox(SB.ToString(),"Validation Error",FlashBox.Button_Show_Types.OK,FlashBox.Image_Types.Exclamation);
				fb.ShowDialog();
				fb.Close();
			}
			
			return Validates;
		}
		#endregion

		private void groupBox6_Enter(object sender, System.EventArgs e)
		{
		}

		private void New_Vendor_Load(object sender, System.EventArgs e)
		{
			// Fills the vendor list and then the terms combo, both for Current_Broker_ID as it
			// stands when the form loads.
			Populate_Vendors_List();
			PopulateTerms();
		}

		private void PopulateTerms()
		{	
			Select_Broker_Objects select_broker = new Select_Broker_Objects();
			DataTable dt = new DataTable();
			DataSet ds = new DataSet();

			dt = select_broker.Get_Terms_List(this.Current_Broker_ID);
			ds.Tables.Add(dt);

			this.comboBox4.DataSource = null;
			this.comboBox4.Items.Clear();

			// Uses the same unbind, clear and rebind order as the vendor list, with column 1 shown
			// and column 0 as the value read when the terms record is saved.
			this.comboBox4.DataSource = ds.Tables[0];
			this.comboBox4.DisplayMember = ds.Tables[0].Columns[1].ToString();
			this.comboBox4.ValueMember = ds.Tables[0].Columns[0].ToString();
		}

		private void button9_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult ends a ShowDialog call with Cancel; Hide also covers a form
			// shown without ShowDialog.
			this.DialogResult = DialogResult.Cancel;
			this.Hide();
		}

		private void label1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(isMouseDown) 
			{
				// The screen cursor position plus mouseOffset becomes the form's corner; for
				// example, cursor (500,300) with offset (-40,-10) gives (460,290).
				Point mousePos = Control.MousePosition;
				mousePos.Offset(mouseOffset.X,mouseOffset.Y);
				this.Location = mousePos;            
			}
		}

		private void label1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only a left-button release ends the drag.
			if(e.Button == MouseButtons.Left)isMouseDown = false;
		}

		private void panel1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(isMouseDown) 
			{
				Point mousePos = Control.MousePosition;
				mousePos.Offset(mouseOffset.X,mouseOffset.Y);
				this.Location = mousePos;            
			}
		}

		private void panel1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				isMouseDown = false;
			}
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Hide();
		}
	}
}
