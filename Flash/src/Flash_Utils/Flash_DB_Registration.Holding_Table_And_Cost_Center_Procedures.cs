/*
 * Wraps a set of SQL Server stored procedures for order templates, holding-table rows keyed by
 * broker and customer product, cost-center links, vendor terms, password resets, configuration
 * keys and sales-center dates. Every method follows one pattern: it takes a connection that must
 * be Closed, opens it, builds a stored-procedure command with a return-code parameter plus typed
 * inputs, runs it, closes the connection in a finally block and returns the procedure's integer
 * return code. The DataTable argument only picks ExecuteReader over ExecuteNonQuery, except in
 * four methods that copy the first result set into that table. No state is kept between calls, so
 * each call stands alone.
 */
using System;
using PPDB_DAL.Exceptions.Misc;
using System.Data.SqlClient;
using System.Data;

namespace Flash_Utils
{
	/// <summary>
	/// Description of Flash_DB_Registration.
	/// </summary>
	public partial class Flash_DB_Registration
	{
		/// <summary>
		/// Runs Flash_Insert_Order_Templates_1 with a broker ID and a template name and returns the
		/// procedure's return code. The table argument is never filled here; it only decides
		/// whether a reader or a non-query execution is used.
		/// </summary>
		private static int Flash_Create_Order_Template(SqlConnection connection, DataTable table, int Broker_ID, string Template_Name)
        {
            // variables
            int result = 0;
            // The command is created only after the connection checks pass, so the throw paths
            // never build one.
            SqlCommand command = null;
            // validate the connection
            if (null == connection)
            {
                // The null check runs before State is read, because reading State on a null
                // reference would raise a NullReferenceException instead of this
                // ArgumentException.
                throw new ArgumentException("The connection object cannot be null");
            }
            // Requiring Closed lets the method own the whole open and close cycle; Open,
            // Connecting, Broken or any other state goes to the else branch and throws without
            // touching the connection.
            if (connection.State == ConnectionState.Closed)
            {
                // open the connection
                connection.Open();
            	// declare the command
                command = new SqlCommand("Flash_Insert_Order_Templates_1", connection);
                // With StoredProcedure the command text is taken as a procedure name, and the
                // parameters below are bound by name, so each name must match the procedure's
                // declared parameter exactly.
                command.CommandType = CommandType.StoredProcedure;
                // populate parameters
                command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                // ReturnValue direction makes this parameter receive the value of the procedure's
                // RETURN statement; the 0 stored next is only a starting value and is replaced by
                // the server's value after execution.
                command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = result;
                command.Parameters.Add("@Broker_ID_1", SqlDbType.Int);
                command.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
                command.Parameters["@Broker_ID_1"].Value = Broker_ID;
                // VarChar with size 100 declares the template name as at most 100 characters. A
                // null name is passed as null, not converted to DBNull.
                command.Parameters.Add("@Order_Template_Name_2", SqlDbType.VarChar, 100);
                command.Parameters["@Order_Template_Name_2"].Direction = ParameterDirection.Input;
                command.Parameters["@Order_Template_Name_2"].Value = Template_Name;
                // Parameter setup happens before this try, so only execution is covered by the
                // finally that closes the connection.
                try
                {
                // check if a data table wasnt passed in and adjust the way the query is exectured
                if (null != table)
                {
                    // On this path the reader is opened but no rows are read and the table stays
                    // unchanged; any SqlException here reaches the caller as is, because the
                    // wrapping catch blocks sit only on the non-query path.
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        // Without a table the procedure is run purely for its side effect and its
                        // return code.
                        command.ExecuteNonQuery();
                    }
                    catch (SqlException ex)
                    {
                        // Only the original message text, after a fixed prefix, goes into the new
                        // exception; the original exception is not passed along as an inner
                        // exception, so its error number and stack are not kept.
                        throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + ex.Message.ToString());
                    }
                    catch (Exception ex)
                    {
                        // Catches any non-SQL failure from ExecuteNonQuery, such as an
                        // InvalidOperationException from the command or connection, and rethrows
                        // it as the unknown-error type.
                        throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());
                    }
                }
                }
                finally
                {
                    // The connection is closed on success and on failure, so the caller always
                    // gets it back Closed, which is the state every method in this class demands
                    // on entry; the same connection object can therefore be passed to the next
                    // call.
                    connection.Close();
                }
                // get the return value
                result = (int)command.Parameters["@RETURN_VALUE"].Value;
                return result;
            }
            else
            {
                // Reached when the caller hands over a connection that is not Closed, for example
                // one it opened itself; nothing has been executed at this point.
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Runs Flash_Holding_Table_Update with a customer product ID, a quantity and a broker ID
        /// and returns the procedure's return code; the table argument only selects the execution
        /// path.
        /// </summary>
        private static int Flash_Holding_Table_Update(SqlConnection connection, DataTable table, int Broker_ID, int CP, int Qty)
        {
            // variables
            int result = 0;
            SqlCommand command = null;
            // validate the connection
            if (null == connection)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == ConnectionState.Closed)
            {
                // open the connection
                connection.Open();
            	// declare the command
                command = new SqlCommand("Flash_Holding_Table_Update", connection);
                // Here the try starts before the command type and parameters are set, so a failure
                // while building the command also reaches the finally and closes the connection.
                try
                {
                command.CommandType = CommandType.StoredProcedure;
                // populate parameters
                command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = result;
                // Parameters are bound by name, so the order of the method's arguments (broker,
                // product, quantity) need not match the procedure's declared order (product,
                // quantity, broker).
                command.Parameters.Add("@Customer_Product_ID_1", SqlDbType.Int);
                command.Parameters["@Customer_Product_ID_1"].Direction = ParameterDirection.Input;
                command.Parameters["@Customer_Product_ID_1"].Value = CP;
                command.Parameters.Add("@Qty_2", SqlDbType.Int);
                command.Parameters["@Qty_2"].Direction = ParameterDirection.Input;
                command.Parameters["@Qty_2"].Value = Qty;
                command.Parameters.Add("@Broker_ID_3", SqlDbType.Int);
                command.Parameters["@Broker_ID_3"].Direction = ParameterDirection.Input;
                command.Parameters["@Broker_ID_3"].Value = Broker_ID;
                // check if a data table wasnt passed in and adjust the way the query is exectured
                if (null != table)
                {
                    // The reader result is discarded and the table is left as it was; errors on
                    // this path are not wrapped.
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        // The non-query path is the only one whose errors are translated into the
                        // PPDB_DAL exception types below.
                        command.ExecuteNonQuery();
                    }
                    catch (SqlException ex)
                    {
                        // Carries the SQL error message text only, behind the fixed prefix.
                        throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + ex.Message.ToString());
                    }
                    catch (Exception ex)
                    {
                        // Any other exception type from execution is reported through the
                        // unknown-error exception.
                        throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());
                    }
                }
                }
                finally
                {
                    // Closing here returns the connection to the Closed state required for the
                    // next call into this class.
                    connection.Close();
                }
                // get the return value
                result = (int)command.Parameters["@RETURN_VALUE"].Value;
                return result;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Removes holding-table data for one broker by running the procedure
        /// Flash_Holding_Table_Delete, whose name differs from this method's; the broker ID is the
        /// only input, and the return code is passed back.
        /// </summary>
        private static int Flash_Holding_Table_Delete_All(SqlConnection connection, DataTable table, int Broker_ID)
        {
            // variables
            int result = 0;
            // Stays null until the connection has been checked and opened.
            SqlCommand command = null;
            // validate the connection
            if (null == connection)
            {
                // Thrown before any state is read, so a null connection never reaches Open.
                throw new ArgumentException("The connection object cannot be null");
            }
            // Only a Closed connection is accepted; the method opens it itself and closes it again
            // before returning.
            if (connection.State == ConnectionState.Closed)
            {
                // open the connection
                connection.Open();
            	// declare the command
                command = new SqlCommand("Flash_Holding_Table_Delete", connection);
                // The procedure name is taken literally by the server, so it must exist under this
                // exact name.
                command.CommandType = CommandType.StoredProcedure;
                // populate parameters
                command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = result;
                // The broker ID is the sole filter passed to the procedure, so what gets deleted
                // for that broker is decided entirely on the server side.
                command.Parameters.Add("@Broker_ID_1", SqlDbType.Int);
                command.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
                command.Parameters["@Broker_ID_1"].Value = Broker_ID;
                try
                {
                // check if a data table wasnt passed in and adjust the way the query is exectured
                if (null != table)
                {
                    // With a table, the reader is opened and left unread; the table is not
                    // changed.
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        // Without a table the delete runs as a non-query, and SQL errors are
                        // translated below.
                        command.ExecuteNonQuery();
                    }
                    catch (SqlException ex)
                    {
                        // Wraps SQL errors with the message text only.
                        throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + ex.Message.ToString());
                    }
                    catch (Exception ex)
                    {
                        // Wraps every other error type from execution.
                        throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());
                    }
                }
                }
                finally
                {
                    // Runs on success and on exception, so the connection never stays open after
                    // this method.
                    connection.Close();
                }
                // get the return value
                result = (int)command.Parameters["@RETURN_VALUE"].Value;
                return result;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Removes one holding-table entry identified by broker ID and customer product ID through
        /// Flash_Holding_Table_Delete_Item and returns its return code.
        /// </summary>
        private static int Flash_Holding_Table_Delete_Item(SqlConnection connection, DataTable table, int Broker_ID, int CP)
        {
            // variables
            int result = 0;
            // Created only once the connection has been opened.
            SqlCommand command = null;
            // validate the connection
            if (null == connection)
            {
                // Rejects a null connection before its state is read.
                throw new ArgumentException("The connection object cannot be null");
            }
            // Any state other than Closed falls to the throwing else branch.
            if (connection.State == ConnectionState.Closed)
            {
                // open the connection
                connection.Open();
            	// declare the command
                command = new SqlCommand("Flash_Holding_Table_Delete_Item", connection);
                // Binds the parameters below to the procedure's declared parameters by name.
                command.CommandType = CommandType.StoredProcedure;
                // populate parameters
                command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = result;
                // Broker ID and customer product ID together select the item to delete.
                command.Parameters.Add("@Broker_ID_1", SqlDbType.Int);
                command.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
                command.Parameters["@Broker_ID_1"].Value = Broker_ID;
                command.Parameters.Add("@Customer_Product_ID_2", SqlDbType.Int);
                command.Parameters["@Customer_Product_ID_2"].Direction = ParameterDirection.Input;
                command.Parameters["@Customer_Product_ID_2"].Value = CP;
                try
                {
                // check if a data table wasnt passed in and adjust the way the query is exectured
                if (null != table)
                {
                    // The reader is opened but not consumed; the table argument receives nothing.
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        // Non-query execution; its errors alone are converted to the PPDB_DAL
                        // exceptions.
                        command.ExecuteNonQuery();
                    }
                    catch (SqlException ex)
                    {
                        // Only the message text of the SQL error is kept.
                        throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + ex.Message.ToString());
                    }
                    catch (Exception ex)
                    {
                        // Every non-SQL failure from execution is reported through this type.
                        throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());
                    }
                }
                }
                finally
                {
                    // Leaves the connection Closed for the caller whatever happened above.
                    connection.Close();
                }
                // get the return value
                result = (int)command.Parameters["@RETURN_VALUE"].Value;
                return result;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Inserts a holding-table entry that also carries a cost center, via
        /// Flash_Holding_Table_Insert_With_Cost_Center, sending product, quantity, broker and
        /// cost-center IDs and returning the procedure's return code.
        /// </summary>
        private static int Flash_Holding_Table_Add_With_Cost_Center(SqlConnection connection, DataTable table, int Broker_ID, int CP, int Qty, int Cost_Center_ID)
        {
            // variables
            int result = 0;
            // Built only after the connection has been validated and opened.
            SqlCommand command = null;
            // validate the connection
            if (null == connection)
            {
                // A null connection fails here before anything else is done.
                throw new ArgumentException("The connection object cannot be null");
            }
            // The method insists on a Closed connection so that it alone opens and closes it.
            if (connection.State == ConnectionState.Closed)
            {
                // open the connection
                connection.Open();
            	// declare the command
                command = new SqlCommand("Flash_Holding_Table_Insert_With_Cost_Center", connection);
                // Procedure call; parameter names below must match the procedure's declaration.
                command.CommandType = CommandType.StoredProcedure;
                // populate parameters
                command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = result;
                command.Parameters.Add("@Customer_Product_ID_1", SqlDbType.Int);
                command.Parameters["@Customer_Product_ID_1"].Direction = ParameterDirection.Input;
                command.Parameters["@Customer_Product_ID_1"].Value = CP;
                command.Parameters.Add("@Qty_2", SqlDbType.Int);
                command.Parameters["@Qty_2"].Direction = ParameterDirection.Input;
                command.Parameters["@Qty_2"].Value = Qty;
                command.Parameters.Add("@Broker_ID_3", SqlDbType.Int);
                command.Parameters["@Broker_ID_3"].Direction = ParameterDirection.Input;
                command.Parameters["@Broker_ID_3"].Value = Broker_ID;
                // The cost center is the fourth input and the only difference from the plain
                // insert method further down.
                command.Parameters.Add("@Cost_Center_ID_4", SqlDbType.Int);
                command.Parameters["@Cost_Center_ID_4"].Direction = ParameterDirection.Input;
                command.Parameters["@Cost_Center_ID_4"].Value = Cost_Center_ID;
                try
                {
                // check if a data table wasnt passed in and adjust the way the query is exectured
                if (null != table)
                {
                    // Opens a reader that is never read; the table stays as it was.
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        // Non-query path; its failures are translated by the catch blocks below.
                        command.ExecuteNonQuery();
                    }
                    catch (SqlException ex)
                    {
                        throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + ex.Message.ToString());
                    }
                    catch (Exception ex)
                    {
                        throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());
                    }
                }
                }
                finally
                {
                    // Always closes the connection, so a later call can pass the same object
                    // again.
                    connection.Close();
                }
                // get the return value
                result = (int)command.Parameters["@RETURN_VALUE"].Value;
                return result;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Inserts a holding-table entry with product, quantity and broker but no cost center,
        /// through Flash_Holding_Table_Insert, and returns the procedure's return code.
        /// </summary>
        private static int Flash_Holding_Table_Add(SqlConnection connection, DataTable table, int Broker_ID, int CP, int Qty)
        {
            // variables
            int result = 0;
            // Remains null if the connection checks throw.
            SqlCommand command = null;
            // validate the connection
            if (null == connection)
            {
                // Null connections are rejected as an ArgumentException.
                throw new ArgumentException("The connection object cannot be null");
            }
            // Only a Closed connection proceeds; the method opens it here.
            if (connection.State == ConnectionState.Closed)
            {
                // open the connection
                connection.Open();
            	// declare the command
                command = new SqlCommand("Flash_Holding_Table_Insert", connection);
                // The command text is a procedure name, not SQL text.
                command.CommandType = CommandType.StoredProcedure;
                // populate parameters
                command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = result;
                // Same three inputs as the update method, bound by name to a different procedure.
                command.Parameters.Add("@Customer_Product_ID_1", SqlDbType.Int);
                command.Parameters["@Customer_Product_ID_1"].Direction = ParameterDirection.Input;
                command.Parameters["@Customer_Product_ID_1"].Value = CP;
                command.Parameters.Add("@Qty_2", SqlDbType.Int);
                command.Parameters["@Qty_2"].Direction = ParameterDirection.Input;
                command.Parameters["@Qty_2"].Value = Qty;
                command.Parameters.Add("@Broker_ID_3", SqlDbType.Int);
                command.Parameters["@Broker_ID_3"].Direction = ParameterDirection.Input;
                command.Parameters["@Broker_ID_3"].Value = Broker_ID;
                try
                {
                // check if a data table wasnt passed in and adjust the way the query is exectured
                if (null != table)
                {
                    // With a table the reader path is taken, but nothing is copied into it.
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        // Non-query path; errors are converted below.
                        command.ExecuteNonQuery();
                    }
                    catch (SqlException ex)
                    {
                        throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + ex.Message.ToString());
                    }
                    catch (Exception ex)
                    {
                        throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());
                    }
                }
                }
                finally
                {
                    // Closes the connection on every path out of the try.
                    connection.Close();
                }
                // get the return value
                result = (int)command.Parameters["@RETURN_VALUE"].Value;
                return result;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Unlinks a cost center from a customer product through Flash_Delete_CC_To_CP, sending the
        /// two IDs, and returns the procedure's return code.
        /// </summary>
        private static int Delete_CC_To_CP(SqlConnection connection, DataTable table, int CC, int CP)
        {
            // variables
            int result = 0;
            // Not created until the connection checks pass.
            SqlCommand command = null;
            // validate the connection
            if (null == connection)
            {
                // A null connection is refused first.
                throw new ArgumentException("The connection object cannot be null");
            }
            // A connection that is not Closed is refused, because this method opens and closes it
            // itself.
            if (connection.State == ConnectionState.Closed)
            {
                // open the connection
                connection.Open();
            	// declare the command
                command = new SqlCommand("Flash_Delete_CC_To_CP", connection);
                // Calls the procedure by name with the parameters below.
                command.CommandType = CommandType.StoredProcedure;
                // populate parameters
                command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = result;
                // The cost-center argument goes to @Flash_Cost_Center_ID_1 and the product
                // argument to @Customer_Product_ID_2.
                command.Parameters.Add("@Flash_Cost_Center_ID_1", SqlDbType.Int);
                command.Parameters["@Flash_Cost_Center_ID_1"].Direction = ParameterDirection.Input;
                command.Parameters["@Flash_Cost_Center_ID_1"].Value = CC;
                command.Parameters.Add("@Customer_Product_ID_2", SqlDbType.Int);
                command.Parameters["@Customer_Product_ID_2"].Direction = ParameterDirection.Input;
                command.Parameters["@Customer_Product_ID_2"].Value = CP;
                try
                {
                // check if a data table wasnt passed in and adjust the way the query is exectured
                if (null != table)
                {
                    // The reader is opened and left unread; the table is not filled.
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        // Non-query path; only here are errors wrapped.
                        command.ExecuteNonQuery();
                    }
                    catch (SqlException ex)
                    {
                        throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + ex.Message.ToString());
                    }
                    catch (Exception ex)
                    {
                        throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());
                    }
                }
                }
                finally
                {
                    // The connection is closed whether the delete succeeded or threw.
                    connection.Close();
                }
                // get the return value
                result = (int)command.Parameters["@RETURN_VALUE"].Value;
                return result;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Links a cost center to a customer product through Flash_Bind_CC_To_CP, with the same two
        /// inputs as the unlink method above, and returns the procedure's return code.
        /// </summary>
        private static int Bind_CC_To_CP(SqlConnection connection, DataTable table, int CC, int CP)
        {
            // variables
            int result = 0;
            // Created only after the connection is opened.
            SqlCommand command = null;
            // validate the connection
            if (null == connection)
            {
                // Null connections are rejected before any state is read.
                throw new ArgumentException("The connection object cannot be null");
            }
            // Requires a Closed connection, which this method then opens and closes.
            if (connection.State == ConnectionState.Closed)
            {
                // open the connection
                connection.Open();
            	// declare the command
                command = new SqlCommand("Flash_Bind_CC_To_CP", connection);
                // Stored-procedure call bound by parameter name.
                command.CommandType = CommandType.StoredProcedure;
                // populate parameters
                command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = result;
                // Parameter names and types match those used by the unlink method, so the two
                // calls take the same pair of IDs.
                command.Parameters.Add("@Flash_Cost_Center_ID_1", SqlDbType.Int);
                command.Parameters["@Flash_Cost_Center_ID_1"].Direction = ParameterDirection.Input;
                command.Parameters["@Flash_Cost_Center_ID_1"].Value = CC;
                command.Parameters.Add("@Customer_Product_ID_2", SqlDbType.Int);
                command.Parameters["@Customer_Product_ID_2"].Direction = ParameterDirection.Input;
                command.Parameters["@Customer_Product_ID_2"].Value = CP;
                try
                {
                // check if a data table wasnt passed in and adjust the way the query is exectured
                if (null != table)
                {
                    // The reader is not read, so the table argument receives no data.
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        // Errors from this non-query call are rethrown as PPDB_DAL exceptions.
                        command.ExecuteNonQuery();
                    }
                    catch (SqlException ex)
                    {
                        throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + ex.Message.ToString());
                    }
                    catch (Exception ex)
                    {
                        throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());
                    }
                }
                }
                finally
                {
                    // The connection is returned to the Closed state on every path.
                    connection.Close();
                }
                // get the return value
                result = (int)command.Parameters["@RETURN_VALUE"].Value;
                return result; 
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Sets a vendor's terms through update_Vendor_Terms_1 and returns the procedure's return
        /// code; unlike the methods above, when a table is given it is refilled with the
        /// procedure's first result set, and no exceptions are wrapped.
        /// </summary>
        private static int Flash_Update_Vendor_Terms(SqlConnection connection, DataTable table, int Vendor_ID, int Terms_ID)
        {
            // variables
            int result = 0;
            SqlCommand command = null;
            // The reader is kept so its rows can be copied and so the finally block can close it.
            SqlDataReader reader = null;
            // validate the connection
            if (null == connection)
            {
                // A null connection fails before anything else.
                throw new ArgumentException("The connection object cannot be null");
            }
            // Only a Closed connection is accepted; this method opens and closes it.
            if (connection.State == ConnectionState.Closed)
            {
                // open the connection
                connection.Open();
            	// declare the command
                command = new SqlCommand("update_Vendor_Terms_1", connection);
                // Calls the procedure by name; parameter names below must match its declaration.
                command.CommandType = CommandType.StoredProcedure;
                // populate parameters
                command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = result;
                // Size 4 matches the 4-byte width of SqlDbType.Int.
                command.Parameters.Add("@Vendor_ID_1", SqlDbType.Int, 4);
                command.Parameters["@Vendor_ID_1"].Direction = ParameterDirection.Input;
                command.Parameters["@Vendor_ID_1"].Value = Vendor_ID;
                command.Parameters.Add("@Term_ID_2", SqlDbType.Int, 4);
                command.Parameters["@Term_ID_2"].Direction = ParameterDirection.Input;
                command.Parameters["@Term_ID_2"].Value = Terms_ID;
                try
                {
                // check if a data table wasnt passed in and adjust the way the query is exectured
                if (null != table)
                {
                    // With a table the reader is kept so the result set can be copied below.
                    reader = command.ExecuteReader();
                }
                else
                {
                    // Without a table the procedure runs as a non-query; here SqlExceptions reach
                    // the caller unwrapped.
                    command.ExecuteNonQuery();
                }
                // if we have a return table
                if ((null != table) && (null != reader))
                {
                    // The reader is non-null only when a table was passed, so this block runs just
                    // on the reader path.
                    DataRow row;
                    // clear out whatever was in the data table already
                    table.Clear();
                    // Rows are cleared first and then columns, so the table takes the schema of
                    // this result set instead of keeping its old one.
                    table.Columns.Clear();
                    // add the columns
                    for (int column = 0; column < reader.FieldCount; column++)
                    {
                        // get the value type and name from the reader object
                        Type value_type = reader.GetFieldType(column);
                        // Columns are added in reader order with the reader's names and types, so
                        // a three-column result yields three columns in the same positions, which
                        // keeps the later ItemArray assignment aligned.
                        string column_name = reader.GetName(column);
                        // add the values to the data table
                        table.Columns.Add(column_name, value_type);
                    }
                    // add the rows to the table
                    while (reader.Read())
                    {
                        // declare a new row
                        row = table.NewRow();
                        // instantiate a buffer to make the row
                        object[] buffer = new Object[reader.FieldCount];
                        // get the values tot he buffer
                        reader.GetValues(buffer);
                        // populate the row
                        row.ItemArray = buffer;
                        // add the row to the data table
                        table.Rows.Add(row);
                    }
                    // Only the first result set is copied, since NextResult is never called; the
                    // reader is closed once the rows are read.
                    reader.Close();
                }
                }
                finally
                {
                    // Covers the exception path, where the close above was not reached; on success
                    // the reader is closed a second time.
                    if (null != reader)
                    {
                        reader.Close();
                    }
                    // Closed after the reader, so the caller gets the connection back Closed.
                    connection.Close();
                }
                // get the return value
                result = (int)command.Parameters["@RETURN_VALUE"].Value;
                return result; 
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
		}

        /// <summary>
        /// Sets a new password for a user ID through Flash_Reset_Password and returns the
        /// procedure's return code; with a table, the first result set is copied into it in the
        /// same way as the vendor-terms method.
        /// </summary>
        private static int Flash_Reset_Password(SqlConnection connection, DataTable table, int User_ID, string Password)
        {
            // variables
            int result = 0;
            SqlCommand command = null;
            // Kept so its rows can be copied and so it can be closed in the finally block.
            SqlDataReader reader = null;
            // validate the connection
            if (null == connection)
            {
                // Rejects a null connection before its state is read.
                throw new ArgumentException("The connection object cannot be null");
            }
            // A connection in any state other than Closed makes the method throw without executing
            // anything.
            if (connection.State == ConnectionState.Closed)
            {
                // open the connection
                connection.Open();
                // declare the command
                command = new SqlCommand("Flash_Reset_Password", connection);
                // The procedure name is used as the command text.
                command.CommandType = CommandType.StoredProcedure;
                // populate parameters
                command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = result;
                // This parameter name has no numeric suffix, unlike the password parameter next to
                // it, and must match the procedure as written.
                command.Parameters.Add("@User_ID", SqlDbType.Int, 4);
                command.Parameters["@User_ID"].Direction = ParameterDirection.Input;
                command.Parameters["@User_ID"].Value = User_ID;
                // The password is declared as VarChar of at most 20 characters.
                command.Parameters.Add("@User_Password_2", SqlDbType.VarChar, 20);
                command.Parameters["@User_Password_2"].Direction = ParameterDirection.Input;
                command.Parameters["@User_Password_2"].Value = Password;
                try
                {
                // check if a data table wasnt passed in and adjust the way the query is exectured
                if (null != table)
                {
                    // The reader is stored for copying into the table.
                    reader = command.ExecuteReader();
                }
                else
                {
                    // Non-query path; errors are not wrapped in this method.
                    command.ExecuteNonQuery();
                }
                // if we have a return table
                if ((null != table) && (null != reader))
                {
                    DataRow row;
                    // clear out whatever was in the data table already
                    table.Clear();
                    // Old rows and columns are removed so the table mirrors only this result set.
                    table.Columns.Clear();
                    // add the columns
                    for (int column = 0; column < reader.FieldCount; column++)
                    {
                        // get the value type and name from the reader object
                        Type value_type = reader.GetFieldType(column);
                        // Each column keeps the reader's name and CLR type, in reader order.
                        string column_name = reader.GetName(column);
                        // add the values to the data table
                        table.Columns.Add(column_name, value_type);
                    }
                    // add the rows to the table
                    while (reader.Read())
                    {
                        // declare a new row
                        row = table.NewRow();
                        // instantiate a buffer to make the row
                        object[] buffer = new Object[reader.FieldCount];
                        // get the values tot he buffer
                        reader.GetValues(buffer);
                        // populate the row
                        row.ItemArray = buffer;
                        // add the row to the data table
                        table.Rows.Add(row);
                    }
                    // Only the first result set is copied; the reader is then closed.
                    reader.Close();
                }
                }
                finally
                {
                    // Closes the reader if an exception skipped the close above; closing it again
                    // on success has no further effect.
                    if (null != reader)
                    {
                        reader.Close();
                    }
                    // The connection is closed last, after the reader.
                    connection.Close();
                }
                // get the return value
                result = (int)command.Parameters["@RETURN_VALUE"].Value;
                return result; 
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Creates a cost center for a broker through insert_Flash_Cost_Centers_1 with the broker
        /// ID and a cost-center name, returning the procedure's return code; the table only selects
        /// the execution path.
        /// </summary>
        private static int insert_Cost_Center_1(SqlConnection connection, DataTable table, int Broker_ID, string Cost_Center_Name)
        {
            // variables
            int result = 0;
            // Stays null until it is created inside the try below.
            SqlCommand command = null;
            // validate the connection
            if (null == connection)
            {
                // Null connections are rejected first.
                throw new ArgumentException("The connection object cannot be null");
            }
            // Only a Closed connection is accepted; it is opened right after this check.
            if (connection.State == ConnectionState.Closed)
            {
                // open the connection
                connection.Open();
                // The try starts before the command is built, so any failure from here on still
                // reaches the finally and closes the connection.
                try
                {
            	// declare the command
                command = new SqlCommand("insert_Flash_Cost_Centers_1", connection);
                command.CommandType = CommandType.StoredProcedure;
                // populate parameters
                command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = result;
                command.Parameters.Add("@Broker_ID_1", SqlDbType.Int);
                command.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
                command.Parameters["@Broker_ID_1"].Value = Broker_ID;
                // The cost-center name is declared as VarChar of at most 100 characters.
                command.Parameters.Add("@Cost_Center_Name_2", SqlDbType.VarChar, 100);
                command.Parameters["@Cost_Center_Name_2"].Direction = ParameterDirection.Input;
                command.Parameters["@Cost_Center_Name_2"].Value = Cost_Center_Name;
                // check if a data table wasnt passed in and adjust the way the query is exectured
                if (null != table)
                {
                    // The reader is opened without reading it; the table is not filled.
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        // Only the non-query path translates errors into the PPDB_DAL types.
                        command.ExecuteNonQuery();
                    }
                    catch (SqlException ex)
                    {
                        // The SQL error message is kept; the original exception object is not.
                        throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + ex.Message.ToString());
                    }
                    catch (Exception ex)
                    {
                        // Any other execution error is reported through the unknown-error type.
                        throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());
                    }
                }
                }
                finally
                {
                    // Closes the connection on every exit from the try.
                    connection.Close();
                }
                // get the return value
                result = (int)command.Parameters["@RETURN_VALUE"].Value;
                return result;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Stores activation and registration keys and a count through update_Flash_Config_1 and
        /// returns the procedure's return code; with a table, the first result set replaces the
        /// table's rows and columns.
        /// </summary>
        private static int Flash_DB_Reg(SqlConnection connection, DataTable table, string Activation_ID, string Registration_ID, int LCount)
        {
            // variables
            int result = 0;
            // Created inside the try once the connection has been opened.
            SqlCommand command = null;
            // Holds the reader on the table path so its rows can be copied.
            SqlDataReader reader = null;
            // validate the connection
            if (null == connection)
            {
                // A null connection fails here.
                throw new ArgumentException("The connection object cannot be null");
            }
            // The method requires a Closed connection and takes charge of opening and closing it.
            if (connection.State == ConnectionState.Closed)
            {
                // open the connection
                connection.Open();
                // The try covers command construction as well, so the finally closes the
                // connection even if building it fails.
                try
                {
            	// declare the command
                command = new SqlCommand("update_Flash_Config_1", connection);
                command.CommandType = CommandType.StoredProcedure;
                // populate parameters
                command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = result;
                // Activation and registration keys are each declared as VarChar of at most 100
                // characters.
                command.Parameters.Add("@Activation_Key_2", SqlDbType.VarChar, 100);
                command.Parameters["@Activation_Key_2"].Direction = ParameterDirection.Input;
                command.Parameters["@Activation_Key_2"].Value = Activation_ID;
                command.Parameters.Add("@Registration_Key_3", SqlDbType.VarChar, 100);
                command.Parameters["@Registration_Key_3"].Direction = ParameterDirection.Input;
                command.Parameters["@Registration_Key_3"].Value = Registration_ID;
                // The count argument is sent as the procedure's @Number_Of_DBs_4 input.
                command.Parameters.Add("@Number_Of_DBs_4", SqlDbType.Int, 4);
                command.Parameters["@Number_Of_DBs_4"].Direction = ParameterDirection.Input;
                command.Parameters["@Number_Of_DBs_4"].Value = LCount;
                // check if a data table wasnt passed in and adjust the way the query is exectured
                if (null != table)
                {
                    // On the table path the reader is stored for copying below.
                    reader = command.ExecuteReader();
                }
                else
                {
                    // Non-query path; errors here are not wrapped.
                    command.ExecuteNonQuery();
                }
                // if we have a return table
                if ((null != table) && (null != reader))
                {
                    DataRow row;
                    // clear out whatever was in the data table already
                    table.Clear();
                    // The table is rebuilt from scratch, rows first, then columns, to match this
                    // result set's schema.
                    table.Columns.Clear();
                    // add the columns
                    for (int column = 0; column < reader.FieldCount; column++)
                    {
                        // get the value type and name from the reader object
                        Type value_type = reader.GetFieldType(column);
                        // Column names and types come from the reader, in its order, so row values
                        // line up by position.
                        string column_name = reader.GetName(column);
                        // add the values to the data table
                        table.Columns.Add(column_name, value_type);
                    }
                    // add the rows to the table
                    while (reader.Read())
                    {
                        // declare a new row
                        row = table.NewRow();
                        // instantiate a buffer to make the row
                        object[] buffer = new Object[reader.FieldCount];
                        // get the values tot he buffer
                        reader.GetValues(buffer);
                        // populate the row
                        row.ItemArray = buffer;
                        // add the row to the data table
                        table.Rows.Add(row);
                    }
                    // Only the first result set is copied before the reader is closed.
                    reader.Close();
                }
                }
                finally
                {
                    // This finally closes only the connection; the reader is closed solely on the
                    // success path above.
                    connection.Close();
                }
                // get the return value
                result = (int)command.Parameters["@RETURN_VALUE"].Value;
                return result; 
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Fetches sales-center dates for one broker through the procedure of the same name and
        /// returns its return code. The table is passed by ref but never reassigned, so it is
        /// filled in place; with a null table the procedure still runs, and any rows it returns are
        /// discarded.
        /// </summary>
        private static int Flash_Get_Sales_Center_Dates_For_Templating_New_Sales_Center(SqlConnection connection, ref DataTable table, int Broker_ID)
        {
            // variables
            int result = 0;
            // Created inside the try after the connection has been opened.
            SqlCommand command = null;
            // Kept so its rows can be copied into the table.
            SqlDataReader reader = null;
            // validate the connection
            if (null == connection)
            {
                // Rejects a null connection before anything else.
                throw new ArgumentException("The connection object cannot be null");
            }
            // Only a Closed connection is accepted; this method opens it and closes it in the
            // finally.
            if (connection.State == ConnectionState.Closed)
            {
                // open the connection
                connection.Open();
                // Command construction is inside the try, so the connection is closed even if it
                // fails.
                try
                {
            	// declare the command
                command = new SqlCommand("Flash_Get_Sales_Center_Dates_For_Templating_New_Sales_Center", connection);
                // The procedure is called by name, with the broker ID as its only input.
                command.CommandType = CommandType.StoredProcedure;
                // populate parameters
                command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = result;
                // The broker ID goes to @Broker_ID, which has no numeric suffix, so the name must
                // match the procedure exactly.
                command.Parameters.Add("@Broker_ID", SqlDbType.Int, 4);
                command.Parameters["@Broker_ID"].Direction = ParameterDirection.Input;
                command.Parameters["@Broker_ID"].Value = Broker_ID;
                // check if a data table wasnt passed in and adjust the way the query is exectured
                if (null != table)
                {
                    // A non-null table selects the reader path so the dates can be copied.
                    reader = command.ExecuteReader();
                }
                else
                {
                    // Without a table the procedure runs as a non-query and returns only its code;
                    // errors reach the caller unwrapped.
                    command.ExecuteNonQuery();
                }
                // if we have a return table
                if ((null != table) && (null != reader))
                {
                    DataRow row;
                    // clear out whatever was in the data table already
                    table.Clear();
                    // The table is cleared of both rows and columns so it takes the result set's
                    // schema.
                    table.Columns.Clear();
                    // add the columns
                    for (int column = 0; column < reader.FieldCount; column++)
                    {
                        // get the value type and name from the reader object
                        Type value_type = reader.GetFieldType(column);
                        // Each column is named and typed from the reader, preserving the result
                        // set's column order.
                        string column_name = reader.GetName(column);
                        // add the values to the data table
                        table.Columns.Add(column_name, value_type);
                    }
                    // add the rows to the table
                    while (reader.Read())
                    {
                        // declare a new row
                        row = table.NewRow();
                        // instantiate a buffer to make the row
                        object[] buffer = new Object[reader.FieldCount];
                        // get the values tot he buffer
                        reader.GetValues(buffer);
                        // populate the row
                        row.ItemArray = buffer;
                        // add the row to the data table
                        table.Rows.Add(row);
                    }
                    // Only the first result set is copied, then the reader is closed.
                    reader.Close();
                }
                }
                finally
                {
                    // The connection is closed on success and on exception, leaving it Closed for
                    // the next call.
                    connection.Close();
                }
                // get the return value
                result = (int)command.Parameters["@RETURN_VALUE"].Value;
                return result;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }

	}
}
