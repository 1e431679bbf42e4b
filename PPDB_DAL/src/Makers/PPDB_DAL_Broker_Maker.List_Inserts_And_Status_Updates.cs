using System;
using System.Data;
using System.Data.SqlClient;

using PPDB_DAL.Exceptions.Misc;


namespace PPDB_DAL.Makers
{
	public partial class PPDB_DAL_Broker_Maker
	{
		#region Insert

		/// <summary>
		/// Adds one item status for a broker through the stored procedure of the same name and
		/// returns that procedure's integer return value. The caller owns the connection object,
		/// and it must arrive closed: this method opens it and closes it again itself, so it cannot
		/// join a connection or transaction that is already open.
		/// </summary>
		private static int insert_Vendor_PO_Item_Status_1(SqlConnection connection, DataTable table, string Status_Name_1, int Broker_ID_2)
		{
			// The zero only seeds the variable. It is overwritten by the procedure's return value
			// before the method returns.
			int result = 0;         
			SqlCommand command;

			// make sure the connection was made
			if (connection == null) 
				throw new ArgumentException("The connection object cannot be null");

			// the connection must be closed before calling this method
			if (connection.State != ConnectionState.Closed) 
				throw new ArgumentException("The connection must be closed when calling this method.");

			// open the connection
			connection.Open();
			try
			{
			// The command text must match the stored procedure name exactly, because
			// CommandType.StoredProcedure sends it as a procedure name rather than as SQL.
			command = new SqlCommand("insert_Vendor_PO_Item_Status_1", connection);
			command.CommandType = CommandType.StoredProcedure;

			// define the return value
			command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
			command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
			// SQL Server ignores this value for a ReturnValue parameter. The real value arrives
			// from the server once the call has completed.
			command.Parameters["@RETURN_VALUE"].Value = result;

			// define input parameter passed to the stored procedure
			command.Parameters.Add("@Status_Name_1", SqlDbType.VarChar, 50);
			// Parameter names, including their numeric suffixes, must match the procedure's
			// declared names, since ADO.NET binds stored procedure parameters by name.
			command.Parameters["@Status_Name_1"].Direction = ParameterDirection.Input;
			// A null string here leaves the parameter without a value, so SQL Server treats it as
			// not supplied. The call then fails unless the procedure declares a default. A string
			// longer than 50 characters is cut to 50 before it is sent, because the parameter size
			// is set.
			command.Parameters["@Status_Name_1"].Value = Status_Name_1;
					
			// define input parameter passed to the stored procedure
			command.Parameters.Add("@Broker_ID_2", SqlDbType.Int);
			command.Parameters["@Broker_ID_2"].Direction = ParameterDirection.Input;
			command.Parameters["@Broker_ID_2"].Value = Broker_ID_2;
					
			// if a DataTable was passed in, use the selected data from the stored procedure
			if (table != null ) 				
			{
				// On this path the result set is never copied into the table, and the reader is
				// never closed or returned. Exceptions from this call are not wrapped, so callers
				// see a raw SqlException here.
				command.ExecuteReader();				
			}
			// else, execute a query and return the result
			else
			{
				// use try catch just in case table is null...if not will be repeat code of using it no table vs with table
                try
                {
                    // Only this path converts failures into the DAL's own exception types. Just
                    // the message text is carried over, so the SQL error number and inner
                    // exception are not available to callers.
                    command.ExecuteNonQuery();
                }
                catch (SqlException e)
                {
                    // A SqlException covers server-side errors such as a missing procedure, a
                    // constraint violation or a RAISERROR raised by the procedure.
                    throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + e.Message.ToString());
                }
                catch (Exception e)
                {
                    // Anything else, such as an InvalidOperationException from the command or
                    // connection state, is reported under the separate unknown-error type.
                    throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + e.Message.ToString());
                }
			}					
					
			}
			finally
			{
				// close connection
				connection.Close();
			}

			// get the return value of the stored procedure			
			result = (int) command.Parameters["@RETURN_VALUE"].Value;
			// The cast needs a non-null return value. A procedure always yields an int, and 0 if
			// it ends without an explicit RETURN.
			return result;
		}

		/// <summary>
		/// Adds a payment term for a broker and returns the procedure's return value. It follows
		/// the same open, execute and close contract as the other insert methods: the connection
		/// must arrive closed and is closed again on normal return.
		/// </summary>
		private static int insert_Terms_1(SqlConnection connection, DataTable table, int Term_Days_1, int Broker_ID_7, string Term_Short_Name_2, string Term_Description_3, int Term_Discount_Days_4, int Term_Discount_Percentage_5 )
		{
			int result = 0;         
			SqlCommand command;

			// make sure the connection was made
			if (connection == null) 
				throw new ArgumentException("The connection object cannot be null");

			// the connection must be closed before calling this method
			if (connection.State != ConnectionState.Closed) 
				throw new ArgumentException("The connection must be closed when calling this method.");

			// open the connection
			connection.Open();
			try
			{
			command = new SqlCommand("insert_Terms_1", connection);
			command.CommandType = CommandType.StoredProcedure;

			// define the return value
			command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
			command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
			command.Parameters["@RETURN_VALUE"].Value = result;

			// define input parameter passed to the stored procedure
			command.Parameters.Add("@Term_Days_1", SqlDbType.Int);
			command.Parameters["@Term_Days_1"].Direction = ParameterDirection.Input;
			// The argument order of this method differs from the numbering of the parameter names,
			// where Broker_ID_7 comes second. Binding is by name, so only the names have to match
			// the procedure.
			command.Parameters["@Term_Days_1"].Value = Term_Days_1;
					
			// define input parameter passed to the stored procedure
			command.Parameters.Add("@Broker_ID_7", SqlDbType.Int);
			command.Parameters["@Broker_ID_7"].Direction = ParameterDirection.Input;
			command.Parameters["@Broker_ID_7"].Value = Broker_ID_7;
					
			// define input parameter passed to the stored procedure
			command.Parameters.Add("@Term_Short_Name_2", SqlDbType.VarChar, 20);
			command.Parameters["@Term_Short_Name_2"].Direction = ParameterDirection.Input;
			// A short name over 20 characters, or a description over 100, is cut to that size
			// before it is sent.
			command.Parameters["@Term_Short_Name_2"].Value = Term_Short_Name_2;
					
			// define input parameter passed to the stored procedure
			command.Parameters.Add("@Term_Description_3", SqlDbType.VarChar, 100);
			command.Parameters["@Term_Description_3"].Direction = ParameterDirection.Input;
			command.Parameters["@Term_Description_3"].Value = Term_Description_3;
					
			// define input parameter passed to the stored procedure
			command.Parameters.Add("@Term_Discount_Days_4", SqlDbType.Int);
			command.Parameters["@Term_Discount_Days_4"].Direction = ParameterDirection.Input;
			command.Parameters["@Term_Discount_Days_4"].Value = Term_Discount_Days_4;
					
			// define input parameter passed to the stored procedure
			command.Parameters.Add("@Term_Discount_Percentage_5", SqlDbType.Int);
			command.Parameters["@Term_Discount_Percentage_5"].Direction = ParameterDirection.Input;
			// This is sent as an int, so only whole percentages can be passed; 2 means 2 percent,
			// not 0.02.
			command.Parameters["@Term_Discount_Percentage_5"].Value = Term_Discount_Percentage_5;
					
			// if a DataTable was passed in, use the selected data from the stored procedure
			if (table != null ) 				
			{
				// When a table is passed, its contents are left untouched and exceptions surface
				// unwrapped, as in the other insert methods.
				command.ExecuteReader();				
			}
			// else, execute a query and return the result
			else
			{
				// use try catch just in case table is null...if not will be repeat code of using it no table vs with table
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (SqlException e)
                {
                    throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + e.Message.ToString());
                }
                catch (Exception e)
                {
                    throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + e.Message.ToString());
                }
			}					
					
			}
			finally
			{
				// close connection
				connection.Close();
			}

			// get the return value of the stored procedure			
			result = (int) command.Parameters["@RETURN_VALUE"].Value;
			return result;
		}

		/// <summary>
		/// Adds a storage type for a broker. The connection must be closed on entry and is closed
		/// on normal return. The result is the procedure's return value.
		/// </summary>
		private static int insert_Storage_Types_1(SqlConnection connection, DataTable table, int Broker_ID_1, string Storage_Name_2)
		{
			int result = 0;
			SqlCommand command;

			// make sure the connection was made
			if (connection == null)
				throw new ArgumentException("The connection object cannot be null");

			// the connection must be closed before calling this method
			if (connection.State != ConnectionState.Closed)
				throw new ArgumentException("The connection must be closed when calling this method.");

			// open the connection
			connection.Open();
			try
			{
			command = new SqlCommand("insert_Storage_Types_1", connection);
			command.CommandType = CommandType.StoredProcedure;

			// define the return value
			command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
			command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
			command.Parameters["@RETURN_VALUE"].Value = result;

			// define input parameter passed to the stored procedure
			command.Parameters.Add("@Broker_ID_1", SqlDbType.Int);
			command.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
			command.Parameters["@Broker_ID_1"].Value = Broker_ID_1;
					
			// define input parameter passed to the stored procedure
			command.Parameters.Add("@Storage_Name_2", SqlDbType.VarChar, 50);
			command.Parameters["@Storage_Name_2"].Direction = ParameterDirection.Input;
			// A name longer than 50 characters is cut to 50. A null name counts as not supplied.
			command.Parameters["@Storage_Name_2"].Value = Storage_Name_2;
					
					
			// if a DataTable was passed in, use the selected data from the stored procedure
			if (table != null ) 				
			{
				command.ExecuteReader();				
			}
			// else, execute a query and return the result
			else
			{
				// use try catch just in case table is null...if not will be repeat code of using it no table vs with table
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (SqlException e)
                {
                    throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + e.Message.ToString());
                }
                catch (Exception e)
                {
                    throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + e.Message.ToString());
                }
			}					
					
			}
			finally
			{
				// close connection
				connection.Close();
			}

			// get the return value of the stored procedure			
			result = (int) command.Parameters["@RETURN_VALUE"].Value;
			return result;
		}

		/// <summary>
		/// Adds an accounting center for a broker and returns the procedure's return value. The
		/// connection must be closed on entry.
		/// </summary>
		private static int insert_Accounting_Centers_1(SqlConnection connection, DataTable table, int Broker_ID_1, string Accounting_Center_Name_2, string Accounting_Center_Description_3 )
		{
			int result = 0;         
			SqlCommand command;

			// make sure the connection was made
			if (connection == null) 
				throw new ArgumentException("The connection object cannot be null");

			// the connection must be closed before calling this method
			if (connection.State != ConnectionState.Closed) 
				throw new ArgumentException("The connection must be closed when calling this method.");

			// open the connection
			connection.Open();
			try
			{
			command = new SqlCommand("insert_Accounting_Centers_1", connection);
			command.CommandType = CommandType.StoredProcedure;

			// define the return value
			command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
			command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
			command.Parameters["@RETURN_VALUE"].Value = result;

			// define input parameter passed to the stored procedure
			command.Parameters.Add("@Broker_ID_1", SqlDbType.Int);
			command.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
			command.Parameters["@Broker_ID_1"].Value = Broker_ID_1;
					
			// define input parameter passed to the stored procedure
			command.Parameters.Add("@Accounting_Center_Name_2", SqlDbType.VarChar, 100);
			command.Parameters["@Accounting_Center_Name_2"].Direction = ParameterDirection.Input;
			// The name is limited to 100 characters and the description to 250; anything longer is
			// cut before it reaches the server.
			command.Parameters["@Accounting_Center_Name_2"].Value = Accounting_Center_Name_2;
					
			// define input parameter passed to the stored procedure
			command.Parameters.Add("@Accounting_Center_Description_3", SqlDbType.VarChar, 250);
			command.Parameters["@Accounting_Center_Description_3"].Direction = ParameterDirection.Input;
			command.Parameters["@Accounting_Center_Description_3"].Value = Accounting_Center_Description_3;
					
			// if a DataTable was passed in, use the selected data from the stored procedure
			if (table != null ) 				
			{
				command.ExecuteReader();				
			}
			// else, execute a query and return the result
			else
			{
				// use try catch just in case table is null...if not will be repeat code of using it no table vs with table
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (SqlException e)
                {
                    throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + e.Message.ToString());
                }
                catch (Exception e)
                {
                    throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + e.Message.ToString());
                }
			}					
					
			}
			finally
			{
				// close connection
				connection.Close();
			}

			// get the return value of the stored procedure			
			result = (int) command.Parameters["@RETURN_VALUE"].Value;
			return result;
		}

		/// <summary>
		/// Adds a food or non-food item category for a broker and returns the procedure's return
		/// value. The connection must be closed on entry.
		/// </summary>
		private static int insert_Food_Non_Food_Item_Types_1(SqlConnection connection, DataTable table, int Broker_ID_2, string Food_Non_Food_Name_3 )
		{
			int result = 0;         
			SqlCommand command;

			// make sure the connection was made
			if (connection == null) 
				throw new ArgumentException("The connection object cannot be null");

			// the connection must be closed before calling this method
			if (connection.State != ConnectionState.Closed) 
				throw new ArgumentException("The connection must be closed when calling this method.");

			// open the connection
			connection.Open();
			try
			{
			command = new SqlCommand("insert_Food_Non_Food_Item_Types_1", connection);
			command.CommandType = CommandType.StoredProcedure;

			// define the return value
			command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
			command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
			command.Parameters["@RETURN_VALUE"].Value = result;

			// define input parameter passed to the stored procedure
			command.Parameters.Add("@Broker_ID_2", SqlDbType.Int);
			command.Parameters["@Broker_ID_2"].Direction = ParameterDirection.Input;
			command.Parameters["@Broker_ID_2"].Value = Broker_ID_2;
					
			// define input parameter passed to the stored procedure
			command.Parameters.Add("@Food_Non_Food_Name_3", SqlDbType.VarChar, 50);
			command.Parameters["@Food_Non_Food_Name_3"].Direction = ParameterDirection.Input;
			// A name longer than 50 characters is cut to 50.
			command.Parameters["@Food_Non_Food_Name_3"].Value = Food_Non_Food_Name_3;
					
					
			// if a DataTable was passed in, use the selected data from the stored procedure
			if (table != null ) 				
			{
				command.ExecuteReader();				
			}
			// else, execute a query and return the result
			else
			{
				// use try catch just in case table is null...if not will be repeat code of using it no table vs with table
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (SqlException e)
                {
                    throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + e.Message.ToString());
                }
                catch (Exception e)
                {
                    throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + e.Message.ToString());
                }
			}					
					
			}
			finally
			{
				// close connection
				connection.Close();
			}

			// get the return value of the stored procedure			
			result = (int) command.Parameters["@RETURN_VALUE"].Value;
			return result;
		}

		/// <summary>
		/// Adds a standard pack for a broker and returns the procedure's return value. The
		/// connection must be closed on entry.
		/// </summary>
		private static int insert_Standard_Packs_1(SqlConnection connection, DataTable table, int Broker_ID_1, string Standard_Pack_Name_2)
		{
			int result = 0;
			SqlCommand command;

			// make sure the connection was made
			if (connection == null)
				throw new ArgumentException("The connection object cannot be null");

			// the connection must be closed before calling this method
			if (connection.State != ConnectionState.Closed)
				throw new ArgumentException("The connection must be closed when calling this method.");

			// open the connection
			connection.Open();
			try
			{
			command = new SqlCommand("insert_Standard_Packs_1", connection);
			command.CommandType = CommandType.StoredProcedure;

			// define the return value
			command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
			command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
			command.Parameters["@RETURN_VALUE"].Value = result;

			// define input parameter passed to the stored procedure
			command.Parameters.Add("@Broker_ID_1", SqlDbType.Int);
			command.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
			command.Parameters["@Broker_ID_1"].Value = Broker_ID_1;
					
			// define input parameter passed to the stored procedure
			command.Parameters.Add("@Standard_Pack_Name_2", SqlDbType.VarChar, 50);
			command.Parameters["@Standard_Pack_Name_2"].Direction = ParameterDirection.Input;
			// A name longer than 50 characters is cut to 50.
			command.Parameters["@Standard_Pack_Name_2"].Value = Standard_Pack_Name_2;
					
					
			// if a DataTable was passed in, use the selected data from the stored procedure
			if (table != null ) 				
			{
				command.ExecuteReader();				
			}
			// else, execute a query and return the result
			else
			{
				// use try catch just in case table is null...if not will be repeat code of using it no table vs with table
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (SqlException e)
                {
                    throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + e.Message.ToString());
                }
                catch (Exception e)
                {
                    throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + e.Message.ToString());
                }
			}					
					
			}
			finally
			{
				// close connection
				connection.Close();
			}

			// get the return value of the stored procedure			
			result = (int) command.Parameters["@RETURN_VALUE"].Value;
			return result;
		}

		#endregion
		
		#region Update		

		/// <summary>
		/// Sets the customer order status that a broker action applies after purchase orders are
		/// generated. If a table is passed, it is replaced with whatever result set the procedure
		/// returns. The returned value is the procedure's return value, and the connection must be
		/// closed on entry.
		/// </summary>
		private static int PPDB_DAL_update_Broker_Actions_Order_After_PO_Generation_1(SqlConnection connection, DataTable table, int Broker_Action_ID_1, int Customer_Order_Status_After_POs_Generated_2)
		{
			int result = 0;
			SqlCommand command;
			// The reader stays null when no table is passed, which is what the copy step below
			// checks for.
			SqlDataReader reader = null;

			// make sure the connection was made
			if (connection == null) 
				throw new ArgumentException("The connection object cannot be null");

			// the connection must be closed before calling this method
			if (connection.State != ConnectionState.Closed) 
				throw new ArgumentException("The connection must be closed when calling this method.");

			// open the connection
			connection.Open();
			try
			{
			command = new SqlCommand("PPDB_DAL_update_Broker_Actions_Order_After_PO_Generation_1", connection);
			command.CommandType = CommandType.StoredProcedure;

			// define the return value
			command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
			command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
			command.Parameters["@RETURN_VALUE"].Value = result;

			// define input parameter passed to the stored procedure
			command.Parameters.Add("@Broker_Action_ID_1", SqlDbType.Int);
			command.Parameters["@Broker_Action_ID_1"].Direction = ParameterDirection.Input;
			command.Parameters["@Broker_Action_ID_1"].Value = Broker_Action_ID_1;
			
			// define input parameter passed to the stored procedure
			command.Parameters.Add("@Customer_Order_Status_After_POs_Generated_2", SqlDbType.Int);
			command.Parameters["@Customer_Order_Status_After_POs_Generated_2"].Direction = ParameterDirection.Input;
			command.Parameters["@Customer_Order_Status_After_POs_Generated_2"].Value = Customer_Order_Status_After_POs_Generated_2;
			
			// if a DataTable was passed in, use the selected data from the stored procedure
			if (table != null ) 				
			{
				// Neither path is wrapped. A SqlException reaches the caller unchanged, unlike in
				// the insert methods.
				reader = command.ExecuteReader();				
			}
			else				
			{
				command.ExecuteNonQuery();
			}

			if (table != null && reader != null) 
			{
				// Both rows and columns are cleared. Any schema the caller set up is discarded and
				// rebuilt from the result set. For example, a table with three old columns ends up
				// with only the columns the procedure returns.
				table.Clear();
				table.Columns.Clear();
				// If the procedure returns no result set, FieldCount is 0. The table is then left
				// with no columns and no rows.
				for (int i = 0; i < reader.FieldCount; i++)
				{
					Type type = reader.GetFieldType(i);
					string fieldName = reader.GetName(i);
					// Column names and CLR types come from the reader. Two result columns with the
					// same name would make Columns.Add throw.
					table.Columns.Add(fieldName, type);
				}
					
				// iterate through each row in the reader, creating DataRows in the table as needed
				while(reader.Read()) 
				{
					DataRow row = table.NewRow();
					object[] values = new object[reader.FieldCount];
					// Values are copied by ordinal, so they line up with the columns added above.
					// Database nulls arrive as DBNull.Value.
					reader.GetValues(values);
					row.ItemArray = values;
					table.Rows.Add(row);
				}
				// The reader must be closed before the return value is read below. SQL Server
				// sends return values only after the result set has been fully consumed, so
				// reading it earlier gives no server value.
				reader.Close();
			}
			
			}
			finally
			{
				// close connection
				connection.Close();
			}

			// get the return value of the stored procedure			
			result = (int) command.Parameters["@RETURN_VALUE"].Value;
			return result;
		}

		/// <summary>
		/// Sets the vendor purchase order status that a broker action applies after purchase orders
		/// are printed. The contract matches the other update methods: the connection must be
		/// closed on entry, a supplied table is replaced with the result set, and the return value
		/// is the procedure's.
		/// </summary>
		private static int PPDB_DAL_update_Broker_Actions_Vendor_PO_After_Printing_1(SqlConnection connection, DataTable table, int Broker_Action_ID_1, int Vendor_PO_Status_After_POs_Printed_2)
		{
			int result = 0;
			SqlCommand command;
			SqlDataReader reader = null;

			// make sure the connection was made
			if (connection == null) 
				throw new ArgumentException("The connection object cannot be null");

			// the connection must be closed before calling this method
			if (connection.State != ConnectionState.Closed) 
				throw new ArgumentException("The connection must be closed when calling this method.");

			// open the connection
			connection.Open();
			try
			{
			command = new SqlCommand("PPDB_DAL_update_Broker_Actions_Vendor_PO_After_Printing_1", connection);
			command.CommandType = CommandType.StoredProcedure;

			// define the return value
			command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
			command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
			command.Parameters["@RETURN_VALUE"].Value = result;

			// define input parameter passed to the stored procedure
			command.Parameters.Add("@Broker_Action_ID_1", SqlDbType.Int);
			command.Parameters["@Broker_Action_ID_1"].Direction = ParameterDirection.Input;
			command.Parameters["@Broker_Action_ID_1"].Value = Broker_Action_ID_1;
			
			// define input parameter passed to the stored procedure
			command.Parameters.Add("@Vendor_PO_Status_After_POs_Printed_2", SqlDbType.Int);
			command.Parameters["@Vendor_PO_Status_After_POs_Printed_2"].Direction = ParameterDirection.Input;
			command.Parameters["@Vendor_PO_Status_After_POs_Printed_2"].Value = Vendor_PO_Status_After_POs_Printed_2;
			
			// if a DataTable was passed in, use the selected data from the stored procedure
			if (table != null ) 				
			{
				// Exceptions from either path reach the caller unwrapped.
				reader = command.ExecuteReader();				
			}
			else				
			{
				command.ExecuteNonQuery();
			}

			if (table != null && reader != null) 
			{
				// The whole table is reset, including its columns, and then rebuilt from the
				// reader's schema.
				table.Clear();
				table.Columns.Clear();
				for (int i = 0; i < reader.FieldCount; i++)
				{
					Type type = reader.GetFieldType(i);
					string fieldName = reader.GetName(i);
					table.Columns.Add(fieldName, type);
				}
					
				// iterate through each row in the reader, creating DataRows in the table as needed
				while(reader.Read()) 
				{
					DataRow row = table.NewRow();
					object[] values = new object[reader.FieldCount];
					reader.GetValues(values);
					row.ItemArray = values;
					table.Rows.Add(row);
				}
				// Closing the reader first is what makes the return value available below.
				reader.Close();
			}
			
			}
			finally
			{
				// close connection
				connection.Close();
			}

			// get the return value of the stored procedure			
			result = (int) command.Parameters["@RETURN_VALUE"].Value;
			return result;
		}
	
		/// <summary>
		/// Sets the closed status in a broker's default status record. The connection must be
		/// closed on entry. A supplied table receives the procedure's result set, and the
		/// procedure's return value is returned.
		/// </summary>
		private static int PPDB_DAL_update_Broker_Default_Status_Closed_Status_1(SqlConnection connection, DataTable table, int Broker_Default_Status_ID_1, int Closed_Status_ID_10)
		{
			int result = 0;
			SqlCommand command;
			SqlDataReader reader = null;

			// make sure the connection was made
			if (connection == null) 
				throw new ArgumentException("The connection object cannot be null");

			// the connection must be closed before calling this method
			if (connection.State != ConnectionState.Closed) 
				throw new ArgumentException("The connection must be closed when calling this method.");

			// open the connection
			connection.Open();
			try
			{
			command = new SqlCommand("PPDB_DAL_update_Broker_Default_Status_Closed_Status_1", connection);
			command.CommandType = CommandType.StoredProcedure;

			// define the return value
			command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
			command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
			command.Parameters["@RETURN_VALUE"].Value = result;

			// define input parameter passed to the stored procedure
			command.Parameters.Add("@Broker_Default_Status_ID_1", SqlDbType.Int);
			command.Parameters["@Broker_Default_Status_ID_1"].Direction = ParameterDirection.Input;
			command.Parameters["@Broker_Default_Status_ID_1"].Value = Broker_Default_Status_ID_1;
			
			// define input parameter passed to the stored procedure
			command.Parameters.Add("@Closed_Status_ID_10", SqlDbType.Int);
			command.Parameters["@Closed_Status_ID_10"].Direction = ParameterDirection.Input;
			// The suffix on this parameter name is part of the name the procedure declares, so it
			// must stay as written even though it is only the second argument.
			command.Parameters["@Closed_Status_ID_10"].Value = Closed_Status_ID_10;
			
			// if a DataTable was passed in, use the selected data from the stored procedure
			if (table != null ) 				
			{
				reader = command.ExecuteReader();				
			}
			else				
			{
				command.ExecuteNonQuery();
			}

			if (table != null && reader != null) 
			{
				// The whole table is reset, including its columns, and then rebuilt from the
				// reader's schema.
				table.Clear();
				table.Columns.Clear();
				for (int i = 0; i < reader.FieldCount; i++)
				{
					Type type = reader.GetFieldType(i);
					string fieldName = reader.GetName(i);
					table.Columns.Add(fieldName, type);
				}
					
				// iterate through each row in the reader, creating DataRows in the table as needed
				while(reader.Read()) 
				{
					DataRow row = table.NewRow();
					object[] values = new object[reader.FieldCount];
					reader.GetValues(values);
					row.ItemArray = values;
					table.Rows.Add(row);
				}
				// The reader is closed before the return value is read, because the value arrives
				// only after the results are consumed.
				reader.Close();
			}
			
			}
			finally
			{
				// close connection
				connection.Close();
			}

			// get the return value of the stored procedure			
			result = (int) command.Parameters["@RETURN_VALUE"].Value;
			return result;
		}

		/// <summary>
		/// Sets the credit memo status in a broker's default status record. The contract is the
		/// same as the other default status updates.
		/// </summary>
		private static int PPDB_DAL_update_Broker_Default_Status_Credit_Memo_Status_1(SqlConnection connection, DataTable table, int Broker_Default_Status_ID_1, int Credit_Memo_Status_ID_3)
		{
			int result = 0;
			SqlCommand command;
			SqlDataReader reader = null;

			// make sure the connection was made
			if (connection == null) 
				throw new ArgumentException("The connection object cannot be null");

			// the connection must be closed before calling this method
			if (connection.State != ConnectionState.Closed) 
				throw new ArgumentException("The connection must be closed when calling this method.");

			// open the connection
			connection.Open();
			try
			{
			command = new SqlCommand("PPDB_DAL_update_Broker_Default_Status_Credit_Memo_Status_1", connection);
			command.CommandType = CommandType.StoredProcedure;

			// define the return value
			command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
			command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
			command.Parameters["@RETURN_VALUE"].Value = result;

			// define input parameter passed to the stored procedure
			command.Parameters.Add("@Broker_Default_Status_ID_1", SqlDbType.Int);
			command.Parameters["@Broker_Default_Status_ID_1"].Direction = ParameterDirection.Input;
			command.Parameters["@Broker_Default_Status_ID_1"].Value = Broker_Default_Status_ID_1;
			
			// define input parameter passed to the stored procedure
			command.Parameters.Add("@Credit_Memo_Status_ID_3", SqlDbType.Int);
			command.Parameters["@Credit_Memo_Status_ID_3"].Direction = ParameterDirection.Input;
			// Binding is by name, so the suffix must stay as the procedure declares it.
			command.Parameters["@Credit_Memo_Status_ID_3"].Value = Credit_Memo_Status_ID_3;
			
			// if a DataTable was passed in, use the selected data from the stored procedure
			if (table != null ) 				
			{
				reader = command.ExecuteReader();				
			}
			else				
			{
				command.ExecuteNonQuery();
			}

			if (table != null && reader != null) 
			{
				table.Clear();
				table.Columns.Clear();
				for (int i = 0; i < reader.FieldCount; i++)
				{
					Type type = reader.GetFieldType(i);
					string fieldName = reader.GetName(i);
					table.Columns.Add(fieldName, type);
				}
					
				// iterate through each row in the reader, creating DataRows in the table as needed
				while(reader.Read()) 
				{
					DataRow row = table.NewRow();
					object[] values = new object[reader.FieldCount];
					reader.GetValues(values);
					row.ItemArray = values;
					table.Rows.Add(row);
				}
				// The reader is closed before the return value is read.
				reader.Close();
			}
			
			}
			finally
			{
				// close connection
				connection.Close();
			}

			// get the return value of the stored procedure			
			result = (int) command.Parameters["@RETURN_VALUE"].Value;
			return result;
		}

		/// <summary>
		/// Sets the invoice purchase order status in a broker's default status record. The contract
		/// is the same as the other default status updates.
		/// </summary>
		private static int PPDB_DAL_update_Broker_Default_Status_Invoice_PO_Status_1(SqlConnection connection, DataTable table, int Broker_Default_Status_ID_1, int Invoice_PO_Status_ID_2)
		{
			int result = 0;
			SqlCommand command;
			SqlDataReader reader = null;

			// make sure the connection was made
			if (connection == null) 
				throw new ArgumentException("The connection object cannot be null");

			// the connection must be closed before calling this method
			if (connection.State != ConnectionState.Closed) 
				throw new ArgumentException("The connection must be closed when calling this method.");

			// open the connection
			connection.Open();
			try
			{
			command = new SqlCommand("PPDB_DAL_update_Broker_Default_Status_Invoice_PO_Status_1", connection);
			command.CommandType = CommandType.StoredProcedure;

			// define the return value
			command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
			command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
			command.Parameters["@RETURN_VALUE"].Value = result;

			// define input parameter passed to the stored procedure
			command.Parameters.Add("@Broker_Default_Status_ID_1", SqlDbType.Int);
			command.Parameters["@Broker_Default_Status_ID_1"].Direction = ParameterDirection.Input;
			command.Parameters["@Broker_Default_Status_ID_1"].Value = Broker_Default_Status_ID_1;
			
			// define input parameter passed to the stored procedure
			command.Parameters.Add("@Invoice_PO_Status_ID_2", SqlDbType.Int);
			command.Parameters["@Invoice_PO_Status_ID_2"].Direction = ParameterDirection.Input;
			command.Parameters["@Invoice_PO_Status_ID_2"].Value = Invoice_PO_Status_ID_2;
			
			// if a DataTable was passed in, use the selected data from the stored procedure
			if (table != null ) 				
			{
				reader = command.ExecuteReader();				
			}
			else				
			{
				command.ExecuteNonQuery();
			}

			if (table != null && reader != null) 
			{
				// The whole table is reset, including its columns, and then rebuilt from the
				// reader's schema.
				table.Clear();
				table.Columns.Clear();
				for (int i = 0; i < reader.FieldCount; i++)
				{
					Type type = reader.GetFieldType(i);
					string fieldName = reader.GetName(i);
					table.Columns.Add(fieldName, type);
				}
					
				// iterate through each row in the reader, creating DataRows in the table as needed
				while(reader.Read()) 
				{
					DataRow row = table.NewRow();
					object[] values = new object[reader.FieldCount];
					reader.GetValues(values);
					row.ItemArray = values;
					table.Rows.Add(row);
				}
				// The reader is closed before the return value is read.
				reader.Close();
			}
			
			}
			finally
			{
				// close connection
				connection.Close();
			}

			// get the return value of the stored procedure			
			result = (int) command.Parameters["@RETURN_VALUE"].Value;
			return result;
		}

		/// <summary>
		/// Sets the pickup status in a broker's default status record. The contract is the same as
		/// the other default status updates.
		/// </summary>
		private static int PPDB_DAL_update_Broker_Default_Status_Pickup_Status_1(SqlConnection connection, DataTable table, int Broker_Default_Status_ID_1, int Pickup_Status_ID_4)
		{
			int result = 0;
			SqlCommand command;
			SqlDataReader reader = null;

			// make sure the connection was made
			if (connection == null) 
				throw new ArgumentException("The connection object cannot be null");

			// the connection must be closed before calling this method
			if (connection.State != ConnectionState.Closed) 
				throw new ArgumentException("The connection must be closed when calling this method.");

			// open the connection
			connection.Open();
			try
			{
			command = new SqlCommand("PPDB_DAL_update_Broker_Default_Status_Pickup_Status_1", connection);
			command.CommandType = CommandType.StoredProcedure;

			// define the return value
			command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
			command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
			command.Parameters["@RETURN_VALUE"].Value = result;

			// define input parameter passed to the stored procedure
			command.Parameters.Add("@Broker_Default_Status_ID_1", SqlDbType.Int);
			command.Parameters["@Broker_Default_Status_ID_1"].Direction = ParameterDirection.Input;
			command.Parameters["@Broker_Default_Status_ID_1"].Value = Broker_Default_Status_ID_1;
			
			// define input parameter passed to the stored procedure
			command.Parameters.Add("@Pickup_Status_ID_4", SqlDbType.Int);
			command.Parameters["@Pickup_Status_ID_4"].Direction = ParameterDirection.Input;
			// Binding is by name, so the suffix must stay as the procedure declares it.
			command.Parameters["@Pickup_Status_ID_4"].Value = Pickup_Status_ID_4;
			
			// if a DataTable was passed in, use the selected data from the stored procedure
			if (table != null ) 				
			{
				reader = command.ExecuteReader();				
			}
			else				
			{
				command.ExecuteNonQuery();
			}

			if (table != null && reader != null) 
			{
				table.Clear();
				table.Columns.Clear();
				for (int i = 0; i < reader.FieldCount; i++)
				{
					Type type = reader.GetFieldType(i);
					string fieldName = reader.GetName(i);
					table.Columns.Add(fieldName, type);
				}
					
				// iterate through each row in the reader, creating DataRows in the table as needed
				while(reader.Read()) 
				{
					DataRow row = table.NewRow();
					object[] values = new object[reader.FieldCount];
					reader.GetValues(values);
					row.ItemArray = values;
					table.Rows.Add(row);
				}
				// The reader is closed before the return value is read.
				reader.Close();
			}
			
			}
			finally
			{
				// close connection
				connection.Close();
			}

			// get the return value of the stored procedure			
			result = (int) command.Parameters["@RETURN_VALUE"].Value;
			return result;
		}	
		
		#endregion
	}
}
