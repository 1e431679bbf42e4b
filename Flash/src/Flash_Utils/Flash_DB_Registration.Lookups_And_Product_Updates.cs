/*
 * Reads and changes broker, vendor, user, cost-center and registration data through the shared
 * connection field MyConn. The public DataTable methods create an empty table, hand it by
 * reference to a Flash_ helper, and turn any exception into a
 * PPDB_DAL_Get_Customer_Product_List_Exception. The update, count and registration methods pass
 * their values straight through and let exceptions escape unchanged. Each private static helper at
 * the end follows one shape: it rejects a null or non-closed connection, opens the connection, and
 * calls a stored procedure that has a return-value parameter and typed inputs. It then either
 * copies the result rows into the caller's table or runs a non-query, and once it has opened the
 * connection it closes it again on every exit, so each call must start with a closed connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Flash;
using PPDB_DAL.Exceptions.Misc;
using PPDB_DAL.Exceptions.Select.Customer;

namespace Flash_Utils
{
    public partial class Flash_DB_Registration
    {
        /// <summary>
        /// Fills a fresh table with one cost center's member details. Three catch clauses are tried
        /// in order: PPDB_DAL_SQL_Exception, then PPDB_DAL_UNKNOWN_SQL_Exception, then any other
        /// Exception. Each one rethrows as the same wrapper type, and only the message prefix
        /// differs.
        /// </summary>
        public DataTable Get_Cost_Center_Details(int Cost_Center_ID)
        {
            // A new empty table on each call, so rows from an earlier call cannot appear in this
            // result. Because it is passed by reference, the table returned is whichever instance
            // the helper leaves in result.
            var result = new DataTable();

            try
            {
                // If the helper throws, the table is not returned, and only the wrapped exception
                // reaches the caller.
                Flash_Cost_Center_Member_Details(MyConn, ref result, Cost_Center_ID);
                return result;
            }
            catch (PPDB_DAL_SQL_Exception exception1)
            {
                var exception = exception1;
                // The new exception is built from the message text alone, behind a prefix. For
                // example, a SQL failure with message "Timeout" surfaces as "SQL Exception
                // Encountered --Timeout", and the original exception object is not attached to it.
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + exception.Message);
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception exception3)
            {
                var exception2 = exception3;
                // The compiler rejects a catch clause that an earlier clause already covers, so
                // this type cannot derive from PPDB_DAL_SQL_Exception. Exceptions of this type get
                // the "Unknown SQL" prefix.
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + exception2.Message);
            }
            catch (Exception exception5)
            {
                var exception4 = exception5;
                // Catches everything the two DAL clauses did not. As a result, every failure from
                // this method arrives as PPDB_DAL_Get_Customer_Product_List_Exception, and a
                // caller catching only that type sees them all.
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + exception4.Message);
            }
        }

        /// <summary>
        /// Forwards straight to the helper with no try/catch. Unlike the table-returning methods,
        /// any exception from the update reaches the caller with its own type.
        /// </summary>
        public void Update_Vendor_Terms(int Vendor_ID, int Terms_ID)
        {
            // Neither ID is range-checked or looked up here; both values pass through exactly as
            // received.
            Flash_Update_Vendor_Terms(MyConn, null, Vendor_ID, Terms_ID);
        }

        /// <summary>
        /// Passes the password exactly as given, with no trimming, length check or transformation
        /// in this method. Any exception from the helper is not wrapped.
        /// </summary>
        public void Reset_Password(int User_ID, string Password)
        {
            Flash_Reset_Password(MyConn, null, User_ID, Password);
        }

        /// <summary>
        /// Hands the activation string, registration string and LCount_In value to the helper
        /// unchanged and returns nothing. The caller learns of a failure only through an exception.
        /// </summary>
        public void DB_Register(string Activation_In, string Registration_In, int LCount_In)
        {
            Flash_DB_Reg(MyConn, null, Activation_In, Registration_In, LCount_In);
        }

        /// <summary>
        /// Returns the version text that the helper writes through its reference parameter. The
        /// shared MyTable field is also passed by reference, so after the call that field may hold
        /// a different table for later users.
        /// </summary>
        public string Get_DB_Hash_Version()
        {
            var DB_Version = "";
            // The string is returned only after this call completes; if the helper throws, no
            // value is returned and the exception escapes unwrapped.
            Flash_Get_DB_Hash(MyConn, ref MyTable, ref DB_Version);
            return DB_Version;
        }

        /// <summary>
        /// Returns the helper's integer return value. MyTable is handed over by reference here as
        /// well, so a count call can change what that shared field holds.
        /// </summary>
        public int Count_Brokers()
        {
            // The initial zero is always overwritten by the assignment below, so it never reaches
            // the caller.
            var result = 0;
            result = Flash_Get_Broker_Count(MyConn, ref MyTable);
            return result;
        }

        /// <summary>
        /// The helper both writes result through its reference parameter and returns an int.
        /// </summary>
        public int Count_DBs()
        {
            var result = 0;
            // The assignment runs after the call finishes, so the return value replaces whatever
            // the helper wrote through the reference. If the helper stores 3 through ref result
            // and returns 5, this method returns 5.
            result = Flash_Get_DB_Count(MyConn, ref MyTable, ref result);
            return result;
        }

        /// <summary>
        /// Creates a cost center for the given broker and returns the helper's integer result
        /// unchanged. The name is not checked here, and exceptions are not caught.
        /// </summary>
        public int Construct_Flash_Cost_Center(int Broker_ID_In, string Cost_Center_Name_In)
        {
            var result = 0;
            result = insert_Cost_Center_1(MyConn, null, Broker_ID_In, Cost_Center_Name_In);
            return result;
        }

        /// <summary>
        /// Same wrapping as Get_Cost_Center_Details, applied to one vendor's details. A failure
        /// still surfaces under the customer-product-list exception type.
        /// </summary>
        public DataTable Get_Vendor_Details(int Vendor_ID)
        {
            var result = new DataTable();

            try
            {
                // The table is filled by reference, so the caller receives whatever columns and
                // rows the helper produces for this vendor ID.
                Flash_Get_Vendor_Details(MyConn, ref result, Vendor_ID);
                return result;
            }
            catch (PPDB_DAL_SQL_Exception exception1)
            {
                var exception = exception1;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + exception.Message);
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception exception3)
            {
                var exception2 = exception3;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + exception2.Message);
            }
            catch (Exception exception5)
            {
                var exception4 = exception5;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + exception4.Message);
            }
        }

        /// <summary>
        /// Lists the vendors for one broker into a new table. Failures are rewrapped with the same
        /// three prefixes as the other table readers.
        /// </summary>
        public DataTable Get_Vendors(int Broker_ID)
        {
            var result = new DataTable();

            try
            {
                Flash_Get_Vendors(MyConn, ref result, Broker_ID);
                return result;
            }
            catch (PPDB_DAL_SQL_Exception exception1)
            {
                var exception = exception1;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + exception.Message);
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception exception3)
            {
                var exception2 = exception3;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + exception2.Message);
            }
            catch (Exception exception5)
            {
                var exception4 = exception5;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + exception4.Message);
            }
        }

        /// <summary>
        /// Returns the users for one broker as a table, with the same three-way exception mapping.
        /// </summary>
        public DataTable Get_Users(int Broker_ID)
        {
            var result = new DataTable();

            try
            {
                Flash_Get_Users(MyConn, ref result, Broker_ID);
                return result;
            }
            catch (PPDB_DAL_SQL_Exception exception1)
            {
                var exception = exception1;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + exception.Message);
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception exception3)
            {
                var exception2 = exception3;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + exception2.Message);
            }
            catch (Exception exception5)
            {
                var exception4 = exception5;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + exception4.Message);
            }
        }

        /// <summary>
        /// Returns one user's details as a table. If the ID matches nothing, the method still
        /// returns normally with whatever the helper left in the table.
        /// </summary>
        public DataTable Get_User_Details(int User_ID)
        {
            var result = new DataTable();

            try
            {
                Flash_Get_User_Details(MyConn, ref result, User_ID);
                return result;
            }
            catch (PPDB_DAL_SQL_Exception exception1)
            {
                var exception = exception1;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + exception.Message);
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception exception3)
            {
                var exception2 = exception3;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + exception2.Message);
            }
            catch (Exception exception5)
            {
                var exception4 = exception5;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + exception4.Message);
            }
        }

        /// <summary>
        /// Delegates to the helper of the same name, which receives the broker ID and the table by
        /// reference.
        /// </summary>
        public DataTable Get_Broker_Details_1(int Broker_ID)
        {
            var result = new DataTable();

            try
            {
                Flash_Get_Broker_Details_1(MyConn, ref result, Broker_ID);
                return result;
            }
            catch (PPDB_DAL_SQL_Exception exception1)
            {
                var exception = exception1;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + exception.Message);
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception exception3)
            {
                var exception2 = exception3;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + exception2.Message);
            }
            catch (Exception exception5)
            {
                var exception4 = exception5;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + exception4.Message);
            }
        }

        /// <summary>
        /// Returns the terms available to one broker. The exception mapping is identical to the
        /// other readers.
        /// </summary>
        public DataTable Get_Broker_Terms(int Broker_ID)
        {
            var result = new DataTable();

            try
            {
                Flash_Get_Broker_Terms(MyConn, ref result, Broker_ID);
                return result;
            }
            catch (PPDB_DAL_SQL_Exception exception1)
            {
                var exception = exception1;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + exception.Message);
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception exception3)
            {
                var exception2 = exception3;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + exception2.Message);
            }
            catch (Exception exception5)
            {
                var exception4 = exception5;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + exception4.Message);
            }
        }

        /// <summary>
        /// The rows come from Flash_Get_Cost_Centers, called with the broker ID, so the table's
        /// shape is that helper's output.
        /// </summary>
        public DataTable Get_Broker_Cost_Centers(int Broker_ID)
        {
            var result = new DataTable();

            try
            {
                Flash_Get_Cost_Centers(MyConn, ref result, Broker_ID);
                return result;
            }
            catch (PPDB_DAL_SQL_Exception exception1)
            {
                var exception = exception1;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + exception.Message);
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception exception3)
            {
                var exception2 = exception3;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + exception2.Message);
            }
            catch (Exception exception5)
            {
                var exception4 = exception5;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + exception4.Message);
            }
        }

        /// <summary>
        /// Takes no filter: the helper receives only the connection and the table.
        /// </summary>
        public DataTable Get_Brokers()
        {
            var result = new DataTable();

            try
            {
                Flash_Get_Brokers(MyConn, ref result);
                return result;
            }
            catch (PPDB_DAL_SQL_Exception exception1)
            {
                var exception = exception1;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + exception.Message);
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception exception3)
            {
                var exception2 = exception3;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + exception2.Message);
            }
            catch (Exception exception5)
            {
                var exception4 = exception5;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + exception4.Message);
            }
        }

        /// <summary>
        /// Sends the broker name, user name and password, as given, to the login helper and returns
        /// whatever rows it leaves in the table. This method does not itself decide whether the
        /// login succeeded: an empty table and a filled one both return normally. A failure that
        /// the helper reports by throwing arrives as PPDB_DAL_Get_Customer_Product_List_Exception.
        /// </summary>
        public DataTable Login(string Broker_Name, string User_Name, string Password)
        {
            var result = new DataTable();

            try
            {
                Flash_Login(MyConn, ref result, Broker_Name, User_Name, Password);
                return result;
            }
            catch (PPDB_DAL_SQL_Exception exception1)
            {
                var exception = exception1;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + exception.Message);
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception exception3)
            {
                var exception2 = exception3;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + exception2.Message);
            }
            catch (Exception exception5)
            {
                var exception4 = exception5;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + exception4.Message);
            }
        }

        /// <summary>
        /// Returns the vendors linked to one broker, using Flash_Get_Broker_Vendors rather than
        /// Flash_Get_Vendors.
        /// </summary>
        public DataTable Get_Broker_Vendors(int Broker_ID)
        {
            var result = new DataTable();

            try
            {
                Flash_Get_Broker_Vendors(MyConn, ref result, Broker_ID);
                return result;
            }
            catch (PPDB_DAL_SQL_Exception exception1)
            {
                var exception = exception1;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + exception.Message);
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception exception3)
            {
                var exception2 = exception3;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + exception2.Message);
            }
            catch (Exception exception5)
            {
                var exception4 = exception5;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + exception4.Message);
            }
        }

        /// <summary>
        /// The rows come from Flash_Get_Broker_Storage_Types, so the table's columns are whatever
        /// that helper produces for the broker.
        /// </summary>
        public DataTable Get_Broker_Categories(int Broker_ID)
        {
            var result = new DataTable();

            try
            {
                Flash_Get_Broker_Storage_Types(MyConn, ref result, Broker_ID);
                return result;
            }
            catch (PPDB_DAL_SQL_Exception exception1)
            {
                var exception = exception1;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + exception.Message);
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception exception3)
            {
                var exception2 = exception3;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + exception2.Message);
            }
            catch (Exception exception5)
            {
                var exception4 = exception5;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + exception4.Message);
            }
        }

        /// <summary>
        /// The rows come from Flash_Get_Broker_Customers for the given broker ID, with the same
        /// exception mapping as the other readers.
        /// </summary>
        public DataTable Get_Broker_As_Customer(int Broker_ID)
        {
            var result = new DataTable();

            try
            {
                Flash_Get_Broker_Customers(MyConn, ref result, Broker_ID);
                return result;
            }
            catch (PPDB_DAL_SQL_Exception exception1)
            {
                var exception = exception1;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + exception.Message);
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception exception3)
            {
                var exception2 = exception3;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + exception2.Message);
            }
            catch (Exception exception5)
            {
                var exception4 = exception5;
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + exception4.Message);
            }
        }

        /// <summary>
        /// Calls stored procedure Flash_Receive_Vendor_PO with the PO ID, today's date and the
        /// vendor invoice number, and returns the procedure's integer return code. Passing a table
        /// selects reader mode, in which the table is rebuilt from the result rows. Passing null
        /// runs a non-query instead.
        /// </summary>
        private static int Flash_Receive_Vendor_PO(SqlConnection connection, DataTable table, int Vendor_PO_ID, string Vendor_Invoice_Number)
        {
            // The local shares the method's name, and inside the body that name refers to this
            // int. It first seeds the return-value parameter and later holds the procedure's
            // return code.
            var Flash_Receive_Vendor_PO = 0;
            SqlCommand command = null;
            SqlDataReader reader = null;
            // A null connection fails with ArgumentException before anything is opened or built.
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }

            // Only a Closed connection is accepted, because this method opens and closes it
            // itself. An Open, Connecting, Executing, Fetching or Broken connection skips this
            // block and ends at the ArgumentException at the bottom, without being touched.
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                command = new SqlCommand("Flash_Receive_Vendor_PO", connection);
                command.CommandType = CommandType.StoredProcedure;
                // With ReturnValue direction, the value set here is only a placeholder; SqlClient
                // replaces it with the procedure's return code after execution.
                command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = Flash_Receive_Vendor_PO;
                // SqlClient binds stored-procedure parameters by name, so these suffixed names
                // must match the procedure's declared parameters exactly.
                command.Parameters.Add("@Vendor_PO_ID_1", SqlDbType.Int, 4);
                command.Parameters["@Vendor_PO_ID_1"].Direction = ParameterDirection.Input;
                command.Parameters["@Vendor_PO_ID_1"].Value = Vendor_PO_ID;
                command.Parameters.Add("@Received_On_2", SqlDbType.DateTime, 8);
                command.Parameters["@Received_On_2"].Direction = ParameterDirection.Input;
                // DateTime.Now.Date is the local machine's date with the time set to midnight. A
                // receipt at 15:42 is sent as 00:00 of that same day, and the database server's
                // clock plays no part.
                command.Parameters["@Received_On_2"].Value = DateTime.Now.Date;
                // Declared as VarChar with size 15, so SqlClient sends at most 15 characters of
                // the invoice number.
                command.Parameters.Add("@Vendor_Invoice_Number_3", SqlDbType.VarChar, 15);
                command.Parameters["@Vendor_Invoice_Number_3"].Direction = ParameterDirection.Input;
                command.Parameters["@Vendor_Invoice_Number_3"].Value = Vendor_Invoice_Number;
                // When a table is supplied, the reader path runs without a local catch, so
                // exceptions propagate to the caller. The connection is still closed on the way out.
                try
                {
                if (table != null)
                {
                    // In reader mode, the procedure's rows stay on the open connection until they
                    // are copied below. A failure here propagates without a dialog.
                    reader = command.ExecuteReader();
                }
                else
                {
                    // On the non-query path, a failure is shown to the user in a FlashBox dialog
                    // and is then rethrown to the caller. The connection is still closed on the
                    // way out.
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (Exception exception1)
                    {
                        var exception = exception1;
                        // ShowDialog blocks this thread until the user dismisses the box, so the
                        // rethrow and the connection close in the finally block wait for that.
                        var box = new FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.", "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error, exception);
                        box.ShowDialog();
                        box.Close();
                        // A bare throw keeps the original exception and its stack trace, unlike
                        // the public wrappers, which build new exceptions.
                        throw;
                    }
                }

                // ExecuteReader either returns a reader or throws, so when table is non-null,
                // reader is set by this point.
                if ((table != null) && (reader != null))
                {
                    // The caller's table can be reused: its earlier rows and columns are both
                    // discarded and replaced by the result's shape. Rows are cleared before the
                    // columns they belong to.
                    table.Clear();
                    table.Columns.Clear();
                    // Adds one column per result field, in field order, with the CLR type the
                    // reader reports. A result with 3 fields yields columns 0, 1 and 2, and a
                    // duplicate field name would make Columns.Add throw.
                    for (var i = 0; i <= reader.FieldCount - 1; i = checked(i + 1))
                    {
                        var type = reader.GetFieldType(i);
                        var columnName = reader.GetName(i);
                        table.Columns.Add(columnName, type);
                    }

                    // Each row is read as an object array of FieldCount values, with database
                    // nulls kept as DBNull, and added in reader order. Only the first result set
                    // is copied.
                    while (reader.Read())
                    {
                        var dr = table.NewRow();
                        var items = new object[reader.FieldCount];
                        reader.GetValues(items);
                        dr.ItemArray = items;
                        table.Rows.Add(dr);
                    }

                    // The reader must be closed before the return value is read, because SqlClient
                    // fills the return-value parameter only after the result rows are consumed and
                    // the reader is closed.
                    reader.Close();
                }

                // Closes the connection on the success path; the finally block closes it again,
                // which has no further effect on a closed connection.
                connection.Close();
                // The cast expects an integer in the return-value parameter once execution and the
                // reader are finished.
                Flash_Receive_Vendor_PO = (int) command.Parameters["@RETURN_VALUE"].Value;
                return Flash_Receive_Vendor_PO;
                }
                finally
                {
                    // Runs on every exit after the connection was opened, including exceptions
                    // from ExecuteReader, the row copy or the dialog path's rethrow. This leaves
                    // the caller's connection closed.
                    if (reader != null)
                    {
                        reader.Close();
                    }

                    connection.Close();
                }
            }

            // Reached only when the connection was not Closed on entry; nothing is executed in
            // that case.
            throw new ArgumentException("The connection must be closed when calling this method.");
        }

        /// <summary>
        /// Same flow as Flash_Receive_Vendor_PO, but calls stored procedure
        /// Flash_Update_Broker_Name with the broker ID and the new name. It returns the procedure's
        /// return code.
        /// </summary>
        private static int Flash_Update_Broker_Name(SqlConnection connection, DataTable table, int Broker_ID, string New_Name)
        {
            // Seeds the return-value parameter and is then replaced by the return code before
            // being returned.
            var result = 0;
            SqlCommand command = null;
            SqlDataReader reader = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }

            // A connection in any state other than Closed falls through to the ArgumentException
            // at the end.
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                command = new SqlCommand("Flash_Update_Broker_Name", connection);
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = result;
                command.Parameters.Add("@Broker_ID_1", SqlDbType.Int, 4);
                command.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
                command.Parameters["@Broker_ID_1"].Value = Broker_ID;
                // The new name is sent as VarChar with declared size 100.
                command.Parameters.Add("@Broker_Name_2", SqlDbType.VarChar, 100);
                command.Parameters["@Broker_Name_2"].Direction = ParameterDirection.Input;
                command.Parameters["@Broker_Name_2"].Value = New_Name;
                try
                {
                if (table != null)
                {
                    reader = command.ExecuteReader();
                }
                else
                {
                    // A failure is shown in a FlashBox and then rethrown to the caller.
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (Exception exception1)
                    {
                        var exception = exception1;
                        var box = new FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.", "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error, exception);
                        box.ShowDialog();
                        box.Close();
                        throw;
                    }
                }

                // Reader mode only: the caller's table is rebuilt from the result, columns first,
                // then rows.
                if ((table != null) && (reader != null))
                {
                    table.Clear();
                    table.Columns.Clear();
                    for (var i = 0; i <= reader.FieldCount - 1; i = checked(i + 1))
                    {
                        var type = reader.GetFieldType(i);
                        var columnName = reader.GetName(i);
                        table.Columns.Add(columnName, type);
                    }

                    while (reader.Read())
                    {
                        var dr = table.NewRow();
                        var items = new object[reader.FieldCount];
                        reader.GetValues(items);
                        dr.ItemArray = items;
                        table.Rows.Add(dr);
                    }

                    // Closing the reader here lets SqlClient populate @RETURN_VALUE before it is
                    // read below.
                    reader.Close();
                }

                connection.Close();
                result = (int) command.Parameters["@RETURN_VALUE"].Value;
                return result;
                }
                finally
                {
                    // Closes the reader and the connection on every exit after opening, whether
                    // the method returns or throws.
                    if (reader != null)
                    {
                        reader.Close();
                    }

                    connection.Close();
                }
            }

            throw new ArgumentException("The connection must be closed when calling this method.");
        }

        /// <summary>
        /// Calls stored procedure Flash_Update_Customer_Name with the customer ID and new name,
        /// using the same open, execute, copy-or-non-query and close sequence as the helpers above.
        /// </summary>
        private static int Flash_Update_Customer_Name(SqlConnection connection, DataTable table, int Customer_ID, string New_Name)
        {
            // Local named after the method; it seeds the return-value parameter and later carries
            // the return code out.
            var Flash_Update_Customer_Name = 0;
            SqlCommand command = null;
            SqlDataReader reader = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }

            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                command = new SqlCommand("Flash_Update_Customer_Name", connection);
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = Flash_Update_Customer_Name;
                command.Parameters.Add("@Customer_ID_1", SqlDbType.Int, 4);
                command.Parameters["@Customer_ID_1"].Direction = ParameterDirection.Input;
                command.Parameters["@Customer_ID_1"].Value = Customer_ID;
                // The name is sent as VarChar with size 100, the same width used for broker names.
                command.Parameters.Add("@Customer_Name_2", SqlDbType.VarChar, 100);
                command.Parameters["@Customer_Name_2"].Direction = ParameterDirection.Input;
                command.Parameters["@Customer_Name_2"].Value = New_Name;
                try
                {
                if (table != null)
                {
                    reader = command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (Exception exception1)
                    {
                        var exception = exception1;
                        // The failure is shown in a modal FlashBox and then rethrown unchanged;
                        // the finally block still closes the connection afterwards.
                        var box = new FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.", "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error, exception);
                        box.ShowDialog();
                        box.Close();
                        throw;
                    }
                }

                if ((table != null) && (reader != null))
                {
                    table.Clear();
                    table.Columns.Clear();
                    for (var i = 0; i <= reader.FieldCount - 1; i = checked(i + 1))
                    {
                        var type = reader.GetFieldType(i);
                        var columnName = reader.GetName(i);
                        table.Columns.Add(columnName, type);
                    }

                    while (reader.Read())
                    {
                        var dr = table.NewRow();
                        var items = new object[reader.FieldCount];
                        reader.GetValues(items);
                        dr.ItemArray = items;
                        table.Rows.Add(dr);
                    }

                    // The reader is closed before the return code is read, so @RETURN_VALUE is
                    // already filled in at that point.
                    reader.Close();
                }

                connection.Close();
                Flash_Update_Customer_Name = (int) command.Parameters["@RETURN_VALUE"].Value;
                return Flash_Update_Customer_Name;
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }

                    connection.Close();
                }
            }

            throw new ArgumentException("The connection must be closed when calling this method.");
        }

        private static int Flash_Remap_Item_Templates(SqlConnection connection, DataTable table, int New_Product_ID, int Old_Product_ID)
        {
            var Flash_Remap_Item_Templates = 0;
            SqlCommand command = null;
            SqlDataReader reader = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }

            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                command = new SqlCommand("Flash_Remap_Item_Templates", connection);
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = Flash_Remap_Item_Templates;
                command.Parameters.Add("@Customer_Product_ID_1", SqlDbType.Int, 4);
                command.Parameters["@Customer_Product_ID_1"].Direction = ParameterDirection.Input;
                // The new product ID fills the parameter with suffix 1.
                command.Parameters["@Customer_Product_ID_1"].Value = New_Product_ID;
                command.Parameters.Add("@Customer_Product_ID_2", SqlDbType.Int, 4);
                command.Parameters["@Customer_Product_ID_2"].Direction = ParameterDirection.Input;
                // The old product ID fills the parameter with suffix 2.
                command.Parameters["@Customer_Product_ID_2"].Value = Old_Product_ID;
                try
                {
                if (table != null)
                {
                    reader = command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (Exception exception1)
                    {
                        var exception = exception1;
                        // A non-query failure is shown to the user first; the rethrow then carries
                        // it to the caller.
                        var box = new FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.", "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error, exception);
                        box.ShowDialog();
                        box.Close();
                        throw;
                    }
                }

                if ((table != null) && (reader != null))
                {
                    table.Clear();
                    table.Columns.Clear();
                    for (var i = 0; i <= reader.FieldCount - 1; i = checked(i + 1))
                    {
                        var type = reader.GetFieldType(i);
                        var columnName = reader.GetName(i);
                        table.Columns.Add(columnName, type);
                    }

                    while (reader.Read())
                    {
                        var dr = table.NewRow();
                        var items = new object[reader.FieldCount];
                        reader.GetValues(items);
                        dr.ItemArray = items;
                        table.Rows.Add(dr);
                    }

                    reader.Close();
                }

                connection.Close();
                // The return code is read only after the reader, if any, has been closed and the
                // connection closed.
                Flash_Remap_Item_Templates = (int) command.Parameters["@RETURN_VALUE"].Value;
                return Flash_Remap_Item_Templates;
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }

                    connection.Close();
                }
            }

            throw new ArgumentException("The connection must be closed when calling this method.");
        }

        /// <summary>
        /// Same two-ID binding as Flash_Remap_Item_Templates, but for stored procedure
        /// Flash_Remap_Cost_Center_Association: the new ID goes to suffix 1 and the old ID to
        /// suffix 2.
        /// </summary>
        private static int Flash_Remap_Cost_Center_Association(SqlConnection connection, DataTable table, int New_Product_ID, int Old_Product_ID)
        {
            var Flash_Remap_Cost_Center_Association = 0;
            SqlCommand command = null;
            SqlDataReader reader = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }

            // Only a Closed connection enters; any other state leads to the ArgumentException
            // below, without execution.
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                command = new SqlCommand("Flash_Remap_Cost_Center_Association", connection);
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = Flash_Remap_Cost_Center_Association;
                command.Parameters.Add("@Customer_Product_ID_1", SqlDbType.Int, 4);
                command.Parameters["@Customer_Product_ID_1"].Direction = ParameterDirection.Input;
                command.Parameters["@Customer_Product_ID_1"].Value = New_Product_ID;
                command.Parameters.Add("@Customer_Product_ID_2", SqlDbType.Int, 4);
                command.Parameters["@Customer_Product_ID_2"].Direction = ParameterDirection.Input;
                command.Parameters["@Customer_Product_ID_2"].Value = Old_Product_ID;
                try
                {
                if (table != null)
                {
                    reader = command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (Exception exception1)
                    {
                        var exception = exception1;
                        // The modal dialog blocks until dismissed, and the rethrow then lets the
                        // finally block close the connection.
                        var box = new FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.", "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error, exception);
                        box.ShowDialog();
                        box.Close();
                        throw;
                    }
                }

                if ((table != null) && (reader != null))
                {
                    table.Clear();
                    table.Columns.Clear();
                    for (var i = 0; i <= reader.FieldCount - 1; i = checked(i + 1))
                    {
                        var type = reader.GetFieldType(i);
                        var columnName = reader.GetName(i);
                        table.Columns.Add(columnName, type);
                    }

                    while (reader.Read())
                    {
                        var dr = table.NewRow();
                        var items = new object[reader.FieldCount];
                        reader.GetValues(items);
                        dr.ItemArray = items;
                        table.Rows.Add(dr);
                    }

                    reader.Close();
                }

                connection.Close();
                // Returns the procedure's own return code, not a count of table rows.
                Flash_Remap_Cost_Center_Association = (int) command.Parameters["@RETURN_VALUE"].Value;
                return Flash_Remap_Cost_Center_Association;
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }

                    connection.Close();
                }
            }

            throw new ArgumentException("The connection must be closed when calling this method.");
        }

        /// <summary>
        /// The method name and the procedure differ: this one calls stored procedure
        /// Archive_Customer_Product_1.
        /// </summary>
        private static int Flash_Archive_Customer_Product(SqlConnection connection, DataTable table, int Customer_Product_ID, int History_ID)
        {
            var Flash_Archive_Customer_Product = 0;
            SqlCommand command = null;
            SqlDataReader reader = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }

            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                // The command text names the procedure Archive_Customer_Product_1, and its
                // parameters are bound by name.
                command = new SqlCommand("Archive_Customer_Product_1", connection);
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = Flash_Archive_Customer_Product;
                command.Parameters.Add("@Customer_Product_ID_1", SqlDbType.Int, 4);
                command.Parameters["@Customer_Product_ID_1"].Direction = ParameterDirection.Input;
                command.Parameters["@Customer_Product_ID_1"].Value = Customer_Product_ID;
                // History_ID is sent as @Customer_Product_History_ID_2, alongside the product ID
                // in @Customer_Product_ID_1.
                command.Parameters.Add("@Customer_Product_History_ID_2", SqlDbType.Int, 4);
                command.Parameters["@Customer_Product_History_ID_2"].Direction = ParameterDirection.Input;
                command.Parameters["@Customer_Product_History_ID_2"].Value = History_ID;
                try
                {
                if (table != null)
                {
                    reader = command.ExecuteReader();
                }
                else
                {
                    // As in the other helpers, a failed non-query is reported through a FlashBox
                    // and then rethrown to the caller.
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (Exception exception1)
                    {
                        var exception = exception1;
                        var box = new FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.", "Flash! General Error", FlashButtonTypes.bt_OK, FlashImageType.i_Error, exception);
                        box.ShowDialog();
                        box.Close();
                        throw;
                    }
                }

                if ((table != null) && (reader != null))
                {
                    // In reader mode, the caller's table loses its previous rows and schema before
                    // the result is copied in.
                    table.Clear();
                    table.Columns.Clear();
                    for (var i = 0; i <= reader.FieldCount - 1; i = checked(i + 1))
                    {
                        var type = reader.GetFieldType(i);
                        var columnName = reader.GetName(i);
                        table.Columns.Add(columnName, type);
                    }

                    while (reader.Read())
                    {
                        var dr = table.NewRow();
                        var items = new object[reader.FieldCount];
                        reader.GetValues(items);
                        dr.ItemArray = items;
                        table.Rows.Add(dr);
                    }

                    reader.Close();
                }

                connection.Close();
                // The cast runs after the reader and connection are closed, when SqlClient has set
                // the return value.
                Flash_Archive_Customer_Product = (int) command.Parameters["@RETURN_VALUE"].Value;
                return Flash_Archive_Customer_Product;
                }
                finally
                {
                    // Closes the reader and the connection on every exit once the connection has
                    // been opened.
                    if (reader != null)
                    {
                        reader.Close();
                    }

                    connection.Close();
                }
            }

            // Reached when the connection was not Closed on entry; the connection's state is left
            // as it was.
            throw new ArgumentException("The connection must be closed when calling this method.");
        }
    }
}
