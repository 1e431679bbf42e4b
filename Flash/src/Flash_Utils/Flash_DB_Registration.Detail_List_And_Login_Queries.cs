/*
 * Runs SQL Server stored procedures on a SqlConnection the caller supplies, mostly to load result
 * sets about brokers, vendors, users, products, categories, cost centres and logins into a
 * DataTable the caller also supplies. Every method follows the same sequence: check that the
 * connection is non-null and closed, open it, build a stored-procedure command with a return-value
 * parameter plus any inputs, and run it. When a table is given, the method rebuilds that table's
 * columns and rows from the first result set; otherwise it runs the command with ExecuteNonQuery.
 * A finally block closes the connection on every path, so the same connection object can be passed
 * to the next call. Most methods return the procedure's integer return status, but the hash and
 * count helpers instead return a value read from column 0 of the result rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Flash_Utils
{
	public partial class Flash_DB_Registration
	{
		
		private static int Flash_Holding_Table_Contents( SqlConnection connection, ref DataTable table, int Broker_ID )
		{
			int returnValue = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;
		
			// This check runs before anything is opened, so a null connection fails without side
			// effects.
			if(connection == null)
			{
				throw new ArgumentException("The connection object cannot be null");
			}
		
			// Only the Closed state is accepted. Open, Connecting or Broken connections skip this
			// block and reach the throw at the end, so the caller must not keep the connection
			// open between calls.
			if(connection.State == ConnectionState.Closed)
			{
				// open the connection
				connection.Open();
				// The try starts only after Open succeeds, so a failed Open leaves nothing to
				// close. From here on, every exit closes the connection.
				try
				{

				// setup command object
				command = new SqlCommand("Flash_Holding_Table_Contents", connection);
				command.CommandType = CommandType.StoredProcedure;

				// setup input parameters
				command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
				// A ReturnValue parameter receives the procedure's integer status after execution.
				// The 0 assigned on the next line is not sent to the server.
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = returnValue;
				command.Parameters.Add("@Broker_ID_1", SqlDbType.Int);
				command.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
				command.Parameters["@Broker_ID_1"].Value = Broker_ID;

				// execute and close
				if(table != null)
				{
					// Only the first result set is read, because the loop below never calls
					// NextResult.
					reader = command.ExecuteReader();
				}
				else
				{
					// With no table to fill, ExecuteNonQuery still runs the procedure and still
					// populates the return-value parameter.
					command.ExecuteNonQuery();
				}
		
				if(table != null && reader != null)
				{
					// clear out the data table
					table.Clear();
					// Both rows and columns are reset, so the table's schema matches exactly this
					// result set even if it previously held another procedure's output.
					table.Columns.Clear();
			
					// fill in the table
					// first create the columns
					for( int i = 0; i < reader.FieldCount; i++ )
					{
						// Column types come from the reader, so for example an int column becomes
						// System.Int32 in the table.
						Type type = reader.GetFieldType(i);
						string name = reader.GetName(i);
						// Two result columns with the same name make Columns.Add throw
						// DuplicateNameException, leaving the table partly built.
						table.Columns.Add( name, type );
					}
					// then add the data
					while( reader.Read() )
					{
						DataRow row = table.NewRow();
						// A fresh array sized to FieldCount is used per row. With three columns,
						// GetValues fills object[3], and SQL NULLs arrive as DBNull.Value.
						object[] values = new object[reader.FieldCount];
						reader.GetValues(values);
						// ItemArray assigns values by position, which lines up because the columns
						// were added in reader ordinal order.
						row.ItemArray = values;
						table.Rows.Add(row);
					}
					// The reader must be closed before the return-value parameter is read, because
					// SqlClient populates return and output parameters only after the reader is
					// closed.
					reader.Close();
				}

				}
				finally
				{
					// This covers the exception path, where the copy loop threw before the reader
					// was closed above.
					if(reader != null)
					{
						reader.Close();
					}
					// The connection is closed on success and failure alike, which leaves it
					// Closed for the next call's state check.
					connection.Close();
				}
		
				// get the output values
				returnValue = (System.Int32)command.Parameters["@RETURN_VALUE"].Value;
		
				// return
				return returnValue;
			}

			// Reached only when the connection was not in the Closed state.
			throw new ArgumentException("The connection must be closed when calling this method.");
		}

		private static int Flash_Product_Cost_Centers( SqlConnection connection, ref DataTable table, int CC_ID )
		{
			int returnValue = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;
		
			if(connection == null)
			{
				throw new ArgumentException("The connection object cannot be null");
			}
		
			// Same rule as the other methods: the caller passes a closed connection, and this
			// method owns opening and closing it.
			if(connection.State == ConnectionState.Closed)
			{
				// open the connection
				connection.Open();
				try
				{

				// setup command object
				command = new SqlCommand("Get_Flash_Cost_Centers_By_Customer_Product", connection);
				command.CommandType = CommandType.StoredProcedure;

				// setup input parameters
				command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = returnValue;
				command.Parameters.Add("@CC_ID", SqlDbType.Int);
				command.Parameters["@CC_ID"].Direction = ParameterDirection.Input;
				// The value is sent as SqlDbType.Int, so CC_ID goes to the server unchanged.
				command.Parameters["@CC_ID"].Value = CC_ID;

				// execute and close
				if(table != null)
				{
					// A reader is opened only when there is a table to fill, so reader stays null
					// in the other branch and the block below is skipped.
					reader = command.ExecuteReader();
				}
				else
				{
					command.ExecuteNonQuery();
				}
		
				if(table != null && reader != null)
				{
					// clear out the data table
					table.Clear();
					// Rebuilding the columns drops any DataColumns the caller defined beforehand,
					// along with their types or expressions.
					table.Columns.Clear();
			
					// fill in the table
					// first create the columns
					for( int i = 0; i < reader.FieldCount; i++ )
					{
						Type type = reader.GetFieldType(i);
						string name = reader.GetName(i);
						table.Columns.Add( name, type );
					}
					// then add the data
					while( reader.Read() )
					{
						DataRow row = table.NewRow();
						object[] values = new object[reader.FieldCount];
						reader.GetValues(values);
						row.ItemArray = values;
						table.Rows.Add(row);
					}
					// Closing the reader here lets the status be read once the finally block has
					// run.
					reader.Close();
				}

				}
				finally
				{
					// If an exception escapes the copy loop, this line still runs, and the
					// exception then propagates to the caller with no status returned.
					connection.Close();
				}
		
				// get the output values
				returnValue = (System.Int32)command.Parameters["@RETURN_VALUE"].Value;
		
				// return
				return returnValue;
			}

			// Also thrown for a connection that is already Open, not only for a broken one.
			throw new ArgumentException("The connection must be closed when calling this method.");
		}

		private static int Flash_Category_Member_Details( SqlConnection connection, ref DataTable table, int Category_ID )
		{
			int returnValue = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;
		
			if(connection == null)
			{
				throw new ArgumentException("The connection object cannot be null");
			}
		
			if(connection.State == ConnectionState.Closed)
			{
				// open the connection
				connection.Open();
				try
				{

				// setup command object
				command = new SqlCommand("Get_Flash_Category_Members_Details", connection);
				// StoredProcedure type makes the command text a procedure name, and inputs are
				// bound by parameter name.
				command.CommandType = CommandType.StoredProcedure;

				// setup input parameters
				command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = returnValue;
				command.Parameters.Add("@Category_ID", SqlDbType.Int);
				command.Parameters["@Category_ID"].Direction = ParameterDirection.Input;
				command.Parameters["@Category_ID"].Value = Category_ID;

				// execute and close
				if(table != null)
				{
					// If the procedure returns no result set, FieldCount is 0, so the table ends
					// with no columns and no rows.
					reader = command.ExecuteReader();
				}
				else
				{
					command.ExecuteNonQuery();
				}
		
				if(table != null && reader != null)
				{
					// clear out the data table
					table.Clear();
					table.Columns.Clear();
			
					// fill in the table
					// first create the columns
					for( int i = 0; i < reader.FieldCount; i++ )
					{
						Type type = reader.GetFieldType(i);
						string name = reader.GetName(i);
						table.Columns.Add( name, type );
					}
					// then add the data
					while( reader.Read() )
					{
						DataRow row = table.NewRow();
						object[] values = new object[reader.FieldCount];
						// If the procedure returns zero rows, the loop body never runs and the
						// table keeps the rebuilt columns with no rows.
						reader.GetValues(values);
						row.ItemArray = values;
						table.Rows.Add(row);
					}
					reader.Close();
				}

				}
				finally
				{
					// Closing here also releases the connection if ExecuteReader itself threw.
					connection.Close();
				}
		
				// get the output values
				returnValue = (System.Int32)command.Parameters["@RETURN_VALUE"].Value;
		
				// return
				return returnValue;
			}

			throw new ArgumentException("The connection must be closed when calling this method.");
		}

		private static int Flash_All_Product_Details( SqlConnection connection, ref DataTable table, int Broker_ID )
		{
			int returnValue = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;
		
			if(connection == null)
			{
				throw new ArgumentException("The connection object cannot be null");
			}
		
			if(connection.State == ConnectionState.Closed)
			{
				// open the connection
				connection.Open();
				try
				{

				// setup command object
				command = new SqlCommand("Get_Flash_All_Product_Details", connection);
				// The procedure name and parameter names must match the database exactly, because
				// ADO.NET passes them through as written.
				command.CommandType = CommandType.StoredProcedure;

				// setup input parameters
				command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = returnValue;
				command.Parameters.Add("@Broker_ID", SqlDbType.Int);
				command.Parameters["@Broker_ID"].Direction = ParameterDirection.Input;
				command.Parameters["@Broker_ID"].Value = Broker_ID;

				// execute and close
				if(table != null)
				{
					// The rows from this call replace whatever the table held before.
					reader = command.ExecuteReader();
				}
				else
				{
					command.ExecuteNonQuery();
				}
		
				if(table != null && reader != null)
				{
					// clear out the data table
					table.Clear();
					table.Columns.Clear();
			
					// fill in the table
					// first create the columns
					for( int i = 0; i < reader.FieldCount; i++ )
					{
						Type type = reader.GetFieldType(i);
						string name = reader.GetName(i);
						table.Columns.Add( name, type );
					}
					// then add the data
					while( reader.Read() )
					{
						DataRow row = table.NewRow();
						object[] values = new object[reader.FieldCount];
						reader.GetValues(values);
						row.ItemArray = values;
						table.Rows.Add(row);
					}
					reader.Close();
				}

				}
				finally
				{
					connection.Close();
				}
		
				// get the output values
				returnValue = (System.Int32)command.Parameters["@RETURN_VALUE"].Value;
		
				// return
				return returnValue;
			}

			throw new ArgumentException("The connection must be closed when calling this method.");
		}

		private static int Flash_Cost_Center_Member_Details( SqlConnection connection, ref DataTable table, int Cost_Center_ID )
		{
			int returnValue = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;
		
			if(connection == null)
			{
				throw new ArgumentException("The connection object cannot be null");
			}
		
			if(connection.State == ConnectionState.Closed)
			{
				// open the connection
				connection.Open();
				try
				{

				// setup command object
				command = new SqlCommand("Get_Flash_Cost_Center_Members_Details", connection);
				command.CommandType = CommandType.StoredProcedure;

				// setup input parameters
				command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = returnValue;
				command.Parameters.Add("@Cost_Center_ID", SqlDbType.Int);
				command.Parameters["@Cost_Center_ID"].Direction = ParameterDirection.Input;
				// The id is boxed into the parameter's Value and sent as an int.
				command.Parameters["@Cost_Center_ID"].Value = Cost_Center_ID;

				// execute and close
				if(table != null)
				{
					reader = command.ExecuteReader();
				}
				else
				{
					command.ExecuteNonQuery();
				}
		
				if(table != null && reader != null)
				{
					// clear out the data table
					table.Clear();
					// Columns.Clear runs after table.Clear, so the rows are already gone when the
					// column collection is emptied.
					table.Columns.Clear();
			
					// fill in the table
					// first create the columns
					for( int i = 0; i < reader.FieldCount; i++ )
					{
						Type type = reader.GetFieldType(i);
						string name = reader.GetName(i);
						table.Columns.Add( name, type );
					}
					// then add the data
					while( reader.Read() )
					{
						DataRow row = table.NewRow();
						object[] values = new object[reader.FieldCount];
						reader.GetValues(values);
						row.ItemArray = values;
						table.Rows.Add(row);
					}
					reader.Close();
				}

				}
				finally
				{
					// After this line the connection is Closed again, so a following helper call
					// with the same object passes its state check.
					connection.Close();
				}
		
				// get the output values
				returnValue = (System.Int32)command.Parameters["@RETURN_VALUE"].Value;
		
				// return
				return returnValue;
			}

			throw new ArgumentException("The connection must be closed when calling this method.");
		}

		private static int Flash_Get_Vendor_Details( SqlConnection connection, ref DataTable table, int Vendor_ID )
		{
			int returnValue = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;
		
			if(connection == null)
			{
				throw new ArgumentException("The connection object cannot be null");
			}
		
			if(connection.State == ConnectionState.Closed)
			{
				// open the connection
				connection.Open();
				try
				{

				// setup command object
				command = new SqlCommand("Get_Flash_Vendor_Details", connection);
				command.CommandType = CommandType.StoredProcedure;

				// setup input parameters
				command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = returnValue;
				command.Parameters.Add("@Vendor_ID_1", SqlDbType.Int);
				command.Parameters["@Vendor_ID_1"].Direction = ParameterDirection.Input;
				command.Parameters["@Vendor_ID_1"].Value = Vendor_ID;

				// execute and close
				if(table != null)
				{
					// ExecuteReader here uses default behaviour, so closing the reader later does
					// not close the connection; that is left to the finally block.
					reader = command.ExecuteReader();
				}
				else
				{
					command.ExecuteNonQuery();
				}
		
				if(table != null && reader != null)
				{
					// clear out the data table
					table.Clear();
					table.Columns.Clear();
			
					// fill in the table
					// first create the columns
					for( int i = 0; i < reader.FieldCount; i++ )
					{
						Type type = reader.GetFieldType(i);
						string name = reader.GetName(i);
						table.Columns.Add( name, type );
					}
					// then add the data
					while( reader.Read() )
					{
						DataRow row = table.NewRow();
						object[] values = new object[reader.FieldCount];
						// GetValues copies as many values as the array holds, which here is every
						// column because the array length equals FieldCount.
						reader.GetValues(values);
						row.ItemArray = values;
						table.Rows.Add(row);
					}
					reader.Close();
				}

				}
				finally
				{
					connection.Close();
				}
		
				// get the output values
				returnValue = (System.Int32)command.Parameters["@RETURN_VALUE"].Value;
		
				// return
				return returnValue;
			}

			throw new ArgumentException("The connection must be closed when calling this method.");
		}

		private static int Flash_Get_User_Details( SqlConnection connection, ref DataTable table, int User_ID )
		{
			int returnValue = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;
		
			if(connection == null)
			{
				throw new ArgumentException("The connection object cannot be null");
			}
		
			if(connection.State == ConnectionState.Closed)
			{
				// open the connection
				connection.Open();
				try
				{

				// setup command object
				command = new SqlCommand("Get_Flash_System_User_Details", connection);
				command.CommandType = CommandType.StoredProcedure;

				// setup input parameters
				command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = returnValue;
				command.Parameters.Add("@System_User_ID_1", SqlDbType.Int);
				command.Parameters["@System_User_ID_1"].Direction = ParameterDirection.Input;
				// The method's User_ID argument is sent under the procedure's @System_User_ID_1
				// parameter name.
				command.Parameters["@System_User_ID_1"].Value = User_ID;

				// execute and close
				if(table != null)
				{
					reader = command.ExecuteReader();
				}
				else
				{
					command.ExecuteNonQuery();
				}
		
				if(table != null && reader != null)
				{
					// clear out the data table
					table.Clear();
					table.Columns.Clear();
			
					// fill in the table
					// first create the columns
					for( int i = 0; i < reader.FieldCount; i++ )
					{
						Type type = reader.GetFieldType(i);
						string name = reader.GetName(i);
						table.Columns.Add( name, type );
					}
					// then add the data
					while( reader.Read() )
					{
						DataRow row = table.NewRow();
						object[] values = new object[reader.FieldCount];
						reader.GetValues(values);
						row.ItemArray = values;
						table.Rows.Add(row);
					}
					reader.Close();
				}

				}
				finally
				{
					connection.Close();
				}
		
				// get the output values
				returnValue = (System.Int32)command.Parameters["@RETURN_VALUE"].Value;
		
				// return
				return returnValue;
			}

			throw new ArgumentException("The connection must be closed when calling this method.");
		}

		private static int Flash_Get_Vendors( SqlConnection connection, ref DataTable table, int Broker_ID )
		{
			int returnValue = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;
		
			if(connection == null)
			{
				throw new ArgumentException("The connection object cannot be null");
			}
		
			if(connection.State == ConnectionState.Closed)
			{
				// open the connection
				connection.Open();
				try
				{

				// setup command object
				command = new SqlCommand("Get_Broker_Vendors", connection);
				command.CommandType = CommandType.StoredProcedure;

				// setup input parameters
				command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = returnValue;
				command.Parameters.Add("@Broker_ID_1", SqlDbType.Int);
				command.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
				// The broker id is the procedure's only input besides the return status.
				command.Parameters["@Broker_ID_1"].Value = Broker_ID;

				// execute and close
				if(table != null)
				{
					reader = command.ExecuteReader();
				}
				else
				{
					command.ExecuteNonQuery();
				}
		
				if(table != null && reader != null)
				{
					// clear out the data table
					table.Clear();
					table.Columns.Clear();
			
					// fill in the table
					// first create the columns
					for( int i = 0; i < reader.FieldCount; i++ )
					{
						Type type = reader.GetFieldType(i);
						string name = reader.GetName(i);
						table.Columns.Add( name, type );
					}
					// then add the data
					while( reader.Read() )
					{
						DataRow row = table.NewRow();
						object[] values = new object[reader.FieldCount];
						reader.GetValues(values);
						row.ItemArray = values;
						table.Rows.Add(row);
					}
					reader.Close();
				}

				}
				finally
				{
					connection.Close();
				}
		
				// get the output values
				returnValue = (System.Int32)command.Parameters["@RETURN_VALUE"].Value;
		
				// return
				return returnValue;
			}

			throw new ArgumentException("The connection must be closed when calling this method.");
		}

		private static int Flash_Get_Users( SqlConnection connection, ref DataTable table, int Broker_ID )
		{
			int returnValue = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;
		
			if(connection == null)
			{
				throw new ArgumentException("The connection object cannot be null");
			}
		
			if(connection.State == ConnectionState.Closed)
			{
				// open the connection
				connection.Open();
				try
				{

				// setup command object
				command = new SqlCommand("Get_Flash_Broker_System_Users", connection);
				command.CommandType = CommandType.StoredProcedure;

				// setup input parameters
				command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = returnValue;
				command.Parameters.Add("@Broker_ID_1", SqlDbType.Int);
				command.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
				command.Parameters["@Broker_ID_1"].Value = Broker_ID;

				// execute and close
				if(table != null)
				{
					// A failure on the server surfaces here as a SqlException after the connection
					// is opened; the finally block then closes it.
					reader = command.ExecuteReader();
				}
				else
				{
					command.ExecuteNonQuery();
				}
		
				if(table != null && reader != null)
				{
					// clear out the data table
					table.Clear();
					table.Columns.Clear();
			
					// fill in the table
					// first create the columns
					for( int i = 0; i < reader.FieldCount; i++ )
					{
						Type type = reader.GetFieldType(i);
						string name = reader.GetName(i);
						table.Columns.Add( name, type );
					}
					// then add the data
					while( reader.Read() )
					{
						DataRow row = table.NewRow();
						object[] values = new object[reader.FieldCount];
						reader.GetValues(values);
						row.ItemArray = values;
						table.Rows.Add(row);
					}
					reader.Close();
				}

				}
				finally
				{
					connection.Close();
				}
		
				// get the output values
				returnValue = (System.Int32)command.Parameters["@RETURN_VALUE"].Value;
		
				// return
				return returnValue;
			}

			throw new ArgumentException("The connection must be closed when calling this method.");
		}
		
		/// <summary>
		/// Runs Flash_Get_Reg_Code with no inputs. It returns the string taken from column 0 of the
		/// result rows and also stores it in RetHash, instead of returning the procedure's status.
		/// </summary>
		private static string Flash_Get_DB_Hash(  SqlConnection connection, ref DataTable table, ref string RetHash )
		{
			int returnValue = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;
		
			if(connection == null)
			{
				throw new ArgumentException("The connection object cannot be null");
			}
		
			if(connection.State == ConnectionState.Closed)
			{
				// open the connection
				connection.Open();
				try
				{

				// setup command object
				command = new SqlCommand("Flash_Get_Reg_Code", connection);
				command.CommandType = CommandType.StoredProcedure;

				// setup input parameters
				command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				// Only the return-value parameter is bound, because this procedure takes no
				// inputs.
				command.Parameters["@RETURN_VALUE"].Value = returnValue;

				// execute and close
				if(table != null)
				{
					// When table is null, no rows are read, so RetHash keeps whatever the caller
					// passed in and that value is returned unchanged.
					reader = command.ExecuteReader();
				}
				else
				{
					command.ExecuteNonQuery();
				}
		
				if(table != null && reader != null)
				{
					// clear out the data table
					table.Clear();
					table.Columns.Clear();
			
					// fill in the table
					// first create the columns
					for( int i = 0; i < reader.FieldCount; i++ )
					{
						Type type = reader.GetFieldType(i);
						string name = reader.GetName(i);
						table.Columns.Add( name, type );
					}
					// then add the data
					while( reader.Read() )
					{
						DataRow row = table.NewRow();
						object[] values = new object[reader.FieldCount];
						reader.GetValues(values);
						row.ItemArray = values;
						table.Rows.Add(row);
						// The value is taken on every row, so the last row wins. For example, rows
						// "a" then "b" leave RetHash as "b". A DBNull or non-string value in
						// column 0 throws InvalidCastException.
						RetHash = (System.String)values.GetValue(0);
					}
					reader.Close();
				}

				}
				finally
				{
					// If the cast above throws, the connection is still closed here before the
					// exception leaves the method.
					connection.Close();
				}
		
				// get the output values
				returnValue = (System.Int32)command.Parameters["@RETURN_VALUE"].Value;
		
				// return
				return RetHash;
			}

			throw new ArgumentException("The connection must be closed when calling this method.");
		}

		/// <summary>
		/// Runs Flash_Get_DB_Count with no inputs. It returns column 0 of the last result row and
		/// also writes that value to RetCount; with no rows, or a null table, the caller's RetCount
		/// is returned as passed.
		/// </summary>
		private static int Flash_Get_DB_Count(  SqlConnection connection, ref DataTable table, ref int RetCount )
		{
			int returnValue = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;
		
			if(connection == null)
			{
				throw new ArgumentException("The connection object cannot be null");
			}
		
			if(connection.State == ConnectionState.Closed)
			{
				// open the connection
				connection.Open();
				try
				{

				// setup command object
				command = new SqlCommand("Flash_Get_DB_Count", connection);
				command.CommandType = CommandType.StoredProcedure;

				// setup input parameters
				command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = returnValue;

				// execute and close
				if(table != null)
				{
					// The count can only be read through the table path, since ExecuteNonQuery
					// returns no rows to read.
					reader = command.ExecuteReader();
				}
				else
				{
					command.ExecuteNonQuery();
				}
		
				if(table != null && reader != null)
				{
					// clear out the data table
					table.Clear();
					table.Columns.Clear();
			
					// fill in the table
					// first create the columns
					for( int i = 0; i < reader.FieldCount; i++ )
					{
						Type type = reader.GetFieldType(i);
						string name = reader.GetName(i);
						table.Columns.Add( name, type );
					}
					// then add the data
					while( reader.Read() )
					{
						DataRow row = table.NewRow();
						object[] values = new object[reader.FieldCount];
						reader.GetValues(values);
						row.ItemArray = values;
						table.Rows.Add(row);
						// The unboxing cast requires an SQL int. A bigint, decimal or NULL in
						// column 0 throws InvalidCastException. For example, a single row with 42
						// sets RetCount to 42.
						RetCount = (System.Int32)values.GetValue(0);
					}
					reader.Close();
				}

				}
				finally
				{
					// The connection is closed before the method returns RetCount to the caller.
					connection.Close();
				}
		
				// get the output values
				returnValue = (System.Int32)command.Parameters["@RETURN_VALUE"].Value;
		
				// return
				return RetCount;
			}

			throw new ArgumentException("The connection must be closed when calling this method.");
		}

		/// <summary>
		/// Runs Count_Brokers with no inputs and returns column 0 of the last row as the count. The
		/// procedure's return status is not read back.
		/// </summary>
		private static int Flash_Get_Broker_Count(  SqlConnection connection, ref DataTable table )
		{
			int returnValue = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;
		
			if(connection == null)
			{
				throw new ArgumentException("The connection object cannot be null");
			}
		
			if(connection.State == ConnectionState.Closed)
			{
				// open the connection
				connection.Open();
				try
				{

				// setup command object
				command = new SqlCommand("Count_Brokers", connection);
				command.CommandType = CommandType.StoredProcedure;

				// setup input parameters
				command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				// This parameter is bound but never read afterwards, so the method's result
				// depends only on the rows.
				command.Parameters["@RETURN_VALUE"].Value = returnValue;

				// execute and close
				if(table != null)
				{
					reader = command.ExecuteReader();
				}
				else
				{
					// With a null table nothing is read, so returnValue stays 0 and the method
					// returns 0.
					command.ExecuteNonQuery();
				}
		
				if(table != null && reader != null)
				{
					// clear out the data table
					table.Clear();
					table.Columns.Clear();
			
					// fill in the table
					// first create the columns
					for( int i = 0; i < reader.FieldCount; i++ )
					{
						Type type = reader.GetFieldType(i);
						string name = reader.GetName(i);
						table.Columns.Add( name, type );
					}
					// then add the data
					while( reader.Read() )
					{
						DataRow row = table.NewRow();
						object[] values = new object[reader.FieldCount];
						reader.GetValues(values);
						row.ItemArray = values;
						table.Rows.Add(row);
						// The result overwrites the 0 that returnValue started with. For example,
						// a single row holding 7 makes the method return 7, while an empty result
						// set leaves it at 0.
						returnValue = (System.Int32)values.GetValue(0);
					}
					reader.Close();
				}

				}
				finally
				{
					connection.Close();
				}
		
				// return
				return returnValue;
			}

			throw new ArgumentException("The connection must be closed when calling this method.");
		}
		
		private static int Flash_Login(  SqlConnection connection,  ref DataTable table,  string Broker_ID,  string User_Name, string Password )
		{
			int returnValue = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;
		
			if(connection == null)
			{
				throw new ArgumentException("The connection object cannot be null");
			}
		
			if(connection.State == ConnectionState.Closed)
			{
				// open the connection
				connection.Open();
				try
				{

				// setup command object
				command = new SqlCommand("Flash_Login", connection);
				command.CommandType = CommandType.StoredProcedure;

				// setup input parameters
				command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = returnValue;
				// All three inputs are declared VarChar with size 100 rather than left to type
				// inference from the .NET string.
				command.Parameters.Add("@Domain_1", SqlDbType.VarChar, 100);
				command.Parameters["@Domain_1"].Direction = ParameterDirection.Input;
				// Broker_ID is a string here, unlike the int broker ids the lookup methods take,
				// and it is bound to the parameter named @Domain_1.
				command.Parameters["@Domain_1"].Value = Broker_ID;
				command.Parameters.Add("@User_ID_2", SqlDbType.VarChar, 100);
				command.Parameters["@User_ID_2"].Direction = ParameterDirection.Input;
				command.Parameters["@User_ID_2"].Value = User_Name;
				command.Parameters.Add("@Password_3", SqlDbType.VarChar, 100);
				command.Parameters["@Password_3"].Direction = ParameterDirection.Input;
				command.Parameters["@Password_3"].Value = Password;

				// execute and close
				if(table != null)
				{
					// The login's row data is available only through this path; a null table
					// leaves just the return status.
					reader = command.ExecuteReader();
				}
				else
				{
					command.ExecuteNonQuery();
				}
		
				if(table != null && reader != null)
				{
					// clear out the data table
					table.Clear();
					table.Columns.Clear();
			
					// fill in the table
					// first create the columns
					for( int i = 0; i < reader.FieldCount; i++ )
					{
						Type type = reader.GetFieldType(i);
						string name = reader.GetName(i);
						table.Columns.Add( name, type );
					}
					// then add the data
					while( reader.Read() )
					{
						DataRow row = table.NewRow();
						object[] values = new object[reader.FieldCount];
						reader.GetValues(values);
						row.ItemArray = values;
						table.Rows.Add(row);
					}
					reader.Close();
				}

				}
				finally
				{
					// As in Flash_Holding_Table_Contents, this releases a reader left open by an
					// exception while rows were being copied.
					if(reader != null)
					{
						reader.Close();
					}
					connection.Close();
				}
		
				// get the output values
				returnValue = (System.Int32)command.Parameters["@RETURN_VALUE"].Value;
		
				// return
				return returnValue;
			}

			throw new ArgumentException("The connection must be closed when calling this method.");
		}
		/// <summary>
		/// Runs Get_Brokers with no inputs, loading every row it returns into the table and
		/// returning the procedure's status.
		/// </summary>
		private static int Flash_Get_Brokers( SqlConnection connection, ref DataTable table )
		{
			int returnValue = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;
		
			if(connection == null)
			{
				throw new ArgumentException("The connection object cannot be null");
			}
		
			if(connection.State == ConnectionState.Closed)
			{
				// open the connection
				connection.Open();
				try
				{

				// setup command object
				command = new SqlCommand("Get_Brokers", connection);
				command.CommandType = CommandType.StoredProcedure;

				// setup input parameters
				command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = returnValue;

				// execute and close
				if(table != null)
				{
					// Because there are no inputs, the same table content comes back for any
					// caller, limited only by what the procedure itself returns.
					reader = command.ExecuteReader();
				}
				else
				{
					command.ExecuteNonQuery();
				}
		
				if(table != null && reader != null)
				{
					// clear out the data table
					table.Clear();
					table.Columns.Clear();
			
					// fill in the table
					// first create the columns
					for( int i = 0; i < reader.FieldCount; i++ )
					{
						Type type = reader.GetFieldType(i);
						string name = reader.GetName(i);
						table.Columns.Add( name, type );
					}
					// then add the data
					while( reader.Read() )
					{
						DataRow row = table.NewRow();
						object[] values = new object[reader.FieldCount];
						reader.GetValues(values);
						row.ItemArray = values;
						table.Rows.Add(row);
					}
					reader.Close();
				}

				}
				finally
				{
					connection.Close();
				}
		
				// get the output values
				returnValue = (System.Int32)command.Parameters["@RETURN_VALUE"].Value;
		
				// return
				return returnValue;
			}

			throw new ArgumentException("The connection must be closed when calling this method.");
		}

		private static int Flash_Get_Broker_Vendors( SqlConnection connection, ref DataTable table, int Broker_ID )
		{
			int returnValue = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;
		
			if(connection == null)
			{
				throw new ArgumentException("The connection object cannot be null");
			}
		
			if(connection.State == ConnectionState.Closed)
			{
				// open the connection
				connection.Open();
				try
				{

				// setup command object
				command = new SqlCommand("Get_Broker_Vendors", connection);
				command.CommandType = CommandType.StoredProcedure;

				// setup input parameters
				command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = returnValue;
				command.Parameters.Add("@Broker_ID_1", SqlDbType.Int);
				command.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
				command.Parameters["@Broker_ID_1"].Value = Broker_ID;

				// execute and close
				if(table != null)
				{
					reader = command.ExecuteReader();
				}
				else
				{
					command.ExecuteNonQuery();
				}
		
				if(table != null && reader != null)
				{
					// clear out the data table
					table.Clear();
					table.Columns.Clear();
			
					// fill in the table
					// first create the columns
					for( int i = 0; i < reader.FieldCount; i++ )
					{
						Type type = reader.GetFieldType(i);
						string name = reader.GetName(i);
						table.Columns.Add( name, type );
					}
					// then add the data
					while( reader.Read() )
					{
						DataRow row = table.NewRow();
						object[] values = new object[reader.FieldCount];
						reader.GetValues(values);
						row.ItemArray = values;
						table.Rows.Add(row);
					}
					reader.Close();
				}

				}
				finally
				{
					// The connection is always closed here, so the caller can pass it straight
					// into another of these methods.
					connection.Close();
				}
		
				// get the output values
				returnValue = (System.Int32)command.Parameters["@RETURN_VALUE"].Value;
		
				// return
				return returnValue;
			}

			// Thrown when the connection was not Closed on entry; in that case nothing is
			// executed.
			throw new ArgumentException("The connection must be closed when calling this method.");
		}
	}
}
