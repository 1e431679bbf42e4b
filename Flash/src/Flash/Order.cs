/*
 * Lets a broker build a customer order and turn it into vendor purchase orders. comboBox1 chooses
 * how dataGrid2 lists products: all products, by category, by cost center, by order template or by
 * vendor. Most loaders give each row a default cost center through SetDefaultCostCenters, and cb1,
 * a combo laid over the cost-center cell, lets the user change it. button1 copies rows with a
 * non-zero amount into the broker's holding area, which Reload_Holding_Grid shows in dataGrid1
 * with subtotal, tax and total. The first button2 press writes the order, its items and its vendor
 * POs from that area, empties the area and lists the POs in dataGrid3; FillReport previews or
 * prints each PO through a report assembly loaded by reflection. cb2changed and ComboIsLoading
 * keep selection handlers quiet while their combos are rebound.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Flash
{
	public partial class Order : System.Windows.Forms.Form
	{
		/// <summary>
		/// Designer-created controls. dataGrid2 lists products for the chosen mode, dataGrid1 shows
		/// the holding contents and dataGrid3 the POs of the placed order. comboBox1 picks the
		/// listing mode, and textBox2 to textBox4 show subtotal, tax and total.
		/// </summary>
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.ComboBox comboBox3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.TextBox textBox4;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.DataGrid dataGrid1;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.DataGrid dataGrid2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.Button button6;
		private System.Windows.Forms.DataGrid dataGrid3;
		private System.Windows.Forms.Button button7;
		private System.Windows.Forms.Button button8;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.ComboBox comboBox4;
		private System.Windows.Forms.Label label8;
		/// <summary>
		/// The printer chosen in this dialog is the one FillReport prints to when not previewing.
		/// </summary>
		private System.Windows.Forms.PrintDialog printDialog1;
		private System.Windows.Forms.TextBox textBox5;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Button button9;

		/// <summary>
		/// True while cb1 is being rebound, shown or hidden, so cb1_SelectedIndexChanged ignores
		/// the selection events this raises. It starts true and is set false at the end of
		/// ResetComboBoxGrid and of each visibility change in dataGrid2_MouseUp.
		/// </summary>
		private bool ComboIsLoading = true;
		/// <summary>
		/// Customer-product id of the dataGrid2 row whose cost center cb1 is editing;
		/// ResetComboBoxGrid loads cost centers for this id.
		/// </summary>
		private int Customer_Product_Cursor=0;
		/// <summary>
		/// Row index in the bound table of the row cb1 edits. dataGrid2_MouseUp sets it from
		/// CurrentRowIndex and cb1_SelectedIndexChanged writes the choice back into that row.
		/// </summary>
		private int Row_Cursor=0;
		/// <summary>
		/// Cost-center editor built in code rather than by the designer. Its handler is attached in
		/// Order_Load, and dataGrid2_MouseUp adds it to dataGrid2's controls and places it over the
		/// clicked cell.
		/// </summary>
		private System.Windows.Forms.ComboBox cb1 = new System.Windows.Forms.ComboBox();


		/// <summary>
		/// Drag state for moving the form. While isMouseDown is true, MouseMove on label10 or
		/// panel6 moves the form by mouseOffset from the cursor, and a left-button MouseUp clears
		/// the flag.
		/// </summary>
		private bool isMouseDown=false;
		private System.Drawing.Point mouseOffset;

		/// <summary>
		/// 0 until button2 has placed an order, then 1, after which button2_Click only hides the
		/// form.
		/// </summary>
		private int OrderStep=0;

		/// <summary>
		/// False while a Populate_* method rebinds a filter combo, so the four filter handlers
		/// return early and run no query. It starts false, so those handlers do nothing before the
		/// first Populate_* call.
		/// </summary>
		private bool cb2changed = false;

		/// <summary>
		/// Writes the customer order, its items and the vendor POs in button2_Click.
		/// </summary>
		private PPDB_DAL.Makers.PPDB_DAL_Order_Maker AA = new PPDB_DAL.Makers.PPDB_DAL_Order_Maker();
		
		/// <summary>
		/// Set by whoever shows the form, before it loads. Current_Broker_ID scopes every query
		/// here, and Current_User_ID is passed when the order is created. Current_Customer_ID is
		/// overwritten in Reload_Holding_Grid.
		/// </summary>
		public int Current_Broker_ID = 0;
		public int Current_Customer_ID = 0;
		public int Current_Vendor_ID = 0;
		public int Current_User_ID = 0;

		/// <summary>
		/// Shows the PO report when FillReport runs with Preview_Only true.
		/// </summary>
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.ComboBox comboBox5;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.Label label12;


		/// <summary>
		/// Designer component container, disposed in Dispose.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only builds the controls; data loads in Order_Load, so Current_Broker_ID must be set
		/// between construction and showing the form.
		/// </summary>
		public Order()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Loads the details of the category chosen in comboBox3 into dataGrid2, with data column 5
		/// hidden. It adds the table style before binding, binds the table's DefaultView rather
		/// than the table, and fills no default cost centers. While cb2changed is false it returns
		/// at once, so it does nothing during Populate_Categories.
		/// </summary>
		private void comboBox3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(cb2changed==false)
			{
				return;
			}
			
			Flash_Utils.Flash_DB_Registration D = new Flash_Utils.Flash_DB_Registration();
			System.Data.DataTable DT = new System.Data.DataTable();
			System.Data.DataSet DS = new System.Data.DataSet();

			DT = D.Get_Category_Details(Convert.ToInt32(comboBox3.SelectedValue));
			
			DS.Tables.Add(DT);
			
			int MaxWidth = LongestField(DS,"Table1","Product");

			DS.Tables[0].Columns[5].ColumnMapping = System.Data.MappingType.Hidden;
			System.Windows.Forms.DataGridTableStyle DTS = new System.Windows.Forms.DataGridTableStyle();
			DTS.MappingName = "Table1";
			dataGrid2.TableStyles.Clear();
			this.dataGrid2.TableStyles.Add(DTS);
			dataGrid2.DataSource = DT.DefaultView;
			
			dataGrid2.TableStyles["Table1"].GridColumnStyles["Product"].Width = MaxWidth;
			Reset_Grid_2();
		}

		/// <summary>
		/// Fills dataGrid2 with every product of Current_Broker_ID, as the "All Cost Centers &amp;
		/// Categories" mode does, then loads the holding grid and totals. The cb1 handler is
		/// attached here, once, because cb1 is created in code.
		/// </summary>
		private void Order_Load(object sender, System.EventArgs e)
		{
			this.cb1.SelectedIndexChanged +=new EventHandler(cb1_SelectedIndexChanged);
            cb1.Visible = false;
			
			Flash_Utils.Flash_DB_Registration D = new Flash_Utils.Flash_DB_Registration();
			System.Data.DataTable DT = new System.Data.DataTable();
			System.Data.DataSet DS = new System.Data.DataSet();

			DT = D.Order_Get_All_Products(Current_Broker_ID);
			
			DS.Tables.Add(DT);
			// Default cost centers are written before any column is made read-only.
			// SetDefaultCostCenters writes data columns 1 and 2, and a ReadOnly DataColumn rejects
			// changes to rows already in the table. It picks the id column from comboBox1.Text; if
			// that text matches no mode, every row gets cost center 0 and "N/A".
			SetDefaultCostCenters(ref DT);

			int MaxWidth = LongestField(DS,"Table1","Product");

			// In this listing, data column 10 carries the customer-product id that button1 and
			// dataGrid2_MouseUp read, column 1 the cost-center id and column 2 its name. Hidden
			// columns stay in the table. Column 0, left editable, holds the amount the user types
			// for each row.
			DT.Columns[10].ColumnMapping = System.Data.MappingType.Hidden;
			DT.Columns[1].ColumnMapping = System.Data.MappingType.Hidden;
			DT.Columns[2].ReadOnly = true;
			DT.Columns[3].ReadOnly = true;
			DT.Columns[4].ReadOnly = true;
			DT.Columns[5].ReadOnly = true;
			DT.Columns[6].ReadOnly = true;
			DT.Columns[7].ReadOnly = true;
			DT.Columns[8].ReadOnly = true;
			DT.Columns[9].ReadOnly = true;

			System.Windows.Forms.DataGridTableStyle DTS = new System.Windows.Forms.DataGridTableStyle();
			DTS.MappingName = "Table1";
			// Turning off AllowNew removes the grid's blank new-row line, so no empty product rows
			// can be added.
			// The grid takes the new table before its style is added: Mono's DataGrid makes a style's
			// columns from the table the grid is bound to when the style is added.
			DT.DefaultView.AllowNew = false;
			dataGrid2.DataSource = DT;
			dataGrid2.TableStyles.Clear();
			this.dataGrid2.TableStyles.Add(DTS);
			
			// Lookup by name requires the query to return a column called Product. Reset_Grid_2
			// has to follow, because TableStyles.Clear dropped the previous style's colors.
			dataGrid2.TableStyles["Table1"].GridColumnStyles["Product"].Width = MaxWidth;
			Reset_Grid_2();
			// Reload_Holding_Grid also sets Current_Customer_ID, which button2_Click uses to find
			// the billing and shipping addresses.
			Reload_Holding_Grid();
			
			// With no products the product group box is hidden, leaving nothing to add.
			if(DT.Rows.Count==0)
			{
				groupBox2.Visible = false;
			} 
			else 
			{
				groupBox2.Visible = true;
			}
		}

		/// <summary>
		/// Places the order on the first press, while OrderStep is 0. It may offer to save a
		/// template, creates the customer order, adds one item per holding row, creates the vendor
		/// POs, empties the holding area and lists the new POs in dataGrid3. Each database step
		/// logs its exceptions to the console, and the next step still runs. With OrderStep at 1 it
		/// only hides the form.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{			
			// A blank PO name becomes "000"; any other text is passed as typed.
			String PO_Name_In = "";
			if(textBox5.Text == "")
			{
				PO_Name_In = "000";
			} 
			else 
			{
				PO_Name_In = textBox5.Text;
			}

			// The save-to-template question is asked only for the three non-template listings. "By
			// Order Template" and "By Vendor", which falls to default, skip it.
			bool OfferTheOption = true;

            switch (comboBox1.Text.ToString())
			{
                case "All Cost Centers & Categories":
					OfferTheOption = true;
					break;
                case "By Category":
					OfferTheOption = true;
					break;
                case "By Cost Center":
					OfferTheOption = true;
					break;
                case "By Order Template":
					OfferTheOption = false;
					break;
				default:
					OfferTheOption = false;
					break;
			}
			if(OfferTheOption)
			{
				FlashBox AddToTemplate = new FlashBox("Would you like Flash! to remember the items on this order to a template for future use?","Save to template",FlashBox.Button_Show_Types.Yes_No,FlashBox.Image_Types.Question);
				System.Windows.Forms.DialogResult Answer = AddToTemplate.ShowDialog();
				AddToTemplate.Close();
				switch(Answer)
				{
					case DialogResult.Yes:
						// SaveOrderTemplate receives only the broker id. It runs modally before
						// the order is written, while the holding area still holds the items.
						SaveOrderTemplate STF = new SaveOrderTemplate();
						STF.Current_Broker_ID = this.Current_Broker_ID;
						STF.ShowDialog();
						STF.Close();
						// SaveOrderTemplate hides itself, which under Mono leaves this form disabled.
						this.Enabled = true;
						break;
					case DialogResult.No:
						break;
					default:
						break;
				}
			}


			// The place button gives way to button7 before the database work, so it cannot be
			// pressed again; button7 only hides the form.
			button7.Visible = true;
			button2.Visible = false;

			if(OrderStep==0)
			{
				panel1.Visible = false;
				panel2.Visible = true;
				Flash_Utils.Flash_DB_Registration D = new Flash_Utils.Flash_DB_Registration();

				int BA_ID = 0;
				int SA_ID = 0;
				int Status_New = 0;
				int Status_Rcv_Or = 0;
				int Status_Rcv_It = 0;
				
				System.Data.DataTable DT_1 = new System.Data.DataTable();
				// Status_New comes from the first row of the broker's new-status query. An empty
				// result throws here, outside every try block in this method, before the order is
				// written.
				DT_1 = D.Get_Broker_New_Status(Current_Broker_ID);

				// The two receiving statuses are not used for the customer order; they are handed
				// to Construct_Vendor_POs.
				Flash_Utils.Flash_Broker_Status_Struct BSS = D.Get_Default_Status(Current_Broker_ID);
				Status_New = Convert.ToInt32(DT_1.Rows[0].ItemArray.GetValue(0).ToString());
				Status_Rcv_It = BSS.Stat_Struct_PO_Item_Received_ID;
				Status_Rcv_Or = BSS.Stat_Struct_Receiving_ID;
								
				PPDB_DAL.Selectors.Select_Customer_Objects PA = new PPDB_DAL.Selectors.Select_Customer_Objects();

				System.Data.DataTable DT = new System.Data.DataTable();
				System.Data.DataTable DT2 = new System.Data.DataTable();

				System.Data.DataSet DS = new System.Data.DataSet();

				// Only the first billing address and the first shipping address of
				// Current_Customer_ID are used. Each query must return at least one row, or the
				// conversions below throw.
				DT = PA.Flash_Customer_Billing_Addresses(Current_Customer_ID);
				DS.Tables.Add(DT);

				DT2 = PA.Flash_Customer_Shipping_Addresses(Current_Customer_ID);
				DS.Tables.Add(DT2);

				BA_ID = Convert.ToInt32(DS.Tables[0].Rows[0].ItemArray.GetValue(0).ToString());
				SA_ID = Convert.ToInt32(DS.Tables[1].Rows[0].ItemArray.GetValue(0).ToString());

				System.Data.DataTable DT_Holding = new System.Data.DataTable();
				// The holding contents are read once, so the items written are the ones held when
				// the button was pressed. The area is emptied only after the POs are built.
				DT_Holding = D.Get_Holding_Contents(Current_Broker_ID);

				PPDB_DAL.Structs.Insert_Return_Objects.Order.Create_Customer_Order_Return_Structure CCOS = new PPDB_DAL.Structs.Insert_Return_Objects.Order.Create_Customer_Order_Return_Structure();
	
				// If Construct_Customer_Order throws, the message goes to the console. CCOS keeps
				// its default-constructed values, and the item and PO steps below still use them.
				try 
				{
					CCOS = this.AA.Construct_Customer_Order(Current_Broker_ID, Current_Customer_ID, BA_ID, SA_ID, PO_Name_In, DateTime.Now, DateTime.Now, Status_New, Current_User_ID);
				} 
				catch(PPDB_DAL.Exceptions.Insert.Order.PPDB_DAL_Count_Customer_Orders_By_PO_Number_Exception E1) 
				{
					System.Console.WriteLine(E1.Message.ToString());
				} 
				catch(PPDB_DAL.Exceptions.Insert.Order.PPDB_DAL_Get_Broker_Invoice_Sequence_Exception E2) 
				{
					System.Console.WriteLine(E2.Message.ToString());
				} 
				catch(PPDB_DAL.Exceptions.Insert.Order.PPDB_DAL_Create_Customer_Order_Exception E3) 
				{
					System.Console.WriteLine(E3.Message.ToString());
				} 
				catch(PPDB_DAL.Exceptions.Insert.Order.PPDB_DAL_Update_Broker_Invoice_Sequence_Exception E4) 
				{
					System.Console.WriteLine(E4.Message.ToString());
				} 
				catch(PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception E5) 
				{
					System.Console.WriteLine(E5.Message.ToString());
				} 
				catch(System.Exception E6) 
				{
					System.Console.WriteLine(E6.Message.ToString());
				}

				// Each holding row becomes one order item: data column 8 gives the price-matrix
				// id, column 0 the cost-center id and column 9 the quantity. A failure on one row
				// is logged and the loop moves on to the next row.
				for(int x=0; x< DT_Holding.Rows.Count; x++)
				{
					try 
					{
						int Customer_Quantity = 0;
						// A quantity that cannot be converted counts as 0; DBNull is one example.
						try 
						{
							Customer_Quantity = Convert.ToInt32(DT_Holding.Rows[x].ItemArray.GetValue(9));
						} 
						catch 
						{
							Customer_Quantity=0;
						}
						// A positive quantity is passed on; 0 or less calls the overload without a
						// quantity. Example: quantity 12 calls the four-argument form, and an
						// unconvertible quantity calls the three-argument form.
						if(Customer_Quantity>0) 
						{
							
							int Customer_Price_Matrix_ID = Convert.ToInt32(DT_Holding.Rows[x].ItemArray.GetValue(8).ToString());
							int Cost_Center_ID = Convert.ToInt32(DT_Holding.Rows[x].ItemArray.GetValue(0).ToString());

							AA.Construct_Customer_Order_Item(CCOS.Customer_Order_ID, Customer_Price_Matrix_ID, Cost_Center_ID, Customer_Quantity);
						} 
						else 
						{
							
							int Customer_Price_Matrix_ID = Convert.ToInt32(DT_Holding.Rows[x].ItemArray.GetValue(8).ToString());
							int Cost_Center_ID = Convert.ToInt32(DT_Holding.Rows[x].ItemArray.GetValue(0).ToString());
							
							AA.Construct_Customer_Order_Item(CCOS.Customer_Order_ID, Customer_Price_Matrix_ID, Cost_Center_ID);
						}
					} 
					catch(PPDB_DAL.Exceptions.Insert.Order.PPDB_DAL_Count_Customer_Order_Items_Quantity_Exception E1) 
					{
						System.Console.WriteLine(E1.Message.ToString());
					} 
					catch(PPDB_DAL.Exceptions.Insert.Order.PPDB_DAL_Update_Customer_Order_Items_Quantity_Exception E2) 
					{
						System.Console.WriteLine(E2.Message.ToString());
					} 
					catch(PPDB_DAL.Exceptions.Insert.Order.PPDB_DAL_Create_Customer_Order_Item_Exception E3) 
					{
						System.Console.WriteLine(E3.Message.ToString());
					} 
					catch(PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception E4) 
					{
						System.Console.WriteLine(E4.Message.ToString());
					} 
					catch(System.Exception E5) 
					{
						System.Console.WriteLine(E5.Message.ToString());
					}
				}


				// Vendor POs are built from the items just written under CCOS.Customer_Order_ID.
				// They use the first shipping address, CCOS.Broker_Order_Out and the statuses read
				// above.
				try 
				{
					AA.Construct_Vendor_POs(CCOS.Customer_Order_ID, Current_Broker_ID, SA_ID, CCOS.Broker_Order_Out, DateTime.Now, DateTime.Now, Status_New, Status_Rcv_It, Status_Rcv_Or);
				} 
				catch(PPDB_DAL.Exceptions.Insert.Order.PPDB_DAL_Get_Customer_Order_Items_For_PO_Creation_Exception E1) 
				{
					System.Console.WriteLine(E1.Message.ToString());
				}
				catch(PPDB_DAL.Exceptions.Insert.Order.PPDB_DAL_Get_Broker_Null_User_Exception E2) 
				{
					System.Console.WriteLine(E2.Message.ToString());
				}
				catch(PPDB_DAL.Exceptions.Insert.Order.PPDB_DAL_Create_PO_Exception E3) 
				{
					System.Console.WriteLine(E3.Message.ToString());
				}
				catch(PPDB_DAL.Exceptions.Insert.Order.PPDB_DAL_Create_Vendor_PO_Exception E4) 
				{
					System.Console.WriteLine(E4.Message.ToString());
				}
				catch(PPDB_DAL.Exceptions.Insert.Order.PPDB_DAL_Create_Vendor_PO_Item_Exception E5) 
				{
					System.Console.WriteLine(E5.Message.ToString());
				}
				catch(PPDB_DAL.Exceptions.Insert.Order.PPDB_DAL_Update_Customer_Order_Status_Exception E6) 
				{
					System.Console.WriteLine(E6.Message.ToString());
				}
				catch(PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception E7) 
				{
					System.Console.WriteLine(E7.Message.ToString());
				}
				catch(System.Exception E8) 
				{
					System.Console.WriteLine(E8.Message.ToString());
				}

				// The holding area is emptied whether or not the steps above succeeded. Reloading
				// the now empty holding grid disables button2.
				D.Delete_All_Holding(Current_Broker_ID);
				Reload_Holding_Grid();
				
				System.Data.DataTable DT4 = new System.Data.DataTable();
				System.Data.DataSet DS2 = new System.Data.DataSet();
				// dataGrid3 lists the POs of the new order. Data column 2, hidden here, is the PO
				// id that button5, button6 and dataGrid3_MouseUp pass to FillReport.
				DT4 = D.Get_POs(CCOS.Customer_Order_ID);
				DS2.Tables.Add(DT4);
				DS2.Tables[0].Columns[2].ColumnMapping = System.Data.MappingType.Hidden;
				dataGrid3.DataSource = DS2.Tables[0];
				
				OrderStep = 1;
			}
			else
			{
				this.Hide();
			}
		}

		/// <summary>
		/// Removes every holding row of the broker, then refreshes the holding grid and totals.
		/// </summary>
		private void button4_Click_1(object sender, System.EventArgs e)
		{
			Flash_Utils.Flash_DB_Registration FA = new Flash_Utils.Flash_DB_Registration();
			FA.Delete_All_Holding(Current_Broker_ID);
			Reload_Holding_Grid();
		}

		/// <summary>
		/// Deletes the holding row selected in dataGrid1, identified by its hidden data column 8.
		/// Any exception is swallowed and the grid is then not reloaded; an empty grid, where
		/// CurrentRowIndex is -1, is one such case.
		/// </summary>
		private void button3_Click_1(object sender, System.EventArgs e)
		{
			try 
			{
				System.Data.DataTable DT;
				DT = (System.Data.DataTable) dataGrid1.DataSource;
				Flash_Utils.Flash_DB_Registration FA = new Flash_Utils.Flash_DB_Registration();
				FA.Delete_Single_Holding(Current_Broker_ID, Convert.ToInt32(DT.Rows[dataGrid1.CurrentRowIndex].ItemArray.GetValue(8).ToString()));
				Reload_Holding_Grid();
			} 
			catch 
			{
			}

		}

		/// <summary>
		/// Copies every dataGrid2 row whose data column 0 is non-zero into the broker's holding
		/// area and skips rows with 0. It then refreshes the holding grid and resets column 0 of
		/// every row to 0, so a second press adds nothing twice.
		/// </summary>
		private void button1_Click_1(object sender, System.EventArgs e)
		{
			System.Data.DataTable DT = (System.Data.DataTable) dataGrid2.DataSource;

			for(int x=0; x<DT.Rows.Count; x++)
			{
				// Column 0 must convert to an integer. An empty or non-numeric cell throws here
				// and stops the remaining rows.
				if(Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(0).ToString())!=0)
				{
					button2.Enabled=true;
					Flash_Utils.Flash_DB_Registration D = new Flash_Utils.Flash_DB_Registration();

					// The customer-product id sits in a different column for each listing: 10 for
					// all products and cost centers, 8 for categories and vendors, 11 for
					// templates. The same mapping is used in SetDefaultCostCenters and
					// dataGrid2_MouseUp. Data column 1 is the cost-center id; 0 selects
					// Add_To_Holding without a cost center. Example: a category row with column 0
					// = 5, column 8 = 31 and column 1 = 0 calls Add_To_Holding(broker, 31, 5).
					switch (comboBox1.Text.ToString())
					{
						case "All Cost Centers & Categories":
							if(Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(1).ToString())==0)
							{
								D.Add_To_Holding(Current_Broker_ID, Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(10).ToString()), Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(0).ToString()));
							}
							else
							{
								D.Add_To_Holding_With_Cost_Center(Current_Broker_ID, Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(10).ToString()), Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(0).ToString()), Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(1).ToString()));
							}
							break;
						case "By Category":
							if(Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(1).ToString())==0)
							{
								D.Add_To_Holding(Current_Broker_ID, Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(8).ToString()), Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(0).ToString()));
							}
							else
							{
								D.Add_To_Holding_With_Cost_Center(Current_Broker_ID, Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(8).ToString()), Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(0).ToString()), Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(1).ToString()));
							}
							break;
						case "By Cost Center":
							if(Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(1).ToString())==0)
							{
								D.Add_To_Holding(Current_Broker_ID, Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(10).ToString()), Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(0).ToString()));
							}
							else
							{
								D.Add_To_Holding_With_Cost_Center(Current_Broker_ID, Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(10).ToString()), Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(0).ToString()), Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(1).ToString()));
							}
							break;
						case "By Order Template":
							if(Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(1).ToString())==0)
							{
								D.Add_To_Holding(Current_Broker_ID, Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(11).ToString()), Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(0).ToString()));
							}
							else
							{
								D.Add_To_Holding_With_Cost_Center(Current_Broker_ID, Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(11).ToString()), Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(0).ToString()), Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(1).ToString()));
							}
							break;
						case "By Vendor":
							if(Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(1).ToString())==0)
							{
								D.Add_To_Holding(Current_Broker_ID, Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(8).ToString()), Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(0).ToString()));
							}
							else
							{
								D.Add_To_Holding_With_Cost_Center(Current_Broker_ID, Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(8).ToString()), Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(0).ToString()), Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(1).ToString()));
							}
							break;
						default:
							break;
					}
				}
			}
			Reload_Holding_Grid();
			textBox1.Text = "";
			
			// The reset writes through the bound DataTable, so the grid shows 0 without being
			// rebound.
			System.Data.DataTable DT_2 = new System.Data.DataTable();
			DT_2 = (System.Data.DataTable) dataGrid2.DataSource;
			foreach(System.Data.DataRow DR in DT_2.Rows)
			{
				DR[0] = "0";
			}
		}


		/// <summary>
		/// Switches the product listing mode. cb1 is hidden first, so an open cost-center editor
		/// does not sit over the reloaded grid. The all-products mode reloads dataGrid2 at once.
		/// Each other mode fills its filter combo and shows its group box: groupBox6 for
		/// categories, groupBox1 for cost centers, groupBox9 for templates, groupBox8 for vendors.
		/// Those modes leave dataGrid2 as it was until the filter combo's selection changes while
		/// cb2changed is true.
		/// </summary>
		private void comboBox1_SelectedIndexChanged_1(object sender, System.EventArgs e)
		{
			cb1.Visible = false;
			switch (comboBox1.Text.ToString())
			{
				case "All Cost Centers & Categories":
				{

					groupBox1.Visible = false;
					groupBox6.Visible = false;
					groupBox9.Visible = false;
					groupBox8.Visible = false;

					Flash_Utils.Flash_DB_Registration D = new Flash_Utils.Flash_DB_Registration();
					System.Data.DataTable DT = new System.Data.DataTable();
					System.Data.DataSet DS = new System.Data.DataSet();

					// Same steps as Order_Load: default cost centers before the read-only flags,
					// and the table bound before the style is added.
					DT = D.Order_Get_All_Products(Current_Broker_ID);
			
					DS.Tables.Add(DT);
					SetDefaultCostCenters(ref DT);
					int MaxWidth = LongestField(DS,"Table1","Product");

					DT.Columns[10].ColumnMapping = System.Data.MappingType.Hidden;
					DT.Columns[1].ColumnMapping = System.Data.MappingType.Hidden;
					DT.Columns[2].ReadOnly = true;
					DT.Columns[3].ReadOnly = true;
					DT.Columns[4].ReadOnly = true;
					DT.Columns[5].ReadOnly = true;
					DT.Columns[6].ReadOnly = true;
					DT.Columns[7].ReadOnly = true;
					DT.Columns[8].ReadOnly = true;
					DT.Columns[9].ReadOnly = true;

					System.Windows.Forms.DataGridTableStyle DTS = new System.Windows.Forms.DataGridTableStyle();
					DTS.MappingName = "Table1";
					DT.DefaultView.AllowNew = false;
					dataGrid2.DataSource = DT;
					dataGrid2.TableStyles.Clear();
					this.dataGrid2.TableStyles.Add(DTS);
					
					dataGrid2.TableStyles["Table1"].GridColumnStyles["Product"].Width = MaxWidth;
					Reset_Grid_2();
					if(DT.Rows.Count==0)
					{
						groupBox2.Visible = false;
					} 
					else 
					{
						groupBox2.Visible = true;
					}
					break;
				}

				case "By Category":
				{
					Populate_Categories();

					groupBox1.Visible = false;
					groupBox6.Visible = true;
					groupBox9.Visible = false;
					groupBox8.Visible = false;

					break;
				}


				case "By Cost Center":
				{
					Populate_Cost_Centers();

					groupBox1.Visible = true;
					groupBox6.Visible = false;
					groupBox9.Visible = false;
					groupBox8.Visible = false;

					break;
				}

				case "By Order Template":
				{
					Populate_Templates();

					groupBox1.Visible = false;
					groupBox6.Visible = false;
					groupBox9.Visible = true;
					groupBox8.Visible = false;

					break;
				}
				case "By Vendor":
				{
					Populate_Vendors();

					groupBox1.Visible = false;
					groupBox6.Visible = false;
					groupBox9.Visible = false;
					groupBox8.Visible = true;

					break;
				}
			}
		}

		/// <summary>
		/// Loads the members of the category chosen in comboBox3 into dataGrid2. In this listing
		/// data column 8 is the customer-product id and column 1 the cost-center id, both hidden.
		/// Columns 2 to 7 are read-only and column 0 stays editable.
		/// </summary>
		private void comboBox3_SelectedIndexChanged_1(object sender, System.EventArgs e)
		{
			// cb2changed is false while Populate_Categories rebinds comboBox3, so the selection
			// events raised by binding run no query.
			if(cb2changed==false)
			{
				return;
			}
			Flash_Utils.Flash_DB_Registration D = new Flash_Utils.Flash_DB_Registration();
			System.Data.DataTable DT = new System.Data.DataTable();
			System.Data.DataSet DS = new System.Data.DataSet();

			DT = D.Order_Get_Category_Members(Convert.ToInt32(comboBox3.SelectedValue));
			
			DS.Tables.Add(DT);

			SetDefaultCostCenters(ref DT);

			int MaxWidth = LongestField(DS,"Table1","Product");

			DT.Columns[1].ColumnMapping = System.Data.MappingType.Hidden;
			DT.Columns[8].ColumnMapping = System.Data.MappingType.Hidden;
			DT.Columns[2].ReadOnly = true;
			DT.Columns[3].ReadOnly = true;
			DT.Columns[4].ReadOnly = true;
			DT.Columns[5].ReadOnly = true;
			DT.Columns[6].ReadOnly = true;
			DT.Columns[7].ReadOnly = true;

			System.Windows.Forms.DataGridTableStyle DTS = new System.Windows.Forms.DataGridTableStyle();
			DTS.MappingName = "Table1";
			DT.DefaultView.AllowNew = false;
			dataGrid2.DataSource = DT;
			dataGrid2.TableStyles.Clear();
			this.dataGrid2.TableStyles.Add(DTS);
			
			dataGrid2.TableStyles["Table1"].GridColumnStyles["Product"].Width = MaxWidth;
			Reset_Grid_2();
			if(DT.Rows.Count==0)
			{
				groupBox2.Visible = false;
			} 
			else 
			{
				groupBox2.Visible = true;
			}
		}

		/// <summary>
		/// Loads the products of the cost center chosen in comboBox2. The customer-product id is in
		/// hidden data column 10, and columns 2 to 9 are read-only.
		/// </summary>
		private void comboBox2_SelectedIndexChanged_1(object sender, System.EventArgs e)
		{
			if(cb2changed==false)
			{
				return;
			}
			
			Flash_Utils.Flash_DB_Registration D = new Flash_Utils.Flash_DB_Registration();
			System.Data.DataTable DT = new System.Data.DataTable();
			System.Data.DataSet DS = new System.Data.DataSet();

			DT = D.Order_Get_Cost_Center_Members(Convert.ToInt32(comboBox2.SelectedValue));
			
			DS.Tables.Add(DT);

			SetDefaultCostCenters(ref DT);
			
			int MaxWidth = LongestField(DS,"Table1","Product");

			DT.Columns[1].ColumnMapping = System.Data.MappingType.Hidden;
			DT.Columns[10].ColumnMapping = System.Data.MappingType.Hidden;
			DT.Columns[2].ReadOnly = true;
			DT.Columns[3].ReadOnly = true;
			DT.Columns[4].ReadOnly = true;
			DT.Columns[5].ReadOnly = true;
			DT.Columns[6].ReadOnly = true;
			DT.Columns[7].ReadOnly = true;
			DT.Columns[8].ReadOnly = true;
			DT.Columns[9].ReadOnly = true;

			System.Windows.Forms.DataGridTableStyle DTS = new System.Windows.Forms.DataGridTableStyle();
			DTS.MappingName = "Table1";
			DT.DefaultView.AllowNew = false;
			dataGrid2.DataSource = DT;
			dataGrid2.TableStyles.Clear();
			this.dataGrid2.TableStyles.Add(DTS);
			
			dataGrid2.TableStyles["Table1"].GridColumnStyles["Product"].Width = MaxWidth;
			Reset_Grid_2();
			if(DT.Rows.Count==0)
			{
				groupBox2.Visible = false;
			} 
			else 
			{
				groupBox2.Visible = true;
			}
		}

		/// <summary>
		/// Loads the items of the template chosen in comboBox4. The customer-product id is in
		/// hidden data column 11, and columns 2 to 10 are read-only.
		/// </summary>
		private void comboBox4_SelectedIndexChanged_1(object sender, System.EventArgs e)
		{
			if(cb2changed==false)
			{
				return;
			}
			Flash_Utils.Flash_DB_Registration D = new Flash_Utils.Flash_DB_Registration();
			System.Data.DataTable DT = new System.Data.DataTable();
			System.Data.DataSet DS = new System.Data.DataSet();

			DT = D.Order_Get_Template_Details(Convert.ToInt32(comboBox4.SelectedValue));
			
			DS.Tables.Add(DT);

			SetDefaultCostCenters(ref DT);
			
			int MaxWidth = LongestField(DS,"Table1","Product");

			DT.Columns[1].ColumnMapping = System.Data.MappingType.Hidden;
			DT.Columns[11].ColumnMapping = System.Data.MappingType.Hidden;
			DT.Columns[2].ReadOnly = true;
			DT.Columns[3].ReadOnly = true;
			DT.Columns[4].ReadOnly = true;
			DT.Columns[5].ReadOnly = true;
			DT.Columns[6].ReadOnly = true;
			DT.Columns[7].ReadOnly = true;
			DT.Columns[8].ReadOnly = true;
			DT.Columns[9].ReadOnly = true;
			DT.Columns[10].ReadOnly = true;

			System.Windows.Forms.DataGridTableStyle DTS = new System.Windows.Forms.DataGridTableStyle();
			DTS.MappingName = "Table1";
			DT.DefaultView.AllowNew = false;
			dataGrid2.DataSource = DT;
			dataGrid2.TableStyles.Clear();
			this.dataGrid2.TableStyles.Add(DTS);
			
			dataGrid2.TableStyles["Table1"].GridColumnStyles["Product"].Width = MaxWidth;
			Reset_Grid_2();
			if(DT.Rows.Count==0)
			{
				groupBox2.Visible = false;
			} 
			else 
			{
				groupBox2.Visible = true;
			}
		}

		/// <summary>
		/// Loads the products of the vendor chosen in comboBox5. The customer-product id is in
		/// hidden data column 8, and columns 2 to 7 are read-only.
		/// </summary>
		private void comboBox5_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(cb2changed==false)
			{
				return;
			}
			Flash_Utils.Flash_DB_Registration D = new Flash_Utils.Flash_DB_Registration();
			System.Data.DataTable DT = new System.Data.DataTable();
			System.Data.DataSet DS = new System.Data.DataSet();

			DT = D.Order_Get_Vendor_Products(Convert.ToInt32(comboBox5.SelectedValue));
			
			DS.Tables.Add(DT);
			
			SetDefaultCostCenters(ref DT);
			int MaxWidth = LongestField(DS,"Table1","Product");

			DT.Columns[1].ColumnMapping = System.Data.MappingType.Hidden;
			DT.Columns[8].ColumnMapping = System.Data.MappingType.Hidden;
			DT.Columns[2].ReadOnly = true;
			DT.Columns[3].ReadOnly = true;
			DT.Columns[4].ReadOnly = true;
			DT.Columns[5].ReadOnly = true;
			DT.Columns[6].ReadOnly = true;
			DT.Columns[7].ReadOnly = true;

			System.Windows.Forms.DataGridTableStyle DTS = new System.Windows.Forms.DataGridTableStyle();
			DTS.MappingName = "Table1";
			DT.DefaultView.AllowNew = false;
			dataGrid2.DataSource = DT;
			dataGrid2.TableStyles.Clear();
			this.dataGrid2.TableStyles.Add(DTS);
			
			dataGrid2.TableStyles["Table1"].GridColumnStyles["Product"].Width = MaxWidth;
			Reset_Grid_2();
			if(DT.Rows.Count==0)
			{
				groupBox2.Visible = false;
			} 
			else 
			{
				groupBox2.Visible = true;
			}
		}

		private void dataGrid3_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			
		}

		/// <summary>
		/// Hides rather than closes, so the instance and its public ids stay usable by whoever
		/// showed it.
		/// </summary>
		private void button7_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}

		private void button8_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}

		private void button9_Click(object sender, System.EventArgs e)
		{
			FlashBox FB = new FlashBox("By duplicating all items on this order, Flash! will use the quantaties shown in the matrix below. \r\n If you wish to use other quantaties than those listed you will need to add the items you want one by one, \r\n or go ahead and duplicate all items, and remove those which are the incorrect quantity and simply re-add them with the correct quantity.","Confirm Duplication",FlashBox.Button_Show_Types.Yes_No,FlashBox.Image_Types.Question);
			System.Windows.Forms.DialogResult Result = FB.ShowDialog();
			FB.Close();
			switch(Result)
			{
				case DialogResult.Yes:
						
					break;
				case DialogResult.No:
						
					break;
			}
		}

		/// <summary>
		/// Prints the PO selected in dataGrid3. Its id comes from hidden data column 2 of the
		/// current row and goes to FillReport as the single report parameter, in print mode.
		/// </summary>
		private void button6_Click(object sender, System.EventArgs e)
		{
			printDialog1.PrinterSettings = this.printDialog1.PrinterSettings;
			printDialog1.ShowDialog();
			int size = 1;
			string[] a = new string[size];
			System.Data.DataTable DT = (System.Data.DataTable) dataGrid3.DataSource;
			int Current_PO_ID = Convert.ToInt32(DT.Rows[dataGrid3.CurrentRowIndex].ItemArray.GetValue(2).ToString());
			a.SetValue(Current_PO_ID.ToString(),0);
			FillReport(a,false);
			
			
		}

		/// <summary>
		/// Prints every PO listed in dataGrid3 with one FillReport call each. The one-element array
		/// is reused, its slot overwritten with each PO id before the call. Example: three POs give
		/// three print jobs of one copy each.
		/// </summary>
		private void button5_Click(object sender, System.EventArgs e)
		{
			printDialog1.PrinterSettings = this.printDialog1.PrinterSettings;
			printDialog1.ShowDialog();
			int size = 1;
			string[] a = new string[size];
			System.Data.DataTable DT = (System.Data.DataTable) dataGrid3.DataSource;

			for(int x=0; x<DT.Rows.Count; x++)
			{
				int Current_PO_ID = Convert.ToInt32(DT.Rows[x].ItemArray.GetValue(2).ToString());
				a.SetValue(Current_PO_ID.ToString(),0);
				FillReport(a,false);
			}
		}

		/// <summary>
		/// On Enter (character 13) with a quantity that passes Validate_Quantity, it enables
		/// button2, refreshes the holding grid and totals, and clears the box. Other keys pass
		/// through untouched.
		/// </summary>
		private void textBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar==(char)Convert.ToInt32(13))
			{
				if(Validate_Quantity())
				{
					button2.Enabled=true;
					Flash_Utils.Flash_DB_Registration D = new Flash_Utils.Flash_DB_Registration();
					System.Data.DataRowView SelectedCurrency=(System.Data.DataRowView)BindingContext[dataGrid2.DataSource, dataGrid2.DataMember].Current;

					System.Data.DataView DT;
					
					switch (comboBox1.Text.ToString())
					{
						case "All Cost Centers & Categories":
							DT = dataGrid2.DataSource as System.Data.DataView;
							break;
						case "By Category":
							DT = dataGrid2.DataSource as System.Data.DataView;
							break;
						case "By Cost Center":
							DT = dataGrid2.DataSource as System.Data.DataView;
							break;
						case "By Order Template":
							DT = dataGrid2.DataSource as System.Data.DataView;
							break;
						default:
							break;
					}
					Reload_Holding_Grid();
					textBox1.Text="";
				}
			}
		}

		/// <summary>
		/// DialogResult is set to Cancel before hiding, so a caller of ShowDialog receives Cancel.
		/// </summary>
		private void button9_Click_1(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			this.Hide();
		}

		/// <summary>
		/// While a drag is active, the form follows the cursor: its location becomes the screen
		/// cursor position plus mouseOffset. Example: cursor at (500, 300) and offset (-40, -12)
		/// put the form at (460, 288).
		/// </summary>
		private void label10_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (this.isMouseDown)
			{
				System.Drawing.Point mousePos = Control.MousePosition;
				mousePos.Offset(mouseOffset.X, mouseOffset.Y);
				Location = mousePos;
			}
		}

		/// <summary>
		/// Only releasing the left button ends the drag.
		/// </summary>
		private void label10_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == System.Windows.Forms.MouseButtons.Left) 
			{
				this.isMouseDown = false;
			}
		}

		/// <summary>
		/// Same drag as on label10, so the form can be moved from either control.
		/// </summary>
		private void panel6_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (this.isMouseDown)
			{
				System.Drawing.Point mousePos = Control.MousePosition;
				mousePos.Offset(mouseOffset.X, mouseOffset.Y);
				Location = mousePos;
			}
		}

		private void panel6_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == System.Windows.Forms.MouseButtons.Left) 
			{
				this.isMouseDown = false;
			}
		}

		/// <summary>
		/// Returns the pixel width needed for the widest value of ColumnName, plus one space as
		/// padding. Widths are measured with dataGrid1's graphics and font and rounded up. Example:
		/// a widest value of 83.2 px and a space of 3.4 px give 84 + 4 = 88. An empty table returns
		/// just the space width. ds must hold a table named TableName, or the lookup returns null
		/// and throws.
		/// </summary>
		private int LongestField(System.Data.DataSet ds, string TableName, string ColumnName)
		{
			
			int Longest=0;
			int RowCount  = ds.Tables[TableName].Rows.Count;
			string LookAt = "";
			int LookAtLen = 0;

			System.Drawing.Graphics g = dataGrid1.CreateGraphics();
			int spaceValue = Convert.ToInt32(Math.Ceiling( g.MeasureString(" ", dataGrid1.Font).Width));

			for(int x=0; x < RowCount;x++)
			{
				LookAt = ds.Tables[TableName].Rows[x][ColumnName].ToString();
				LookAtLen = Convert.ToInt32(Math.Ceiling( g.MeasureString(LookAt, dataGrid1.Font).Width));
				if(LookAtLen>Longest) Longest=LookAtLen;
			}
			return Longest+spaceValue;
			
		}
		
		/// <summary>
		/// Applies the black-and-white colors and the header font to dataGrid2's "Table1" style.
		/// Every loader discards the previous style with TableStyles.Clear, so this must run after
		/// each new style is added.
		/// </summary>
		private void Reset_Grid_2()
		{
			dataGrid2.TableStyles["Table1"].BackColor = Color.Black;
			dataGrid2.TableStyles["Table1"].AlternatingBackColor = Color.Black;
			dataGrid2.TableStyles["Table1"].ForeColor = Color.White;
			dataGrid2.TableStyles["Table1"].HeaderBackColor = Color.FromArgb(111,137,192);
			dataGrid2.TableStyles["Table1"].HeaderFont = new Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			dataGrid2.TableStyles["Table1"].HeaderForeColor = Color.White;
		}

		/// <summary>
		/// Opens or closes the cost-center editor, and only for hits on a cell. When the current
		/// cell is in grid column 1, cb1 is placed exactly over it inside dataGrid2, the row's id
		/// and index are saved, and cb1 is refilled with that product's cost centers. A click in
		/// any other column hides cb1. Because data column 1 is hidden, grid column 1 shows data
		/// column 2, the cost-center name.
		/// </summary>
		private void dataGrid2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			System.Windows.Forms.DataGrid.HitTestInfo hitInfo = this.dataGrid2.HitTest(e.X,e.Y);

            switch (comboBox1.Text)
			{
				case "All Cost Centers & Categories":
					if(hitInfo.Type != System.Windows.Forms.DataGrid.HitTestType.Cell)
					{
						return;
					}
					System.Data.DataRowView Product = (System.Data.DataRowView)(BindingContext[dataGrid2.DataSource, dataGrid2.DataMember].Current);
					if(dataGrid2.CurrentCell.ColumnNumber==1)
					{
						System.Drawing.Rectangle rect = dataGrid2.GetCellBounds(dataGrid2.CurrentCell);

						cb1.Top = rect.Top;
						cb1.Left = rect.Left;
						cb1.Height = rect.Height;
						cb1.Width = rect.Width;
						dataGrid2.Controls.Add(cb1);
						// Example: in the all-products listing, clicking grid column 1 of row 3
						// whose data column 10 is 57 sets Customer_Product_Cursor to 57 and
						// Row_Cursor to 3.
						this.Customer_Product_Cursor = Convert.ToInt32(Product.Row.ItemArray.GetValue(10).ToString());
						this.Row_Cursor = dataGrid2.CurrentRowIndex;
						this.ResetComboBoxGrid();
						// The visibility change is wrapped in ComboIsLoading, so any selection
						// event it raises is ignored by cb1_SelectedIndexChanged.
						this.ComboIsLoading = true;;
						this.cb1.Visible = true;
						this.ComboIsLoading = false;;
					}
					else
					{
						this.ComboIsLoading = true;;
						this.cb1.Visible = false;
						this.ComboIsLoading = false;;
					}
					break;

				case "By Category":
					if(hitInfo.Type != System.Windows.Forms.DataGrid.HitTestType.Cell)
					{
						return;
					}
					System.Data.DataRowView Product2 = (System.Data.DataRowView)(BindingContext[dataGrid2.DataSource, dataGrid2.DataMember].Current);
					if(dataGrid2.CurrentCell.ColumnNumber==1)
					{
						System.Drawing.Rectangle rect = dataGrid2.GetCellBounds(dataGrid2.CurrentCell);

						cb1.Top = rect.Top;
						cb1.Left = rect.Left;
						cb1.Height = rect.Height;
						cb1.Width = rect.Width;
						dataGrid2.Controls.Add(cb1);
						this.Customer_Product_Cursor = Convert.ToInt32(Product2.Row.ItemArray.GetValue(8).ToString());
						this.Row_Cursor = dataGrid2.CurrentRowIndex;
						this.ResetComboBoxGrid();
						this.ComboIsLoading = true;;
						this.cb1.Visible = true;
						this.ComboIsLoading = false;;
					}
					else
					{
						this.ComboIsLoading = true;;
						this.cb1.Visible = false;
						this.ComboIsLoading = false;;
					}
					break;

				case "By Cost Center":
					if(hitInfo.Type != System.Windows.Forms.DataGrid.HitTestType.Cell)
					{
						return;
					}
					System.Data.DataRowView Product3 = (System.Data.DataRowView)(BindingContext[dataGrid2.DataSource, dataGrid2.DataMember].Current);
					if(dataGrid2.CurrentCell.ColumnNumber==1)
					{
						System.Drawing.Rectangle rect = dataGrid2.GetCellBounds(dataGrid2.CurrentCell);

						cb1.Top = rect.Top;
						cb1.Left = rect.Left;
						cb1.Height = rect.Height;
						cb1.Width = rect.Width;
						dataGrid2.Controls.Add(cb1);
						this.Customer_Product_Cursor = Convert.ToInt32(Product3.Row.ItemArray.GetValue(10).ToString());
						this.Row_Cursor = dataGrid2.CurrentRowIndex;
						this.ResetComboBoxGrid();
						this.ComboIsLoading = true;;
						this.cb1.Visible = true;
						this.ComboIsLoading = false;;
					}
					else
					{
						this.ComboIsLoading = true;;
						this.cb1.Visible = false;
						this.ComboIsLoading = false;;
					}
					break;

				case "By Order Template":
					if(hitInfo.Type != System.Windows.Forms.DataGrid.HitTestType.Cell)
					{
						return;
					}
					System.Data.DataRowView Product4 = (System.Data.DataRowView)(BindingContext[dataGrid2.DataSource, dataGrid2.DataMember].Current);
					if(dataGrid2.CurrentCell.ColumnNumber==1)
					{
						System.Drawing.Rectangle rect = dataGrid2.GetCellBounds(dataGrid2.CurrentCell);

						cb1.Top = rect.Top;
						cb1.Left = rect.Left;
						cb1.Height = rect.Height;
						cb1.Width = rect.Width;
						dataGrid2.Controls.Add(cb1);
						this.Customer_Product_Cursor = Convert.ToInt32(Product4.Row.ItemArray.GetValue(11).ToString());
						this.Row_Cursor = dataGrid2.CurrentRowIndex;
						this.ResetComboBoxGrid();
						this.ComboIsLoading = true;;
						this.cb1.Visible = true;
						this.ComboIsLoading = false;;
					}
					else
					{
						this.ComboIsLoading = true;;
						this.cb1.Visible = false;
						this.ComboIsLoading = false;;
					}
					break;

				case "By Vendor":
					if(hitInfo.Type != System.Windows.Forms.DataGrid.HitTestType.Cell)
					{
						return;
					}
					System.Data.DataRowView Product5 = (System.Data.DataRowView)(BindingContext[dataGrid2.DataSource, dataGrid2.DataMember].Current);
					if(dataGrid2.CurrentCell.ColumnNumber==1)
					{
						System.Drawing.Rectangle rect = dataGrid2.GetCellBounds(dataGrid2.CurrentCell);

						cb1.Top = rect.Top;
						cb1.Left = rect.Left;
						cb1.Height = rect.Height;
						cb1.Width = rect.Width;
						dataGrid2.Controls.Add(cb1);
						this.Customer_Product_Cursor = Convert.ToInt32(Product5.Row.ItemArray.GetValue(8).ToString());
						this.Row_Cursor = dataGrid2.CurrentRowIndex;
						this.ResetComboBoxGrid();
						this.ComboIsLoading = true;;
						this.cb1.Visible = true;
						this.ComboIsLoading = false;;
					}
					else
					{
						this.ComboIsLoading = true;;
						this.cb1.Visible = false;
						this.ComboIsLoading = false;;
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Writes the cost center chosen in cb1 back into row Row_Cursor. The shown name goes into
		/// grid column 1, which is data column 2, and the id into hidden data column 1, which
		/// button1_Click_1 later reads. Data column 2 is unlocked only for the write and locked
		/// again. Events while ComboIsLoading is true are ignored, and a listing mode not named
		/// here writes nothing.
		/// </summary>
		private void cb1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch (comboBox1.Text)
			{
				case "All Cost Centers & Categories":
					{
					if(ComboIsLoading)
					{
						return;
					}
					System.Data.DataTable DT;
					DT = (System.Data.DataTable) dataGrid2.DataSource;
					DT.Columns[2].ReadOnly = false;
					dataGrid2[Row_Cursor,1] = this.cb1.Text;
					System.Data.DataRow DR;
					DR = DT.Rows[Row_Cursor];
					DR[1] = this.cb1.SelectedValue;
					DT.Columns[2].ReadOnly = true;
					break;
					}
				case "By Category":
					{
						if(ComboIsLoading)
						{
							return;
						}
						System.Data.DataTable DT;
						DT = (System.Data.DataTable) dataGrid2.DataSource;
						DT.Columns[2].ReadOnly = false;
						dataGrid2[Row_Cursor,1] = this.cb1.Text;
						System.Data.DataRow DR;
						DR = DT.Rows[Row_Cursor];
						DR[1] = this.cb1.SelectedValue;
						DT.Columns[2].ReadOnly = true;
					
					break;
					}
				case "By Cost Center":
					{
						if(ComboIsLoading)
						{
							return;
						}
						System.Data.DataTable DT;
						DT = (System.Data.DataTable) dataGrid2.DataSource;
						DT.Columns[2].ReadOnly = false;
						dataGrid2[Row_Cursor,1] = this.cb1.Text;
						System.Data.DataRow DR;
						DR = DT.Rows[Row_Cursor];
						DR[1] = this.cb1.SelectedValue;
						DT.Columns[2].ReadOnly = true;
					break;
					}
				case "By Order Template":
					{
						if(ComboIsLoading)
						{
							return;
						}
						System.Data.DataTable DT;
						DT = (System.Data.DataTable) dataGrid2.DataSource;
						DT.Columns[2].ReadOnly = false;
						dataGrid2[Row_Cursor,1] = this.cb1.Text;
						System.Data.DataRow DR;
						DR = DT.Rows[Row_Cursor];
						DR[1] = this.cb1.SelectedValue;
						DT.Columns[2].ReadOnly = true;
					break;
					}
				case "By Vendor":
					{
						if(ComboIsLoading)
						{
							return;
						}
						System.Data.DataTable DT;
						DT = (System.Data.DataTable) dataGrid2.DataSource;
						DT.Columns[2].ReadOnly = false;
						dataGrid2[Row_Cursor,1] = this.cb1.Text;
						System.Data.DataRow DR;
						DR = DT.Rows[Row_Cursor];
						DR[1] = this.cb1.SelectedValue;
						DT.Columns[2].ReadOnly = true;
					break;
					}
			}
		}
		
		/// <summary>
		/// Refills cb1 with the cost centers of Customer_Product_Cursor, showing data column 1 and
		/// using column 0 as value, so callers must set that id first. DataSource is set to null
		/// before Items.Clear because a bound ComboBox does not allow its Items to be changed. With
		/// no cost centers cb1 is left empty and unbound. ComboIsLoading is held true for the whole
		/// rebind.
		/// </summary>
		public void ResetComboBoxGrid() 
		{
			Flash_Utils.Flash_DB_Registration D = new Flash_Utils.Flash_DB_Registration();
			System.Data.DataTable DT = D.Get_Cost_Centers_By_Customer_Product_For_ComboBox(this.Customer_Product_Cursor);

			switch (comboBox1.Text)
			{
				case "All Cost Centers & Categories":
				{
					
					ComboIsLoading = true;
					this.cb1.DataSource = null;
					this.cb1.Items.Clear();
					cb1.DataBindings.Clear();
					cb1.Text= "";
					if(DT.Rows.Count>=1)
					{
						this.cb1.DataSource = DT;
						this.cb1.DisplayMember = DT.Columns[1].ToString();
						this.cb1.ValueMember = DT.Columns[0].ToString();
					}
					ComboIsLoading = false;
					break;
				}
				case "By Category":
				{
					ComboIsLoading = true;
					this.cb1.DataSource = null;
					this.cb1.Items.Clear();
					cb1.DataBindings.Clear();
					cb1.Text= "";
					if(DT.Rows.Count>=1)
					{
						this.cb1.DataSource = DT;
						this.cb1.DisplayMember = DT.Columns[1].ToString();
						this.cb1.ValueMember = DT.Columns[0].ToString();
					}
					ComboIsLoading = false;
					break;
				}
				case "By Cost Center":
				{
					ComboIsLoading = true;
					this.cb1.DataSource = null;
					this.cb1.Items.Clear();
					cb1.DataBindings.Clear();
					cb1.Text= "";
					if(DT.Rows.Count>=1)
					{
						this.cb1.DataSource = DT;
						this.cb1.DisplayMember = DT.Columns[1].ToString();
						this.cb1.ValueMember = DT.Columns[0].ToString();
					}
					ComboIsLoading = false;
					break;
				}
				case "By Order Template":
				{
					ComboIsLoading = true;
					this.cb1.DataSource = null;
					this.cb1.Items.Clear();
					cb1.DataBindings.Clear();
					cb1.Text= "";
					if(DT.Rows.Count>=1)
					{
						this.cb1.DataSource = DT;
						this.cb1.DisplayMember = DT.Columns[1].ToString();
						this.cb1.ValueMember = DT.Columns[0].ToString();
					}
					ComboIsLoading = false;
					break;
				}
				case "By Vendor":
				{
					ComboIsLoading = true;
					this.cb1.DataSource = null;
					this.cb1.Items.Clear();
					cb1.DataBindings.Clear();
					cb1.Text= "";
					if(DT.Rows.Count>=1)
					{
						this.cb1.DataSource = DT;
						this.cb1.DisplayMember = DT.Columns[1].ToString();
						this.cb1.ValueMember = DT.Columns[0].ToString();
					}
					ComboIsLoading = false;
					break;
				}
			}

		}

		/// <summary>
		/// Rebinds dataGrid1 to the broker's holding contents and recomputes the totals. Data
		/// columns 8 and 9 are hidden; button3 deletes by column 8 and button2 reads column 9 as
		/// the quantity. button2 is enabled only while the holding area has rows.
		/// </summary>
		private void Reload_Holding_Grid()
		{
			Flash_Utils.Flash_DB_Registration D = new Flash_Utils.Flash_DB_Registration();
			System.Data.DataTable DT = new System.Data.DataTable();
			System.Data.DataSet DS = new System.Data.DataSet();
			
			DT = D.Get_Holding_Contents(Current_Broker_ID);
			
			DS.Tables.Add(DT);
			
			DS.Tables[0].Columns[8].ColumnMapping = System.Data.MappingType.Hidden;
			DS.Tables[0].Columns[9].ColumnMapping = System.Data.MappingType.Hidden;
			
			dataGrid1.DataSource = DS.Tables[0];

			if(DS.Tables[0].Rows.Count>0)
			{
				button2.Enabled = true;
			} 
			else 
			{
				button2.Enabled = false;
			}

			System.Data.DataTable DT2 = new System.Data.DataTable();
			System.Data.DataSet DS2 = new System.Data.DataSet();
			
			// Current_Customer_ID is replaced by the broker's own customer record, taken from the
			// first row, so the query must return a row. The tax rate below and button2's address
			// lookups both use this id.
			DT2 = D.Get_Broker_As_Customer(Current_Broker_ID);
			
			DS2.Tables.Add(DT2);

			Current_Customer_ID = Convert.ToInt32(DS2.Tables[0].Rows[0].ItemArray.GetValue(0).ToString());

			System.Data.DataTable DT3 = new System.Data.DataTable();
			System.Data.DataSet DS3 = new System.Data.DataSet();
			
			DT3 = D.Get_Holding_Sum(Current_Broker_ID);
			
			DS3.Tables.Add(DT3);

			System.Data.DataTable DT4 = new System.Data.DataTable();
			System.Data.DataSet DS4 = new System.Data.DataSet();

			DT4 = D.Get_Flash_Customer_Tax_Sum(Current_Customer_ID);

			DS4.Tables.Add(DT4);

			// A missing or empty tax value counts as 0 percent.
			String TaxValue = "";

			try 
			{
				TaxValue = DT4.Rows[0].ItemArray.GetValue(0).ToString();
			} 
			catch(System.Exception)
			{
			}

			if(TaxValue == "")
			{
				TaxValue = "0";
			}

			decimal Tax_Rate;
			decimal OrderTotal;
			decimal TaxTotal;
			decimal FullTotal;

			Tax_Rate = Convert.ToDecimal(TaxValue.ToString());

			// The stored tax is a percentage. Example: a subtotal of 200.00 and tax 8.25 give a
			// rate of 0.0825, tax of 16.50 and a total of 216.50.
			Tax_Rate = Tax_Rate / 100;

			// A subtotal that does not convert, such as an empty sum, counts as 0.
			try 
			{
				OrderTotal = Convert.ToDecimal(DT3.Rows[0].ItemArray.GetValue(0).ToString());
			} 
			catch(System.ArgumentException) 
			{
				OrderTotal = 0;
			} 
			catch(System.OverflowException)
			{
				OrderTotal = 0;
			}
			catch(System.FormatException)
			{
				OrderTotal = 0;
			}

			TaxTotal = OrderTotal * Tax_Rate;
						
			FullTotal = OrderTotal + TaxTotal;

			// Amounts are formatted as currency in the current culture.
			textBox2.Text = String.Format("{0:C}",OrderTotal);
			textBox3.Text = String.Format("{0:C}",TaxTotal);
			textBox4.Text = String.Format("{0:C}",FullTotal);
		}

		/// <summary>
		/// Checks textBox1 and shows every problem found in one error box. Empty text fails with a
		/// message about zero, text that is not an integer fails, and a negative number fails. 0
		/// and positive integers pass. Example: "-3" converts, fails only the negative test and
		/// returns false after one message.
		/// </summary>
		private bool Validate_Quantity()
		{
			bool IsValid = true;
			System.Text.StringBuilder StrB = new System.Text.StringBuilder();
			if(textBox1.Text.ToString()=="")
			{
				IsValid = false;
				StrB.Append("Quantity is Zero.");
				StrB.Append("\r\n");
			} 
			else 
			{
				int Quantity = 0;
				try
				{
					Quantity = Convert.ToInt32(textBox1.Text.ToString());
				}
				catch(System.FormatException)
				{
					IsValid = false;
					StrB.Append("Quantity is not a number.");
					StrB.Append("\r\n");
				}
				
				// After a format error Quantity is still 0, so this test adds no second message.
				if(Quantity< 0)
				{
					IsValid = false;
					StrB.Append("Quantity is less than zero.");
					StrB.Append("\r\n");
				}

			}

			if(StrB.ToString()!="")
			{
				FlashBox FB = new FlashBox(StrB.ToString(),"Validation Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error);
				FB.ShowDialog();
				FB.Close();
				
			}
			return IsValid;
		}

		/// <summary>
		/// Gives every product row a starting cost center: the first cost center of its customer
		/// product, with the id in data column 1 and the name in column 2. Products with none get
		/// "0" and "N/A". The id column follows comboBox1.Text as in button1_Click_1, and an
		/// unknown mode leaves the lookup empty, so every row gets 0. It runs one query per row and
		/// must run before column 2 is made read-only.
		/// </summary>
		public void SetDefaultCostCenters(ref System.Data.DataTable DT_In)
		{
			Flash_Utils.Flash_DB_Registration D = new Flash_Utils.Flash_DB_Registration();

			foreach(System.Data.DataRow DR in DT_In.Rows)
			{
				System.Data.DataTable DT = new System.Data.DataTable();
				switch (comboBox1.Text)
				{
					case "All Cost Centers & Categories":
						DT = D.Order_Get_First_Cost_Center_Of_Customer_Product(Convert.ToInt32(DR.ItemArray.GetValue(10)));
						break;
					case "By Category":
						DT = D.Order_Get_First_Cost_Center_Of_Customer_Product(Convert.ToInt32(DR.ItemArray.GetValue(8)));
						break;
					case "By Cost Center":
						DT = D.Order_Get_First_Cost_Center_Of_Customer_Product(Convert.ToInt32(DR.ItemArray.GetValue(10)));
						break;
					case "By Order Template":
						DT = D.Order_Get_First_Cost_Center_Of_Customer_Product(Convert.ToInt32(DR.ItemArray.GetValue(11)));
						break;
					case "By Vendor":
						DT = D.Order_Get_First_Cost_Center_Of_Customer_Product(Convert.ToInt32(DR.ItemArray.GetValue(8)));
						break;
					default:
						break;
				}

				if(DT.Rows.Count==0)
				{
					DR.BeginEdit();
					DR[1] = "0";
					DR[2] = "N/A";
					DR.EndEdit();
					// AcceptChanges keeps the row Unchanged, so these defaults do not appear as
					// user edits.
					DR.AcceptChanges();
				} 
				else 
				{
					DR.BeginEdit();
					DR[1] = DT.Rows[0].ItemArray.GetValue(0).ToString();
					DR[2] = DT.Rows[0].ItemArray.GetValue(1).ToString();
					DR.EndEdit();
					DR.AcceptChanges();
				}
			}
		}

		/// <summary>
		/// Binds comboBox2 to the broker's cost centers, showing column 1 and using column 0 as
		/// value. cb2changed is false during the rebind, so the selection events raised by binding
		/// do not reload dataGrid2. The flag is shared with the other filter combos. DataSource is
		/// cleared before Items.Clear for the same reason as in ResetComboBoxGrid.
		/// </summary>
		private void Populate_Cost_Centers()
		{
			cb2changed = false;
			Flash_Utils.Flash_DB_Registration D = new Flash_Utils.Flash_DB_Registration();
			System.Data.DataTable DT = new System.Data.DataTable();
			System.Data.DataSet DS = new System.Data.DataSet();
			
			DT = D.Get_Broker_Cost_Centers(Current_Broker_ID);
			
			DS.Tables.Add(DT);

			comboBox2.DataSource = null;
			comboBox2.Items.Clear();
			comboBox2.DataSource = DS.Tables[0];
			comboBox2.DisplayMember = DS.Tables[0].Columns[1].ToString();
			comboBox2.ValueMember = DS.Tables[0].Columns[0].ToString();
			cb2changed = true;
		}

		/// <summary>
		/// Same pattern as Populate_Cost_Centers for comboBox3, fed by the broker's storage-types
		/// list.
		/// </summary>
		private void Populate_Categories()
		{
			cb2changed = false;
			PPDB_DAL.Selectors.Select_Broker_Objects D = new PPDB_DAL.Selectors.Select_Broker_Objects();
			System.Data.DataTable DT = new System.Data.DataTable();
			System.Data.DataSet DS = new System.Data.DataSet();

			DT = D.Get_Storage_Types_List(Current_Broker_ID);

			DS.Tables.Add(DT);

			comboBox3.DataSource = null;
			comboBox3.Items.Clear();
			comboBox3.DataSource = DS.Tables[0];
			comboBox3.DisplayMember = DS.Tables[0].Columns[1].ToString();
			comboBox3.ValueMember = DS.Tables[0].Columns[0].ToString();
			cb2changed = true;
		}

		/// <summary>
		/// Same pattern for comboBox4, fed by the broker's order templates.
		/// </summary>
		private void Populate_Templates()
		{
			cb2changed = false;
			Flash_Utils.Flash_DB_Registration D = new Flash_Utils.Flash_DB_Registration();;
			System.Data.DataTable DT = new System.Data.DataTable();
			System.Data.DataSet DS = new System.Data.DataSet();

			DT = D.Get_Order_Templates(Current_Broker_ID);

			DS.Tables.Add(DT);

			comboBox4.DataSource = null;
			comboBox4.Items.Clear();
			comboBox4.DataSource = DS.Tables[0];
			comboBox4.DisplayMember = DS.Tables[0].Columns[1].ToString();
			comboBox4.ValueMember = DS.Tables[0].Columns[0].ToString();
			cb2changed = true;
		}

		/// <summary>
		/// Same pattern for comboBox5, fed by the broker's vendors.
		/// </summary>
		private void Populate_Vendors()
		{
			cb2changed = false;

			Flash_Utils.Flash_DB_Registration D = new Flash_Utils.Flash_DB_Registration();;
			System.Data.DataTable DT = new System.Data.DataTable();
			System.Data.DataSet DS = new System.Data.DataSet();

			DT = D.Get_Vendors(Current_Broker_ID);

			DS.Tables.Add(DT);

			comboBox5.DataSource = null;
			comboBox5.Items.Clear();
			comboBox5.DataSource = DS.Tables[0];
			comboBox5.DisplayMember = DS.Tables[0].Columns[1].ToString();
			comboBox5.ValueMember = DS.Tables[0].Columns[0].ToString();
			cb2changed = true;
		}
		#region Crystal Report Functions
		/// <summary>
		/// Runs the PO report through a plug-in assembly whose settings come from a fixed registry
		/// key. The assembly at Assembly_Path is loaded, and for each type derived from
		/// FlashReportingSubSystem an instance is created. ValidateLicense, ReportCanRun and
		/// PopulateParams are then called on it by reflection. The resulting ReportDocument is
		/// shown in crystalReportViewer1 when Preview_Only is true, or else printed. Every failure
		/// shows an error box and returns without output.
		/// </summary>
		public void FillReport(string[] SP_Params_In, bool Preview_Only)
		{
			CrystalDecisions.CrystalReports.Engine.ReportDocument CRD = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
			Microsoft.Win32.RegistryKey Key;        
			Key = Microsoft.Win32.Registry.LocalMachine;
			// The report settings key is opened for reading under LocalMachine and created when
			// absent.
			Key = Key.OpenSubKey("Software\\BriraLio\\Flash\\1.0\\Reports\\6D6828C8-0133-415A-B9FB-DFC34D351393", false);
			if(Key == null) 
			{
				Key = Microsoft.Win32.Registry.LocalMachine;
				Key = Key.CreateSubKey("Software\\BriraLio\\Flash\\1.0\\Reports\\6D6828C8-0133-415A-B9FB-DFC34D351393");
			}
			String Report_ID="";
			String Report_Title="";
			String Report_License="";
			String Report_Install="";
			String Report_Author="";
			String Report_Assembly_Path="";

			try
			{
				// Missing values read as the text "NULL", not as empty, so the empty checks below
				// catch only values stored empty. A missing Install Base or Assembly_Path instead
				// fails the File.Exists checks.
				Report_Title=Key.GetValue("Title", "NULL").ToString();
				Report_ID="6D6828C8-0133-415A-B9FB-DFC34D351393";
				String Report_Version=Key.GetValue("Version", "NULL").ToString();
				Report_License=Key.GetValue("License", "NULL").ToString();
				Report_Install=Key.GetValue("Install Base", "NULL").ToString();
				Report_Author=Key.GetValue("Author", "NULL").ToString();
				Report_Assembly_Path=Key.GetValue("Assembly_Path", "NULL").ToString();
			}
			catch(System.ArgumentException aex)
			{
				FlashBox exbox = new FlashBox("Flash! encountered an exception with your report .dll file.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error, aex);
				exbox.ShowDialog();
				exbox.Close();
				return;
			}
			catch(System.FormatException fex)
			{
				FlashBox exbox = new FlashBox("Flash! encountered an exception with your report .dll file.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error, fex);
				exbox.ShowDialog();
				exbox.Close();
				return;
			}
			catch(System.OverflowException oex)
			{
				FlashBox exbox = new FlashBox("Flash! encountered an exception with your report .dll file.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error, oex);
				exbox.ShowDialog();
				exbox.Close();
				return;
			}
			catch(System.IndexOutOfRangeException iex)
			{
				FlashBox exbox = new FlashBox("Flash! encountered an exception with your report .dll file.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error, iex);
				exbox.ShowDialog();
				exbox.Close();
				return;
			}
			catch(System.Exception ex)
			{
				FlashBox exbox = new FlashBox("Flash! encountered an exception with your report .dll file.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error, ex);
				exbox.ShowDialog();
				exbox.Close();
				return;
			}

			if(Report_ID=="")
			{
				FlashBox exbox = new FlashBox("Flash! encountered an exception with your report .dll file.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error);
				exbox.ShowDialog();
				exbox.Close();
				return;
			}

			if(Report_Title=="")
			{
				FlashBox exbox = new FlashBox("Flash! encountered an exception with your report .dll file.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error);
				exbox.ShowDialog();
				exbox.Close();
				return;
			}

			if(Report_License=="")
			{
				FlashBox exbox = new FlashBox("Flash! encountered an exception with your report .dll file.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error);
				exbox.ShowDialog();
				exbox.Close();
				return;
			}

			if(Report_Install=="")
			{
				FlashBox exbox = new FlashBox("Flash! encountered an exception with your report .dll file.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error);
				exbox.ShowDialog();
				exbox.Close();
				return;
			}

			if(Report_Assembly_Path=="")
			{
				FlashBox exbox = new FlashBox("Flash! encountered an exception with your report .dll file.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error);
				exbox.ShowDialog();
				exbox.Close();
				return;
			}

			// Both the install base and the report assembly must exist as files.
			if(!System.IO.File.Exists(Report_Install))
			{
				FlashBox exbox = new FlashBox("Flash! encountered an exception with your report .dll file.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error);
				exbox.ShowDialog();
				exbox.Close();
				return;
			}

			if(!System.IO.File.Exists(Report_Assembly_Path))
			{
				FlashBox exbox = new FlashBox("Flash! encountered an exception with your report .dll file.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error);
				exbox.ShowDialog();
				exbox.Close();
				return;
			}
			try
			{			
				System.Reflection.Assembly OurReport = System.Reflection.Assembly.LoadFrom(Report_Assembly_Path);
				// If the assembly holds more than one matching type, each is run in turn and the
				// last document built is the one used. With no matching type, CRD stays the new
				// ReportDocument created above.
				foreach (System.Type type in OurReport.GetTypes()) 
				{
					if(type.IsSubclassOf(typeof(FlashReportSubSystem.FlashReportingSubSystem)))
					{
						// ValidateLicense gets the license string. PopulateParams gets the broker
						// id, the install base and the caller's PO id array, in that order.
						object[] FlashParams1 = new object[1];
						FlashParams1.SetValue(Report_License,0);
                                                
						object[] FlashParams2 = new object[3];
						FlashParams2.SetValue(this.Current_Broker_ID,0);
						FlashParams2.SetValue(Report_Install,1);
						FlashParams2.SetValue(SP_Params_In,2);
						
						object FlashReport = Activator.CreateInstance(type);
						
						System.Reflection.MethodInfo ValidateLicense = type.GetMethod("ValidateLicense");
						
						bool IsValid = (bool) ValidateLicense.Invoke(FlashReport,FlashParams1);

						if(IsValid)
						{
							object[] Param2 = new object[1];
							Param2.SetValue(this.Current_Broker_ID,0);
						
							System.Reflection.MethodInfo ReportCanRun = type.GetMethod("ReportCanRun");
							String CanRun="";
							// An empty string from ReportCanRun means the report can run; any
							// other text lists the missing data and is shown to the user.
							CanRun = (string) ReportCanRun.Invoke(FlashReport,Param2);
							if(CanRun=="")
							{
								System.Reflection.MethodInfo PopulateParams = type.GetMethod("PopulateParams");
								CRD = (CrystalDecisions.CrystalReports.Engine.ReportDocument) PopulateParams.Invoke(FlashReport, FlashParams2);
							}
							else 
							{
								FlashBox FB = new FlashBox("Flash! is unable to load this report because data required to run it is missing.\r\n\r\nThe missing Data is as follows:\r\n" + CanRun.ToString(),"Flash!");
								FB.ShowDialog();
								FB.Close();
								return;
							}
						}
						else
						{
							FlashBox FB = new FlashBox("Your license is not valid for the report: \r\n"+Report_Title+"\r\nPlease contact your report vendor: " + Report_Author,"Invalid Report License",FlashButtonTypes.bt_OK,FlashImageType.i_Error);
							FB.ShowDialog();
							FB.Close();
							return;
						}			
					}
				}
			}
			catch(System.ArgumentNullException ANE)
			{
				// Each load or reflection failure ends in the same error box with the exception
				// attached. Exceptions thrown inside the plug-in's methods arrive wrapped as
				// TargetInvocationException.
				FlashBox exbox = new FlashBox("Flash! encountered an exception with your report .dll file.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error, ANE);
				exbox.ShowDialog();
				exbox.Close();
				return;
			}
			catch(System.IO.FileNotFoundException FNF)
			{
				FlashBox exbox = new FlashBox("Flash! encountered an exception with your report .dll file.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error, FNF);
				exbox.ShowDialog();
				exbox.Close();
				return;
			}
			catch(System.BadImageFormatException BIFE)
			{
				FlashBox exbox = new FlashBox("Flash! encountered an exception with your report .dll file.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error, BIFE);
				exbox.ShowDialog();
				exbox.Close();
				return;
			}
			catch(System.Security.SecurityException SE)
			{
				FlashBox exbox = new FlashBox("Flash! encountered an exception with your report .dll file.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error, SE);
				exbox.ShowDialog();
				exbox.Close();
				return;
			}
			catch(System.IO.FileLoadException FLE)
			{
				FlashBox exbox = new FlashBox("Flash! encountered an exception with your report .dll file.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error, FLE);
				exbox.ShowDialog();
				exbox.Close();
				return;
			}
			catch(System.ArgumentException AE)
			{
				FlashBox exbox = new FlashBox("Flash! encountered an exception with your report .dll file.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error, AE);
				exbox.ShowDialog();
				exbox.Close();
				return;
			}
			catch(System.MethodAccessException ME2)
			{
				FlashBox exbox = new FlashBox("Flash! encountered an exception with your report .dll file.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error, ME2);
				exbox.ShowDialog();
				exbox.Close();
				return;
			}
			catch(System.MissingMethodException MME)
			{
				FlashBox exbox = new FlashBox("Flash! encountered an exception with your report .dll file.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error, MME);
				exbox.ShowDialog();
				exbox.Close();
				return;
			}
			catch(System.Reflection.AmbiguousMatchException AMBE)
			{
				FlashBox exbox = new FlashBox("Flash! encountered an exception with your report .dll file.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error, AMBE);
				exbox.ShowDialog();
				exbox.Close();
				return;
			}
			catch(System.Reflection.TargetException TE)
			{
				FlashBox exbox = new FlashBox("Flash! encountered an exception with your report .dll file.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error, TE);
				exbox.ShowDialog();
				exbox.Close();
				return;
			}
			catch(System.MemberAccessException MAE)
			{
				FlashBox exbox = new FlashBox("Flash! encountered an exception with your report .dll file.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error, MAE);
				exbox.ShowDialog();
				exbox.Close();
				return;
			}
			catch(System.Reflection.TargetInvocationException TIE)
			{
				FlashBox exbox = new FlashBox("Flash! encountered an exception with your report .dll file.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error, TIE);
				exbox.ShowDialog();
				exbox.Close();
				return;
			}
			catch(System.Reflection.TargetParameterCountException TPCE)
			{
				FlashBox exbox = new FlashBox("Flash! encountered an exception with your report .dll file.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error, TPCE);
				exbox.ShowDialog();
				exbox.Close();
				return;
			}
			catch(System.NotSupportedException NSE)
			{
				FlashBox exbox = new FlashBox("Flash! encountered an exception with your report .dll file.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error, NSE);
				exbox.ShowDialog();
				exbox.Close();
				return;
			}
			catch(System.Exception ex5)
			{
				FlashBox exbox = new FlashBox("Flash! encountered an exception with your report .dll file.\r\nClick details to see the details of this exception.","Flash! General Error",FlashButtonTypes.bt_OK,FlashImageType.i_Error, ex5);
				exbox.ShowDialog();
				exbox.Close();
				return;
			}
			
			if(Preview_Only)
			{
				crystalReportViewer1.ReportSource = CRD;
                // The preview is shown at 80 percent zoom.
                crystalReportViewer1.Zoom(80);
			} else {
				CRD.PrintOptions.PrinterName = printDialog1.PrinterSettings.PrinterName;
				// Prints one uncollated copy; start and end pages of 0 ask for all pages.
				CRD.PrintToPrinter(1,false,0,0);
			}
		}
		#endregion
		/// <summary>
		/// Previews a PO when a cell or row header of dataGrid3 is clicked. The row is selected,
		/// the viewer is cleared and FillReport runs in preview mode with the PO id from hidden
		/// data column 2. An IndexOutOfRangeException, for example with no current row, is ignored,
		/// and other hit types do nothing.
		/// </summary>
		private void dataGrid3_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			System.Windows.Forms.DataGrid.HitTestInfo hitInfo = this.dataGrid3.HitTest(e.X,e.Y);
			System.Data.DataTable DT = (System.Data.DataTable) dataGrid3.DataSource;
			Flash_Utils.Flash_DB_Registration D = new Flash_Utils.Flash_DB_Registration();

			System.Data.DataTable DT2 = new System.Data.DataTable();
			System.Data.DataSet DS2 = new System.Data.DataSet();

			switch (hitInfo.Type)
			{
				case System.Windows.Forms.DataGrid.HitTestType.Cell: 
					{
					dataGrid3.Select(hitInfo.Row);
					
					try 
					{
						crystalReportViewer1.ReportSource = null;

						int size = 1;
						string[] a = new string[size];
						System.Data.DataTable DT_3 = (System.Data.DataTable) dataGrid3.DataSource;
						int Current_PO_ID = Convert.ToInt32(DT_3.Rows[dataGrid3.CurrentRowIndex].ItemArray.GetValue(2).ToString());
						a.SetValue(Current_PO_ID.ToString(),0);
						FillReport(a,true);
					} 
					catch(System.IndexOutOfRangeException) 
					{

					}

					break;
					}
				case System.Windows.Forms.DataGrid.HitTestType.ColumnHeader:
					{
					break;
					}
				case System.Windows.Forms.DataGrid.HitTestType.ColumnResize:
					{
					break;
					}
				case System.Windows.Forms.DataGrid.HitTestType.None:
					{
					break;
					}
				case System.Windows.Forms.DataGrid.HitTestType.ParentRows:
					{
					break;
					}
				case System.Windows.Forms.DataGrid.HitTestType.RowResize:
					{
					break;
					}
				case System.Windows.Forms.DataGrid.HitTestType.RowHeader:
					{
					dataGrid3.Select(hitInfo.Row);
					
					try 
					{
						crystalReportViewer1.ReportSource = null;

						int size = 1;
						string[] a = new string[size];
						System.Data.DataTable DT_3 = (System.Data.DataTable) dataGrid3.DataSource;
						int Current_PO_ID = Convert.ToInt32(DT_3.Rows[dataGrid3.CurrentRowIndex].ItemArray.GetValue(2).ToString());
						a.SetValue(Current_PO_ID.ToString(),0);
						FillReport(a,true);
					} 
					catch(System.IndexOutOfRangeException) 
					{

					}

					break;
					}
				case System.Windows.Forms.DataGrid.HitTestType.Caption:
					{
					break;
					}
				default:
					{
					break;
					}
				}
		}
	}
}
