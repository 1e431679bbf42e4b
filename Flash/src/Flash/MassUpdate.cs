/*
 * Runs a four-step wizard that either writes a broker's vendor items into an Excel workbook for
 * price editing or reads such a workbook back and applies the edited prices. button1_Click moves
 * through the steps using WizStep and CreateOrImport, and step 2 calls CreateAFile or LoadAFile
 * with the path in textBox43. CreateAFile makes one sheet per vendor, named with the vendor ID so
 * that LoadAFile can recover it. LoadAFile archives each changed product against the history
 * chosen in comboBox1, builds a replacement at the new price and remaps its links. Prices of zero
 * or below follow the option picked in comboBox2.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using SmoothProgressBar;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace Flash
{
	public partial class MassUpdate : System.Windows.Forms.Form
	{
		/// <summary>
		/// Added to the screen cursor position while dragging, so the form keeps its place relative
		/// to the pointer; isMouseDown gates whether moves reposition the form.
		/// </summary>
		Point mouseOffset;
		private bool isMouseDown=false;
		/// <summary>
		/// Step of the wizard that button1_Click acts on next, from 0 to 4; at 4 no case matches
		/// and Next does nothing.
		/// </summary>
		private int WizStep = 0;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Label label60;
		private System.Windows.Forms.Button button30;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox comboBox12;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textBox43;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label7;
		private SmoothProgressBar.SmoothProgressBar smoothProgressBar1;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Button button6;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// 0 while no option is chosen, 1 to create a spreadsheet and 2 to import one, set by
		/// comboBox12_SelectedIndexChanged.
		/// </summary>
		private int CreateOrImport = 0;
		/// <summary>
		/// Broker whose vendors, items, histories and discontinued-items ID are looked up by
		/// CreateAFile, LoadAFile, Populate_Histories and button6_Click.
		/// </summary>
		public int Current_Broker_ID = 0;
		/// <summary>
		/// Customer that LoadAFile passes to the product maker when it builds replacement products.
		/// </summary>
		public int Current_Customer_ID = 0;
	
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.ComponentModel.Container components = null;

		public MassUpdate()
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
			// Disposes the designer's component container only on an explicit Dispose, not from
			// the finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// button30, button3 and button2 all hide the form rather than close it, so its fields and
		/// wizard step stay as they were.
		/// </summary>
		private void button30_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}

		private void button3_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}


		/// <summary>
		/// Create mode needs a path to write to, so it uses the save dialog; import uses the open
		/// dialog. If the dialog is cancelled, its FileName still goes into textBox43, and an empty
		/// box is stopped at step 2.
		/// </summary>
		private void button4_Click(object sender, System.EventArgs e)
		{
			if(CreateOrImport == 1)
			{
				saveFileDialog1.Filter = "Excel Spreadsheets (*.xls)|*.xls";
				saveFileDialog1.ShowDialog();
				textBox43.Text = saveFileDialog1.FileName.ToString();
			}
			else
			{
				openFileDialog1.Filter = "Excel Spreadsheets (*.xls)|*.xls";
				openFileDialog1.ShowDialog();
				textBox43.Text = openFileDialog1.FileName.ToString();
			}
			
		}

		/// <summary>
		/// Moves the form to the cursor plus mouseOffset for as long as the left button is held
		/// down on the title label.
		/// </summary>
		private void label60_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(this.isMouseDown)
			{
				Point mousePos = Control.MousePosition;
				mousePos.Offset(mouseOffset.X,mouseOffset.Y);
				this.Location = mousePos;
			}
		}

		/// <summary>
		/// Only a left-button release ends the drag; other buttons leave isMouseDown as it is.
		/// </summary>
		private void label60_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				this.isMouseDown = false;
			}
		}

		/// <summary>
		/// Same drag handling as label60, so the form can be dragged by either control.
		/// </summary>
		private void panel8_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(this.isMouseDown)
			{
				Point mousePos = Control.MousePosition;
				mousePos.Offset(mouseOffset.X,mouseOffset.Y);
				this.Location = mousePos;
			}
		}

		private void panel8_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				this.isMouseDown = false;
			}
		}

		/// <summary>
		/// Each case shows one group box and hides the rest, so only one step is visible at a time.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			switch (WizStep)
			{
				case 0:
					groupBox1.Visible = false;
					groupBox2.Visible = true;
					groupBox3.Visible = false;
					groupBox4.Visible = false;
					groupBox6.Visible = false;
					WizStep += 1;
					break;
				case 1:
					// With no choice made, the wizard stays on step 1 and shows a message.
					if(CreateOrImport == 0)
					{
						FlashBox fb = new FlashBox("Please select an option.","Flash!");
						fb.ShowDialog();
						fb.Close();
					}
					else
					{
						groupBox1.Visible = false;
						groupBox2.Visible = false;
						groupBox3.Visible = true;
						groupBox4.Visible = false;
						groupBox6.Visible = false;
						WizStep += 1;
					}
					break;
				case 2:
					// The exact text "C:\" or an empty box is treated as no file chosen. Any other
					// text moves on to create or load.
					if(textBox43.Text == "C:\\" || textBox43.Text.Length == 0)
					{
						FlashBox fb = new FlashBox("Please select a file.","Flash!");
						fb.ShowDialog();
						fb.Close();
					}
					else
					{
						groupBox1.Visible = false;
						groupBox2.Visible = false;
						groupBox3.Visible = false;
						groupBox4.Visible = true;
						groupBox6.Visible = false;
						// The import or export runs at once in the click handler, and the form
						// updates only through the Refresh calls inside those methods.
						if(CreateOrImport == 1)
						{
							CreateAFile(textBox43.Text);

						}
						else
						{
							LoadAFile(textBox43.Text);
						}

						WizStep += 1;
					}
					break;
				// Final step: the summary box is shown, Next is hidden and button2, which hides
				// the form, is shown in its place.
				case 3:
					groupBox1.Visible = false;
					groupBox2.Visible = false;
					groupBox3.Visible = false;
					groupBox4.Visible = false;
					groupBox6.Visible = true;
					button1.Visible = false;
					button2.Visible = true;
					WizStep += 1;
					break;
			}
		}

		/// <summary>
		/// Any text other than "Create a Spreadsheet" counts as import, which also reveals the
		/// history picker, the New Archive button and the zero-price options.
		/// </summary>
		private void comboBox12_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(comboBox12.Text == "Create a Spreadsheet")
			{
				CreateOrImport = 1;
			}
			else
			{
				// Histories are loaded before the controls that use them are shown, so comboBox1
				// has a selection whenever the broker has histories.
				Populate_Histories();
				CreateOrImport = 2;
				button6.Visible = true;
				comboBox1.Visible = true;
				label6.Visible = true;
				comboBox2.Visible = true;
				label9.Visible = true;
			}

		}

		private void MassUpdate_Load(object sender, System.EventArgs e)
		{
			comboBox12.SelectedItem = 0;
		}

		/// <summary>
		/// Builds the workbook one vendor per sheet, each with eight columns and a header row, then
		/// saves it to textBox43.Text, which is the same path button1_Click passed in. It always
		/// returns 0.
		/// </summary>
		int CreateAFile(string FileNameIn)
		{
			this.label7.Text = "Flash! is creating your spreadsheet.";
			this.Refresh();
			Flash_Utils.Flash_DB_Registration flash = new Flash_Utils.Flash_DB_Registration();
			// Each row's column 0 is the vendor ID and column 1 its name. The ID is used in the
			// sheet name and for the item query.
			DataTable VendorTable = flash.Get_Broker_Vendors(Current_Broker_ID);
			//Create Excel file
			Excel.Application excel = new Excel.ApplicationClass();
			excel.Visible = false;
			Excel._Workbook workBookIn = (Excel._Workbook)(excel.Workbooks.Add(System.Reflection.Missing.Value));
			Excel._Worksheet wkSht = null;
			
			int n;
			// Leaves the new workbook with only its first sheet by deleting sheet 2 over and over.
			// For example, with 3 sheets n starts at 2, so sheet 2 is deleted twice and sheet 1
			// remains.
			for(n = workBookIn.Worksheets.Count, n = n - 1; n > 0; n--)
			{
				wkSht = (Excel._Worksheet)workBookIn.Worksheets[2];
				wkSht.Delete();
			}

			// This first sheet is filled by the first vendor, and every Add puts a blank sheet
			// after the one just filled.
			wkSht = (Excel._Worksheet)workBookIn.Worksheets[1];
			smoothProgressBar1.Maximum = VendorTable.Rows.Count;
			int i;
			for(i = 0; i < VendorTable.Rows.Count; i++)
			{
				smoothProgressBar1.Value = smoothProgressBar1.Value + 1;
				this.Refresh();
				// Trace: with sheets [S1], Add gives [S1, N1] and index 1 is S1. Next, Add after
				// S1 gives [S1, N2, N1] and index 2 is N2. The blank sheet added first always ends
				// up last.
				workBookIn.Worksheets.Add(System.Type.Missing,wkSht,System.Type.Missing,System.Type.Missing);
				wkSht = (Excel._Worksheet)workBookIn.Worksheets[i+1];
				//Name it
				try
				{
					// Name is "ID-name", which LoadAFile splits on '-' to read the vendor ID. If
					// Excel rejects the name, the ID alone is used, which LoadAFile still parses.
					wkSht.Name = VendorTable.Rows[i].ItemArray.GetValue(0).ToString() + "-" + VendorTable.Rows[i].ItemArray.GetValue(1).ToString();
				}
				catch(Exception)
				{
					wkSht.Name = VendorTable.Rows[i].ItemArray.GetValue(0).ToString();
				}
				//Headers
				wkSht.Cells[1,1] = "Do Not Modify";
				wkSht.Cells[1,2] = "Do Not Modify";
				wkSht.Cells[1,3] = "Product Number";
				wkSht.Cells[1,4] = "Vendor Part Number";
				wkSht.Cells[1,5] = "Product";
				wkSht.Cells[1,6] = "Size";
				wkSht.Cells[1,7] = "Old Price";
				wkSht.Cells[1,8] = "New Price";
				//Get Items
				DataTable ItemList = flash.Get_Vendor_Items_For_Spreadsheet_Creation(Current_Broker_ID,Convert.ToInt32(VendorTable.Rows[i].ItemArray.GetValue(0).ToString()));
				//Fill Grid
				for(int j = 0; j < ItemList.Rows.Count; j++)
				{
					// Data starts at row 2 below the headers; the 8 item columns map in order to
					// cells 1 to 8.
					wkSht.Cells[j+2,1] = ItemList.Rows[j].ItemArray.GetValue(0).ToString();
					wkSht.Cells[j+2,2] = ItemList.Rows[j].ItemArray.GetValue(1).ToString();
					wkSht.Cells[j+2,3] = ItemList.Rows[j].ItemArray.GetValue(2).ToString();
					wkSht.Cells[j+2,4] = ItemList.Rows[j].ItemArray.GetValue(3).ToString();
					wkSht.Cells[j+2,5] = ItemList.Rows[j].ItemArray.GetValue(4).ToString();
					wkSht.Cells[j+2,6] = ItemList.Rows[j].ItemArray.GetValue(5).ToString();
					wkSht.Cells[j+2,7] = ItemList.Rows[j].ItemArray.GetValue(6).ToString();
					wkSht.Cells[j+2,8] = ItemList.Rows[j].ItemArray.GetValue(7).ToString();
				}

			}
			// Removes the blank sheet that the Add calls leave at the end.
			int Count = workBookIn.Worksheets.Count;
			wkSht = (Excel._Worksheet)workBookIn.Worksheets[Count];
			wkSht.Delete();
			// Saved in the classic .xls format that the Jet provider in LoadAFile reads, with
			// shared access.
			workBookIn.SaveAs(textBox43.Text,Excel.XlFileFormat.xlWorkbookNormal, System.Reflection.Missing.Value, 
				System.Reflection.Missing.Value, false, false, Excel.XlSaveAsAccessMode.xlShared, System.Reflection.Missing.Value,
				System.Reflection.Missing.Value, System.Reflection.Missing.Value,
				System.Reflection.Missing.Value, System.Reflection.Missing.Value);
			workBookIn.Close(null,null,null);
			excel.Workbooks.Close();
			excel.Quit();
			this.button5.Visible = true;
			this.label7.Text = "Your spreadsheet has been created.";
			this.Refresh();
			return 0;
		}
		/// <summary>
		/// Reads every sheet of the workbook back through OLE DB and, for each row whose new price
		/// differs from its old price, archives the product and may build a replacement. It always
		/// returns 0.
		/// </summary>
		int LoadAFile(string FileNameIn)
		{
			// SelectedValue is the column 0 value from Populate_Histories, so it must convert to
			// an int. It is the history that changed products are archived under.
			int DiscontinuedVendorID = Convert.ToInt32(this.comboBox1.SelectedValue.ToString());

			// Get our items
			//Open Excel file
			Excel.Application excel = new Excel.ApplicationClass();

			Excel._Workbook workBookIn = (Excel._Workbook)(excel.Workbooks.Open(FileNameIn,System.Type.Missing,System.Type.Missing,System.Type.Missing,System.Type.Missing,System.Type.Missing,System.Type.Missing,System.Type.Missing,System.Type.Missing,System.Type.Missing,System.Type.Missing,System.Type.Missing,System.Type.Missing,System.Type.Missing,System.Type.Missing));
			Excel._Worksheet wkSht;
			Excel.Sheets sheets = (Excel.Sheets)workBookIn.Sheets;
			// Excel sheet indexes start at 1, so h+1 is used.
			for(int h=0;h<sheets.Count;h++)
			{
				wkSht = (Excel._Worksheet)sheets.get_Item(h+1);
				string ss = wkSht.Name.ToString();
				//Split the title so we can tell the sheet's vendor id
				string [] WorkSheetName = ss.Split('-');
				//Vendor ID
				int SheetVendorID = Convert.ToInt32(WorkSheetName[0].ToString());
				// A sheet named "12-Acme" is queried as [12-Acme$]; the trailing $ marks a whole
				// worksheet for the Jet provider.
				string WHERE_CLAUSE = " SELECT * FROM [" + ss.ToString() + "$] ";
				// HDR=Yes makes row 1 the column names, so data row 0 is sheet row 2. IMEX=1 makes
				// mixed-type columns read as text.
				string con = "Provider=Microsoft.Jet.OLEDB.4.0;"
							+ "Data Source=" + FileNameIn
							+ ";Extended Properties=" + '"'
							+ "Excel 8.0;HDR=Yes;IMEX=1" + '"'; //HDR=no uses template F1, F2
				DataSet ds = new DataSet();
				OleDbConnection DBConnection = new OleDbConnection(con);
				OleDbDataAdapter oleda = new OleDbDataAdapter();
				oleda.SelectCommand = new OleDbCommand(WHERE_CLAUSE, DBConnection);
				try
				{ 
					// If the fill throws, the error is shown and the loop moves on to the
					// next sheet.
					oleda.Fill(ds);
				} // end try --------------------
				catch(OleDbException OleD)
				{
					FlashBox fb = new FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error,OleD);
					fb.ShowDialog();
					fb.Close();
				}
				catch(Exception E)
				{
					FlashBox fb = new FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error,E);
					fb.ShowDialog();
					fb.Close();
				}
				DBConnection.Close();
				// When the fill failed, no table was added, so the sheet is skipped.
				if(ds.Tables.Count == 0)
					continue;
				this.smoothProgressBar1.Maximum = ds.Tables[0].Rows.Count;
				this.label7.Text = "Flash! is importing your items.";
				this.Refresh();
				for(int i = 0;i < ds.Tables[0].Rows.Count; i++)
				{
					//True up
					smoothProgressBar1.Value = smoothProgressBar1.Value + 1;
					this.Refresh();
					decimal Sheet_Old_Price;
					decimal Sheet_New_Price;
					// Columns 6 and 7 are Old Price and New Price. A blank or non-numeric cell
					// makes Convert.ToDecimal throw here, and nothing in this method catches it.
					Sheet_Old_Price = Convert.ToDecimal(ds.Tables[0].Rows[i].ItemArray.GetValue(6).ToString());
					Sheet_New_Price = Convert.ToDecimal(ds.Tables[0].Rows[i].ItemArray.GetValue(7).ToString());
					// Example: old 4.50 with new 4.50 is left alone. Old 4.50 with new 5.25 goes
					// to the else branch and is rebuilt at 5.25. Old 4.50 with new 0 follows the
					// comboBox2 option.
					if(Sheet_New_Price != Sheet_Old_Price)
					{
						if(Sheet_New_Price<=Convert.ToDecimal("0.00"))
						{
							//No new price don't update the cost price
							
							//Archive
							PPDB_DAL.Makers.PPDB_DAL_Product_Maker maker = new PPDB_DAL.Makers.PPDB_DAL_Product_Maker();
							PPDB_DAL.Structs.Insert_Return_Objects.Product.Create_Customer_Product_Return_Structure CP_Ret = new PPDB_DAL.Structs.Insert_Return_Objects.Product.Create_Customer_Product_Return_Structure();
							
							Flash_Utils.Flash_DB_Registration flash = new Flash_Utils.Flash_DB_Registration();
							//Use this to get our options
							switch(this.comboBox2.Text)
							{
								// Each case matches comboBox2's exact text. Any other text matches
								// no case, so the row is left unchanged.
								case "Skip the item":
								{
									//NOP									
									break;
								}

								// The user enters a price in the QuickPrice dialog, seeded with
								// this row's number, name, size, vendor part and old price, and
								// that price replaces the sheet's value for this row.
								case "Prompt for a price":
								{
									//New price archive edit

									QuickPrice qp = new QuickPrice();
									qp.In_Old_Price = Sheet_Old_Price.ToString();
									qp.In_Product_ID = ds.Tables[0].Rows[i].ItemArray.GetValue(2).ToString();
									qp.In_Product_Name = ds.Tables[0].Rows[i].ItemArray.GetValue(4).ToString();
									qp.In_Product_Size = ds.Tables[0].Rows[i].ItemArray.GetValue(5).ToString();
									qp.In_Vendor_Part = ds.Tables[0].Rows[i].ItemArray.GetValue(3).ToString();
									qp.ShowDialog();
									// Out_New_Price must convert to a decimal or this throws.
									decimal NewPrice = Convert.ToDecimal(qp.Out_New_Price.ToString());
									qp.Close();
									// QuickPrice hides itself, which under Mono leaves this form disabled.
									this.Enabled = true;
									// The old product is archived before the new one is built, so
									// if construction fails the archive has already been done.
									flash.Archive_Customer_Product(Convert.ToInt32(ds.Tables[0].Rows[i].ItemArray.GetValue(1).ToString()),DiscontinuedVendorID);
									try
									{
										CP_Ret = maker.Construct_Customer_Product_With_Double_Vendor(this.Current_Customer_ID,ds.Tables[0].Rows[i].ItemArray.GetValue(2).ToString(),Convert.ToInt32(ds.Tables[0].Rows[i].ItemArray.GetValue(0).ToString()),ds.Tables[0].Rows[i].ItemArray.GetValue(3).ToString(),NewPrice, NewPrice, SheetVendorID,
											PPDB_DAL.Enums.DB_BOOLS.Builder_Default,PPDB_DAL.Enums.DB_BOOLS.Builder_Default,1,1,
											"1",SheetVendorID,NewPrice);
									}
									catch(PPDB_DAL.Exceptions.Insert.Product.PPDB_DAL_Insert_Customer_Product_Exception PPDB_I)
									{
										FlashBox fb = new FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error,PPDB_I);
										fb.ShowDialog();
										fb.Close();
										// continue goes on to the next row of the sheet and skips
										// the remap calls below.
										continue;
									}
									catch(PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception PPDB_G)
									{
										FlashBox fb = new FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error,PPDB_G);
										fb.ShowDialog();
										fb.Close();
										continue;
									}
									catch(Exception E)
									{
										FlashBox fb = new FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error,E);
										fb.ShowDialog();
										fb.Close();
										continue;
									}
									// The cost-center and template links move from the archived
									// product ID (column 2) to the new Customer_Product_ID. They
									// run only once construction has succeeded.
									flash.Remap_Cost_Center_Association(CP_Ret.Customer_Product_ID,Convert.ToInt32(ds.Tables[0].Rows[i].ItemArray.GetValue(1).ToString()));
									flash.Remap_Item_Templates(CP_Ret.Customer_Product_ID,Convert.ToInt32(ds.Tables[0].Rows[i].ItemArray.GetValue(1).ToString()));

									break;
								}
								// No replacement is built. The product is archived under the
								// broker's discontinued-items ID rather than the history chosen in
								// comboBox1.
								case "Remove the item from the database":
								{
									//Set to discontinued
									int DiscontinuedID = 0;
									DiscontinuedID = flash.Get_Discontinued_Items_ID(Current_Broker_ID);
									flash.Archive_Customer_Product(Convert.ToInt32(ds.Tables[0].Rows[i].ItemArray.GetValue(1).ToString()),DiscontinuedID);
									
									break;
								}
								//Same as new
								case "Leave the price as zero":
								{
									//New price archive edit								
									flash.Archive_Customer_Product(Convert.ToInt32(ds.Tables[0].Rows[i].ItemArray.GetValue(1).ToString()),DiscontinuedVendorID);
									
									// Archives under the chosen history and rebuilds with
									// Sheet_New_Price, which here is zero or below, as both prices
									// and the second-vendor price.
									try
									{
										CP_Ret=maker.Construct_Customer_Product_With_Double_Vendor(this.Current_Customer_ID,ds.Tables[0].Rows[i].ItemArray.GetValue(2).ToString(),Convert.ToInt32(ds.Tables[0].Rows[i].ItemArray.GetValue(0).ToString()),ds.Tables[0].Rows[i].ItemArray.GetValue(3).ToString(),Sheet_New_Price, Sheet_New_Price, SheetVendorID,
											PPDB_DAL.Enums.DB_BOOLS.Builder_Default,PPDB_DAL.Enums.DB_BOOLS.Builder_Default,1,1,
											"1",SheetVendorID,Sheet_New_Price);
									}
									catch(PPDB_DAL.Exceptions.Insert.Product.PPDB_DAL_Insert_Customer_Product_Exception PPDB_I)
									{
										FlashBox fb = new FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error,PPDB_I);
										fb.ShowDialog();
										fb.Close();
										continue;
									}
									catch(PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception PPDB_G)
									{
										FlashBox fb = new FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error,PPDB_G);
										fb.ShowDialog();
										fb.Close();
										continue;
									}
									catch(Exception E)
									{
										FlashBox fb = new FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error,E);
										fb.ShowDialog();
										fb.Close();
										continue;
									}
									flash.Remap_Cost_Center_Association(CP_Ret.Customer_Product_ID,Convert.ToInt32(ds.Tables[0].Rows[i].ItemArray.GetValue(1).ToString()));
									flash.Remap_Item_Templates(CP_Ret.Customer_Product_ID,Convert.ToInt32(ds.Tables[0].Rows[i].ItemArray.GetValue(1).ToString()));

									break;
								}
							}
						}
						else
						{
							//Archive then archive fetch
							//Do it in a new instance to bust cache
							
							//Archive
							PPDB_DAL.Makers.PPDB_DAL_Product_Maker maker = new PPDB_DAL.Makers.PPDB_DAL_Product_Maker();
							PPDB_DAL.Structs.Insert_Return_Objects.Product.Create_Customer_Product_Return_Structure CP_Ret = new PPDB_DAL.Structs.Insert_Return_Objects.Product.Create_Customer_Product_Return_Structure();
							
							Flash_Utils.Flash_DB_Registration flash = new Flash_Utils.Flash_DB_Registration();
							// A positive new price always archives under the chosen history and
							// rebuilds the product at that price with the sheet's vendor as both
							// vendors.
							flash.Archive_Customer_Product(Convert.ToInt32(ds.Tables[0].Rows[i].ItemArray.GetValue(1).ToString()),DiscontinuedVendorID);
							
							try
							{
								// Column 2 is passed as a string, columns 0 and 3 go into the
								// argument slots, and the new price fills all three price
								// arguments.
								CP_Ret=maker.Construct_Customer_Product_With_Double_Vendor(this.Current_Customer_ID,ds.Tables[0].Rows[i].ItemArray.GetValue(2).ToString(),Convert.ToInt32(ds.Tables[0].Rows[i].ItemArray.GetValue(0).ToString()),ds.Tables[0].Rows[i].ItemArray.GetValue(3).ToString(),Sheet_New_Price, Sheet_New_Price, SheetVendorID,
									PPDB_DAL.Enums.DB_BOOLS.Builder_Default,PPDB_DAL.Enums.DB_BOOLS.Builder_Default,1,1,
									"1",SheetVendorID,Sheet_New_Price);
							}
							catch(PPDB_DAL.Exceptions.Insert.Product.PPDB_DAL_Insert_Customer_Product_Exception PPDB_I)
							{
								FlashBox fb = new FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error,PPDB_I);
								fb.ShowDialog();
								fb.Close();
								continue;
							}
							catch(PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception PPDB_G)
							{
								FlashBox fb = new FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error,PPDB_G);
								fb.ShowDialog();
								fb.Close();
								continue;
							}
							catch(Exception E)
							{
								FlashBox fb = new FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error,E);
								fb.ShowDialog();
								fb.Close();
								continue;
							}
							flash.Remap_Cost_Center_Association(CP_Ret.Customer_Product_ID,Convert.ToInt32(ds.Tables[0].Rows[i].ItemArray.GetValue(1).ToString()));
							flash.Remap_Item_Templates(CP_Ret.Customer_Product_ID,Convert.ToInt32(ds.Tables[0].Rows[i].ItemArray.GetValue(1).ToString()));
							
						}
					}
				}

			}

			// Closes without saving, since only the database was changed.
			workBookIn.Close(false,System.Type.Missing,System.Type.Missing);
			excel.Quit();
			this.label7.Text = "Flash! has updated your products.";
			this.Refresh();
			return 0;
		}

		/// <summary>
		/// Opens the workbook at the current path in a new, visible Excel instance. The button is
		/// shown only after CreateAFile has saved the file.
		/// </summary>
		private void button5_Click(object sender, System.EventArgs e)
		{
			Excel.Application excel = new Excel.ApplicationClass();
			excel.Workbooks.Open(this.textBox43.Text,0,false,5,"","",true,Excel.XlPlatform.xlWindows,"\t",false,false,0,true,0,0);
			excel.Visible = true;
		}

		/// <summary>
		/// Binds comboBox1 to the broker's histories. Column 1 is shown to the user and column 0 is
		/// the value LoadAFile reads.
		/// </summary>
		private void Populate_Histories()
		{
			Flash_Utils.Flash_DB_Registration flash = new Flash_Utils.Flash_DB_Registration();
			DataTable dt = new DataTable();
			DataSet ds = new DataSet();
			dt = flash.Get_Customer_Product_Histories(Current_Broker_ID);
			ds.Tables.Add(dt);
			// The binding is cleared first, because WinForms does not allow Items to be cleared
			// while DataSource is set.
			comboBox1.DataSource = null;
			comboBox1.Items.Clear();
			comboBox1.DataSource = ds.Tables[0];
			comboBox1.DisplayMember = ds.Tables[0].Columns[1].ToString();
			comboBox1.ValueMember = ds.Tables[0].Columns[0].ToString();
			// Index 0 is selected only when the broker has histories.
			if(comboBox1.Items.Count > 0)
				comboBox1.SelectedIndex = 0;
		}

		/// <summary>
		/// Lets the user make a new history, then reloads comboBox1 so that it appears.
		/// </summary>
		private void button6_Click(object sender, System.EventArgs e)
		{
			New_Archive NA = new New_Archive();
			NA.Current_Broker_ID = this.Current_Broker_ID;
			NA.ShowDialog();
			NA.Close();
			// New_Archive hides itself, which under Mono leaves this form disabled.
			this.Enabled = true;
			this.Populate_Histories();
		}
	}
}
