using System;

namespace Flash_Utils
{
    public partial class Flash_DB_Registration
    {
        #region Create History

        /// <summary>
        /// Records a customer product history titled History_Title for Broker_ID and returns the
        /// procedure's return value. The connection must be non-null and closed; this method opens
        /// it and closes it again before returning.
        /// </summary>
        private static int Flash_Create_Customer_Product_History(System.Data.SqlClient.SqlConnection connection,
            System.Data.DataTable table, int Broker_ID, string History_Title)
        {
            // set default return value
            int RETURN_VALUE = 0;

            // declare variable for procedure
            System.Data.SqlClient.SqlCommand command = null;

            // make sure connection is present
            if (connection == null)
            {
                // A null connection is rejected before any database work starts.
                throw new System.ArgumentException("The connection object cannot be null");
            }

            // make sure connection is closed
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // open connection
                connection.Open();
                try
                {

                // instantiate command object
                command = new System.Data.SqlClient.SqlCommand("insert_Customer_Product_History_1", connection);

                // set command object properties
                command.CommandType = System.Data.CommandType.StoredProcedure;

                // set return parameter
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                // The procedure's RETURN statement value arrives through this parameter and is
                // read back after execution as the method's result.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                // Zero is the starting value and is also what the method reports if the procedure
                // sets nothing else.
                command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;

                // set desired parameters
                command.Parameters.Add("@History_Title_1", System.Data.SqlDbType.VarChar, 100);
                command.Parameters["@History_Title_1"].Direction = System.Data.ParameterDirection.Input;
                command.Parameters["@History_Title_1"].Value = History_Title;

                // Started and Ended both get today's date with the time part cut to midnight, so
                // the history covers one local calendar day.
                command.Parameters.Add("@Started_2", System.Data.SqlDbType.DateTime, 8);
                command.Parameters["@Started_2"].Direction = System.Data.ParameterDirection.Input;
                command.Parameters["@Started_2"].Value = System.DateTime.Now.Date;

                command.Parameters.Add("@Ended_3", System.Data.SqlDbType.DateTime, 8);
                command.Parameters["@Ended_3"].Direction = System.Data.ParameterDirection.Input;
                command.Parameters["@Ended_3"].Value = System.DateTime.Now.Date;

                command.Parameters.Add("@Broker_ID_4", System.Data.SqlDbType.Int, 0);
                command.Parameters["@Broker_ID_4"].Direction = System.Data.ParameterDirection.Input;
                command.Parameters["@Broker_ID_4"].Value = Broker_ID;

                // execute the command
                if (table != null)
                {
                    // When a table is passed, the command runs as a reader and no rows are copied
                    // into the table; only the return value is used.
                    command.ExecuteReader().Close();
                }
                else
                {
                    // Both SQL and non-SQL failures are rethrown as the library's own exception
                    // types. The original message is kept in the text, but the inner exception is
                    // not attached.
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    // deal with any custom SQL exception
                    catch (System.Data.SqlClient.SqlException s_ex)
                    {
                        // throw our custom exception
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception(
                            "PPDB_DAL SQL Exception Encountered - " + s_ex.Message.ToString());
                    }
                    // deal with any unsuspected SQL exception
                    catch (System.Exception ex)
                    {
                        // throw our custom exception
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception(
                            "PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());
                    }
                }

                }
                finally
                {
                    // close connection
                    connection.Close();
                }

                // return record id
                RETURN_VALUE = (int)command.Parameters["@RETURN_VALUE"].Value;
                return RETURN_VALUE;
            }
            else
            {
                // A connection that is already open, or is in any state other than Closed, is
                // refused so that this method alone controls when it opens and closes.
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }

        #endregion

        #region DB Security Stuff

        /// <summary>
        /// Writes the add, delete, modify, view-reports and execute-bid-process flags for User_ID.
        /// If a table is passed, it is refilled with any rows the procedure returns. The connection
        /// must be non-null and closed.
        /// </summary>
        private static int Flash_Update_User_Permissions(System.Data.SqlClient.SqlConnection connection,
            System.Data.DataTable table, int User_ID, int Add, int Del, int Mod,
            int View, int EBP)
        {
            // set default return value
            int RETURN_VALUE = 0;

            // declare variables for procedure
            System.Data.SqlClient.SqlCommand command = null;
            // Stays null when no table is passed, which is how the fill step below knows to skip.
            System.Data.SqlClient.SqlDataReader reader = null;

            // make sure connection is present
            if (connection == null)
            {
                // A null connection is rejected before any database work starts.
                throw new System.ArgumentException("The connection object cannot be null");
            }

            // make sure connection is closed
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // open connection
                connection.Open();
                try
                {

                // instantiate command object
                command = new System.Data.SqlClient.SqlCommand("Flash_update_User_Permissions", connection);

                // set command object properties
                command.CommandType = System.Data.CommandType.StoredProcedure;

                // set return parameter
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                // The procedure's return value comes back through this parameter once execution
                // ends.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                // Zero is the starting value and is also what the method reports if the procedure
                // sets nothing else.
                command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;

                // set desired parameters
                command.Parameters.Add("@System_User_ID_1", System.Data.SqlDbType.Int, 4);
                command.Parameters["@System_User_ID_1"].Direction = System.Data.ParameterDirection.Input;
                command.Parameters["@System_User_ID_1"].Value = User_ID;

                command.Parameters.Add("@Add_Records_2", System.Data.SqlDbType.Int, 4);
                command.Parameters["@Add_Records_2"].Direction = System.Data.ParameterDirection.Input;
                command.Parameters["@Add_Records_2"].Value = Add;

                command.Parameters.Add("@Delete_Records_3", System.Data.SqlDbType.Int, 4);
                command.Parameters["@Delete_Records_3"].Direction = System.Data.ParameterDirection.Input;
                command.Parameters["@Delete_Records_3"].Value = Del;

                command.Parameters.Add("@Modify_Records_4", System.Data.SqlDbType.Int, 4);
                command.Parameters["@Modify_Records_4"].Direction = System.Data.ParameterDirection.Input;
                command.Parameters["@Modify_Records_4"].Value = Mod;

                command.Parameters.Add("@View_Reports_5", System.Data.SqlDbType.Int, 4);
                command.Parameters["@View_Reports_5"].Direction = System.Data.ParameterDirection.Input;
                command.Parameters["@View_Reports_5"].Value = View;

                command.Parameters.Add("@Execute_Bid_Process_6", System.Data.SqlDbType.Int, 4);
                command.Parameters["@Execute_Bid_Process_6"].Direction = System.Data.ParameterDirection.Input;
                command.Parameters["@Execute_Bid_Process_6"].Value = EBP;

                // execute the command
                if (table != null)
                {
                    // The reader keeps the connection busy until it is closed below, so nothing
                    // else may run on this connection before the fill loop finishes.
                    reader = command.ExecuteReader();
                }
                else
                {
                    // A failure here is shown to the user in a modal dialog and is not rethrown.
                    // Execution then carries on to close the connection and return.
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Exception ex)
                    {
                        // ShowDialog blocks until the user dismisses the box, so this data call
                        // must run on a thread that can show Windows Forms UI.
                        Flash.FlashBox Flash_Bpx =
                            new Flash.FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.",
                            "Flash! General Error", Flash.BoxType.Error, Flash.BoxButtons.OK, ex);
                        Flash_Bpx.ShowDialog();
                        Flash_Bpx.Close();
                    }
                }

                // if table is present, fill table
                if (table != null && reader != null)
                {
                    // clear columns and rows
                    table.Clear();
                    // The existing schema is dropped as well as the rows, because the columns are
                    // rebuilt from whatever the reader reports. A caller's typed columns or
                    // constraints do not survive this.
                    table.Columns.Clear();

                    // add column to table for each column in data reader
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // get column type
                        System.Type fieldType = reader.GetFieldType(i);

                        // get column name
                        string fieldName = reader.GetName(i);

                        // add column to table
                        table.Columns.Add(fieldName, fieldType);
                    }

                    // add row to table for each row in the data reader
                    while (reader.Read())
                    {
                        // create a new row
                        System.Data.DataRow newRow = table.NewRow();

                        // add each value from reader to new row
                        object[] newRowValues = new object[reader.FieldCount];
                        // GetValues fills the array in column order, which matches the column
                        // order added above, so ItemArray lines up field by field. Database nulls
                        // arrive as DBNull.Value.
                        reader.GetValues(newRowValues);
                        // If the procedure returns no rows, the table ends up with columns but no
                        // rows.
                        newRow.ItemArray = newRowValues;

                        // add new row to row collection of table
                        table.Rows.Add(newRow);
                    }

                    // close data reader
                    reader.Close();
                }

                }
                finally
                {
                    // close connection
                    connection.Close();
                }

                // return record id
                RETURN_VALUE = (int)command.Parameters["@RETURN_VALUE"].Value;
                // The reader is closed before this line because a ReturnValue parameter only
                // receives its value once the result set is closed. If you move reader.Close below
                // this read, the value will not be there yet.
                return RETURN_VALUE;
            }
            else
            {
                // An open connection is refused so that this method alone controls when it opens
                // and closes.
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }

        #endregion

        #region PO Image Stuff

        /// <summary>
        /// Stores a new picture for Broker_ID along with its pixel width and height, and returns
        /// the procedure's return value. The connection must be non-null and closed.
        /// </summary>
        private static int Flash_Create_PO_Image(System.Data.SqlClient.SqlConnection connection,
            System.Data.DataTable table, int Broker_ID, int Image_X, int Image_Y,
            byte[] Image_In)
        {
            // set default return value
            int RETURN_VALUE = 0;

            // declare variable for procedure
            System.Data.SqlClient.SqlCommand command = null;

            // make sure connection is present
            if (connection == null)
            {
                // A null connection is rejected before any database work starts.
                throw new System.ArgumentException("The connection object cannot be null");
            }

            // make sure connection is closed
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // open connection
                connection.Open();
                try
                {

                // instantiate command object
                command = new System.Data.SqlClient.SqlCommand("Flash_Insert_Broker_Picture", connection);

                // set command object properties
                command.CommandType = System.Data.CommandType.StoredProcedure;

                // set return parameter
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                // The procedure's return value comes back through this parameter once execution
                // ends.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                // Zero is the starting value and is also what the method reports if the procedure
                // sets nothing else.
                command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;

                // set desired parameters
                command.Parameters.Add("@Broker_ID_1", System.Data.SqlDbType.Int, 0);
                command.Parameters["@Broker_ID_1"].Direction = System.Data.ParameterDirection.Input;
                command.Parameters["@Broker_ID_1"].Value = Broker_ID;

                command.Parameters.Add("@Image_Size_X_2", System.Data.SqlDbType.Int, 0);
                command.Parameters["@Image_Size_X_2"].Direction = System.Data.ParameterDirection.Input;
                command.Parameters["@Image_Size_X_2"].Value = Image_X;

                command.Parameters.Add("@Image_Size_Y_3", System.Data.SqlDbType.Int, 0);
                command.Parameters["@Image_Size_Y_3"].Direction = System.Data.ParameterDirection.Input;
                command.Parameters["@Image_Size_Y_3"].Value = Image_Y;

                // The parameter size is taken from the byte array length, so Image_In must not be
                // null. With a null array this line throws a NullReferenceException before
                // anything is sent. For example, a 2048-byte array gives a parameter size of 2048.
                command.Parameters.Add("@Image_Blob_4", System.Data.SqlDbType.Image, Image_In.Length);
                command.Parameters["@Image_Blob_4"].Direction = System.Data.ParameterDirection.Input;
                command.Parameters["@Image_Blob_4"].Value = Image_In;

                // execute the command
                if (table != null)
                {
                    // When a table is passed, the command runs as a reader and no rows are copied
                    // into the table; only the return value is used.
                    command.ExecuteReader().Close();
                }
                else
                {
                    // Both SQL and non-SQL failures are rethrown as the library's own exception
                    // types. Only the message text is kept.
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    // deal with any custom SQL exception
                    catch (System.Data.SqlClient.SqlException s_ex)
                    {
                        // throw our custom exception
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception(
                            "PPDB_DAL SQL Exception Encountered - " + s_ex.Message.ToString());
                    }
                    // deal with any unsuspected SQL exception
                    catch (System.Exception ex)
                    {
                        // throw our custom exception
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception(
                            "PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());
                    }
                }

                }
                finally
                {
                    // close connection
                    connection.Close();
                }

                // return record id
                RETURN_VALUE = (int)command.Parameters["@RETURN_VALUE"].Value;
                return RETURN_VALUE;
            }
            else
            {
                // An open connection is refused so that this method alone controls when it opens
                // and closes.
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Replaces the stored picture for Broker_ID with Image_In and returns the procedure's
        /// return value. If a table is passed, it is refilled with any rows the procedure returns.
        /// The connection must be non-null and closed.
        /// </summary>
        private static int Flash_Update_PO_Image(System.Data.SqlClient.SqlConnection connection,
            System.Data.DataTable table, int Broker_ID, byte[] Image_In)
        {
            // set default return value
            int RETURN_VALUE = 0;

            // declare variables for procedure
            System.Data.SqlClient.SqlCommand command = null;
            // Stays null when no table is passed, which is how the fill step below knows to skip.
            System.Data.SqlClient.SqlDataReader reader = null;

            // make sure connection is present
            if (connection == null)
            {
                // A null connection is rejected before any database work starts.
                throw new System.ArgumentException("The connection object cannot be null");
            }

            // make sure connection is closed
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // open connection
                connection.Open();
                try
                {

                // instantiate command object
                command = new System.Data.SqlClient.SqlCommand("Flash_Update_Broker_Picture", connection);

                // set command object properties
                command.CommandType = System.Data.CommandType.StoredProcedure;

                // set return parameter
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                // The procedure's return value comes back through this parameter once execution
                // ends.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                // Zero is the starting value and is also what the method reports if the procedure
                // sets nothing else.
                command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;

                // set desired parameters
                command.Parameters.Add("@Broker_ID_1", System.Data.SqlDbType.Int, 4);
                command.Parameters["@Broker_ID_1"].Direction = System.Data.ParameterDirection.Input;
                command.Parameters["@Broker_ID_1"].Value = Broker_ID;

                // The size comes from Image_In.Length, so a null array throws here before the
                // command runs.
                command.Parameters.Add("@Image_Blob_2", System.Data.SqlDbType.Image, Image_In.Length);
                command.Parameters["@Image_Blob_2"].Direction = System.Data.ParameterDirection.Input;
                command.Parameters["@Image_Blob_2"].Value = Image_In;

                // execute the command
                if (table != null)
                {
                    // The reader holds the connection until it is closed below.
                    reader = command.ExecuteReader();
                }
                else
                {
                    // A failure is shown to the user in a modal dialog and is not rethrown. The
                    // method then closes the connection and returns.
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Exception ex)
                    {
                        // ShowDialog blocks until the user dismisses the box, so this call must
                        // run on a thread that can show Windows Forms UI.
                        Flash.FlashBox Flash_Bpx =
                            new Flash.FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.",
                            "Flash! General Error", Flash.BoxType.Error, Flash.BoxButtons.OK, ex);
                        Flash_Bpx.ShowDialog();
                        Flash_Bpx.Close();
                    }
                }

                // if table is present, fill table
                if (table != null && reader != null)
                {
                    // clear columns and rows
                    table.Clear();
                    // The columns are rebuilt from the reader, so any schema the caller set up on
                    // the table is discarded.
                    table.Columns.Clear();

                    // add column to table for each column in data reader
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // get column type
                        System.Type fieldType = reader.GetFieldType(i);

                        // get column name
                        string fieldName = reader.GetName(i);

                        // add column to table
                        table.Columns.Add(fieldName, fieldType);
                    }

                    // add row to table for each row in the data reader
                    while (reader.Read())
                    {
                        // create a new row
                        System.Data.DataRow newRow = table.NewRow();

                        // add each value from reader to new row
                        object[] newRowValues = new object[reader.FieldCount];
                        // GetValues fills the array in the same column order as the columns added
                        // above. Database nulls arrive as DBNull.Value.
                        reader.GetValues(newRowValues);
                        // Assigning ItemArray sets every column of the new row from the array at
                        // once.
                        newRow.ItemArray = newRowValues;

                        // add new row to row collection of table
                        table.Rows.Add(newRow);
                    }

                    // close data reader
                    reader.Close();
                }

                }
                finally
                {
                    // close connection
                    connection.Close();
                }

                // return record id
                RETURN_VALUE = (int)command.Parameters["@RETURN_VALUE"].Value;
                // The reader must already be closed at this point for the ReturnValue parameter to
                // hold its value.
                return RETURN_VALUE;
            }
            else
            {
                // An open connection is refused so that this method alone controls when it opens
                // and closes.
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }

        #endregion

        #region Invoice Stuff

        /// <summary>
        /// Sets the status of the customer invoice Order_ID to Status and returns the procedure's
        /// return value. If a table is passed, it is refilled with any rows the procedure returns.
        /// The connection must be non-null and closed.
        /// </summary>
        private static int Flash_Close_Order(System.Data.SqlClient.SqlConnection connection,
            System.Data.DataTable table, int Order_ID, int Status)
        {
            // set default return value
            int RETURN_VALUE = 0;

            // declare variables for procedure
            System.Data.SqlClient.SqlCommand command = null;
            // Stays null when no table is passed, which is how the fill step below knows to skip.
            System.Data.SqlClient.SqlDataReader reader = null;

            // make sure connection is present
            if (connection == null)
            {
                // A null connection is rejected before any database work starts.
                throw new System.ArgumentException("The connection object cannot be null");
            }

            // make sure connection is closed
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // open connection
                connection.Open();
                try
                {

                // instantiate command object
                command = new System.Data.SqlClient.SqlCommand("Flash_Close_Order", connection);

                // set command object properties
                command.CommandType = System.Data.CommandType.StoredProcedure;

                // set return parameter
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                // The procedure's return value comes back through this parameter once execution
                // ends.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                // Zero is the starting value and is also what the method reports if the procedure
                // sets nothing else.
                command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;

                // set desired parameters
                command.Parameters.Add("@Customer_Invoice_Object_ID_1", System.Data.SqlDbType.Int, 4);
                command.Parameters["@Customer_Invoice_Object_ID_1"].Direction = System.Data.ParameterDirection.Input;
                // Order_ID is sent as the customer invoice object id, and Status is sent as that
                // object's status.
                command.Parameters["@Customer_Invoice_Object_ID_1"].Value = Order_ID;

                command.Parameters.Add("@Customer_Invoice_Object_Status_2", System.Data.SqlDbType.Int, 4);
                command.Parameters["@Customer_Invoice_Object_Status_2"].Direction = System.Data.ParameterDirection.Input;
                command.Parameters["@Customer_Invoice_Object_Status_2"].Value = Status;

                // execute the command
                if (table != null)
                {
                    // The reader holds the connection until it is closed below.
                    reader = command.ExecuteReader();
                }
                else
                {
                    // A failure is shown to the user in a modal dialog and is not rethrown. The
                    // method then closes the connection and returns.
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Exception ex)
                    {
                        // ShowDialog blocks until the user dismisses the box, so this call must
                        // run on a thread that can show Windows Forms UI.
                        Flash.FlashBox Flash_Bpx =
                            new Flash.FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.",
                            "Flash! General Error", Flash.BoxType.Error, Flash.BoxButtons.OK, ex);
                        Flash_Bpx.ShowDialog();
                        Flash_Bpx.Close();
                    }
                }

                // if table is present, fill table
                if (table != null && reader != null)
                {
                    // clear columns and rows
                    table.Clear();
                    // The columns are rebuilt from the reader, so any schema the caller set up on
                    // the table is discarded.
                    table.Columns.Clear();

                    // add column to table for each column in data reader
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // get column type
                        System.Type fieldType = reader.GetFieldType(i);

                        // get column name
                        string fieldName = reader.GetName(i);

                        // add column to table
                        table.Columns.Add(fieldName, fieldType);
                    }

                    // add row to table for each row in the data reader
                    while (reader.Read())
                    {
                        // create a new row
                        System.Data.DataRow newRow = table.NewRow();

                        // add each value from reader to new row
                        object[] newRowValues = new object[reader.FieldCount];
                        // GetValues fills the array in the same column order as the columns added
                        // above. Database nulls arrive as DBNull.Value.
                        reader.GetValues(newRowValues);
                        // Assigning ItemArray sets every column of the new row from the array at
                        // once.
                        newRow.ItemArray = newRowValues;

                        // add new row to row collection of table
                        table.Rows.Add(newRow);
                    }

                    // close data reader
                    reader.Close();
                }

                }
                finally
                {
                    // close connection
                    connection.Close();
                }

                // return record id
                RETURN_VALUE = (int)command.Parameters["@RETURN_VALUE"].Value;
                // The reader must already be closed at this point for the ReturnValue parameter to
                // hold its value.
                return RETURN_VALUE;
            }
            else
            {
                // An open connection is refused so that this method alone controls when it opens
                // and closes.
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }

        #endregion

        #region PO Status Stuff

        /// <summary>
        /// Sets the status of purchase order PO_ID to Status and returns the procedure's return
        /// value. If a table is passed, it is refilled with any rows the procedure returns. The
        /// connection must be non-null and closed.
        /// </summary>
        private static int Flash_Update_PO_Status(System.Data.SqlClient.SqlConnection connection,
            System.Data.DataTable table, int PO_ID, int Status)
        {
            // set default return value
            int RETURN_VALUE = 0;

            // declare variables for procedure
            System.Data.SqlClient.SqlCommand command = null;
            // Stays null when no table is passed, which is how the fill step below knows to skip.
            System.Data.SqlClient.SqlDataReader reader = null;

            // make sure connection is present
            if (connection == null)
            {
                // A null connection is rejected before any database work starts.
                throw new System.ArgumentException("The connection object cannot be null");
            }

            // make sure connection is closed
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // open connection
                connection.Open();
                try
                {

                // instantiate command object
                command = new System.Data.SqlClient.SqlCommand("Flash_update_PO_Status", connection);

                // set command object properties
                command.CommandType = System.Data.CommandType.StoredProcedure;

                // set return parameter
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                // The procedure's return value comes back through this parameter once execution
                // ends.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                // Zero is the starting value and is also what the method reports if the procedure
                // sets nothing else.
                command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;

                // set desired parameters
                command.Parameters.Add("@PO_ID_1", System.Data.SqlDbType.Int, 4);
                command.Parameters["@PO_ID_1"].Direction = System.Data.ParameterDirection.Input;
                command.Parameters["@PO_ID_1"].Value = PO_ID;

                command.Parameters.Add("@PO_Status_2", System.Data.SqlDbType.Int, 4);
                command.Parameters["@PO_Status_2"].Direction = System.Data.ParameterDirection.Input;
                command.Parameters["@PO_Status_2"].Value = Status;

                // execute the command
                if (table != null)
                {
                    // The reader holds the connection until it is closed below.
                    reader = command.ExecuteReader();
                }
                else
                {
                    // A failure is shown to the user in a modal dialog and is not rethrown. The
                    // method then closes the connection and returns.
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Exception ex)
                    {
                        // ShowDialog blocks until the user dismisses the box, so this call must
                        // run on a thread that can show Windows Forms UI.
                        Flash.FlashBox Flash_Bpx =
                            new Flash.FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.",
                            "Flash! General Error", Flash.BoxType.Error, Flash.BoxButtons.OK, ex);
                        Flash_Bpx.ShowDialog();
                        Flash_Bpx.Close();
                    }
                }

                // if table is present, fill table
                if (table != null && reader != null)
                {
                    // clear columns and rows
                    table.Clear();
                    // The columns are rebuilt from the reader, so any schema the caller set up on
                    // the table is discarded.
                    table.Columns.Clear();

                    // add column to table for each column in data reader
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // get column type
                        System.Type fieldType = reader.GetFieldType(i);

                        // get column name
                        string fieldName = reader.GetName(i);

                        // add column to table
                        table.Columns.Add(fieldName, fieldType);
                    }

                    // add row to table for each row in the data reader
                    while (reader.Read())
                    {
                        // create a new row
                        System.Data.DataRow newRow = table.NewRow();

                        // add each value from reader to new row
                        object[] newRowValues = new object[reader.FieldCount];
                        // GetValues fills the array in the same column order as the columns added
                        // above. Database nulls arrive as DBNull.Value.
                        reader.GetValues(newRowValues);
                        // Assigning ItemArray sets every column of the new row from the array at
                        // once.
                        newRow.ItemArray = newRowValues;

                        // add new row to row collection of table
                        table.Rows.Add(newRow);
                    }

                    // close data reader
                    reader.Close();
                }

                }
                finally
                {
                    // close connection
                    connection.Close();
                }

                // return record id
                RETURN_VALUE = (int)command.Parameters["@RETURN_VALUE"].Value;
                // The reader must already be closed at this point for the ReturnValue parameter to
                // hold its value.
                return RETURN_VALUE;
            }
            else
            {
                // An open connection is refused so that this method alone controls when it opens
                // and closes.
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }

        #endregion

        #region PO Delivery Stuff

        /// <summary>
        /// Sends Qty as the delivered quantity for vendor PO item Vendor_PO_Item_ID and returns the
        /// procedure's return value. If a table is passed, it is refilled with any rows the
        /// procedure returns. The connection must be non-null and closed.
        /// </summary>
        private static int Flash_Update_Vendor_PO_Item_Delivered_Qty(System.Data.SqlClient.SqlConnection connection,
            System.Data.DataTable table, int Vendor_PO_Item_ID, int Qty)
        {
            // set default return value
            int RETURN_VALUE = 0;

            // declare variables for procedure
            System.Data.SqlClient.SqlCommand command = null;
            // Stays null when no table is passed, which is how the fill step below knows to skip.
            System.Data.SqlClient.SqlDataReader reader = null;

            // make sure connection is present
            if (connection == null)
            {
                // A null connection is rejected before any database work starts.
                throw new System.ArgumentException("The connection object cannot be null");
            }

            // make sure connection is closed
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // open connection
                connection.Open();
                try
                {

                // instantiate command object
                command = new System.Data.SqlClient.SqlCommand("Flash_update_Vendor_PO_Item_Delivered_Qty", connection);

                // set command object properties
                command.CommandType = System.Data.CommandType.StoredProcedure;

                // set return parameter
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                // The procedure's return value comes back through this parameter once execution
                // ends.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                // Zero is the starting value and is also what the method reports if the procedure
                // sets nothing else.
                command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;

                // set desired parameters
                command.Parameters.Add("@Vendor_PO_Item_ID_1", System.Data.SqlDbType.Int, 4);
                command.Parameters["@Vendor_PO_Item_ID_1"].Direction = System.Data.ParameterDirection.Input;
                command.Parameters["@Vendor_PO_Item_ID_1"].Value = Vendor_PO_Item_ID;

                command.Parameters.Add("@Vendor_PO_Item_Quantity_Delivered_2", System.Data.SqlDbType.Int, 4);
                command.Parameters["@Vendor_PO_Item_Quantity_Delivered_2"].Direction = System.Data.ParameterDirection.Input;
                // Qty goes through unchanged. This method does not check it for zero or negative
                // values.
                command.Parameters["@Vendor_PO_Item_Quantity_Delivered_2"].Value = Qty;

                // execute the command
                if (table != null)
                {
                    // The reader holds the connection until it is closed below.
                    reader = command.ExecuteReader();
                }
                else
                {
                    // A failure is shown to the user in a modal dialog and is not rethrown. The
                    // method then closes the connection and returns.
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Exception ex)
                    {
                        // ShowDialog blocks until the user dismisses the box, so this call must
                        // run on a thread that can show Windows Forms UI.
                        Flash.FlashBox Flash_Bpx =
                            new Flash.FlashBox("Flash! encountered an exception.\r\nClick details to see the details of this exception.",
                            "Flash! General Error", Flash.BoxType.Error, Flash.BoxButtons.OK, ex);
                        Flash_Bpx.ShowDialog();
                        Flash_Bpx.Close();
                    }
                }

                // if table is present, fill table
                if (table != null && reader != null)
                {
                    // clear columns and rows
                    table.Clear();
                    // The columns are rebuilt from the reader, so any schema the caller set up on
                    // the table is discarded.
                    table.Columns.Clear();

                    // add column to table for each column in data reader
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // get column type
                        System.Type fieldType = reader.GetFieldType(i);

                        // get column name
                        string fieldName = reader.GetName(i);

                        // add column to table
                        table.Columns.Add(fieldName, fieldType);
                    }

                    // add row to table for each row in the data reader
                    while (reader.Read())
                    {
                        // create a new row
                        System.Data.DataRow newRow = table.NewRow();

                        // add each value from reader to new row
                        object[] newRowValues = new object[reader.FieldCount];
                        // GetValues fills the array in the same column order as the columns added
                        // above. Database nulls arrive as DBNull.Value.
                        reader.GetValues(newRowValues);
                        // Assigning ItemArray sets every column of the new row from the array at
                        // once.
                        newRow.ItemArray = newRowValues;

                        // add new row to row collection of table
                        table.Rows.Add(newRow);
                    }

                    // close data reader
                    reader.Close();
                }

                }
                finally
                {
                    // close connection
                    connection.Close();
                }

                // return record id
                RETURN_VALUE = (int)command.Parameters["@RETURN_VALUE"].Value;
                // The reader must already be closed at this point for the ReturnValue parameter to
                // hold its value.
                return RETURN_VALUE;
            }
            else
            {
                // An open connection is refused so that this method alone controls when it opens
                // and closes.
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }

        #endregion

        #region Sales Center Stuff

        /// <summary>
        /// Creates a sales center named Sales_Center_Name for Broker_ID and returns the procedure's
        /// return value. The connection must be non-null and closed.
        /// </summary>
        private static int Flash_Create_Sales_Center(System.Data.SqlClient.SqlConnection connection,
            System.Data.DataTable table, int Broker_ID, string Sales_Center_Name)
        {
            // set default return value
            int RETURN_VALUE = 0;

            // declare variable for procedure
            System.Data.SqlClient.SqlCommand command = null;

            // make sure connection is present
            if (connection == null)
            {
                // A null connection is rejected before any database work starts.
                throw new System.ArgumentException("The connection object cannot be null");
            }

            // make sure connection is closed
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // open connection
                connection.Open();
                try
                {

                // instantiate command object
                command = new System.Data.SqlClient.SqlCommand("Flash_Insert_Sales_Center_1", connection);

                // set command object properties
                command.CommandType = System.Data.CommandType.StoredProcedure;

                // set return parameter
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                // The procedure's return value comes back through this parameter once execution
                // ends.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                // Zero is the starting value and is also what the method reports if the procedure
                // sets nothing else.
                command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;

                // set desired parameters
                command.Parameters.Add("@Broker_ID_1", System.Data.SqlDbType.Int, 0);
                command.Parameters["@Broker_ID_1"].Direction = System.Data.ParameterDirection.Input;
                command.Parameters["@Broker_ID_1"].Value = Broker_ID;

                // The name is declared as VarChar of size 100. A longer string is cut to the
                // declared size when it is sent.
                command.Parameters.Add("@Sales_Center_Name_2", System.Data.SqlDbType.VarChar, 100);
                command.Parameters["@Sales_Center_Name_2"].Direction = System.Data.ParameterDirection.Input;
                command.Parameters["@Sales_Center_Name_2"].Value = Sales_Center_Name;

                // execute the command
                if (table != null)
                {
                    // When a table is passed, the command runs as a reader and no rows are copied
                    // into the table; only the return value is used.
                    command.ExecuteReader().Close();
                }
                else
                {
                    // Both SQL and non-SQL failures are rethrown as the library's own exception
                    // types. Only the message text is kept.
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    // deal with any custom SQL exception
                    catch (System.Data.SqlClient.SqlException s_ex)
                    {
                        // throw our custom exception
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception(
                            "PPDB_DAL SQL Exception Encountered - " + s_ex.Message.ToString());
                    }
                    // deal with any unsuspected SQL exception
                    catch (System.Exception ex)
                    {
                        // throw our custom exception
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception(
                            "PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());
                    }
                }

                }
                finally
                {
                    // close connection
                    connection.Close();
                }

                // return record id
                RETURN_VALUE = (int)command.Parameters["@RETURN_VALUE"].Value;
                return RETURN_VALUE;
            }
            else
            {
                // An open connection is refused so that this method alone controls when it opens
                // and closes.
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Binds sales center Sales_Center to category Category and returns the procedure's return
        /// value. The connection must be non-null and closed.
        /// </summary>
        private static int Flash_Create_Sales_Center_Association(System.Data.SqlClient.SqlConnection connection,
            System.Data.DataTable table, int Sales_Center, int Category)
        {
            // set default return value
            int RETURN_VALUE = 0;

            // declare variable for procedure
            System.Data.SqlClient.SqlCommand command = null;

            // make sure connection is present
            if (connection == null)
            {
                // A null connection is rejected before any database work starts.
                throw new System.ArgumentException("The connection object cannot be null");
            }

            // make sure connection is closed
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // open connection
                connection.Open();
                try
                {

                // instantiate command object
                command = new System.Data.SqlClient.SqlCommand("Flash_Bind_Sales_Center_To_Category_1", connection);

                // set command object properties
                command.CommandType = System.Data.CommandType.StoredProcedure;

                // set return parameter
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                // The procedure's return value comes back through this parameter once execution
                // ends.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                // Zero is the starting value and is also what the method reports if the procedure
                // sets nothing else.
                command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;

                // set desired parameters
                command.Parameters.Add("@Sales_Center_ID_1", System.Data.SqlDbType.Int, 0);
                command.Parameters["@Sales_Center_ID_1"].Direction = System.Data.ParameterDirection.Input;
                command.Parameters["@Sales_Center_ID_1"].Value = Sales_Center;

                command.Parameters.Add("@Category_ID_2", System.Data.SqlDbType.Int, 0);
                command.Parameters["@Category_ID_2"].Direction = System.Data.ParameterDirection.Input;
                command.Parameters["@Category_ID_2"].Value = Category;

                // execute the command
                if (table != null)
                {
                    // When a table is passed, the command runs as a reader and no rows are copied
                    // into the table; only the return value is used.
                    command.ExecuteReader().Close();
                }
                else
                {
                    // Both SQL and non-SQL failures are rethrown as the library's own exception
                    // types. Only the message text is kept.
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    // deal with any custom SQL exception
                    catch (System.Data.SqlClient.SqlException s_ex)
                    {
                        // throw our custom exception
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception(
                            "PPDB_DAL SQL Exception Encountered - " + s_ex.Message.ToString());
                    }
                    // deal with any unsuspected SQL exception
                    catch (System.Exception ex)
                    {
                        // throw our custom exception
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception(
                            "PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());
                    }
                }

                }
                finally
                {
                    // close connection
                    connection.Close();
                }

                // return record id
                RETURN_VALUE = (int)command.Parameters["@RETURN_VALUE"].Value;
                return RETURN_VALUE;
            }
            else
            {
                // An open connection is refused so that this method alone controls when it opens
                // and closes.
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Sets the sales amount of one sales activity row to Price and returns the procedure's
        /// return value. If a table is passed, it is refilled with any rows the procedure returns.
        /// The connection must be non-null and closed.
        /// </summary>
        private static int Flash_Update_Sales_Activity(System.Data.SqlClient.SqlConnection connection,
            System.Data.DataTable table, int Sales_Center_Activity_ID, decimal Price)
        {
            // set default return value
            int RETURN_VALUE = 0;

            // declare variables for procedure
            System.Data.SqlClient.SqlCommand command = null;
            // Stays null when no table is passed, which is how the fill step below knows to skip.
            System.Data.SqlClient.SqlDataReader reader = null;

            // make sure connection is present
            if (connection == null)
            {
                // A null connection is rejected before any database work starts.
                throw new System.ArgumentException("The connection object cannot be null");
            }

            // make sure connection is closed
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // open connection
                connection.Open();
                try
                {

                // instantiate command object
                command = new System.Data.SqlClient.SqlCommand("Flash_Update_Sales_Activity", connection);

                // set command object properties
                command.CommandType = System.Data.CommandType.StoredProcedure;

                // set return parameter
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                // The procedure's return value comes back through this parameter once execution
                // ends.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                // Zero is the starting value and is also what the method reports if the procedure
                // sets nothing else.
                command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;

                // set desired parameters
                command.Parameters.Add("@Sales_Center_Activity_ID_1", System.Data.SqlDbType.Int, 4);
                command.Parameters["@Sales_Center_Activity_ID_1"].Direction = System.Data.ParameterDirection.Input;
                command.Parameters["@Sales_Center_Activity_ID_1"].Value = Sales_Center_Activity_ID;

                // Precision and scale are left unset on this decimal parameter, so they are
                // inferred from the value of Price.
                command.Parameters.Add("@Sales_Amount_2", System.Data.SqlDbType.Decimal, 8);
                command.Parameters["@Sales_Amount_2"].Direction = System.Data.ParameterDirection.Input;
                command.Parameters["@Sales_Amount_2"].Value = Price;

                // execute the command
                if (table != null)
                {
                    // The reader holds the connection until it is closed below.
                    reader = command.ExecuteReader();
                }
                else
                {
                    // Unlike its neighbours, this call has no catch, so any exception goes
                    // straight to the caller, after the connection is closed.
                    command.ExecuteNonQuery();
                }

                // if table is present, fill table
                if (table != null && reader != null)
                {
                    // clear columns and rows
                    table.Clear();
                    // The columns are rebuilt from the reader, so any schema the caller set up on
                    // the table is discarded.
                    table.Columns.Clear();

                    // add column to table for each column in data reader
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // get column type
                        System.Type fieldType = reader.GetFieldType(i);

                        // get column name
                        string fieldName = reader.GetName(i);

                        // add column to table
                        table.Columns.Add(fieldName, fieldType);
                    }

                    // add row to table for each row in the data reader
                    while (reader.Read())
                    {
                        // create a new row
                        System.Data.DataRow newRow = table.NewRow();

                        // add each value from reader to new row
                        object[] newRowValues = new object[reader.FieldCount];
                        // GetValues fills the array in the same column order as the columns added
                        // above. Database nulls arrive as DBNull.Value.
                        reader.GetValues(newRowValues);
                        // Assigning ItemArray sets every column of the new row from the array at
                        // once.
                        newRow.ItemArray = newRowValues;

                        // add new row to row collection of table
                        table.Rows.Add(newRow);
                    }

                    // close data reader
                    reader.Close();
                }

                }
                finally
                {
                    // close connection
                    connection.Close();
                }

                // return record id
                RETURN_VALUE = (int)command.Parameters["@RETURN_VALUE"].Value;
                // The reader must already be closed at this point for the ReturnValue parameter to
                // hold its value.
                return RETURN_VALUE;
            }
            else
            {
                // An open connection is refused so that this method alone controls when it opens
                // and closes.
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Inserts a zero-amount sales activity for Sales_Center_ID on TheDate and returns the
        /// procedure's return value. The connection must be non-null and closed.
        /// </summary>
        private static int Flash_Create_Blank_Daily_Sales(System.Data.SqlClient.SqlConnection connection,
            System.Data.DataTable table, int Sales_Center_ID, DateTime TheDate)
        {
            // set default return value
            int RETURN_VALUE = 0;

            // declare variable for procedure
            System.Data.SqlClient.SqlCommand command = null;

            // make sure connection is present
            if (connection == null)
            {
                // A null connection is rejected before any database work starts.
                throw new System.ArgumentException("The connection object cannot be null");
            }

            // make sure connection is closed
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // open connection
                connection.Open();
                try
                {

                // instantiate command object
                command = new System.Data.SqlClient.SqlCommand("Flash_Insert_Sales_Activity_1", connection);

                // set command object properties
                command.CommandType = System.Data.CommandType.StoredProcedure;

                // set return parameter
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                // The procedure's return value comes back through this parameter once execution
                // ends.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                // Zero is the starting value and is also what the method reports if the procedure
                // sets nothing else.
                command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;

                // set desired parameters
                command.Parameters.Add("@Sales_Center_ID_1", System.Data.SqlDbType.Int, 0);
                command.Parameters["@Sales_Center_ID_1"].Direction = System.Data.ParameterDirection.Input;
                command.Parameters["@Sales_Center_ID_1"].Value = Sales_Center_ID;

                command.Parameters.Add("@Sales_Activity_Date_2", System.Data.SqlDbType.DateTime, 8);
                command.Parameters["@Sales_Activity_Date_2"].Direction = System.Data.ParameterDirection.Input;
                // Only the date part is stored, so a time of 14:30 on any day is sent as midnight
                // of that same day.
                command.Parameters["@Sales_Activity_Date_2"].Value = TheDate.Date;

                command.Parameters.Add("@Sales_Amount_3", System.Data.SqlDbType.Decimal, 0);
                command.Parameters["@Sales_Amount_3"].Direction = System.Data.ParameterDirection.Input;
                // The entry starts blank with an amount of 0m, ready for a later amount update.
                command.Parameters["@Sales_Amount_3"].Value = 0m;

                // execute the command
                if (table != null)
                {
                    // When a table is passed, the command runs as a reader and no rows are copied
                    // into the table; only the return value is used.
                    command.ExecuteReader().Close();
                }
                else
                {
                    // Both SQL and non-SQL failures are rethrown as the library's own exception
                    // types. Only the message text is kept.
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    // deal with any custom SQL exception
                    catch (System.Data.SqlClient.SqlException s_ex)
                    {
                        // throw our custom exception
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception(
                            "PPDB_DAL SQL Exception Encountered - " + s_ex.Message.ToString());
                    }
                    // deal with any unsuspected SQL exception
                    catch (System.Exception ex)
                    {
                        // throw our custom exception
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception(
                            "PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());
                    }
                }

                }
                finally
                {
                    // close connection
                    connection.Close();
                }

                // return record id
                RETURN_VALUE = (int)command.Parameters["@RETURN_VALUE"].Value;
                return RETURN_VALUE;
            }
            else
            {
                // An open connection is refused so that this method alone controls when it opens
                // and closes.
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }

        #endregion

        #region Order Template Item Stuff

        /// <summary>
        /// Adds customer product CP with quantity Qty to order template Template_ID and returns the
        /// procedure's return value. The connection must be non-null and closed.
        /// </summary>
        private static int Flash_Create_Order_Template_Item(System.Data.SqlClient.SqlConnection connection,
            System.Data.DataTable table, int Template_ID, int CP, int Qty)
        {
            // set default return value
            int RETURN_VALUE = 0;

            // declare variable for procedure
            System.Data.SqlClient.SqlCommand command = null;

            // make sure connection is present
            if (connection == null)
            {
                // A null connection is rejected before any database work starts.
                throw new System.ArgumentException("The connection object cannot be null");
            }

            // make sure connection is closed
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // open connection
                connection.Open();
                try
                {

                // instantiate command object
                command = new System.Data.SqlClient.SqlCommand("Flash_Insert_Order_Template_Items_1", connection);

                // set command object properties
                command.CommandType = System.Data.CommandType.StoredProcedure;

                // set return parameter
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                // The procedure's return value comes back through this parameter once execution
                // ends.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                // Zero is the starting value and is also what the method reports if the procedure
                // sets nothing else.
                command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;

                // set desired parameters
                command.Parameters.Add("@Order_Template_ID_1", System.Data.SqlDbType.Int, 0);
                command.Parameters["@Order_Template_ID_1"].Direction = System.Data.ParameterDirection.Input;
                command.Parameters["@Order_Template_ID_1"].Value = Template_ID;

                command.Parameters.Add("@Customer_Product_ID_2", System.Data.SqlDbType.Int, 0);
                command.Parameters["@Customer_Product_ID_2"].Direction = System.Data.ParameterDirection.Input;
                // CP is sent as the customer product id.
                command.Parameters["@Customer_Product_ID_2"].Value = CP;

                command.Parameters.Add("@Qty_3", System.Data.SqlDbType.Int, 0);
                command.Parameters["@Qty_3"].Direction = System.Data.ParameterDirection.Input;
                command.Parameters["@Qty_3"].Value = Qty;

                // execute the command
                if (table != null)
                {
                    // When a table is passed, the command runs as a reader and no rows are copied
                    // into the table; only the return value is used.
                    command.ExecuteReader().Close();
                }
                else
                {
                    // Both SQL and non-SQL failures are rethrown as the library's own exception
                    // types. Only the message text is kept.
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    // deal with any custom SQL exception
                    catch (System.Data.SqlClient.SqlException s_ex)
                    {
                        // throw our custom exception
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception(
                            "PPDB_DAL SQL Exception Encountered - " + s_ex.Message.ToString());
                    }
                    // deal with any unsuspected SQL exception
                    catch (System.Exception ex)
                    {
                        // throw our custom exception
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception(
                            "PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());
                    }
                }

                }
                finally
                {
                    // close connection
                    connection.Close();
                }

                // return record id
                RETURN_VALUE = (int)command.Parameters["@RETURN_VALUE"].Value;
                return RETURN_VALUE;
            }
            else
            {
                // An open connection is refused so that this method alone controls when it opens
                // and closes.
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }

        #endregion
    }
}
