/*
 * Private static helpers, each of which runs one named stored procedure on a caller-supplied
 * SqlConnection and copies its result set into a DataTable; some also copy columns into a return
 * structure. All follow one pattern. They reject a null connection and require it to be Closed,
 * then open it and add an @RETURN_VALUE parameter plus int input parameters. Next they rebuild the
 * table's columns from the reader's names and types and read every row, and finally they close the
 * connection and return the procedure's return code. The public methods pass MyConn and a new
 * DataTable, so each call opens and closes the connection once. A null table runs the procedure
 * with ExecuteNonQuery and yields only the return code.
 */
using System;

namespace PPDB_DAL.Selectors{
    public partial class Select_Customer_Objects{
        #region Get
        /// <summary>
        /// Runs the stored procedure Get_Flash_Customer_Bill_To_Addresses for Customer_ID_1 and
        /// replaces the contents of table with its rows; Flash_Customer_Billing_Addresses calls it
        /// with MyConn. Returns the procedure's RETURN value, which SQL Server sets to 0 when the
        /// procedure ends without an explicit RETURN.
        /// </summary>
        private static int Get_Flash_Customer_Bill_To_Addresses_1(System.Data.SqlClient.SqlConnection connection, ref System.Data.DataTable table, int Customer_ID_1){
            // Seeds the return-value parameter; it is replaced once the procedure finishes.
            int returnValue = 0;

            System.Data.SqlClient.SqlCommand cmd = null;
            System.Data.SqlClient.SqlDataReader reader = null;

            // Null is rejected with ArgumentException before anything else happens, so Open is
            // never reached on a null connection.
            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }

            // The helper owns the whole open/close cycle. Any state other than Closed, such as
            // Open while an overlapping call shares MyConn, ends in the ArgumentException of the
            // else branch instead of reusing the connection.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                // Everything after Open sits inside this try, so the finally closes the connection
                // even when the command or the row copy throws.
                try
                {
                cmd = new System.Data.SqlClient.SqlCommand("Get_Flash_Customer_Bill_To_Addresses", connection);

                // StoredProcedure makes the command text a procedure name, and the parameters are
                // bound by name rather than spliced into SQL text.
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                // A ReturnValue parameter receives the integer from the procedure's RETURN.
                // SqlClient fills it only after the reader is closed, which is why it is read near
                // the end.
                cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.Parameters["@RETURN_VALUE"].Value = returnValue;

                cmd.Parameters.Add("@Customer_ID_1", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Customer_ID_1"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Customer_ID_1"].Value = Customer_ID_1;

                // A non-null table selects reading mode. A null table runs the procedure only for
                // its return code and leaves reader null, which skips the copy block.
                if (table != null)
                {
                    reader = cmd.ExecuteReader();
                }
                else
                {
                    cmd.ExecuteNonQuery();
                }

                if(table != null && reader != null)
                {
                    // Both rows and columns are cleared, so a reused table takes this result's
                    // schema instead of keeping old columns. For example, a result with three
                    // columns and two rows leaves exactly three columns and two rows.
                    table.Clear();

                    // Foreach DataColumn set a new column entry in the DataTable Table
                    table.Columns.Clear();
                    // Names and CLR types come from the reader's metadata, so the columns exist
                    // even when the procedure returns no rows.
                    for(int i = 0; i < reader.FieldCount; ++i)
                    {
                        System.Type type = reader.GetFieldType(i);
                        string name = reader.GetName(i);
                        table.Columns.Add(name, type);
                    }
                    
                    // Create a new row for each line returned in the SqlDataReader
                    while(reader.Read())
                    {
                        // Each row gets its own buffer sized to FieldCount. GetValues fills it in
                        // column order, with SQL NULLs arriving as DBNull.Value, which a new
                        // DataColumn accepts.
                        System.Data.DataRow row = table.NewRow();
                        object[] buffer = new object[reader.FieldCount];
                        // Get the SqlDataReader values and put them into an Object array
                        reader.GetValues(buffer);
                        // Place the Object array into the DataRow
                        row.ItemArray = buffer;
                        // Add the new DataRow to the DataTable
                        table.Rows.Add(row);
                    }
                    // The reader must be closed before @RETURN_VALUE is read, or the return value
                    // is not yet available.
                    reader.Close();
                }
                // The connection is closed here and again in the finally. Closing an already
                // closed SqlConnection has no effect.
                connection.Close();
                // The cast to int holds because the parameter is SqlDbType.Int and a procedure
                // always returns an integer.
                returnValue = (int)cmd.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
                }
                finally
                {
                    // On the normal path the reader is already closed. This covers an exit by
                    // exception from inside the copy loop.
                    if (reader != null)
                    {
                        reader.Close();
                    }
                    connection.Close();
                }
            }
            else
            {
                // Nothing runs in this case; the caller must wait until the connection is Closed
                // again before retrying.
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Runs Get_Flash_Customer_Ship_To_Addresses for Customer_ID_1 and fills table;
        /// Flash_Customer_Shipping_Addresses calls it. Cleanup differs from the bill-to flash
        /// helper: the finally closes only the connection, and the return code is read after the
        /// try/finally completes.
        /// </summary>
        private static int Get_Flash_Customer_Ship_To_Addresses_1(System.Data.SqlClient.SqlConnection connection, ref System.Data.DataTable table, int Customer_ID_1){
            int returnValue = 0;

            System.Data.SqlClient.SqlCommand cmd = null;
            System.Data.SqlClient.SqlDataReader reader = null;

            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }

            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // Open is called before the try, so a failure to open propagates straight to the
                // public caller, which wraps it.
                connection.Open();
                try
                {
                cmd = new System.Data.SqlClient.SqlCommand("Get_Flash_Customer_Ship_To_Addresses", connection);

                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.Parameters["@RETURN_VALUE"].Value = returnValue;

                cmd.Parameters.Add("@Customer_ID_1", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Customer_ID_1"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Customer_ID_1"].Value = Customer_ID_1;

                if (table != null)
                {
                    reader = cmd.ExecuteReader();
                }
                else
                {
                    cmd.ExecuteNonQuery();
                }

                if(table != null && reader != null)
                {
                    // The caller always passes a new table, so clearing only matters if the helper
                    // is reused with a filled one.
                    table.Clear();

                    // Foreach DataColumn set a new column entry in the DataTable Table
                    table.Columns.Clear();
                    for(int i = 0; i < reader.FieldCount; ++i)
                    {
                        System.Type type = reader.GetFieldType(i);
                        string name = reader.GetName(i);
                        table.Columns.Add(name, type);
                    }
                    
                    // Create a new row for each line returned in the SqlDataReader
                    while(reader.Read())
                    {
                        System.Data.DataRow row = table.NewRow();
                        object[] buffer = new object[reader.FieldCount];
                        // Get the SqlDataReader values and put them into an Object array
                        reader.GetValues(buffer);
                        // Place the Object array into the DataRow
                        row.ItemArray = buffer;
                        // Add the new DataRow to the DataTable
                        table.Rows.Add(row);
                    }
                    // The reader is closed inside the try because this finally closes only the
                    // connection, and the return value below needs a closed reader.
                    reader.Close();
                }
                }
                finally
                {
                    // Runs on both normal and exceptional exits; on an exception, the lines after
                    // the finally are skipped.
                    connection.Close();
                }
                // Parameter values stay on the command after the connection closes, so reading
                // @RETURN_VALUE outside the try still works.
                returnValue = (int)cmd.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
            }
            else
            {
                // An already open connection is refused without running the procedure.
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Runs Get_Customer_Terms for Customer_ID_1, fills table, and copies column 0 of each row
        /// into TermsStruct.Customer_Term_ID; Get_Customer_Default_Terms calls it. table is not
        /// passed by ref, but its rows are still filled in place because DataTable is a reference
        /// type.
        /// </summary>
        private static int Get_Customer_Terms(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, int Customer_ID_1, ref Structs.Select_Return_Objects.Customer.Select_Customer_Terms_Return_Structure TermsStruct){
            int returnValue = 0;

            System.Data.SqlClient.SqlCommand cmd = null;
            System.Data.SqlClient.SqlDataReader reader = null;

            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }

            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                cmd = new System.Data.SqlClient.SqlCommand("Get_Customer_Terms", connection);

                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.Parameters["@RETURN_VALUE"].Value = returnValue;

                cmd.Parameters.Add("@Customer_ID_1", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Customer_ID_1"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Customer_ID_1"].Value = Customer_ID_1;

                // With a null table the reader is never created, so TermsStruct is left untouched;
                // the structure is only filled in reading mode.
                if (table != null)
                {
                    reader = cmd.ExecuteReader();
                }
                else
                {
                    cmd.ExecuteNonQuery();
                }

                if(table != null && reader != null)
                {
                    // Earlier rows and columns are dropped, so the table reflects only this
                    // customer's terms.
                    table.Clear();

                    // Foreach DataColumn set a new column entry in the DataTable Table
                    table.Columns.Clear();
                    for(int i = 0; i < reader.FieldCount; ++i)
                    {
                        System.Type type = reader.GetFieldType(i);
                        string name = reader.GetName(i);
                        table.Columns.Add(name, type);
                    }
                    
                    // Create a new row for each line returned in the SqlDataReader
                    while(reader.Read())
                    {
                        System.Data.DataRow row = table.NewRow();
                        object[] buffer = new object[reader.FieldCount];
                        // Get the SqlDataReader values and put them into an Object array
                        reader.GetValues(buffer);
                        // Place the Object array into the DataRow
                        row.ItemArray = buffer;
                        // Add the new DataRow to the DataTable
                        table.Rows.Add(row);
                        // Overwritten on every row: with several rows, the last row's column 0
                        // wins, and with none, the caller's structure keeps what it held. Column 0
                        // must be a non-null int, since DBNull or another type makes this unboxing
                        // throw InvalidCastException.
                        TermsStruct.Customer_Term_ID = (int)buffer.GetValue(0);
                    }
                    reader.Close();
                }
                // Closed inside the try as well, so the return code is read from a finished
                // command on a closed connection.
                connection.Close();
                returnValue = (int)cmd.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
                }
                finally
                {
                    if (reader != null)
                    {
                        // Covers an exception raised by the cast above while the reader was still
                        // open.
                        reader.Close();
                    }
                    connection.Close();
                }
            }
            else
            {
                // Refuses any connection that is not Closed.
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }

        private static int Get_Broker_Customers(System.Data.SqlClient.SqlConnection connection, ref System.Data.DataTable table, int Broker_ID_1){
            int returnValue = 0;

            System.Data.SqlClient.SqlCommand cmd = null;
            System.Data.SqlClient.SqlDataReader reader = null;

            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }

            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                cmd = new System.Data.SqlClient.SqlCommand("Get_Broker_Customers", connection);

                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.Parameters["@RETURN_VALUE"].Value = returnValue;

                // The name @Broker_ID_1 must match the procedure's parameter, since
                // stored-procedure parameters are bound by name.
                cmd.Parameters.Add("@Broker_ID_1", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Broker_ID_1"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Broker_ID_1"].Value = Broker_ID_1;

                if (table != null)
                {
                    reader = cmd.ExecuteReader();
                }
                else
                {
                    cmd.ExecuteNonQuery();
                }

                // reader is non-null exactly when table is non-null, so this repeats the earlier
                // test. It still keeps the copy block from touching a null reader.
                if(table != null && reader != null)
                {
                    table.Clear();

                    // Foreach DataColumn set a new column entry in the DataTable Table
                    table.Columns.Clear();
                    // For a broker with no customers, every column is still added and the table
                    // comes back empty with the procedure's schema.
                    for(int i = 0; i < reader.FieldCount; ++i)
                    {
                        System.Type type = reader.GetFieldType(i);
                        string name = reader.GetName(i);
                        table.Columns.Add(name, type);
                    }
                    
                    // Create a new row for each line returned in the SqlDataReader
                    while(reader.Read())
                    {
                        System.Data.DataRow row = table.NewRow();
                        object[] buffer = new object[reader.FieldCount];
                        // Get the SqlDataReader values and put them into an Object array
                        reader.GetValues(buffer);
                        // Place the Object array into the DataRow
                        row.ItemArray = buffer;
                        // Add the new DataRow to the DataTable
                        table.Rows.Add(row);
                    }
                    // Closed inside the try, because the finally below closes only the connection.
                    reader.Close();
                }
                }
                finally
                {
                    // Leaves MyConn Closed for the next call on the same instance.
                    connection.Close();
                }
                // Skipped if the try threw; the exception then reaches Get_Customers instead of a
                // return code.
                returnValue = (int)cmd.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
            }
            else
            {
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }

        private static int DAL_Web_Get_Customer_Root_Details(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, int Customer_ID, ref Structs.Select_Return_Objects.Customer.Select_Customer_Root_Details_Return_Structure Info_Receipt){
            int returnValue = 0;

            System.Data.SqlClient.SqlCommand cmd = null;
            System.Data.SqlClient.SqlDataReader reader = null;

            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }

            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                cmd = new System.Data.SqlClient.SqlCommand("DAL_Web_Get_Customer_Root_Details", connection);

                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.Parameters["@RETURN_VALUE"].Value = returnValue;

                // The parameter name has no suffix here, matching this procedure's declared
                // parameter.
                cmd.Parameters.Add("@Customer_ID", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Customer_ID"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Customer_ID"].Value = Customer_ID;

                if (table != null)
                {
                    reader = cmd.ExecuteReader();
                }
                else
                {
                    cmd.ExecuteNonQuery();
                }

                if(table != null && reader != null)
                {
                    table.Clear();

                    // Foreach DataColumn set a new column entry in the DataTable Table
                    table.Columns.Clear();
                    for(int i = 0; i < reader.FieldCount; ++i)
                    {
                        System.Type type = reader.GetFieldType(i);
                        string name = reader.GetName(i);
                        table.Columns.Add(name, type);
                    }
                    
                    // Create a new row for each line returned in the SqlDataReader
                    while(reader.Read())
                    {
                        System.Data.DataRow row = table.NewRow();
                        object[] buffer = new object[reader.FieldCount];
                        // Get the SqlDataReader values and put them into an Object array
                        reader.GetValues(buffer);
                        // Place the Object array into the DataRow
                        row.ItemArray = buffer;
                        // Add the new DataRow to the DataTable
                        table.Rows.Add(row);
                        // Columns map by position: name, path, five tax rates, alias and default
                        // address must arrive in columns 0 to 8 in this order. A NULL string
                        // column arrives as DBNull.Value, and casting it to string throws
                        // InvalidCastException.
                        Info_Receipt.Customer_Name = (string)buffer.GetValue(0);
                        Info_Receipt.Customer_File_System_Path = (string)buffer.GetValue(1);
                        // Tax rates are unboxed as int, so these columns must be SQL int. A
                        // decimal column would throw even for a whole value such as 7.
                        Info_Receipt.Tax_Rate_1 = (int)buffer.GetValue(2);
                        Info_Receipt.Tax_Rate_2 = (int)buffer.GetValue(3);
                        Info_Receipt.Tax_Rate_3 = (int)buffer.GetValue(4);
                        Info_Receipt.Tax_Rate_4 = (int)buffer.GetValue(5);
                        Info_Receipt.Tax_Rate_5 = (int)buffer.GetValue(6);
                        Info_Receipt.Customer_QuickBooks_Alias = (string)buffer.GetValue(7);
                        // With more than one row, every field ends up holding the last row's
                        // values.
                        Info_Receipt.Default_Address = (int)buffer.GetValue(8);
                    }
                    reader.Close();
                }
                // The reader was closed just above, so @RETURN_VALUE is available once the
                // connection closes.
                connection.Close();
                returnValue = (int)cmd.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                    // Closing twice is harmless, since closing an already closed SqlConnection
                    // does nothing.
                    connection.Close();
                }
            }
            else
            {
                // Nothing is executed unless the connection was Closed on entry.
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }
        #endregion
    }
}

namespace PPDB_DAL.Selectors{
    public partial class Select_Customer_Objects{
        #region Customer Address Methods
        private static int Get_Customer_Bill_To_Addresses(System.Data.SqlClient.SqlConnection connection, ref System.Data.DataTable table, int Customer_ID_1){
            int returnValue = 0;

            System.Data.SqlClient.SqlCommand cmd = null;
            System.Data.SqlClient.SqlDataReader reader = null;

            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }

            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                cmd = new System.Data.SqlClient.SqlCommand("Get_Customer_Bill_To_Addresses", connection);

                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.Parameters["@RETURN_VALUE"].Value = returnValue;

                cmd.Parameters.Add("@Customer_ID_1", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Customer_ID_1"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Customer_ID_1"].Value = Customer_ID_1;

                if (table != null)
                {
                    // ExecuteReader keeps the connection busy until the reader is closed, so the
                    // reader is closed before the try ends.
                    reader = cmd.ExecuteReader();
                }
                else
                {
                    cmd.ExecuteNonQuery();
                }

                if(table != null && reader != null)
                {
                    table.Clear();

                    // Foreach DataColumn set a new column entry in the DataTable Table
                    table.Columns.Clear();
                    for(int i = 0; i < reader.FieldCount; ++i)
                    {
                        System.Type type = reader.GetFieldType(i);
                        string name = reader.GetName(i);
                        // Each column keeps its reader type, for example a SQL int column becomes
                        // System.Int32.
                        table.Columns.Add(name, type);
                    }
                    
                    // Create a new row for each line returned in the SqlDataReader
                    while(reader.Read())
                    {
                        System.Data.DataRow row = table.NewRow();
                        object[] buffer = new object[reader.FieldCount];
                        // Get the SqlDataReader values and put them into an Object array
                        reader.GetValues(buffer);
                        // Place the Object array into the DataRow
                        row.ItemArray = buffer;
                        // Add the new DataRow to the DataTable
                        table.Rows.Add(row);
                    }
                    // Must happen inside the try; the finally below does not close the reader.
                    reader.Close();
                }
                }
                finally
                {
                    connection.Close();
                }
                // Runs only after a normal exit from the try.
                returnValue = (int)cmd.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
            }
            else
            {
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }

        private static int Get_Customer_Ship_To_Addresses(System.Data.SqlClient.SqlConnection connection, ref System.Data.DataTable table, int Customer_ID_1){
            int returnValue = 0;

            System.Data.SqlClient.SqlCommand cmd = null;
            System.Data.SqlClient.SqlDataReader reader = null;

            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }

            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                cmd = new System.Data.SqlClient.SqlCommand("Get_Customer_Ship_To_Addresses", connection);

                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.Parameters["@RETURN_VALUE"].Value = returnValue;

                cmd.Parameters.Add("@Customer_ID_1", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Customer_ID_1"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Customer_ID_1"].Value = Customer_ID_1;

                if (table != null)
                {
                    reader = cmd.ExecuteReader();
                }
                else
                {
                    cmd.ExecuteNonQuery();
                }

                if(table != null && reader != null)
                {
                    // The public caller always passes a new table, so here clearing just
                    // guarantees an empty start.
                    table.Clear();

                    // Foreach DataColumn set a new column entry in the DataTable Table
                    table.Columns.Clear();
                    for(int i = 0; i < reader.FieldCount; ++i)
                    {
                        System.Type type = reader.GetFieldType(i);
                        string name = reader.GetName(i);
                        table.Columns.Add(name, type);
                    }
                    
                    // Create a new row for each line returned in the SqlDataReader
                    while(reader.Read())
                    {
                        System.Data.DataRow row = table.NewRow();
                        // For example, a result of two columns and two addresses gives two buffers
                        // of length 2, each becoming one row in reader order.
                        object[] buffer = new object[reader.FieldCount];
                        // Get the SqlDataReader values and put them into an Object array
                        reader.GetValues(buffer);
                        // Place the Object array into the DataRow
                        row.ItemArray = buffer;
                        // Add the new DataRow to the DataTable
                        table.Rows.Add(row);
                    }
                    reader.Close();
                }
                }
                finally
                {
                    // Returns MyConn to Closed whether or not the copy succeeded.
                    connection.Close();
                }
                // The return code is read from the command, not from the connection, so closing
                // first does not lose it.
                returnValue = (int)cmd.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
            }
            else
            {
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }
        #endregion

        #region Customer Pricing / Contract Methods
        private static int Get_Customer_Products_1(System.Data.SqlClient.SqlConnection connection, ref System.Data.DataTable table, int Customer_ID_1){
            int returnValue = 0;

            System.Data.SqlClient.SqlCommand cmd = null;
            System.Data.SqlClient.SqlDataReader reader = null;

            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }

            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                // This procedure name matches the public method's name; the two C# methods differ
                // in their names and signatures.
                cmd = new System.Data.SqlClient.SqlCommand("Get_Customer_Products", connection);

                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.Parameters["@RETURN_VALUE"].Value = returnValue;

                cmd.Parameters.Add("@Customer_ID_1", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Customer_ID_1"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Customer_ID_1"].Value = Customer_ID_1;

                if (table != null)
                {
                    reader = cmd.ExecuteReader();
                }
                else
                {
                    cmd.ExecuteNonQuery();
                }

                // Reading happens only in table mode; in non-query mode only the return code is
                // produced.
                if(table != null && reader != null)
                {
                    table.Clear();

                    // Foreach DataColumn set a new column entry in the DataTable Table
                    table.Columns.Clear();
                    for(int i = 0; i < reader.FieldCount; ++i)
                    {
                        System.Type type = reader.GetFieldType(i);
                        string name = reader.GetName(i);
                        table.Columns.Add(name, type);
                    }
                    
                    // Create a new row for each line returned in the SqlDataReader
                    while(reader.Read())
                    {
                        System.Data.DataRow row = table.NewRow();
                        object[] buffer = new object[reader.FieldCount];
                        // Get the SqlDataReader values and put them into an Object array
                        reader.GetValues(buffer);
                        // Place the Object array into the DataRow
                        row.ItemArray = buffer;
                        // Add the new DataRow to the DataTable
                        table.Rows.Add(row);
                    }
                    // Closing here makes @RETURN_VALUE readable after the finally.
                    reader.Close();
                }
                }
                finally
                {
                    connection.Close();
                }
                // The caller ignores this value, but it reflects the procedure's RETURN.
                returnValue = (int)cmd.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
            }
            else
            {
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }

        private static int Get_Customer_Time_Based_Contracts(System.Data.SqlClient.SqlConnection connection, ref System.Data.DataTable table, int Customer_ID_1){
            int returnValue = 0;

            System.Data.SqlClient.SqlCommand cmd = null;
            System.Data.SqlClient.SqlDataReader reader = null;

            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }

            // A connection that is open, or in any other non-Closed state, falls to the else
            // branch.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                cmd = new System.Data.SqlClient.SqlCommand("Get_Customer_Time_Based_Contracts", connection);

                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.Parameters["@RETURN_VALUE"].Value = returnValue;

                cmd.Parameters.Add("@Customer_ID_1", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Customer_ID_1"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Customer_ID_1"].Value = Customer_ID_1;

                if (table != null)
                {
                    reader = cmd.ExecuteReader();
                }
                else
                {
                    cmd.ExecuteNonQuery();
                }

                if(table != null && reader != null)
                {
                    // Leaves the table with no stale contract rows or columns from earlier use.
                    table.Clear();

                    // Foreach DataColumn set a new column entry in the DataTable Table
                    table.Columns.Clear();
                    for(int i = 0; i < reader.FieldCount; ++i)
                    {
                        System.Type type = reader.GetFieldType(i);
                        string name = reader.GetName(i);
                        table.Columns.Add(name, type);
                    }
                    
                    // Create a new row for each line returned in the SqlDataReader
                    while(reader.Read())
                    {
                        System.Data.DataRow row = table.NewRow();
                        object[] buffer = new object[reader.FieldCount];
                        // Get the SqlDataReader values and put them into an Object array
                        reader.GetValues(buffer);
                        // Place the Object array into the DataRow
                        row.ItemArray = buffer;
                        // Add the new DataRow to the DataTable
                        table.Rows.Add(row);
                    }
                    // Closed inside the try; the finally handles only the connection.
                    reader.Close();
                }
                }
                finally
                {
                    connection.Close();
                }
                // If the try threw, control leaves through the finally and this line never runs,
                // so no return code reaches the caller.
                returnValue = (int)cmd.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
            }
            else
            {
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }

        private static int Get_Customer_Volume_Based_Contracts(System.Data.SqlClient.SqlConnection connection, ref System.Data.DataTable table, int Customer_ID_1){
            int returnValue = 0;

            System.Data.SqlClient.SqlCommand cmd = null;
            System.Data.SqlClient.SqlDataReader reader = null;

            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }

            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                cmd = new System.Data.SqlClient.SqlCommand("Get_Customer_Volume_Based_Contracts", connection);

                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.Parameters["@RETURN_VALUE"].Value = returnValue;

                cmd.Parameters.Add("@Customer_ID_1", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Customer_ID_1"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Customer_ID_1"].Value = Customer_ID_1;

                if (table != null)
                {
                    // The reader stays open while rows are copied, and the connection cannot serve
                    // another command until the reader closes.
                    reader = cmd.ExecuteReader();
                }
                else
                {
                    cmd.ExecuteNonQuery();
                }

                if(table != null && reader != null)
                {
                    table.Clear();

                    // Foreach DataColumn set a new column entry in the DataTable Table
                    table.Columns.Clear();
                    for(int i = 0; i < reader.FieldCount; ++i)
                    {
                        System.Type type = reader.GetFieldType(i);
                        string name = reader.GetName(i);
                        // Columns take the reader's CLR types, for example a money column becomes
                        // System.Decimal, so code indexing the table gets those types.
                        table.Columns.Add(name, type);
                    }
                    
                    // Create a new row for each line returned in the SqlDataReader
                    while(reader.Read())
                    {
                        System.Data.DataRow row = table.NewRow();
                        object[] buffer = new object[reader.FieldCount];
                        // Get the SqlDataReader values and put them into an Object array
                        reader.GetValues(buffer);
                        // Place the Object array into the DataRow
                        row.ItemArray = buffer;
                        // Add the new DataRow to the DataTable
                        table.Rows.Add(row);
                    }
                    // Needed before the return value can be read below.
                    reader.Close();
                }
                }
                finally
                {
                    connection.Close();
                }
                // Read after the connection is closed; the value stays on the parameter.
                returnValue = (int)cmd.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
            }
            else
            {
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }
        #endregion

        #region Customer Contact Methods
        private static int Get_Customer_Contacts(System.Data.SqlClient.SqlConnection connection, ref System.Data.DataTable table, int Customer_ID_1){
            int returnValue = 0;

            System.Data.SqlClient.SqlCommand cmd = null;
            System.Data.SqlClient.SqlDataReader reader = null;

            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }

            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                cmd = new System.Data.SqlClient.SqlCommand("Get_Customer_Contacts", connection);

                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.Parameters["@RETURN_VALUE"].Value = returnValue;

                cmd.Parameters.Add("@Customer_ID_1", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Customer_ID_1"].Direction = System.Data.ParameterDirection.Input;
                // The customer ID has already been checked for existence by the public caller
                // before it is bound here.
                cmd.Parameters["@Customer_ID_1"].Value = Customer_ID_1;

                if (table != null)
                {
                    reader = cmd.ExecuteReader();
                }
                else
                {
                    cmd.ExecuteNonQuery();
                }

                if(table != null && reader != null)
                {
                    table.Clear();

                    // Foreach DataColumn set a new column entry in the DataTable Table
                    table.Columns.Clear();
                    for(int i = 0; i < reader.FieldCount; ++i)
                    {
                        System.Type type = reader.GetFieldType(i);
                        string name = reader.GetName(i);
                        table.Columns.Add(name, type);
                    }
                    
                    // Create a new row for each line returned in the SqlDataReader
                    while(reader.Read())
                    {
                        // NewRow gives a row that matches the columns just built, so ItemArray can
                        // take the buffer in the same order.
                        System.Data.DataRow row = table.NewRow();
                        object[] buffer = new object[reader.FieldCount];
                        // Get the SqlDataReader values and put them into an Object array
                        reader.GetValues(buffer);
                        // Place the Object array into the DataRow
                        row.ItemArray = buffer;
                        // Add the new DataRow to the DataTable
                        table.Rows.Add(row);
                    }
                    // The finally below does not close the reader, so this is its only close.
                    reader.Close();
                }
                }
                finally
                {
                    connection.Close();
                }
                // The return code is produced by the procedure, not by counting rows.
                returnValue = (int)cmd.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
            }
            else
            {
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }
        #endregion

        #region Customer Credit Memo Methods
        private static int Get_Customer_Credit_Memos(System.Data.SqlClient.SqlConnection connection, ref System.Data.DataTable table, int Customer_ID_1){
            int returnValue = 0;

            System.Data.SqlClient.SqlCommand cmd = null;
            System.Data.SqlClient.SqlDataReader reader = null;

            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }

            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                cmd = new System.Data.SqlClient.SqlCommand("Get_Customer_Credit_Memos", connection);

                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.Parameters["@RETURN_VALUE"].Value = returnValue;

                cmd.Parameters.Add("@Customer_ID_1", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Customer_ID_1"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Customer_ID_1"].Value = Customer_ID_1;

                if (table != null)
                {
                    // SQL errors raised here leave through the finally, which closes the
                    // connection before the caller wraps the exception.
                    reader = cmd.ExecuteReader();
                }
                else
                {
                    cmd.ExecuteNonQuery();
                }

                if(table != null && reader != null)
                {
                    table.Clear();

                    // Foreach DataColumn set a new column entry in the DataTable Table
                    table.Columns.Clear();
                    for(int i = 0; i < reader.FieldCount; ++i)
                    {
                        System.Type type = reader.GetFieldType(i);
                        string name = reader.GetName(i);
                        // Columns are added by reader name. If a result had duplicate column
                        // names, Columns.Add would throw a DuplicateNameException.
                        table.Columns.Add(name, type);
                    }
                    
                    // Create a new row for each line returned in the SqlDataReader
                    while(reader.Read())
                    {
                        System.Data.DataRow row = table.NewRow();
                        object[] buffer = new object[reader.FieldCount];
                        // Get the SqlDataReader values and put them into an Object array
                        reader.GetValues(buffer);
                        // Place the Object array into the DataRow
                        row.ItemArray = buffer;
                        // Add the new DataRow to the DataTable
                        table.Rows.Add(row);
                    }
                    // Closed before the finally so that the return value below is populated.
                    reader.Close();
                }
                }
                finally
                {
                    connection.Close();
                }
                // Read only when the copy finished without an exception.
                returnValue = (int)cmd.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
            }
            else
            {
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }
        #endregion

        #region Customer Invoice Methods
        /// <summary>
        /// Runs Get_Customer_Invoice_Objects with two inputs, the customer ID and a status, and
        /// fills table; Get_Customer_Invoice_List calls it. It is the only helper here with a
        /// second input parameter.
        /// </summary>
        private static int Get_Customer_Invoice_Objects(System.Data.SqlClient.SqlConnection connection, ref System.Data.DataTable table, int Customer_ID_1, int Status_2){
            int returnValue = 0;

            System.Data.SqlClient.SqlCommand cmd = null;
            System.Data.SqlClient.SqlDataReader reader = null;

            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }

            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                cmd = new System.Data.SqlClient.SqlCommand("Get_Customer_Invoice_Objects", connection);

                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.Parameters["@RETURN_VALUE"].Value = returnValue;

                cmd.Parameters.Add("@Customer_ID_1", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Customer_ID_1"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Customer_ID_1"].Value = Customer_ID_1;

                // The second input is bound to @Status_2; Get_Customer_Invoice_List passes its
                // Invoice_Status_ID here after checking that it exists.
                cmd.Parameters.Add("@Status_2", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Status_2"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Status_2"].Value = Status_2;

                if (table != null)
                {
                    reader = cmd.ExecuteReader();
                }
                else
                {
                    cmd.ExecuteNonQuery();
                }

                if(table != null && reader != null)
                {
                    // Invoice rows from any earlier use of the table are discarded.
                    table.Clear();

                    // Foreach DataColumn set a new column entry in the DataTable Table
                    table.Columns.Clear();
                    for(int i = 0; i < reader.FieldCount; ++i)
                    {
                        System.Type type = reader.GetFieldType(i);
                        string name = reader.GetName(i);
                        table.Columns.Add(name, type);
                    }
                    
                    // Create a new row for each line returned in the SqlDataReader
                    while(reader.Read())
                    {
                        System.Data.DataRow row = table.NewRow();
                        object[] buffer = new object[reader.FieldCount];
                        // Get the SqlDataReader values and put them into an Object array
                        reader.GetValues(buffer);
                        // Place the Object array into the DataRow
                        row.ItemArray = buffer;
                        // Add the new DataRow to the DataTable
                        table.Rows.Add(row);
                    }
                    // Closing the reader here is required before @RETURN_VALUE holds the
                    // procedure's value.
                    reader.Close();
                }
                }
                finally
                {
                    connection.Close();
                }
                // Skipped when the try threw; the caller then gets only the exception.
                returnValue = (int)cmd.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
            }
            else
            {
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }
        #endregion

        #region Customer Pickup Methods
        private static int Get_Customer_Pickups(System.Data.SqlClient.SqlConnection connection, ref System.Data.DataTable table, int Customer_ID_1){
            int returnValue = 0;

            System.Data.SqlClient.SqlCommand cmd = null;
            System.Data.SqlClient.SqlDataReader reader = null;

            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }

            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // Open happens outside the try, so an open failure skips the finally; no reader
                // exists at that point.
                connection.Open();
                try
                {
                cmd = new System.Data.SqlClient.SqlCommand("Get_Customer_Pickups", connection);

                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.Parameters["@RETURN_VALUE"].Value = returnValue;

                cmd.Parameters.Add("@Customer_ID_1", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Customer_ID_1"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Customer_ID_1"].Value = Customer_ID_1;

                if (table != null)
                {
                    reader = cmd.ExecuteReader();
                }
                else
                {
                    cmd.ExecuteNonQuery();
                }

                if(table != null && reader != null)
                {
                    // A fresh table from the caller stays empty; a reused one loses its old rows
                    // and columns.
                    table.Clear();

                    // Foreach DataColumn set a new column entry in the DataTable Table
                    table.Columns.Clear();
                    for(int i = 0; i < reader.FieldCount; ++i)
                    {
                        System.Type type = reader.GetFieldType(i);
                        string name = reader.GetName(i);
                        table.Columns.Add(name, type);
                    }
                    
                    // Create a new row for each line returned in the SqlDataReader
                    while(reader.Read())
                    {
                        System.Data.DataRow row = table.NewRow();
                        object[] buffer = new object[reader.FieldCount];
                        // Get the SqlDataReader values and put them into an Object array
                        reader.GetValues(buffer);
                        // Place the Object array into the DataRow
                        row.ItemArray = buffer;
                        // Add the new DataRow to the DataTable
                        table.Rows.Add(row);
                    }
                    // The reader's only close; the finally handles just the connection.
                    reader.Close();
                }
                }
                finally
                {
                    connection.Close();
                }
                // Cast to int, matching the SqlDbType.Int declaration of @RETURN_VALUE.
                returnValue = (int)cmd.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
            }
            else
            {
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }
        #endregion

        #region Customer Billing Address Methods
        /// <summary>
        /// Runs PPDB_DAL_Get_Customer_Bill_To_Address_Data for one bill-to address ID and copies
        /// ten columns of each row into Address; Get_Customer_Bill_To_Address_Details calls it. The
        /// table receives the same rows.
        /// </summary>
        private static int PPDB_DAL_Get_Customer_Bill_To_Address_Data(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, int Customer_Bill_To_Address_ID_1, ref Structs.Select_Return_Objects.Misc.Select_Address_Return_Structure Address){
            int returnValue = 0;

            System.Data.SqlClient.SqlCommand cmd = null;
            System.Data.SqlClient.SqlDataReader reader = null;

            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }

            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                cmd = new System.Data.SqlClient.SqlCommand("PPDB_DAL_Get_Customer_Bill_To_Address_Data", connection);

                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.Parameters["@RETURN_VALUE"].Value = returnValue;

                cmd.Parameters.Add("@Customer_Bill_To_Address_ID_1", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Customer_Bill_To_Address_ID_1"].Direction = System.Data.ParameterDirection.Input;
                // The address ID has already been checked for existence by the public caller.
                cmd.Parameters["@Customer_Bill_To_Address_ID_1"].Value = Customer_Bill_To_Address_ID_1;

                if (table != null)
                {
                    reader = cmd.ExecuteReader();
                }
                else
                {
                    cmd.ExecuteNonQuery();
                }

                if(table != null && reader != null)
                {
                    table.Clear();

                    // Foreach DataColumn set a new column entry in the DataTable Table
                    table.Columns.Clear();
                    for(int i = 0; i < reader.FieldCount; ++i)
                    {
                        System.Type type = reader.GetFieldType(i);
                        string name = reader.GetName(i);
                        table.Columns.Add(name, type);
                    }
                    
                    // Create a new row for each line returned in the SqlDataReader
                    while(reader.Read())
                    {
                        System.Data.DataRow row = table.NewRow();
                        object[] buffer = new object[reader.FieldCount];
                        // Get the SqlDataReader values and put them into an Object array
                        reader.GetValues(buffer);
                        // Place the Object array into the DataRow
                        row.ItemArray = buffer;
                        // Add the new DataRow to the DataTable
                        table.Rows.Add(row);
                        // Positional mapping of ten columns: street number, street name, street
                        // sub number, city, state, post code, post sub code, note, title, and the
                        // address ID in column 9. Reordering the procedure's columns breaks this
                        // mapping.
                        Address.Address_Street_Number = (int)buffer.GetValue(0);
                        Address.Address_Street_Name = (string)buffer.GetValue(1);
                        Address.Address_Street_Sub_Number = (string)buffer.GetValue(2);
                        Address.Address_City = (string)buffer.GetValue(3);
                        Address.Address_State = (string)buffer.GetValue(4);
                        // Post codes are unboxed as int, so a post code stored as text, or a NULL,
                        // would throw InvalidCastException.
                        Address.Address_Post_Code = (int)buffer.GetValue(5);
                        Address.Address_Post_Sub_Code = (int)buffer.GetValue(6);
                        Address.Address_Note = (string)buffer.GetValue(7);
                        Address.Address_Title = (string)buffer.GetValue(8);
                        // With several rows, only the last row's values remain in Address.
                        Address.Address_ID = (int)buffer.GetValue(9);
                    }
                    reader.Close();
                }
                // Closed inside the try after the reader, then again in the finally, where closing
                // a closed connection has no effect.
                connection.Close();
                returnValue = (int)cmd.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                    // On an exception the finally closes the reader and the connection before the
                    // exception reaches the caller.
                    connection.Close();
                }
            }
            else
            {
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }
        #endregion

        #region Customer Shipping Address Methods
        /// <summary>
        /// Ship-to counterpart of the bill-to data helper. It runs
        /// PPDB_DAL_Get_Customer_Ship_To_Address_Data and fills the same
        /// Select_Address_Return_Structure fields; Get_Customer_Ship_To_Address_Details calls it.
        /// </summary>
        private static int PPDB_DAL_Get_Customer_Ship_To_Address_Data(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, int Customer_Ship_To_Address_ID_1, ref Structs.Select_Return_Objects.Misc.Select_Address_Return_Structure Address){
            int returnValue = 0;

            System.Data.SqlClient.SqlCommand cmd = null;
            System.Data.SqlClient.SqlDataReader reader = null;

            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }

            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                cmd = new System.Data.SqlClient.SqlCommand("PPDB_DAL_Get_Customer_Ship_To_Address_Data", connection);

                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.Parameters["@RETURN_VALUE"].Value = returnValue;

                cmd.Parameters.Add("@Customer_Ship_To_Address_ID_1", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Customer_Ship_To_Address_ID_1"].Direction = System.Data.ParameterDirection.Input;
                // This is the ship-to address ID, checked by Exists_Customer_Ship_To_Address_ID in
                // the public caller.
                cmd.Parameters["@Customer_Ship_To_Address_ID_1"].Value = Customer_Ship_To_Address_ID_1;

                if (table != null)
                {
                    reader = cmd.ExecuteReader();
                }
                else
                {
                    cmd.ExecuteNonQuery();
                }

                if(table != null && reader != null)
                {
                    table.Clear();

                    // Foreach DataColumn set a new column entry in the DataTable Table
                    table.Columns.Clear();
                    for(int i = 0; i < reader.FieldCount; ++i)
                    {
                        System.Type type = reader.GetFieldType(i);
                        string name = reader.GetName(i);
                        table.Columns.Add(name, type);
                    }
                    
                    // Create a new row for each line returned in the SqlDataReader
                    while(reader.Read())
                    {
                        System.Data.DataRow row = table.NewRow();
                        object[] buffer = new object[reader.FieldCount];
                        // Get the SqlDataReader values and put them into an Object array
                        reader.GetValues(buffer);
                        // Place the Object array into the DataRow
                        row.ItemArray = buffer;
                        // Add the new DataRow to the DataTable
                        table.Rows.Add(row);
                        // Uses the same ten-column layout as the bill-to helper, so both
                        // procedures must return those columns in the same order.
                        Address.Address_Street_Number = (int)buffer.GetValue(0);
                        Address.Address_Street_Name = (string)buffer.GetValue(1);
                        Address.Address_Street_Sub_Number = (string)buffer.GetValue(2);
                        Address.Address_City = (string)buffer.GetValue(3);
                        Address.Address_State = (string)buffer.GetValue(4);
                        // int unboxing: a NULL or non-int post code column throws
                        // InvalidCastException.
                        Address.Address_Post_Code = (int)buffer.GetValue(5);
                        Address.Address_Post_Sub_Code = (int)buffer.GetValue(6);
                        Address.Address_Note = (string)buffer.GetValue(7);
                        Address.Address_Title = (string)buffer.GetValue(8);
                        // The ID comes from column 9 of the result, not from the input parameter.
                        Address.Address_ID = (int)buffer.GetValue(9);
                    }
                    reader.Close();
                }
                connection.Close();
                // Read after both the reader and the connection are closed.
                returnValue = (int)cmd.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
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
            else
            {
                // An open connection is refused and nothing is run.
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }
        #endregion

        #region Customer Products Methods
        private static int PPDB_DAL_Get_Customer_Product_Details(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, int Customer_Product_ID, ref Structs.Select_Return_Objects.Customer.Select_Customer_Product_Details_Return_Structure Product_Details){
            int returnValue = 0;

            System.Data.SqlClient.SqlCommand cmd = null;
            System.Data.SqlClient.SqlDataReader reader = null;

            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }

            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                cmd = new System.Data.SqlClient.SqlCommand("PPDB_DAL_Get_Customer_Product_Details", connection);

                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.Parameters["@RETURN_VALUE"].Value = returnValue;

                cmd.Parameters.Add("@Customer_Product_ID", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Customer_Product_ID"].Direction = System.Data.ParameterDirection.Input;
                // Bound without a _1 suffix, matching this procedure's parameter name.
                cmd.Parameters["@Customer_Product_ID"].Value = Customer_Product_ID;

                if (table != null)
                {
                    reader = cmd.ExecuteReader();
                }
                else
                {
                    cmd.ExecuteNonQuery();
                }

                if(table != null && reader != null)
                {
                    table.Clear();

                    // Foreach DataColumn set a new column entry in the DataTable Table
                    table.Columns.Clear();
                    for(int i = 0; i < reader.FieldCount; ++i)
                    {
                        System.Type type = reader.GetFieldType(i);
                        string name = reader.GetName(i);
                        table.Columns.Add(name, type);
                    }
                    
                    // Create a new row for each line returned in the SqlDataReader
                    while(reader.Read())
                    {
                        System.Data.DataRow row = table.NewRow();
                        object[] buffer = new object[reader.FieldCount];
                        // Get the SqlDataReader values and put them into an Object array
                        reader.GetValues(buffer);
                        // Place the Object array into the DataRow
                        row.ItemArray = buffer;
                        // Add the new DataRow to the DataTable
                        table.Rows.Add(row);
                        // Columns 0 to 7 are read as strings; a NULL in any of them arrives as
                        // DBNull and makes its cast throw.
                        Product_Details.Broker_Product_Description  = (string)buffer.GetValue(0);
                        Product_Details.Portion_Description  = (string)buffer.GetValue(1);
                        Product_Details.Standard_Pack_Name  = (string)buffer.GetValue(2);
                        Product_Details.Standard_Pack_2_Name  = (string)buffer.GetValue(3);
                        Product_Details.AP_To_SP  = (string)buffer.GetValue(4);
                        Product_Details.Product_Obvirex_ID = (string)buffer.GetValue(5);
                        Product_Details.Vendor_Product_Identification  = (string)buffer.GetValue(6);
                        Product_Details.Vendor_Name  = (string)buffer.GetValue(7);
                        // Cost and price columns are unboxed as Decimal, which matches SQL decimal
                        // or money columns. A float column would arrive as Double and make the
                        // cast throw.
                        Product_Details.Product_Cost = (Decimal)buffer.GetValue(8);
                        Product_Details.Vendor_2_Name  = (string)buffer.GetValue(9);
                        Product_Details.Alternate_Vendor_Cost = (Decimal)buffer.GetValue(10);
                        Product_Details.Product_Price = (Decimal)buffer.GetValue(11);
                        // Columns 12 and 13 are read as int. With several rows, only the last
                        // row's fourteen values remain in Product_Details.
                        Product_Details.Bid_Weekly  = (int)buffer.GetValue(12);
                        Product_Details.Bid_Monthly  = (int)buffer.GetValue(13);
                    }
                    reader.Close();
                }
                // The connection closes before @RETURN_VALUE is read; the value stays on the
                // parameter.
                connection.Close();
                returnValue = (int)cmd.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                    // Also runs after the return inside the try; closing the already closed
                    // connection has no effect.
                    connection.Close();
                }
            }
            else
            {
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }
        #endregion
    }
}
