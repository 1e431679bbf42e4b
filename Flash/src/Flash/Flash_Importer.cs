/*
 * Runs a step-by-step Windows Forms wizard that imports product rows from an Excel workbook into
 * the product database through the PPDB_DAL makers. Each call to button2_Click switches on
 * Importer_Step, shows that screen's group box, hides the others and usually moves to the next
 * step. Along the way the workbook is read through Flash_Excel_Importer, and Validate_DataSet
 * checks its headers. Broker lookup lists and a default vendor are then written back into it with
 * Excel automation, and Verify_For_Import checks the marked rows. The import step creates a broker
 * product, a product portion and a customer product for each row marked "X", then binds up to
 * three cost centers. Current_Broker_ID is read by every lookup and insert, so the caller has to
 * set it before these steps run.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Text;
using SmoothProgressBar;
using Excel;
using PPDB_DAL;
using PPDB_DAL.Structs;
using PPDB_DAL.Structs.Insert_Return_Objects.Product;
using PPDB_DAL.Enums;
using PPDB_DAL.Makers;
using PPDB_DAL.Exceptions;
using PPDB_DAL.Exceptions.Insert.Product;
using PPDB_DAL.Exceptions.Debug.Assertion;

namespace Flash
{
	/// <summary>
	/// Summary description for Flash_Importer.
	/// </summary>
	public partial class Flash_Importer : System.Windows.Forms.Form
	{	
		/// <summary>
		/// While dragging, this is added to the screen cursor position to give the form's new
		/// Location; isMouseDown gates the drag and is cleared when the left button is released.
		/// </summary>
		private System.Drawing.Point mouseOffset;
		private bool isMouseDown = false;
		/// <summary>
		/// Broker whose vendors, categories, cost centers and products are read and written; it
		/// stays 0 unless a caller assigns it.
		/// </summary>
		public int Current_Broker_ID = 0;
		/// <summary>
		/// Overwritten during the import step, once per imported row, with the first column of the
		/// first row returned by Get_Broker_As_Customer for Current_Broker_ID.
		/// </summary>
		public int Current_Customer_ID = 0;
	

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button5;
		private OpenFileDialog openFileDialog1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label7;
		private SmoothProgressBar.SmoothProgressBar smoothProgressBar1;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button button6;
		private System.Windows.Forms.GroupBox groupBox5;
		private SmoothProgressBar.SmoothProgressBar smoothProgressBar2;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.GroupBox groupBox7;
		private SmoothProgressBar.SmoothProgressBar smoothProgressBar3;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.DataGrid dataGrid1;
		private System.Windows.Forms.DataGrid dataGrid2;
		private System.Windows.Forms.Button button7;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.ComboBox comboBox12;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Button button9;
		/// <summary>
		/// Set by button3 and button4 so that Flash_Importer_Closing skips its warning box.
		/// </summary>
		private bool NoWarn = false;
		/// <summary>
		/// Current wizard screen. button2_Click advances it with += 1, so the wizard order follows
		/// the enum's underlying values. A step that fails its check leaves it unchanged, so the
		/// next click repeats that step.
		/// </summary>
		private Flash_Enums.Excel_Importer_Wizard_Screen Importer_Step = Flash_Enums.Excel_Importer_Wizard_Screen.Welcome;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Flash_Importer()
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



		/// <summary>
		/// Fills comboBox12 using Current_Broker_ID, so the vendor list reflects whatever broker id
		/// is set when this load handler runs.
		/// </summary>
		private void Flash_Importer_Load(object sender, System.EventArgs e)
		{
			Populate_Vendors_List();
		}

		/// <summary>
		/// The dialog result is not checked: FileName is copied into textBox1 whether the user
		/// picks a file or cancels, and that text is the path every later step opens and writes.
		/// </summary>
		private void button5_Click(object sender, System.EventArgs e)
		{
			openFileDialog1.Filter = "Excel Spreadsheets (*.xls)|*.xls"; 
			openFileDialog1.ShowDialog();
			this.textBox1.Text = openFileDialog1.FileName.ToString();
		}

		private void button7_Click(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Next-button handler that drives the wizard. Each case shows its own group box, hides the
		/// rest, and puts the saved cursor back before leaving.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			// Saved so that every case can restore the original cursor after showing the wait
			// cursor.
			System.Windows.Forms.Cursor cur = this.Cursor;
			switch(this.Importer_Step)
			{
				case Flash_Enums.Excel_Importer_Wizard_Screen.Welcome:
					this.Cursor = Cursors.WaitCursor;
					this.groupBox1.Visible = false;
					this.groupBox2.Visible = true;
					this.groupBox3.Visible = false;
					this.groupBox4.Visible = false;
					this.groupBox5.Visible = false;
					this.groupBox6.Visible = false;
					this.groupBox7.Visible = false;
					this.groupBox8.Visible = false;
					this.groupBox9.Visible = false;
					// The welcome step only swaps to the file-selection box; nothing is read from
					// the workbook yet.
					this.Importer_Step += 1;
					this.Cursor = cur;
					break;
				case Flash_Enums.Excel_Importer_Wizard_Screen.Select_Spreadsheet:
					this.Cursor = Cursors.WaitCursor;
					
					// Only the exact text "C:\\" is treated as no file chosen; any other text is
					// passed on to the importer as a path.
					if(this.textBox1.Text == "C:\\")
					{
						FlashBox f = new FlashBox("Please Browse to a Spreadsheet.","Flash!",FlashButtonTypes.bt_OK,FlashImageType.i_Error);
						f.ShowDialog();
						f.Close();
					}
					else
					{
						this.smoothProgressBar1.Visible = true;
						this.label7.Text = "Please wait while Flash! validates the spreadsheet.";
						DataSet spreadsheet= new DataSet();
						// Reads the "Products" sheet from the path in textBox1. Later steps build
						// a new importer the same way instead of reusing this DataSet.
						Flash_Excel_Importer importer = new Flash_Excel_Importer(this.textBox1.Text.ToString(),"Products");
						this.groupBox1.Visible = false;
						this.groupBox2.Visible = false;
						this.groupBox3.Visible = true;
						this.groupBox4.Visible = false;
						this.groupBox5.Visible = false;
						this.groupBox6.Visible = false;
						this.groupBox7.Visible = false;
						this.groupBox8.Visible = false;
						this.groupBox9.Visible = false;
						spreadsheet=importer.Get_Spreadsheet();
						// Headers are checked before anything is written to the workbook, so a
						// file with the wrong layout is never modified by the two calls below.
						if(Validate_DataSet(ref spreadsheet))
						{	
							// Both this call and Set_Default_Vendor save and close the workbook.
							// Get_Spreadsheet is then called again, and that second result, not
							// the first, is bound to dataGrid1.
							this.Update_SpreadSheet_With_New_Vars();
							// Overwrites the Vendor cell of every data row with the vendor chosen
							// in comboBox12, in the form "id:name".
							this.Set_Default_Vendor(ref spreadsheet);
							spreadsheet = importer.Get_Spreadsheet();
							// Hides Select, Product ID, Category, Price, the three cost centers
							// and the three Available lists, so the grid shows only Vendor, Vendor
							// Part, Product and Portion (columns 1, 3, 5 and 6).
							spreadsheet.Tables[0].Columns[0].ColumnMapping = MappingType.Hidden;
							spreadsheet.Tables[0].Columns[2].ColumnMapping = MappingType.Hidden;
							spreadsheet.Tables[0].Columns[4].ColumnMapping = MappingType.Hidden;
							spreadsheet.Tables[0].Columns[7].ColumnMapping = MappingType.Hidden;
							spreadsheet.Tables[0].Columns[8].ColumnMapping = MappingType.Hidden;
							spreadsheet.Tables[0].Columns[9].ColumnMapping = MappingType.Hidden;
							spreadsheet.Tables[0].Columns[10].ColumnMapping = MappingType.Hidden;
							spreadsheet.Tables[0].Columns[11].ColumnMapping = MappingType.Hidden;
							spreadsheet.Tables[0].Columns[12].ColumnMapping = MappingType.Hidden;
							spreadsheet.Tables[0].Columns[13].ColumnMapping = MappingType.Hidden;
							dataGrid1.DataSource = spreadsheet.Tables[0];
							this.label7.Text = "Flash found the following products in your Spreadsheet. Click Next.";
							this.Importer_Step += 1;
						}
						else
						{
                            FlashBox f = new FlashBox("The Spreadsheet you provided does not match the format required by Flash!","Import Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error);
							f.ShowDialog();
							f.Close();
							// On a header mismatch the step is not advanced, so the user is back
							// on the file-selection screen and the next click validates again.
							this.groupBox3.Visible = false;
							this.groupBox2.Visible = true;
						}
						this.smoothProgressBar1.Visible = false;
					}
					this.Cursor = cur;
					break;
				case Flash_Enums.Excel_Importer_Wizard_Screen.Validating:
					this.Cursor = Cursors.WaitCursor;
					this.groupBox1.Visible = false;
					this.groupBox2.Visible = false;
					this.groupBox3.Visible = false;
					this.groupBox4.Visible = true;
					this.groupBox5.Visible = false;
					this.groupBox6.Visible = false;
					this.groupBox7.Visible = false;
					this.groupBox8.Visible = false;
					this.groupBox9.Visible = false;
					this.Importer_Step += 1;
					this.Cursor = cur;
					break;
				// Verification screen; it can be run again by clicking repeatedly until the marked
				// rows pass.
				case Flash_Enums.Excel_Importer_Wizard_Screen.Update:
					this.Cursor = Cursors.WaitCursor;
					this.groupBox1.Visible = false;
					this.groupBox2.Visible = false;
					this.groupBox3.Visible = false;
					this.groupBox4.Visible = false;
					// groupBox9 is visible only after an earlier failed verification in this step,
					// so the progress box stays hidden on a retry.
					if(this.groupBox9.Visible)
					{
						this.groupBox5.Visible = false;
					}
					else
					{
						this.groupBox5.Visible = true;
					}
					
					this.groupBox6.Visible = false;
					this.groupBox7.Visible = false;
					this.groupBox8.Visible = false;
				
					DataSet newspreadsheet= new DataSet();
					Flash_Excel_Importer importer2 = new Flash_Excel_Importer(this.textBox1.Text.ToString(),"Products");
					newspreadsheet = importer2.Get_Spreadsheet();
					// Verify_For_Import fills dataGrid2 with errors and warnings either way. Only
					// a false result keeps the wizard on this step and shows groupBox9 with that
					// list.
					if(!this.Verify_For_Import(ref newspreadsheet))
					{
						this.groupBox5.Visible = false;
						this.groupBox9.Visible = true;
					}
					else
					{
						this.groupBox9.Visible = false;
						this.label21.Text = "Your spreadsheet was validated again, Click Next.";
						this.Importer_Step += 1;
					}
					
					this.Cursor = cur;
					break;
				
				case Flash_Enums.Excel_Importer_Wizard_Screen.Validate_Changes:
					this.Cursor = Cursors.WaitCursor;
					this.groupBox1.Visible = false;
					this.groupBox2.Visible = false;
					this.groupBox3.Visible = false;
					this.groupBox4.Visible = false;
					this.groupBox5.Visible = false;
					this.groupBox6.Visible = true;
					this.groupBox7.Visible = false;
					this.groupBox8.Visible = false;
					this.groupBox9.Visible = false;
                    
					this.Cursor = cur;
					this.Importer_Step += 1;
					break;
				// Import step. It runs once per click and always advances at the end, because
				// failures are handled per row.
				case Flash_Enums.Excel_Importer_Wizard_Screen.Ready_Import:
					this.Cursor = Cursors.WaitCursor;
					this.groupBox1.Visible = false;
					this.groupBox2.Visible = false;
					this.groupBox3.Visible = false;
					this.groupBox4.Visible = false;
					this.groupBox5.Visible = false;
					this.groupBox6.Visible = false;
					this.groupBox7.Visible = true;
					this.groupBox8.Visible = false;
					this.groupBox9.Visible = false;
					
					// The workbook is read again here, so any edits made after verification, such
					// as through the visible Excel window, are what get imported; this step does
					// not call Verify_For_Import itself.
					DataSet DS_Import_Ready = new DataSet();
					Flash_Excel_Importer imp_fex = new Flash_Excel_Importer(this.textBox1.Text.ToString(),"Products");
					DS_Import_Ready = imp_fex.Get_Spreadsheet();
					// Every row, marked or not, adds exactly 1 to the bar: failed rows add it
					// before continue and all other rows at the loop end. The bar therefore
					// finishes at Maximum, which is the row count.
					this.smoothProgressBar3.Value = 0;
					this.smoothProgressBar3.Maximum = DS_Import_Ready.Tables[0].Rows.Count;

					PPDB_DAL_Product_Maker maker = new PPDB_DAL_Product_Maker();

					for(int i=0;i < DS_Import_Ready.Tables[0].Rows.Count;i++)
					{
						
						// Only rows whose Select cell is exactly "X" or "x" are imported; all
						// other rows only move the progress bar.
						if((DS_Import_Ready.Tables[0].Rows[i].ItemArray.GetValue(0).ToString() == "X") | (DS_Import_Ready.Tables[0].Rows[i].ItemArray.GetValue(0).ToString() == "x"))
						{
							
							//(Placed outside Try/Catch block
							int newBrokerProdID = 0;
							// Declared inside the loop, so it starts false for each row and a
							// failure never carries over to the next row.
							bool Step_Failed = false;
                            System.Array Cost_Center_1_Array;
							System.Array Cost_Center_2_Array;
							System.Array Cost_Center_3_Array;
							System.Array Category_Array;
							System.Array Vendor_Array;
							
							int CC1_ID = 0;
							int CC2_ID = 0;
							int CC3_ID = 0;
							int Cat_ID = 0;
							int Vendor_ID = 0;
							
							String CC1_temp;
							String CC2_temp;
							String CC3_temp;
							String Cat_temp;
							String Vendor_temp;
							// An empty id cell is replaced by "0:0" so the id conversion below
							// gives 0 instead of failing. For the cost centers, 0 later means no
							// binding is made.
							if(DS_Import_Ready.Tables[0].Rows[i].ItemArray.GetValue(8).ToString()=="")
							{
								CC1_temp = "0:0";
								Cost_Center_1_Array = CC1_temp.Split(':');
							}
							else
							{
							
								Cost_Center_1_Array = DS_Import_Ready.Tables[0].Rows[i].ItemArray.GetValue(8).ToString().Split(':');
							}

							if(DS_Import_Ready.Tables[0].Rows[i].ItemArray.GetValue(9).ToString()=="")
							{
								CC2_temp = "0:0";
								Cost_Center_2_Array = CC2_temp.Split(':');
							}
							else
							{
								
								Cost_Center_2_Array = DS_Import_Ready.Tables[0].Rows[i].ItemArray.GetValue(9).ToString().Split(':');
							}

							if(DS_Import_Ready.Tables[0].Rows[i].ItemArray.GetValue(10).ToString()=="")
							{		
								CC3_temp = "0:0";
								Cost_Center_3_Array = CC3_temp.Split(':');
							}
							else
							{
								
								Cost_Center_3_Array = DS_Import_Ready.Tables[0].Rows[i].ItemArray.GetValue(10).ToString().Split(':');
							}

							// Category (column 4) and vendor (column 1) follow the same
							// empty-to-"0:0" rule, although Verify_For_Import treats an empty
							// vendor or category on a marked row as an error.
							if(DS_Import_Ready.Tables[0].Rows[i].ItemArray.GetValue(4).ToString()=="")
							{	
								Cat_temp = "0:0";
								Category_Array = Cat_temp.Split(':');
							}
							else
							{
								
								Category_Array = DS_Import_Ready.Tables[0].Rows[i].ItemArray.GetValue(4).ToString().Split(':');
							}
							
							if(DS_Import_Ready.Tables[0].Rows[i].ItemArray.GetValue(1).ToString()=="")
							{
								Vendor_temp = "0:0";
								Vendor_Array = Vendor_temp.Split(':');
							}
							else
							{
                                
								Vendor_Array = DS_Import_Ready.Tables[0].Rows[i].ItemArray.GetValue(1).ToString().Split(':');
							}
							
							// Only the part before the first ':' is used as the id. For example,
							// "12:Kitchen" gives 12. A cell without ':' is converted whole, and a
							// non-numeric id is refused by Verify_For_Import before the import runs.
							CC1_ID = Convert.ToInt32(Cost_Center_1_Array.GetValue(0).ToString());
							CC2_ID = Convert.ToInt32(Cost_Center_2_Array.GetValue(0).ToString());
							CC3_ID = Convert.ToInt32(Cost_Center_3_Array.GetValue(0).ToString());
							Cat_ID = Convert.ToInt32(Category_Array.GetValue(0).ToString());
							Vendor_ID = Convert.ToInt32(Vendor_Array.GetValue(0).ToString());
							
						
							// The customer id is looked up for every imported row and stored in
							// Current_Customer_ID before the customer product insert reads it. The
							// returned table is wrapped in a DataSet only so it can be read back
							// through Tables[0].
							Flash_Utils.Flash_DB_Registration DB_Access = new Flash_Utils.Flash_DB_Registration();
							DataTable dt_cust = new DataTable();
							DataSet ds_cust = new DataSet();
							dt_cust = DB_Access.Get_Broker_As_Customer(Current_Broker_ID);
							ds_cust.Tables.Add(dt_cust);
							Current_Customer_ID = Convert.ToInt32(ds_cust.Tables[0].Rows[0].ItemArray.GetValue(0).ToString());


							
								// Each insert step catches its own exceptions. If a step fails,
								// the remaining steps for that row are skipped and the loop
								// moves on to the next row.
								try
								{	
									// Uses the product name from column 5. The new broker product
									// id comes back through the ref argument and links the portion
									// created next.
									maker.Construct_Broker_Product(this.Current_Broker_ID,DS_Import_Ready.Tables[0].Rows[i].ItemArray.GetValue(5).ToString(),Cat_ID,1,ref newBrokerProdID);
								}
								catch(PPDB_DAL_Insert_Broker_Product_Exception p)
								{
									// Failures in this step and the portion step are only written
									// to the console; the user sees no message for them.
									System.Console.WriteLine(p.Message.ToString());
									Step_Failed = true;
								}
								catch(PPDB_DAL_General_Assertion_Failure_Exception pa)
								{
									System.Console.WriteLine(pa.Message.ToString());
									Step_Failed = true;
								}
								catch(Exception ex)
								{
									System.Console.WriteLine(ex.Message.ToString());
									Step_Failed = true;
								}
							if(Step_Failed)
							{
								this.smoothProgressBar3.Value += 1;
								this.Refresh();
								continue;
							}

							// The portion is created under newBrokerProdID with the name in column
							// 6, and the Product_Portion_ID it returns feeds the customer product
							// insert.
							Create_Product_Portion_Return_Structure rows = new Create_Product_Portion_Return_Structure();
							
								try
								{
									rows = maker.Construct_Product_Portion(newBrokerProdID,DB_BOOLS.FALSE,DS_Import_Ready.Tables[0].Rows[i].ItemArray.GetValue(6).ToString());
								}
								catch(PPDB_DAL_Insert_Product_Portion_Exception p)
								{
									System.Console.WriteLine(p.Message.ToString());
									Step_Failed = true;
								}
								catch(PPDB_DAL_General_Assertion_Failure_Exception pr)
								{
									System.Console.WriteLine(pr.Message.ToString());
									Step_Failed = true;
								}
								catch(Exception ex)
								{
									System.Console.WriteLine(ex.Message.ToString());
									Step_Failed = true;
								}
							if(Step_Failed)
							{
								this.smoothProgressBar3.Value += 1;
								this.Refresh();
								continue;
							}
							
							Create_Customer_Product_Return_Structure cp_row = new Create_Customer_Product_Return_Structure();
							
								try
								{
									
									// The price comes from column 7. The same decimal is passed in
									// all three price positions, and Vendor_ID is passed twice.
									decimal dec = Convert.ToDecimal(DS_Import_Ready.Tables[0].Rows[i].ItemArray.GetValue(7).ToString());
									// Product ID (column 2) and Vendor Part (column 3) are passed
									// as text. An empty value in either, which Verify_For_Import
									// only warns about, still reaches this call as an empty
									// string.
									cp_row = maker.Construct_Customer_Product_With_Double_Vendor(this.Current_Customer_ID,DS_Import_Ready.Tables[0].Rows[i].ItemArray.GetValue(2).ToString(),rows.Product_Portion_ID,DS_Import_Ready.Tables[0].Rows[i].ItemArray.GetValue(3).ToString(),dec,dec,Vendor_ID,DB_BOOLS.NULL,DB_BOOLS.NULL,1,1,"1",Vendor_ID,dec);
								}
								catch(PPDB_DAL_Insert_Customer_Product_Exception pr)
								{
									// Unlike the two earlier steps, a failure here is shown to the
									// user in a FlashBox with the exception details, once for each
									// failing row.
									FlashBox fb = new FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error,pr);
									fb.ShowDialog();
									fb.Close();
									Step_Failed = true;
								}
								catch(PPDB_DAL_General_Assertion_Failure_Exception pra)
								{
									FlashBox fb = new FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error,pra);
									fb.ShowDialog();
									fb.Close();
									Step_Failed = true;
								}
								catch(Exception ex)
								{
									FlashBox fb = new FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error,ex);
									fb.ShowDialog();
									fb.Close();
									Step_Failed = true;
								}
							if(Step_Failed)
							{
								this.smoothProgressBar3.Value += 1;
								this.Refresh();
								continue;
							}
							Flash_Utils.Flash_DB_Registration DB = new Flash_Utils.Flash_DB_Registration();
							// Cost centers are bound only for ids above 0, so a cell that was
							// empty, and so became 0, is skipped. For example, cells "5:Front", ""
							// and "7:Back" bind ids 5 and 7 to the new customer product.
							if(CC1_ID>0)
							{
								DB.Bind_CC_CP(CC1_ID,cp_row.Customer_Product_ID);
							}

							if(CC2_ID>0)
							{
								DB.Bind_CC_CP(CC2_ID,cp_row.Customer_Product_ID);
							}

							if(CC3_ID>0)
							{
								DB.Bind_CC_CP(CC3_ID,cp_row.Customer_Product_ID);
							}
						}
						this.smoothProgressBar3.Value += 1;
						this.Refresh();
					}
					// The step advances after the loop no matter how many rows failed.
					this.Importer_Step += 1;

					this.Cursor = cur;
					this.label22.Text = "Flash! imported your items, Click Next.";
					break;
				// Ending screen: button4 is enabled as the way out and button2 is disabled.
				case Flash_Enums.Excel_Importer_Wizard_Screen.Importing:
					this.Cursor = Cursors.WaitCursor;
					this.groupBox1.Visible = false;
					this.groupBox2.Visible = false;
					this.groupBox3.Visible = false;
					this.groupBox4.Visible = false;
					this.groupBox5.Visible = false;
					this.groupBox6.Visible = false;
					this.groupBox7.Visible = false;
					this.groupBox8.Visible = true;
					this.groupBox9.Visible = false;
					this.button4.Enabled = true;
					this.button2.Enabled = false;

					this.Cursor = cur;
					
					this.Importer_Step += 1;
					break;
				case Flash_Enums.Excel_Importer_Wizard_Screen.Finish:
					break;
			}
		}	
						
		/// <summary>
		/// This checks the marked rows before import. Missing vendor, category, product name,
		/// portion name, a bad price or a non-numeric id are errors and make the result false. A missing Product ID,
		/// Vendor Part or cost centers are only warnings. All messages are shown in dataGrid2.
		/// </summary>
		public bool Verify_For_Import(ref DataSet DS_In)
		{
            bool Is_Valid = true;
			StringBuilder ErrorBuilder = new StringBuilder();
			StringBuilder WarningBuilder = new StringBuilder();
						
			// The bar steps once per row, checked or not, so it fills exactly at Rows.Count.
			this.smoothProgressBar2.Value = 0;
			this.smoothProgressBar2.Maximum = DS_In.Tables[0].Rows.Count;			
			for(int i=0;i < DS_In.Tables[0].Rows.Count;i++)
			{
				// Unmarked rows are not checked at all, so their empty or malformed cells produce
				// no messages.
				if((DS_In.Tables[0].Rows[i].ItemArray.GetValue(0).ToString() == "X") | (DS_In.Tables[0].Rows[i].ItemArray.GetValue(0).ToString() == "x"))
				{
					if(DS_In.Tables[0].Rows[i].ItemArray.GetValue(1).ToString()== "")
					{
						Is_Valid = false;
						// Messages give the row as its 1-based position in the table (i+1) and end
						// with '~', the separator that is split apart when the grid table is
						// built.
						ErrorBuilder.Append("Spreadsheet Item (" + (i+1).ToString() + ") named: " + DS_In.Tables[0].Rows[i].ItemArray.GetValue(5).ToString() + " does not have a vendor assigned.");
						ErrorBuilder.Append("~");
					}
					
					if(DS_In.Tables[0].Rows[i].ItemArray.GetValue(2).ToString()== "")
					{
						WarningBuilder.Append("Spreadsheet Item (" + (i+1).ToString() + ") named: " + DS_In.Tables[0].Rows[i].ItemArray.GetValue(5).ToString() + " does not have a Product ID.");
						WarningBuilder.Append("~");
					}
					
					if(DS_In.Tables[0].Rows[i].ItemArray.GetValue(3).ToString()== "")
					{
						WarningBuilder.Append("Spreadsheet Item (" + (i+1).ToString() + ") named: " + DS_In.Tables[0].Rows[i].ItemArray.GetValue(5).ToString() + " does not have a Vendor Part Number.");
						WarningBuilder.Append("~");
					}

					if(DS_In.Tables[0].Rows[i].ItemArray.GetValue(4).ToString()== "")
					{
						Is_Valid = false;
						ErrorBuilder.Append("Spreadsheet Item (" + (i+1).ToString() + ") named: " + DS_In.Tables[0].Rows[i].ItemArray.GetValue(5).ToString() + " does not have a category assigned.");
						ErrorBuilder.Append("~");
					}

					if(DS_In.Tables[0].Rows[i].ItemArray.GetValue(5).ToString()== "")
					{
						Is_Valid = false;
						ErrorBuilder.Append("Spreadsheet Item (" + (i+1).ToString() + ") does not have a product name.");
						ErrorBuilder.Append("~");
					}

					if(DS_In.Tables[0].Rows[i].ItemArray.GetValue(6).ToString()== "")
					{
						Is_Valid = false;
						ErrorBuilder.Append("Spreadsheet Item (" + (i+1).ToString() + ") does not have a portion name.");
						ErrorBuilder.Append("~");
					}

					// Catches ids that the import step's Convert.ToInt32 would reject. Empty cells
					// pass this check, because emptiness is covered by the checks above or turned
					// into "0:0" during import.
					if(!Has_Numeric_Id(DS_In.Tables[0].Rows[i].ItemArray.GetValue(1).ToString()) ||
						!Has_Numeric_Id(DS_In.Tables[0].Rows[i].ItemArray.GetValue(4).ToString()) ||
						!Has_Numeric_Id(DS_In.Tables[0].Rows[i].ItemArray.GetValue(8).ToString()) ||
						!Has_Numeric_Id(DS_In.Tables[0].Rows[i].ItemArray.GetValue(9).ToString()) ||
						!Has_Numeric_Id(DS_In.Tables[0].Rows[i].ItemArray.GetValue(10).ToString()))
					{
						Is_Valid = false;
						ErrorBuilder.Append("Spreadsheet Item (" + (i+1).ToString() + ") named: " + DS_In.Tables[0].Rows[i].ItemArray.GetValue(5).ToString() + " has a vendor, category or cost center without a numeric id.");
						ErrorBuilder.Append("~");
					}

					// An empty price gets this message and then a second one from the
					// FormatException below, so one row can list two price errors.
					if(DS_In.Tables[0].Rows[i].ItemArray.GetValue(7).ToString()== "")
					{
						Is_Valid = false;
						ErrorBuilder.Append("Spreadsheet Item (" + (i+1).ToString() + ") does not have a price.");
						ErrorBuilder.Append("~");
					}
					try
					{
						// Parsed only to test it and the value is discarded; the import step
						// repeats the same conversion.
						Convert.ToDecimal(DS_In.Tables[0].Rows[i].ItemArray.GetValue(7).ToString());
					}
					catch(ArgumentException)
					{
						Is_Valid = false;
						ErrorBuilder.Append("Spreadsheet Item (" + (i+1).ToString() + ") price is null.");
						if(i!= DS_In.Tables[0].Rows.Count)
						{
							ErrorBuilder.Append("~");
						}
					}
					catch(FormatException)
					{
						Is_Valid = false;
						ErrorBuilder.Append("Spreadsheet Item (" + (i+1).ToString() + ") price is not formatted correct.");
						if(i!= DS_In.Tables[0].Rows.Count)
						{
							ErrorBuilder.Append("~");
						}
					}
					catch(OverflowException)
					{
						Is_Valid = false;
						ErrorBuilder.Append("Spreadsheet Item (" + (i+1).ToString() + ") price is out of range.");
						if(i!= DS_In.Tables[0].Rows.Count)
						{
							ErrorBuilder.Append("~");
						}

					}
					
					// Warns only when all three cost center cells are empty; a single filled cell
					// is enough to avoid the warning.
					if( (DS_In.Tables[0].Rows[i].ItemArray.GetValue(8).ToString()== "") &&
						(DS_In.Tables[0].Rows[i].ItemArray.GetValue(9).ToString()== "") &&
						(DS_In.Tables[0].Rows[i].ItemArray.GetValue(10).ToString()== ""))
					{
						WarningBuilder.Append("Spreadsheet Item (" + (i+1).ToString() + ") named: " + DS_In.Tables[0].Rows[i].ItemArray.GetValue(5).ToString() + " has no cost centers assigned.");
						if(i!= DS_In.Tables[0].Rows.Count)
						{
							WarningBuilder.Append("~");
						}
					}
										

				}

				this.smoothProgressBar2.Value += 1;
				this.Refresh();
			}
			
			// Errors are added before warnings, so the grid lists every error first. Splitting on
			// '~' leaves an empty last piece after the final separator, and the != "" checks drop
			// it.
			System.Data.DataTable dtErrorWarning = new DataTable();
			dtErrorWarning.Columns.Add("Type",System.Type.GetType("System.String"));
			dtErrorWarning.Columns.Add("Message",System.Type.GetType("System.String"));
			System.String Error = "";
			Error = ErrorBuilder.ToString();
			System.Array ErrorArray = Error.Split('~');
			for(int i=0;i<ErrorArray.Length;i++)
			{
				if(ErrorArray.GetValue(i).ToString()!="")
				{
					dtErrorWarning.Rows.Add(new object[] {"Error",ErrorArray.GetValue(i).ToString()});
				}
			}
			System.String Warning = "";
			Warning = WarningBuilder.ToString();
			System.Array WarningArray = Warning.Split('~');
			for(int i=0;i<WarningArray.Length;i++)
			{
				if(WarningArray.GetValue(i).ToString()!="")
				{
					dtErrorWarning.Rows.Add(new object[] {"Warning",WarningArray.GetValue(i).ToString()});
				}
			}

			dataGrid2.DataSource = dtErrorWarning;
			// Column widths are measured from at most the first 200 rows.
			this.SizeColumnsToContent(dataGrid2 , 200);
			return Is_Valid;
		}

		/// <summary>
		/// Returns true for an empty cell, or for a cell whose part before the first ':' parses as
		/// an Int32. For example, "12:Kitchen" and "12" give true, "Kitchen:12" gives false through
		/// FormatException, and an id above 2147483647 gives false through OverflowException.
		/// </summary>
		private static bool Has_Numeric_Id(string cell)
		{
			if(cell == "")
			{
				return true;
			}
			try
			{
				Convert.ToInt32(cell.Split(':')[0]);
				return true;
			}
			catch(FormatException)
			{
				return false;
			}
			catch(OverflowException)
			{
				return false;
			}
		}

		/// <summary>
		/// Checks the first 14 column headers by exact name and position, because the import reads
		/// cells by index; columns after the 14th are not checked. Every check runs even after a
		/// mismatch, and the result is true only when all 14 names match exactly.
		/// </summary>
		public bool Validate_DataSet(ref DataSet DS_In)
		{
			bool Is_Valid = true;
			this.smoothProgressBar1.Maximum = 13;
			this.smoothProgressBar1.Value = 0;
			this.smoothProgressBar1.Value += 1;
			this.Refresh();			
			if(DS_In.Tables[0].Columns[0].ColumnName.ToString() != "Select")
			{
				Is_Valid = false;
			}
			this.smoothProgressBar1.Value += 1;
			this.Refresh();			
			if(DS_In.Tables[0].Columns[1].ColumnName.ToString() !=  "Vendor")
			{
				Is_Valid = false;
			}
			this.smoothProgressBar1.Value += 1;
			this.Refresh();			
			if(DS_In.Tables[0].Columns[2].ColumnName.ToString() !=  "Product ID")
			{
				Is_Valid = false;
			}
			this.smoothProgressBar1.Value += 1;
			this.Refresh();			
			if(DS_In.Tables[0].Columns[3].ColumnName.ToString() !=  "Vendor Part")
			{
				Is_Valid = false;
			}
			this.smoothProgressBar1.Value += 1;
			this.Refresh();			
			if(DS_In.Tables[0].Columns[4].ColumnName.ToString() !=  "Category")
			{
				Is_Valid = false;
			}
			this.smoothProgressBar1.Value += 1;
			this.Refresh();			
			if(DS_In.Tables[0].Columns[5].ColumnName.ToString() !=  "Product")
			{
				Is_Valid = false;
			}
			this.smoothProgressBar1.Value += 1;
			this.Refresh();			
			if(DS_In.Tables[0].Columns[6].ColumnName.ToString() !=  "Portion")
			{
				Is_Valid = false;
			}
			this.smoothProgressBar1.Value += 1;
			this.Refresh();			
			if(DS_In.Tables[0].Columns[7].ColumnName.ToString() !=  "Price")
			{
				Is_Valid = false;
			}
			this.smoothProgressBar1.Value += 1;
			this.Refresh();			
			if(DS_In.Tables[0].Columns[8].ColumnName.ToString() !=  "Cost Center 1")
			{
				Is_Valid = false;
			}
			this.smoothProgressBar1.Value += 1;
			this.Refresh();			
			if(DS_In.Tables[0].Columns[9].ColumnName.ToString() !=  "Cost Center 2")
			{
				Is_Valid = false;
			}
			this.smoothProgressBar1.Value += 1;
			this.Refresh();			
			if(DS_In.Tables[0].Columns[10].ColumnName.ToString() !=  "Cost Center 3")
			{
				Is_Valid = false;
			}
			this.smoothProgressBar1.Value += 1;
			this.Refresh();			
			if(DS_In.Tables[0].Columns[11].ColumnName.ToString() !=  "Available Cost Centers")
			{
				Is_Valid = false;
			}
			this.smoothProgressBar1.Value += 1;
			this.Refresh();			
			if(DS_In.Tables[0].Columns[12].ColumnName.ToString() !=  "Available Categories")
			{
				Is_Valid = false;
			}
			this.smoothProgressBar1.Value += 1;
			this.Refresh();			
			if(DS_In.Tables[0].Columns[13].ColumnName.ToString() !=  "Available Vendors")
			{
				Is_Valid = false;
			}
			
			return Is_Valid;
		}

		/// <summary>
		/// Opens the workbook at textBox1's path with Excel automation, rewrites three lookup lists
		/// on the second worksheet and saves it. Excel Cells indices are 1-based, so row 2 is the
		/// first row under the header and columns 12, 13 and 14 are L, M and N.
		/// </summary>
		private void Update_SpreadSheet_With_New_Vars()
		{
			Excel.Application excelApp = new Excel.ApplicationClass();
            Excel.Workbook curWorkbook = excelApp.Workbooks.Open(this.textBox1.Text, 0, false, 5, "", "", true, Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 0, 0);

			Excel.Sheets sheets = curWorkbook.Worksheets;
			// get_Item is 1-based here, so this is the second worksheet in the workbook.
			Excel.Worksheet worksheet = (Excel.Worksheet) sheets.get_Item(2);
			
			Flash_Utils.Flash_DB_Registration r = new Flash_Utils.Flash_DB_Registration();
			DataTable DT_Records = new DataTable();
			DT_Records = r.Get_Broker_Cost_Centers(Current_Broker_ID);
			// Blanks rows 2 to 50 of the three list columns before writing, so a new list shorter
			// than the old one leaves no stale entries within that range.
			for(int i = 2;i < 51;i++)
			{
				worksheet.Cells[i,12] = "";
				worksheet.Cells[i,13] = "";
				worksheet.Cells[i,14] = "";
			}

			for(int i=0;i < DT_Records.Rows.Count;i++)
			{
				// Each entry is written as "id:name" from the first two columns of the result, the
				// same form that Has_Numeric_Id and the import step split at ':'. For example, id
				// 12 with name Kitchen in result row 0 lands in worksheet row 2 as "12:Kitchen".
				worksheet.Cells[i+2,12] = DT_Records.Rows[i].ItemArray.GetValue(0).ToString() + ":" +  DT_Records.Rows[i].ItemArray.GetValue(1).ToString();
			}
			
			DataTable DT_Records2 = new DataTable();
			DT_Records2 = r.Get_Broker_Categories(Current_Broker_ID);
			for(int i=0;i < DT_Records2.Rows.Count;i++)
			{
				worksheet.Cells[i+2,13] = DT_Records2.Rows[i].ItemArray.GetValue(0).ToString() + ":" +  DT_Records2.Rows[i].ItemArray.GetValue(1).ToString();
			}

			DataTable DT_Records3 = new DataTable();
			DT_Records3 = r.Get_Broker_Vendors(Current_Broker_ID);
			for(int i=0;i < DT_Records3.Rows.Count;i++)
			{
				worksheet.Cells[i+2,14] = DT_Records3.Rows[i].ItemArray.GetValue(0).ToString() + ":" +  DT_Records3.Rows[i].ItemArray.GetValue(1).ToString();
			}

			// The workbook is saved and closed so that the file on disk holds the new lists when
			// button2_Click reads it again; Quit ends the Excel instance started above.
			curWorkbook.Save();
            curWorkbook.Close(true, this.textBox1.Text, Type.Missing);

            excelApp.Quit();
		}

		/// <summary>
		/// Opens the workbook in a visible Excel window so the user can edit it. The form does not
		/// wait here; later wizard steps read the file again from disk.
		/// </summary>
		private void button6_Click(object sender, System.EventArgs e)
		{
            Excel.Application excelApp = new Excel.ApplicationClass();
            Excel.Workbook curWorkbook = excelApp.Workbooks.Open(this.textBox1.Text, 0, false, 5, "", "", true, Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 0, 0);
			excelApp.Visible=true;
		}

		/// <summary>
		/// Builds a DataGridTableStyle with one text column per DataTable column, each as wide as
		/// its widest measured header or cell plus 4 pixels. Passing -1 scans every row; any other
		/// value is capped at the row count, so 200 with 35 rows scans 35.
		/// </summary>
		public void SizeColumnsToContent(DataGrid dataGrid, int nRowsToScan)
		{

			// Graphics is needed to measure the string.
			Graphics g = dataGrid.CreateGraphics();

			// Build a new table style for the DataGrid.
			DataGridTableStyle dgTableStyle = new DataGridTableStyle();
			try
			{
				// The grid's DataSource must be a DataTable; any other source throws here and ends
				// in the error box below.
				DataTable dt = (DataTable)dataGrid.DataSource;
                  
				if(-1 == nRowsToScan)
					nRowsToScan = dt.Rows.Count;
				else
					nRowsToScan = Math.Min(nRowsToScan, dt.Rows.Count);

				dataGrid.TableStyles.Clear();
				// The style takes effect only when its MappingName matches the bound table's name.
				dgTableStyle.MappingName = dt.TableName;

				// Scan the rows to check the size of each cell.

				for(int nCol=0; nCol < dt.Columns.Count; nCol++)
				{
					DataColumn dataCol = dt.Columns[nCol];
					// set the new grid column...
					DataGridTextBoxColumn dgCol = new DataGridTextBoxColumn();
					dgCol.TextBox.Enabled = true;
					dgCol.HeaderText = dataCol.ColumnName;
					dgCol.MappingName = dataCol.ColumnName;
                      
					// Start by measering out the header.
					int colWidth = (int)g.MeasureString(dgCol.HeaderText, dataGrid.Font).Width;
                      
					// Scan the rows 
					for(int r=0;r < nRowsToScan ; r++)
					{
						DataRow dtRow = dt.Rows[r];
						// A DBNull cell is not null, so it is measured as its ToString text, which
						// is empty.
						if(dtRow[dataCol.ColumnName] != null)
						{
							int cellWidth = (int) g.MeasureString(dtRow.ItemArray[nCol].ToString(), dataGrid.Font).Width;
							colWidth = Math.Max(colWidth, cellWidth);
						}
					}

					dgCol.Width = colWidth + 4;
					dgTableStyle.GridColumnStyles.Add(dgCol);

					// The colours are set on the table style, not on each column, so every column
					// gets the same colours.
					dgTableStyle.BackColor = Color.FromArgb(91,105,138);
					dgTableStyle.AlternatingBackColor = Color.FromArgb(91,105,138);
					dgTableStyle.ForeColor = Color.FromArgb(247,198,0);
					dgTableStyle.GridLineColor = Color.FromArgb(111,137,192);
					dgTableStyle.HeaderBackColor = Color.FromArgb(111,137,192);
					dgTableStyle.HeaderForeColor = Color.FromArgb(247,198,0);
					dgTableStyle.SelectionBackColor = Color.FromArgb(247,198,0);
					dgTableStyle.SelectionForeColor = Color.FromArgb(91,105,138);
				}
				dataGrid.TableStyles.Add(dgTableStyle);
			}
			catch (Exception e)
			{
				FlashBox f = new FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error,e);
				f.ShowDialog();
				f.Close();
			}
			finally 
			{
				// Dispose the graphics used by the datagrid.
				g.Dispose();
			}
		}

		/// <summary>
		/// Same as button6_Click: opens the workbook in a visible Excel window without waiting for
		/// it to close.
		/// </summary>
		private void button7_Click_1(object sender, System.EventArgs e)
		{
            Excel.Application excelApp = new Excel.ApplicationClass();
            Excel.Workbook curWorkbook = excelApp.Workbooks.Open(this.textBox1.Text, 0, false, 5, "", "", true, Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 0, 0);
			excelApp.Visible=true;
		}
		
		/// <summary>
		/// Binds comboBox12 to the broker's vendors, showing column 1 and using column 0 as the
		/// value. Set_Default_Vendor later joins these two as "value:text".
		/// </summary>
		private void Populate_Vendors_List()
		{
			Flash_Utils.Flash_DB_Registration r = new Flash_Utils.Flash_DB_Registration();
			DataTable Vendors = new DataTable();
			DataSet DSHolder = new DataSet();
			Vendors = r.Get_Broker_Vendors(Current_Broker_ID);
			DSHolder.Tables.Add(Vendors);
			// DataSource is cleared before Items.Clear because WinForms does not allow Items to be
			// changed while a data source is bound.
			this.comboBox12.DataSource = null;
			comboBox12.Items.Clear();
			comboBox12.DataSource = DSHolder.Tables[0];
			comboBox12.DisplayMember = DSHolder.Tables[0].Columns[1].ToString();
			comboBox12.ValueMember = DSHolder.Tables[0].Columns[0].ToString();
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Ends the wizard without the exit warning by setting NoWarn before hiding the form.
		/// </summary>
		private void button4_Click(object sender, System.EventArgs e)
		{
			this.NoWarn = true;
			this.Hide();
		}

		/// <summary>
		/// NoWarn is set whichever answer is chosen, so after answering No, a later close of the
		/// form shows no warning.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{
			FlashBox f = new FlashBox("Are you sure you want to close the Flash! Product Importer Wizard?\r\nIf you quit now, no products will be imported","Confirm Exit",FlashButtonTypes.bt_YesNo,FlashImageType.i_Info);
			DialogResult result = f.ShowDialog();
			f.Close();
			this.NoWarn = true;
			switch(result)
			{
				case DialogResult.Yes:
					this.Hide();
					break;
				case DialogResult.No:
					break;
			
			}
		}

		/// <summary>
		/// Warns only when neither button3 nor button4 has set NoWarn. e.Cancel is not touched, so
		/// the box only informs the user and the close goes ahead.
		/// </summary>
		private void Flash_Importer_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(!this.NoWarn)
			{
				FlashBox f = new FlashBox("You have chosen to quit the Flash! Product Importer Wizard\r\nIf you quit now, no products will be imported.","Exit",FlashButtonTypes.bt_OK,FlashImageType.i_Warning);
				f.ShowDialog();
				f.Close();
			}
		}

		/// <summary>
		/// Writes the chosen vendor as "SelectedValue:Text" into column 2 (Vendor) of the second
		/// worksheet for every data row, replacing whatever was there.
		/// </summary>
		private void Set_Default_Vendor(ref DataSet DS_In)
		{
			Excel.Application excelApp = new Excel.ApplicationClass();
            Excel.Workbook curWorkbook = excelApp.Workbooks.Open(this.textBox1.Text, 0, false, 5, "", "", true, Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 0, 0);

			Excel.Sheets sheets = curWorkbook.Worksheets;
			Excel.Worksheet worksheet = (Excel.Worksheet) sheets.get_Item(2);
			
			// Worksheet rows start at 2 below the header, so with 3 data rows the loop writes B2,
			// B3 and B4.
			for (int i=2;i < (DS_In.Tables[0].Rows.Count+2);i++)
			{
				worksheet.Cells[i,2] = this.comboBox12.SelectedValue+ ":" + this.comboBox12.Text.ToString();
			}
			
			curWorkbook.Save();
            curWorkbook.Close(true, this.textBox1.Text, Type.Missing);

            excelApp.Quit();
		}

		/// <summary>
		/// Sets DialogResult to Cancel before hiding, so a caller can tell this exit apart from the
		/// others.
		/// </summary>
		private void button9_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Hide();
		}

		/// <summary>
		/// While isMouseDown holds, the form's Location follows the screen cursor shifted by
		/// mouseOffset.
		/// </summary>
		private void label23_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(isMouseDown)
			{
				System.Drawing.Point mousePos = System.Windows.Forms.Control.MousePosition;
				mousePos.Offset(mouseOffset.X, mouseOffset.Y);
				Location = mousePos;
			}
		}

		/// <summary>
		/// Only a left-button release ends the drag; other buttons leave isMouseDown unchanged.
		/// </summary>
		private void label23_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				isMouseDown = false;
			}
		}

		private void label23_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Same drag logic as label23_MouseMove, applied when the mouse moves over panel1.
		/// </summary>
		private void panel1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(isMouseDown)
			{
				System.Drawing.Point mousePos = System.Windows.Forms.Control.MousePosition;
				mousePos.Offset(mouseOffset.X, mouseOffset.Y);
				Location = mousePos;
			}
		}

		/// <summary>
		/// As with label23_MouseUp, only a left-button release clears isMouseDown.
		/// </summary>
		private void panel1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				isMouseDown = false;
			}
		}

	}
}
