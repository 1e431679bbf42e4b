/*
 * Wraps eight stored procedures in private static methods that all follow the same shape: five
 * pass a broker ID and can read rows back, and three pass a sales center ID. Each method must be
 * handed a closed SqlConnection. It opens the connection, builds a stored procedure command with
 * an integer return-value parameter and one integer input, and closes the connection in a finally
 * block before reading the return value. When the caller supplies a non-null table, the reader's
 * schema and rows replace the table's contents; otherwise the procedure runs without reading
 * results. The delete methods null the caller's table first, so they always run without reading,
 * and the integer the procedure returns is every method's result.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Flash_Utils
{
	public partial class Flash_DB_Registration
	{
		
		/// <summary>
		/// Runs Get_Flash_Cost_Centers for one broker; with a non-null table the result set
		/// replaces the table's columns and rows, and the procedure's integer return value is what
		/// the method returns.
		/// </summary>
		private static int Flash_Get_Cost_Centers (SqlConnection connection, ref DataTable table, int Broker_ID)
		{
			int returnval = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;

			// Null is rejected before State is read, which would otherwise fail with a
			// NullReferenceException instead of this ArgumentException.
			if (connection == null)
			{
				throw new ArgumentException("The connection object cannot be null");
			}

			// The method owns the connection's lifetime: it must arrive closed, is opened here and
			// is closed in the finally, so a caller holding an open connection gets the
			// ArgumentException in the else branch.
			if (connection.State == ConnectionState.Closed)
			{
				connection.Open();
				try
				{

				command = new SqlCommand("Get_Flash_Cost_Centers", connection);
				command.CommandType = CommandType.StoredProcedure;

				// This parameter receives the procedure's RETURN status; the 0 assigned to a
				// ReturnValue parameter is not sent and is overwritten when the command runs.
				command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = returnval;

				command.Parameters.Add("@Broker_ID_1", SqlDbType.Int);
				command.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
				command.Parameters["@Broker_ID_1"].Value = Broker_ID;;

				// A non-null table selects the reading path; with null the procedure still runs,
				// but any rows it produces are discarded.
				if (table != null)
				{
					reader = command.ExecuteReader();
				}
				else
				{
					command.ExecuteNonQuery();
				}

				if (table != null && reader != null)
				{
					// Rows and columns are both cleared so the table takes the schema of this
					// result set, not whatever it held before; e.g. a reader with columns ID (int)
					// and Name (string) leaves the table with exactly those two columns and one
					// row per record.
					table.Clear();
					table.Columns.Clear();

					for (int i = 0; i < reader.FieldCount; i++)
					{
						Type type = reader.GetFieldType(i);
						string name = reader.GetName(i);
						// A result set with two columns of the same name makes this Add throw, and
						// the finally still closes the connection before the exception leaves the
						// method.
						table.Columns.Add(name, type);
					}

					while (reader.Read())
					{
						DataRow row = table.NewRow();
						// A fresh array sized to FieldCount receives every column value, DBNull
						// included, in column order, matching the columns added above one for one.
						object[] rowvalues = new object[reader.FieldCount];
						reader.GetValues(rowvalues);
						row.ItemArray = rowvalues;
						table.Rows.Add(row);
					}

					// Closing the reader matters before @RETURN_VALUE is read, because SQL Server
					// return values are only delivered to the parameter once the reader is closed.
					reader.Close();
				}

				}
				finally
				{
					// Runs on success or failure, so an exception from the procedure or from
					// filling the table still leaves the connection closed as it propagates.
					connection.Close();
				}

				// Read after the connection is closed; the parameter keeps the value the server
				// sent. This line is not reached when the try block throws.
				returnval = (int)command.Parameters["@RETURN_VALUE"].Value;

				return returnval;
			}
			else
			{
				throw new ArgumentException("The connection must be closed when calling this method.");
			}
		}	

		/// <summary>
		/// Same sequence as the cost centers method, running Get_Broker_Storage_Types with the
		/// broker ID and returning its return value.
		/// </summary>
		private static int Flash_Get_Broker_Storage_Types (SqlConnection connection, ref DataTable table, int Broker_ID)
		{
			int returnval = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;

			if (connection == null)
			{
				throw new ArgumentException("The connection object cannot be null");
			}

			// Only ConnectionState.Closed passes; Open, Connecting or Broken states all reach the
			// ArgumentException without the connection being touched.
			if (connection.State == ConnectionState.Closed)
			{
				connection.Open();
				try
				{

				command = new SqlCommand("Get_Broker_Storage_Types", connection);
				command.CommandType = CommandType.StoredProcedure;

				command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = returnval;

				command.Parameters.Add("@Broker_ID_1", SqlDbType.Int);
				command.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
				command.Parameters["@Broker_ID_1"].Value = Broker_ID;;

				if (table != null)
				{
					reader = command.ExecuteReader();
				}
				else
				{
					command.ExecuteNonQuery();
				}

				if (table != null && reader != null)
				{
					// Any rows the caller already had are dropped here, so after the call the
					// table holds only this procedure's results.
					table.Clear();
					table.Columns.Clear();

					for (int i = 0; i < reader.FieldCount; i++)
					{
						Type type = reader.GetFieldType(i);
						string name = reader.GetName(i);
						table.Columns.Add(name, type);
					}

					while (reader.Read())
					{
						DataRow row = table.NewRow();
						object[] rowvalues = new object[reader.FieldCount];
						reader.GetValues(rowvalues);
						row.ItemArray = rowvalues;
						table.Rows.Add(row);
					}

					reader.Close();
				}

				}
				finally
				{
					connection.Close();
				}

				returnval = (int)command.Parameters["@RETURN_VALUE"].Value;

				return returnval;
			}
			else
			{
				throw new ArgumentException("The connection must be closed when calling this method.");
			}
		}	

		/// <summary>
		/// Runs Get_Broker_Terms for one broker, filling the table from the result set when one is
		/// supplied and returning the procedure's return value.
		/// </summary>
		private static int Flash_Get_Broker_Terms (SqlConnection connection, ref DataTable table, int Broker_ID)
		{
			int returnval = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;

			if (connection == null)
			{
				throw new ArgumentException("The connection object cannot be null");
			}

			if (connection.State == ConnectionState.Closed)
			{
				connection.Open();
				try
				{

				command = new SqlCommand("Get_Broker_Terms", connection);
				command.CommandType = CommandType.StoredProcedure;

				command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = returnval;

				command.Parameters.Add("@Broker_ID_1", SqlDbType.Int);
				command.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
				command.Parameters["@Broker_ID_1"].Value = Broker_ID;;

				// Passing null for the table runs the procedure for its return value alone.
				if (table != null)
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
						string name = reader.GetName(i);
						table.Columns.Add(name, type);
					}

					while (reader.Read())
					{
						DataRow row = table.NewRow();
						object[] rowvalues = new object[reader.FieldCount];
						reader.GetValues(rowvalues);
						row.ItemArray = rowvalues;
						table.Rows.Add(row);
					}

					reader.Close();
				}

				}
				finally
				{
					connection.Close();
				}

				returnval = (int)command.Parameters["@RETURN_VALUE"].Value;

				return returnval;
			}
			else
			{
				throw new ArgumentException("The connection must be closed when calling this method.");
			}
		}

		

		/// <summary>
		/// Runs Get_Broker_Customers for one broker with the same open, execute, fill and close
		/// steps as the other broker queries.
		/// </summary>
		private static int Flash_Get_Broker_Customers (SqlConnection connection, ref DataTable table, int Broker_ID)
		{
			int returnval = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;

			if (connection == null)
			{
				throw new ArgumentException("The connection object cannot be null");
			}

			if (connection.State == ConnectionState.Closed)
			{
				connection.Open();
				try
				{

				command = new SqlCommand("Get_Broker_Customers", connection);
				command.CommandType = CommandType.StoredProcedure;

				command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = returnval;

				command.Parameters.Add("@Broker_ID_1", SqlDbType.Int);
				command.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
				// The ID is passed as given with no range check, so zero or negative values reach
				// the procedure unchanged.
				command.Parameters["@Broker_ID_1"].Value = Broker_ID;;

				if (table != null)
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
						string name = reader.GetName(i);
						table.Columns.Add(name, type);
					}

					while (reader.Read())
					{
						DataRow row = table.NewRow();
						object[] rowvalues = new object[reader.FieldCount];
						reader.GetValues(rowvalues);
						row.ItemArray = rowvalues;
						table.Rows.Add(row);
					}

					reader.Close();
				}

				}
				finally
				{
					connection.Close();
				}

				// The return value is taken from the server after the finally has closed the
				// connection.
				returnval = (int)command.Parameters["@RETURN_VALUE"].Value;

				return returnval;
			}
			else
			{
				throw new ArgumentException("The connection must be closed when calling this method.");
			}
		}

		

		/// <summary>
		/// Runs the stored procedure named Flash_Get_Broker_Details_1 for one broker, filling the
		/// table from its result set when a table is supplied.
		/// </summary>
		private static int Flash_Get_Broker_Details_1 (SqlConnection connection, ref DataTable table, int Broker_ID)
		{
			int returnval = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;

			if (connection == null)
			{
				throw new ArgumentException("The connection object cannot be null");
			}

			if (connection.State == ConnectionState.Closed)
			{
				connection.Open();
				try
				{

				command = new SqlCommand("Flash_Get_Broker_Details_1", connection);
				command.CommandType = CommandType.StoredProcedure;

				command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = returnval;

				command.Parameters.Add("@Broker_ID_1", SqlDbType.Int);
				command.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
				command.Parameters["@Broker_ID_1"].Value = Broker_ID;

				if (table != null)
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
						string name = reader.GetName(i);
						table.Columns.Add(name, type);
					}

					while (reader.Read())
					{
						DataRow row = table.NewRow();
						object[] rowvalues = new object[reader.FieldCount];
						reader.GetValues(rowvalues);
						row.ItemArray = rowvalues;
						table.Rows.Add(row);
					}

					reader.Close();
				}

				}
				finally
				{
					connection.Close();
				}

				returnval = (int)command.Parameters["@RETURN_VALUE"].Value;

				return returnval;
			}
			else
			{
				throw new ArgumentException("The connection must be closed when calling this method.");
			}
		}

		

		
		/// <summary>
		/// Runs Flash_Delete_Sales_Centers_To_Categories for one sales center ID and returns the
		/// procedure's return value.
		/// </summary>
		private static int Flash_Delete_Sales_Centers_To_Categories (SqlConnection connection, ref DataTable table, int Sales_Center_ID)
		{
			// Setting the ref table to null first means the command always runs through
			// ExecuteNonQuery, and the caller's variable is null afterwards even if the method
			// then throws.
			table = null;
			int returnval = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;

			if (connection == null)
			{
				throw new ArgumentException("The connection object cannot be null");
			}

			if (connection.State == ConnectionState.Closed)
			{
				connection.Open();
				try
				{

				command = new SqlCommand("Flash_Delete_Sales_Centers_To_Categories", connection);
				command.CommandType = CommandType.StoredProcedure;

				command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = returnval;

				// The size argument 4 matches the byte width of a SQL int.
				command.Parameters.Add("@Sales_Center_ID_1", SqlDbType.Int, 4);
				command.Parameters["@Sales_Center_ID_1"].Direction = ParameterDirection.Input;
				command.Parameters["@Sales_Center_ID_1"].Value = Sales_Center_ID;

				if (table != null)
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
						string name = reader.GetName(i);
						table.Columns.Add(name, type);
					}

					while (reader.Read())
					{
						DataRow row = table.NewRow();
						object[] rowvalues = new object[reader.FieldCount];
						reader.GetValues(rowvalues);
						row.ItemArray = rowvalues;
						table.Rows.Add(row);
					}

					reader.Close();
				}

				}
				finally
				{
					connection.Close();
				}

				returnval = (int)command.Parameters["@RETURN_VALUE"].Value;

				return returnval;
			}
			else
			{
				throw new ArgumentException("The connection must be closed when calling this method.");
			}
		}

		/// <summary>
		/// Runs Flash_Delete_Sales_Center_Activity for one sales center ID under the same
		/// closed-connection contract and returns the procedure's return value.
		/// </summary>
		private static int Flash_Delete_Sales_Center_Activity (SqlConnection connection, ref DataTable table, int Sales_Center_ID)
		{
			// As in the other deletes, the caller's table reference is replaced with null, so no
			// result set is read.
			table = null;
			int returnval = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;

			if (connection == null)
			{
				throw new ArgumentException("The connection object cannot be null");
			}

			if (connection.State == ConnectionState.Closed)
			{
				connection.Open();
				try
				{

				command = new SqlCommand("Flash_Delete_Sales_Center_Activity", connection);
				command.CommandType = CommandType.StoredProcedure;

				command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = returnval;

				command.Parameters.Add("@Sales_Center_ID_1", SqlDbType.Int, 4);
				command.Parameters["@Sales_Center_ID_1"].Direction = ParameterDirection.Input;
				command.Parameters["@Sales_Center_ID_1"].Value = Sales_Center_ID;

				if (table != null)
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
						string name = reader.GetName(i);
						table.Columns.Add(name, type);
					}

					while (reader.Read())
					{
						DataRow row = table.NewRow();
						object[] rowvalues = new object[reader.FieldCount];
						reader.GetValues(rowvalues);
						row.ItemArray = rowvalues;
						table.Rows.Add(row);
					}

					reader.Close();
				}

				}
				finally
				{
					connection.Close();
				}

				returnval = (int)command.Parameters["@RETURN_VALUE"].Value;

				return returnval;
			}
			else
			{
				throw new ArgumentException("The connection must be closed when calling this method.");
			}
		}

		/// <summary>
		/// Runs Flash_Delete_Sales_Centers for one sales center ID and returns the procedure's
		/// return value.
		/// </summary>
		private static int Flash_Delete_Sales_Centers (SqlConnection connection, ref DataTable table, int Sales_Center_ID)
		{
			// The caller's table is nulled here as well, so this call only executes the procedure.
			table = null;
			int returnval = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;

			if (connection == null)
			{
				throw new ArgumentException("The connection object cannot be null");
			}

			if (connection.State == ConnectionState.Closed)
			{
				connection.Open();
				try
				{

				command = new SqlCommand("Flash_Delete_Sales_Centers", connection);
				command.CommandType = CommandType.StoredProcedure;

				command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = returnval;

				command.Parameters.Add("@Sales_Center_ID_1", SqlDbType.Int, 4);
				command.Parameters["@Sales_Center_ID_1"].Direction = ParameterDirection.Input;
				command.Parameters["@Sales_Center_ID_1"].Value = Sales_Center_ID;

				if (table != null)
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
						string name = reader.GetName(i);
						table.Columns.Add(name, type);
					}

					while (reader.Read())
					{
						DataRow row = table.NewRow();
						object[] rowvalues = new object[reader.FieldCount];
						reader.GetValues(rowvalues);
						row.ItemArray = rowvalues;
						table.Rows.Add(row);
					}

					reader.Close();
				}

				}
				finally
				{
					connection.Close();
				}

				// For the delete methods this return value is the only result the caller receives.
				returnval = (int)command.Parameters["@RETURN_VALUE"].Value;

				return returnval;
			}
			else
			{
				throw new ArgumentException("The connection must be closed when calling this method.");
			}
		}
	}
}
