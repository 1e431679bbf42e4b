/*
 * Wraps database calls behind small public methods. Each method creates an empty DataTable or an
 * ID variable, hands it with the shared MyConn connection to a Flash_, Bind_ or Delete_ helper of
 * the same partial class, and returns what the helper produced. Reads pass the table by ref for
 * the helper to fill; writes pass null in the second slot, and creates return the new row's ID.
 * Many reads sit inside a try block that turns the DAL's SQL, unknown-SQL and general exceptions
 * into one PPDB_DAL_Get_Customer_Product_List_Exception carrying only a prefixed message. A few
 * methods read single values from the first row by column position, so they need the helper to
 * return at least one row in a fixed column order.
 */
using System;
using System.Data;
// Here for import of configuration files like app.config
using System.Data.SqlClient;


using PPDB_DAL.Exceptions.Select.Customer;




namespace Flash_Utils
{
    public partial class Flash_DB_Registration
    {
        /// <summary>
        /// One connection object per instance, built from a fixed connection string with a 30
        /// second connect timeout and passed to every helper call below; nothing in these methods
        /// opens or closes it, so its open state is left to the helpers.
        /// </summary>
        private SqlConnection MyConn = new SqlConnection("user id=sa;password=YOUR_PASSWORD;initial catalog=PPDB;data source=127.0.0.1\\PPDB;Connect Timeout=30");
        /// <summary>
        /// Instance-level table; the two methods here that name MyTable declare a local of the same
        /// name, which hides this field inside them.
        /// </summary>
        private DataTable MyTable = new DataTable();



        // Get list of dates that control template for events will be used - Can close a dialog after new sales center 
            // is created in flash maint to populate it's dates with asscoiated dates
            public DataTable Get_Sales_Center_Dates_For_Templating_New_Sales_Center(Int32 Broker_ID)
            {

                // A new table per call, so rows from an earlier request never mix into this
                // result; the helper fills it by ref with the dates for Broker_ID, and the caller
                // gets it back as filled.
                DataTable MyData = new DataTable();

                Flash_Get_Sales_Center_Dates_For_Templating_New_Sales_Center(MyConn, ref MyData, Broker_ID);

                return(MyData);
            }




        #region Flash_Maint
        /// <summary>
        /// Removes a sales center in three helper calls: its category links, then its activity
        /// rows, then the sales center row itself. The two dependent deletes run first so that no
        /// link or activity row is left naming the removed ID; keep that order if steps are added.
        /// Nothing is returned, so a failure shows only as an exception from whichever helper
        /// throws, and steps already run are not undone by this method.
        /// </summary>
        public void Delete_Sales_Center(Int32 Sales_Center_ID)
        {

            // Shared scratch table passed by ref to all three deletes; its contents are never read
            // afterwards.
            DataTable MyData = new DataTable();

            // --- Delete associated Sales Center Categories  --- // 
            Flash_Delete_Sales_Centers_To_Categories(MyConn, ref MyData, Sales_Center_ID);

            // --- Delete associated Sales Center Activities  --- // 
            Flash_Delete_Sales_Center_Activity(MyConn, ref MyData, Sales_Center_ID);

            // --- Delete association (Aka Sales Center Name) --- // 
            Flash_Delete_Sales_Centers(MyConn, ref MyData, Sales_Center_ID);

        }
        #endregion
        #region Order_Taking
            // Grab first Cost Center associated with given Customer Product --// 
            public DataTable Order_Get_First_Cost_Center_Of_Customer_Product(Int32 Customer_Product_ID)
            {

                // The helper decides which cost center counts as first; the whole table is
                // returned as filled, so callers should check Rows.Count before reading row 0.
                DataTable MyData = new DataTable();

               Flash_Order_Get_First_Cost_Center_Of_Customer_Product(MyConn, ref MyData,Customer_Product_ID);

               return (MyData);
            }

           // Grab Vendor Product List -- //
            public DataTable Order_Get_Vendor_Products(Int32 Vendor_ID)
            {

                // Filled by the helper with the products of Vendor_ID; no exception wrapping here,
                // so helper exceptions reach the caller with their own type.
                DataTable MyData = new DataTable();

                Flash_Order_Get_Vendor_Products(MyConn, ref MyData, Vendor_ID);

                return (MyData);
            }

            // Get Customer Product Members of select order template --// 
            public DataTable Order_Get_Category_Members(Int32 Category_ID)
            {

                // Category_ID selects the template whose customer product members are listed; an
                // unknown ID simply leaves whatever the helper returns, possibly no rows.
                DataTable MyData = new DataTable();

                Flash_Order_Get_Category_Members(MyConn, ref MyData, Category_ID);

                return (MyData);
            }

            // Get details of Order template --// 
            public DataTable Order_Get_Template_Details(Int32 Template_ID)
            {

                DataTable MyData = new DataTable();

                // Not the same helper as Get_Order_Template_Details further down, which calls
                // Flash_Order_Template_Details inside the exception wrapper; this one calls
                // Flash_Order_Get_Template_Details and lets exceptions pass up unchanged.
                Flash_Order_Get_Template_Details(MyConn, ref MyData, Template_ID); 



                return (MyData);
            }

            // Get details of Cost Center given member is assoicated - Used for dlgRules -// 
            public DataTable Order_Get_Cost_Center_Members(Int32 Cost_Center_ID)
            {

                // Lists the members tied to Cost_Center_ID; like the other Order_ reads in this
                // region it has no try block.
                DataTable MyData = new DataTable();

                Flash_Order_Get_Cost_Center_Members(MyConn, ref  MyData , Cost_Center_ID);

                return (MyData);
            }

            // GET LIST OF ALL CUSTOMER PRODUCT --// 
            public DataTable Order_Get_All_Products(Int32 Broker_ID)
            {

                DataTable MyData = new DataTable();

                // Scoped by Broker_ID, so only that broker's customer products come back.
                Flash_Order_Get_All_Products(MyConn, ref MyData, Broker_ID);

                return (MyData);
            }


            // Grab associated Cost Centers of given Customer Product --// Also used in Flash_Receving
            public DataTable Get_Cost_Centers_By_Customer_Product_For_ComboBox(Int32 Customer_Product_ID)
            {

                DataTable MyData = new DataTable();

                // The table goes straight to a combo box binding, so its column names and order
                // are whatever the helper produces; changing them there affects every caller,
                // including the receiving screen noted above.
                Flash_Get_Cost_Centers_By_Customer_Product_For_ComboBox(MyConn, ref MyData, Customer_Product_ID);

                return (MyData);
            }


            public void Receive_Vendor_PO(Int32 Vendor_PO_ID, String Invoice_Number)
            {
                // Write call: null stands where read calls pass the result table, and
                // Invoice_Number is passed through without any check here.
                Flash_Receive_Vendor_PO(MyConn, null, Vendor_PO_ID, Invoice_Number);
            }


            // Populate Spreadsheet for given vendor products -- Closing just on dialog should exit "Create Spreadsheet"
            public DataTable Get_Vendor_Items_For_Spreadsheet_Creation(int Broker_ID, int Vendor_ID)
            {

                DataTable MyData = new DataTable();

                // Filters on both Broker_ID and Vendor_ID; the rows returned seed the spreadsheet,
                // so an empty table gives the caller nothing to build.
                Flash_Get_Vendor_Items_For_Spreadsheet_Creation(MyConn, ref MyData, Broker_ID, Vendor_ID);

                return (MyData);

            }

            // Creating Vendors I need the DELETED ID
            public Int32 Get_Discontinued_Items_ID(int Broker_ID)
            {

                // This 0 is replaced by the parsed value before any return, and a failed lookup
                // leaves by exception instead, so 0 is not a not-found marker.
                Int32 Discontinued_ID = 0;

                DataTable MyData = new DataTable();
                
               Flash_Get_Discontinued_Items_ID(MyConn, ref MyData, Broker_ID);

               // Only column 0 of row 0 is read: the value is turned into text and parsed back, so
               // a stored 12 becomes "12" and then 12. An empty table makes Rows[0] throw, and
               // text that is not a whole number makes Convert.ToInt32 throw a FormatException;
               // extra rows are ignored.
               Discontinued_ID =Convert.ToInt32(MyData.Rows[0].ItemArray.GetValue(0).ToString()); 

               return (Discontinued_ID);
            }


            public void Update_Broker_Name(int Broker_ID, string New_Name)
            {
                // Write call with null in the result slot; the new name goes to the helper as
                // given, with no length or empty check here.
                Flash_Update_Broker_Name(MyConn, null, Broker_ID, New_Name);
            }

            public void Update_Customer_Name(int Customer_ID, string New_Name)
            {
                // Same shape as Update_Broker_Name, keyed by Customer_ID instead of a broker.
                Flash_Update_Customer_Name(MyConn, null, Customer_ID, New_Name);
            }

            public void Remap_Item_Templates (int New_Product_ID, int Old_Product_ID)
            {
                // Arguments reach the helper in new-then-old order, matching this method's
                // parameters; swapping them at a call site would remap templates in the opposite
                // direction with no error.
                Flash_Remap_Item_Templates(MyConn, null, New_Product_ID, Old_Product_ID);
            }

            public void Remap_Cost_Center_Association(int New_Product_ID, int Old_Product_ID)
            {
                // Same new-then-old argument order as Remap_Item_Templates; callers moving a
                // product usually need both remaps, and each is a separate call.
                Flash_Remap_Cost_Center_Association(MyConn, null, New_Product_ID, Old_Product_ID);

            }

            public void Archive_Customer_Product(int Customer_Product_ID, int History_ID)
            {

                // History_ID is passed through as given; Create_Customer_Product_History returns
                // such an ID.
                Flash_Archive_Customer_Product(MyConn, null, Customer_Product_ID, History_ID);
            }

            public DataTable Get_Customer_Product_Histories(int Broker_ID)
            {
                DataTable MyData = new DataTable();

                // Lists the history entries for Broker_ID; the table is returned as the helper
                // filled it.
                Flash_Get_Customer_Product_Histories(MyConn, ref MyData, Broker_ID);


                return (MyData);
            }

            public int Create_Customer_Product_History(int Broker_ID, String History_Title)
            {
                Int32 History_ID = 0;

                // The helper's return value is the new history row's ID, and it replaces the 0
                // before return.
                History_ID =Flash_Create_Customer_Product_History(MyConn, null, Broker_ID, History_Title);

                return (History_ID);
            }

            public DataTable Get_Display_Data_For_Product_Update(int Customer_Product_ID)
            {
                DataTable MyData = new DataTable();

                // Keyed by a single customer product; the columns returned are whatever the update
                // display needs from the helper.
                Flash_Get_Display_Data_For_Product_Update(MyConn, ref MyData, Customer_Product_ID);

                return (MyData);
            }

            public DataTable Get_User_Permissions(int User_ID)
            {
                DataTable MyData = new DataTable();

                // Reads the permission row for User_ID; callers read individual flags from the
                // table themselves.
                Flash_Get_User_Permissions(MyConn, ref MyData, User_ID);

                return (MyData);
            }

            public void Update_User_Permissions(int User_ID, int Add, int Del, int Mod, int View, int EBP)
            {

                // The five permission values are ints passed straight through in Add, Del, Mod,
                // View, EBP order; no range check is made here, so the helper receives any value
                // given.
                Flash_Update_User_Permissions(MyConn, null, User_ID, Add,Del, Mod, View, EBP);

            }

            public String Get_Activation_Code()
            {
                // Overwritten by the conversion below before return; a failed lookup leaves by
                // exception instead of returning this value.
                String Code = "";
                // This local hides the MyTable field for the rest of the method, so the field is
                // left untouched.
                DataTable MyTable = new DataTable();

                Flash_Get_Activation_Code(MyConn, ref MyTable);

                // Only row 0, column 0 is used; Convert.ToString turns whatever the column holds
                // into text, and an empty table makes Rows[0] throw.
                Code = Convert.ToString(MyTable.Rows[0].ItemArray.GetValue(0));

                return (Code);
            }

            public DataTable Get_PO_Image(int Broker_ID)
            {

                // Another local that hides the MyTable field; the helper fills it with the image
                // data for Broker_ID.
                DataTable MyTable = new DataTable();

                Flash_Get_PO_Image(MyConn, ref MyTable, Broker_ID);

                return (MyTable);
            }

            public void Update_PO_Image(int Broker_ID, byte[] Image_In)
            {

                // The byte array goes to the helper as given; nothing here checks its length or
                // content.
                Flash_Update_PO_Image(MyConn, null, Broker_ID, Image_In);

            }

            public int Create_PO_Image(int Broker_ID, int Image_X, int Image_Y, byte[] Image_In)
            {
                int PO_Image_ID = 0;

                // Image_X and Image_Y travel with the bytes; the returned value is the new image
                // row's ID.
                PO_Image_ID = Flash_Create_PO_Image(MyConn, null, Broker_ID, Image_X, Image_Y, Image_In);

                return (PO_Image_ID);
            }

            public void Close_Order(Int32 Order_ID, Int32 Status)
            {
                // The status is an ID chosen by the caller; nothing here checks it against any
                // list.
                Flash_Close_Order(MyConn, null, Order_ID, Status);
            }

            public void Update_PO_Status(Int32 PO_ID, Int32 Status)
            {
                // Same pattern as Close_Order but for a purchase order; PO_ID and Status go
                // through unchanged.
                Flash_Update_PO_Status(MyConn, null, PO_ID ,Status);
            }

            public DataTable Count_Open_POs_Against_Customer_Order(Int32 Customer_Order_ID , Int32 Closed_Status)
            {
                DataTable MyData = new DataTable();

                // Closed_Status comes from the caller rather than being fixed here, so the helper
                // counts against whatever ID is supplied; the count comes back inside the table,
                // not as a return value.
                Flash_Count_Open_POs_Against_Customer_Order(MyConn, ref MyData, Customer_Order_ID, Closed_Status);

                return (MyData);
            }


            public DataTable Get_POs_For_Revieving(int Customer_Order_ID)
            {
                DataTable MyData = new DataTable();

                try
                {
                    // The catch blocks are matched in order, so the two DAL types must stay ahead
                    // of the general Exception handler, which the compiler also requires. An
                    // exception thrown inside one catch is not caught by the later ones, so each
                    // failure is wrapped once.
                    Flash_Order_Get_POs_For_Recieving(MyConn, ref MyData, Customer_Order_ID);
                }
                catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception expSQL)
                {
                    // The new exception carries only the prefixed text, not the original as an
                    // inner exception; for example a DAL SQL exception with message "timeout"
                    // reaches the caller as "SQL Exception Encountered --timeout".
                    throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + expSQL.Message.ToString());
                }
                // Unknown SQL Exception...
                catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception expUnknown)
                {
                    // Same wrapping as the block above, with a different prefix so callers can
                    // tell the two DAL exception types apart by message alone.
                    throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + expUnknown.Message.ToString());
                }
                catch (Exception expGen)
                {
                    // Catches anything else the helper throws, including ones unrelated to SQL,
                    // and gives it the same exception type as the DAL cases.
                    throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + expGen.Message.ToString());
                }

                return (MyData);
            }

            public void Update_Vendor_PO_Item_Delivered_Qty(Int32 PO_Item_ID, Int32 Qty)
            {
                // Sets the delivered quantity of one purchase order line; Qty is passed as given.
                Flash_Update_Vendor_PO_Item_Delivered_Qty(MyConn, null, PO_Item_ID, Qty);
            }

            public DataTable Get_Vendor_PO_Items_Details(int Vendor_PO_ID)
            {
                DataTable MyData = new DataTable();

                try
                {
                    // Lists the lines of one vendor purchase order; failures are rewrapped into
                    // the shared list exception type.
                    Flash_Get_Vendor_PO_Items_Details(MyConn, ref MyData, Vendor_PO_ID);
                }
                catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception expSQL)
                {
                    throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + expSQL.Message.ToString());
                }
                // Unknown SQL Exception...
                catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception expUnknown)
                {
                    throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + expUnknown.Message.ToString());
                }
                catch (Exception expGen)
                {
                    throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + expGen.Message.ToString());
                }

                return (MyData);
            }

            public DataTable Get_Customer_Orders_By_Status(Int32 Status_ID)
            {
                DataTable MyData = new DataTable();

                try
                {
                    // Status_ID picks which orders come back; an ID with no orders gives whatever
                    // the helper returns, possibly no rows.
                    Flash_Get_Customer_Orders_By_Status(MyConn, ref MyData, Status_ID);
                }
                catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception expSQL)
                {
                    throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + expSQL.Message.ToString());
                }
                // Unknown SQL Exception...
                catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception expUnknown)
                {
                    throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + expUnknown.Message.ToString());
                }
                catch (Exception expGen)
                {
                    throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + expGen.Message.ToString());
                }

                return (MyData);
            }


            public Flash_Broker_Status_Struct Get_Default_Status(Int32 Broker_ID)
            {
                DataTable MyData = new DataTable();
                Flash_Broker_Status_Struct StatusStructTemp = new Flash_Broker_Status_Struct();

                // One row per broker is expected; its ten status IDs are copied out below.
                Flash_Broker_Default_Statuses(MyConn, ref MyData, Broker_ID);

                // The first row's ten columns are copied by position, index 0 to the DB ID through
                // index 9 to the closed status; the helper's column order must match this list
                // exactly, since a reordered column would land in the wrong field without any
                // error. Convert.ToInt32 throws on a DBNull column, Rows[0] throws on an empty
                // table, and rows after the first are ignored.
                StatusStructTemp.Stat_Struct_DB_ID = Convert.ToInt32(MyData.Rows[0].ItemArray.GetValue(0));
                StatusStructTemp.Stat_Struct_Invoice_PO_ID = Convert.ToInt32(MyData.Rows[0].ItemArray.GetValue(1));
                StatusStructTemp.Stat_Struct_Credit_Memo_ID = Convert.ToInt32(MyData.Rows[0].ItemArray.GetValue(2));
                StatusStructTemp.Stat_Struct_Pickup_ID = Convert.ToInt32(MyData.Rows[0].ItemArray.GetValue(3));
                StatusStructTemp.Stat_Struct_PO_Item_ID = Convert.ToInt32(MyData.Rows[0].ItemArray.GetValue(4));
                StatusStructTemp.Stat_Struct_QuickBooks_ID = Convert.ToInt32(MyData.Rows[0].ItemArray.GetValue(5));
                StatusStructTemp.Stat_Struct_Receiving_ID = Convert.ToInt32(MyData.Rows[0].ItemArray.GetValue(6));
                StatusStructTemp.Stat_Struct_Received_ID = Convert.ToInt32(MyData.Rows[0].ItemArray.GetValue(7));
                StatusStructTemp.Stat_Struct_PO_Item_Received_ID = Convert.ToInt32(MyData.Rows[0].ItemArray.GetValue(8));
                StatusStructTemp.Stat_Struct_Closed_ID = Convert.ToInt32(MyData.Rows[0].ItemArray.GetValue(9));

                // The filled struct is returned to the caller, who reads the status IDs from it.
                return (StatusStructTemp);
            }

        #endregion
        #region Sales

            public DataTable Count_Sales_Center_Bindings(Int32 Category_ID)
            {
                DataTable MyData = new DataTable();

                try
                {
                    // The count, in whatever shape the helper gives it, comes back in the table;
                    // this method does not pull it out.
                    Flash_Count_Sales_Center_Bindings(MyConn, ref MyData, Category_ID);
                }
                catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception expSQL)
                {
                    throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + expSQL.Message.ToString());
                }
                // Unknown SQL Exception...
                catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception expUnknown)
                {
                    throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + expUnknown.Message.ToString());
                }
                catch (Exception expGen)
                {
                    throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + expGen.Message.ToString());
                }

                return (MyData);
            }




            public int Create_Sales_Center(Int32 Broker_ID, String Sales_Center_Name)
            {

                Int32 Sales_Center_ID = 0; 

                // Returns the new sales center's ID from the helper; the 0 above is always
                // replaced or an exception leaves instead.
                Sales_Center_ID = Flash_Create_Sales_Center(MyConn, null, Broker_ID, Sales_Center_Name);

                return (Sales_Center_ID);
            }


            // Used in Templating for New Sales Center 
            public int Create_Sales_Center_Association(Int32 Sales_Center, Int32 Category)
            {
                int Sales_Center_Categories_ID = 0;

                // One call creates one link between a sales center and a category; linking several
                // categories takes one call each, and each returns its own ID.
                Sales_Center_Categories_ID = Flash_Create_Sales_Center_Association(MyConn, null, Sales_Center, Category);

                return (Sales_Center_Categories_ID);
            }



            public DataTable Count_Todays_Activities(DateTime TheDate_In)
            {
                DataTable MyData = new DataTable();

                try
                {
                    // The date comes from the caller and is passed on unchanged, time part
                    // included, so the day counted is whatever date the caller supplies, not the
                    // clock's current date.
                    Flash_Count_Todays_Sales_Activities(MyConn, ref MyData, TheDate_In);
                }
                catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception expSQL)
                {
                    throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + expSQL.Message.ToString());
                }
                // Unknown SQL Exception...
                catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception expUnknown)
                {
                    throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + expUnknown.Message.ToString());
                }
                catch (Exception expGen)
                {
                    throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + expGen.Message.ToString());
                }

                return (MyData);
            }

            public void Update_Sales_Activity(Int32 Sales_Center_Activity_In, decimal Price_In)
            {
                // Price is a decimal, so amounts such as 12.35 reach the helper without binary
                // floating-point rounding.
                Flash_Update_Sales_Activity(MyConn, null, Sales_Center_Activity_In, Price_In);
            }

            public DataTable Get_Sales_Centers_Blanks(DateTime TheDate_In)
            {
                DataTable MySCBlanks = new DataTable();

                    try
                    {
                        // Fills MySCBlanks for the given date; any failure is rewrapped into the
                        // shared list exception type.
                        Flash_Sales_Centers_Blanks_List(MyConn, ref MySCBlanks, TheDate_In);
                    }
                    catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception expSQL)
                    {
                        throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + expSQL.Message.ToString());
                    }
                    // Unknown SQL Exception...
                    catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception expUnknown)
                    {
                        throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + expUnknown.Message.ToString());
                    }
                    catch (Exception expGen)
                    {
                        throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + expGen.Message.ToString());
                    }
 

                return (MySCBlanks);
            }

            public int Create_Blank_Daily_Sales(Int32 Sales_Center_In, DateTime TheDate_In)
            {
                Int32 FSA_ID = 0;

                // Creates one blank daily sales row for the sales center and date and returns the
                // new row's ID.
                FSA_ID = Flash_Create_Blank_Daily_Sales(MyConn, null, Sales_Center_In, TheDate_In);

               return (FSA_ID);
            }

        #endregion

        #region Order_Template_Management


               /// <summary>
               /// This module takes the broker id as an argument.... 
               /// This will then retrieve a datatable of the sales centers
               /// in a user defined table format as tblSalesCenter
               /// </summary>
               public DataTable Get_Sales_Centers(Int32 Broker_ID)
               {

                   DataTable MySC = new DataTable();

                   try
                   {
                       // Broker_ID limits the list to that broker's sales centers; the three catch
                       // blocks below follow the same wrapping rules as the others in this file.
                       Flash_Sales_Centers_List(MyConn, ref MySC, Broker_ID);
                   }
                   catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception expSQL)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + expSQL.Message.ToString());
                   }
                        // Unknown SQL Exception...
                   catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception expUnknown)
                   {
                        throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + expUnknown.Message.ToString());
                   }
                   catch (Exception expGen)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + expGen.Message.ToString());
                   }

                   return (MySC);
               }

               public DataTable Get_Order_Template_Details(Int32 Template_ID)
               {
                   DataTable MyData = new DataTable();

                   try
                   {
                       // Wrapped counterpart of Order_Get_Template_Details, calling a different
                       // helper; the two may return different columns for the same Template_ID.
                       Flash_Order_Template_Details(MyConn, ref  MyData, Template_ID);
                   }
                   catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception expSQL)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + expSQL.Message.ToString());
                   }
                   // Unknown SQL Exception...
                   catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception expUnknown)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + expUnknown.Message.ToString());
                   }
                   catch (Exception expGen)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + expGen.Message.ToString());
                   }

                   return (MyData);
               }


               public DataTable Get_Order_Templates(Int32 Broker_ID)
               {
                   DataTable MyData = new DataTable();

                   try
                   {
                       // Lists the templates for Broker_ID; their IDs are what the detail and item
                       // methods take.
                       Flash_Order_Templates(MyConn, ref MyData, Broker_ID);
                   }
                   catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception expSQL)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + expSQL.Message.ToString());
                   }
                   // Unknown SQL Exception...
                   catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception expUnknown)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + expUnknown.Message.ToString());
                   }
                   catch (Exception expGen)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + expGen.Message.ToString());
                   }

                   return (MyData);
               }

               public int Create_Order_Template_Item(Int32 Template_ID, Int32 CP, Int32 Qty)
               {
                   Int32 OTI_ID = 0;

                   // No check is made here that Template_ID or CP exist; the helper receives them
                   // with Qty as given and returns the new item's ID.
                   OTI_ID = Flash_Create_Order_Template_Item(MyConn, null, Template_ID, CP, Qty);
                   
                   return (OTI_ID);
               }

               public int Create_Order_Template(Int32 Broker_ID, String Template_Name)
               {
                   Int32 Template_ID = 0;

                   // Returns the new template's ID, which is the Template_ID that
                   // Create_Order_Template_Item needs, so a template must be created before its
                   // items.
                   Template_ID = Flash_Create_Order_Template(MyConn, null, Broker_ID, Template_Name);

                   return (Template_ID);
               }



        #endregion

        #region Voucher_Printing
               public DataTable Get_PO_Details(Int32 PO_ID)
               {
                   DataTable MyData = new DataTable();

                   
                   try
                   {
                       // Reads the details of one purchase order by PO_ID for voucher printing.
                       Flash_PO_Details(MyConn, ref MyData, PO_ID);
                   }
                   catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception expSQL)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + expSQL.Message.ToString());
                   }
                   // Unknown SQL Exception...
                   catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception expUnknown)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + expUnknown.Message.ToString());
                   }
                   catch (Exception expGen)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + expGen.Message.ToString());
                   }

                   return (MyData);
               }

               public DataTable Get_POs(Int32 Customer_Order_ID)
               {
                   DataTable MyData = new DataTable();

                   try
                   {
                       // Lists the purchase orders raised against one customer order; unlike
                       // Get_POs_For_Revieving it calls Flash_Order_Get_POs.
                       Flash_Order_Get_POs(MyConn, ref MyData, Customer_Order_ID);
                   }
                   catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception expSQL)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + expSQL.Message.ToString());
                   }
                   // Unknown SQL Exception...
                   catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception expUnknown)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + expUnknown.Message.ToString());
                   }
                   catch (Exception expGen)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + expGen.Message.ToString());
                   }

                   return (MyData);
                }
            #endregion

        #region WM_Counting

               public DataTable Get_Broker_New_Status(Int32 Broker_ID)
               {
                   DataTable MyData = new DataTable();

                   try
                   {
                       // Returns the broker's new order status in a table; callers read the value
                       // out themselves.
                       Flash_Broker_New_Order_Status(MyConn, ref MyData, Broker_ID);
                   }
                   catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception expSQL)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + expSQL.Message.ToString());
                   }
                   // Unknown SQL Exception...
                   catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception expUnknown)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + expUnknown.Message.ToString());
                   }
                   catch (Exception expGen)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + expGen.Message.ToString());
                   }

                   return (MyData);
               }

               // GET HOLDING TABLE TOTAL - FOR COUNTING SUMMARY
               public DataTable Get_Holding_Sum(Int32 Broker_ID)
               {
                   DataTable MyData = new DataTable();

                   try
                   {
                       // The helper computes the total for Broker_ID; this method only returns the
                       // table it filled.
                       Flash_Holding_Table_Sum(MyConn, ref MyData, Broker_ID);
                   }
                   catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception expSQL)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + expSQL.Message.ToString());
                   }
                   // Unknown SQL Exception...
                   catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception expUnknown)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + expUnknown.Message.ToString());
                   }
                   catch (Exception expGen)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + expGen.Message.ToString());
                   }

                   return (MyData);
               }

               public DataTable Get_Flash_Customer_Tax_Sum(Int32 Customer_ID)
               {
                   DataTable MyData = new DataTable();

                   try
                   {
                       // Keyed by Customer_ID, not by broker like the other holding reads in this
                       // region.
                       Flash_Customer_Tax_Sum(MyConn, ref MyData, Customer_ID);
                   }
                   catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception expSQL)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + expSQL.Message.ToString());
                   }
                   // Unknown SQL Exception...
                   catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception expUnknown)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + expUnknown.Message.ToString());
                   }
                   catch (Exception expGen)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + expGen.Message.ToString());
                   }

                   return (MyData);
               }

               // DELETE ALL HOLDING TABLE - FOR COUNTING SUMMARY
               public int Delete_All_Holding(Int32 Broker)
               {
                   // Always returns 0, so callers cannot learn the outcome from the return value;
                   // a failure shows only as an exception from the helper, which is not wrapped
                   // here.
                   Flash_Holding_Table_Delete_All(MyConn, null, Broker);

                   return (0);
               }


               // DELETE SINGLE HOLDING TABLE ITEM - FOR COUNTING SUMMARY
               public int Delete_Single_Holding(Int32 Broker, Int32 CP)
               {
                   // Removes one holding entry identified by broker and customer product; returns
                   // 0 whatever happened.
                   Flash_Holding_Table_Delete_Item(MyConn, null, Broker, CP);

                   return (0);
               }

               // Update Holding Table Item - FOR COUNTING SUMMARY
               public int Update_Holding(Int32 Broker, Int32 CP, Int32 Qty)
               {
                   // Sets the quantity of one holding entry; Qty is passed as given and 0 is
                   // always returned.
                   Flash_Holding_Table_Update(MyConn, null, Broker, CP, Qty);

                   return (0);
               }


               // Get Holding Table Contents
               public DataTable Get_Holding_Contents(Int32 Broker_ID)
               {
                   DataTable MyData = new DataTable();

                   try
                   {
                       // Lists the broker's holding entries; failures are rewrapped like the other
                       // reads.
                       Flash_Holding_Table_Contents(MyConn, ref MyData, Broker_ID);
                   }
                   catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception expSQL)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + expSQL.Message.ToString());
                   }
                   // Unknown SQL Exception...
                   catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception expUnknown)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + expUnknown.Message.ToString());
                   }
                   catch (Exception expGen)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + expGen.Message.ToString());
                   }

                   return (MyData);
               }

               // ADD ITEM TO HOLDING TABLE
               public int Add_To_Holding(Int32 Broker, Int32 CP, Int32 Qty)
               {
                   // Adds one entry with no cost center; Add_To_Holding_With_Cost_Center is the
                   // variant that takes one. Returns 0 always.
                   Flash_Holding_Table_Add(MyConn, null, Broker, CP, Qty);

                   return (0);
               }

               // ADD ITEM TO HOLDING TABLE WITH COST CENTER
               public int Add_To_Holding_With_Cost_Center(Int32 Broker, Int32 CP, Int32 Qty, Int32 Cost_Center_ID)
               {
                   // Same as Add_To_Holding with a Cost_Center_ID passed through to the helper.
                   Flash_Holding_Table_Add_With_Cost_Center(MyConn, null, Broker, CP, Qty, Cost_Center_ID);

                   return (0);
               }


               // For Spreadsheet Creation
               // Get Customer Product Cost Centers based on given Cost Center
               // Used internally for inserting fields, not exposted to interface.
               public DataTable Get_Product_Cost_Centers(Int32 CC_ID)
               {

                   DataTable MyData = new DataTable();

                   try
                   {
                       // CC_ID selects the cost center whose customer product links are listed.
                       Flash_Product_Cost_Centers(MyConn, ref MyData, CC_ID);
                   }
                   catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception expSQL)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + expSQL.Message.ToString());
                   }
                   // Unknown SQL Exception...
                   catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception expUnknown)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + expUnknown.Message.ToString());
                   }
                   catch (Exception expGen)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + expGen.Message.ToString());
                   }

                   return (MyData);
               }

                // Retrieve products and associted Deposit Item Cost Centers -- used to populate the lstbox on order template pane in OT...
                public DataTable Get_Category_Details(Int32 Category_ID)
               {

                   DataTable MyData = new DataTable();

                   try
                   {
                       // Fills the table for one category through the member details helper; the
                       // result is returned as filled.
                       Flash_Category_Member_Details(MyConn, ref MyData, Category_ID);
                   }
                   catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception expSQL)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + expSQL.Message.ToString());
                   }
                   // Unknown SQL Exception...
                   catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception expUnknown)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + expUnknown.Message.ToString());
                   }
                   catch (Exception expGen)
                   {
                       throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + expGen.Message.ToString());
                   }

                   return (MyData);
               }



               public int Bind_CC_CP(Int32 CC, Int32 CP)
               {
                   // Calls Bind_CC_To_CP rather than a Flash_ helper; the cost center comes first
                   // and the product second, and 0 is always returned.
                   Bind_CC_To_CP(MyConn, null, CC, CP);

                   return (0);
               }

               public int Delete_CC_CP(Int32 CC, Int32 CP)
               {

                   // Reverses Bind_CC_CP with the same argument order; returns 0 whatever the
                   // helper did.
                   Delete_CC_To_CP(MyConn, null, CC, CP);

                  return (0);
               }
        #endregion


            // For Order Region - Refresh Category member is way too slow!
            public DataTable Get_All_Broker_Products_Details(Int32 Broker_ID)
            {
                DataTable MyData = new DataTable();

                try
                {
                    // One call loads details for every product of the broker at once, so callers
                    // can use this table instead of a query per category.
                    Flash_All_Product_Details(MyConn, ref MyData, Broker_ID);
                }
                catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception expSQL)
                {
                    throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + expSQL.Message.ToString());
                }
                // Unknown SQL Exception...
                catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception expUnknown)
                {
                    throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + expUnknown.Message.ToString());
                }
                catch (Exception expGen)
                {
                    throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + expGen.Message.ToString());
                }

                return (MyData);
            }


    }
}
