/*
 * Wraps a set of SQL Server stored procedures that read order, product, cost-center, user and
 * purchase-order data, each behind one private static method of the same shape. Every method takes
 * a closed SqlConnection and opens it. It then builds a StoredProcedure command with an int
 * return-value parameter plus its int inputs, and either copies the first result set into the
 * caller's DataTable or, when that table is null, just executes the procedure. The connection is
 * closed again in a finally block, so one connection object can be handed to these methods one
 * after another. The procedure's integer RETURN code is each method's result.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Flash_Utils
{
	public partial class Flash_DB_Registration
	{

		/// <summary>
		/// Runs Flash_Order_Get_Vendor_Products for one vendor ID and returns the procedure's
		/// RETURN code. The caller supplies a closed connection and gets it back closed. A non-null
		/// table is emptied and refilled with the first result set. A null table means the
		/// procedure only runs for its return code.
		/// </summary>
		private static int Flash_Order_Get_Vendor_Products(SqlConnection connection, ref DataTable table, int Vendor_ID)
		{
			// Starts at 0 and is replaced by the procedure's return code after execution. The same
			// 0 is assigned to the return parameter below, but a ReturnValue parameter sends
			// nothing to the server.
			int RETURN_VALUE = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;
			// A null connection is rejected with ArgumentException before any database work,
			// rather than failing later on the State check.
			if (connection == null)
			{
				throw (new ArgumentException("The connection object cannot be null"));
			}
			else
			{
				// Only a Closed connection is accepted; any other state throws. This means the
				// finally block only ever closes a connection that this method opened itself.
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					// The try starts after Open succeeds, so a failed Open throws straight out
					// with nothing to close.
					try
					{
					command = new SqlCommand("Flash_Order_Get_Vendor_Products", connection);
					command.CommandType = CommandType.StoredProcedure;
					// The ReturnValue direction makes SqlClient place the integer from the
					// procedure's RETURN statement here; the size argument has no effect for Int.
					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
					command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;
					// The name must match the procedure's declared parameter, because SqlClient
					// binds stored-procedure parameters by name. Size 4 is the byte width of an
					// int.
					command.Parameters.Add("@Vendor_ID", SqlDbType.Int, 4);
					command.Parameters["@Vendor_ID"].Direction = ParameterDirection.Input;
					command.Parameters["@Vendor_ID"].Value = Vendor_ID;
					// The table argument selects the execution mode. A null table uses
					// ExecuteNonQuery, so the procedure still runs with all its effects, but any
					// rows it selects are discarded.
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
						// Rows and columns are both cleared so the table's schema follows this
						// result set. For example, a table that held 5 columns and 10 rows ends
						// with exactly 3 columns and 2 rows if the procedure returns that shape.
						table.Clear();
						table.Columns.Clear();
						// Column names and CLR types come from the reader's metadata. If two
						// result columns share a name, Columns.Add throws DuplicateNameException.
						for (int i = 0; i < reader.FieldCount; i++)
						{
							Type colType = reader.GetFieldType(i);
							String colName = reader.GetName(i);
							table.Columns.Add(colName, colType);
						}
						// Each record becomes one new row. SQL NULLs arrive in vals as
						// DBNull.Value and are stored unchanged. If no records come back, the
						// table keeps its columns and has no rows.
						while (reader.Read())
						{
							DataRow row = table.NewRow();
							object[] vals = new object[reader.FieldCount];
							// GetValues fills the whole array because it is sized to FieldCount,
							// so ItemArray receives one value per column in reader order.
							reader.GetValues(vals);
							row.ItemArray = vals;
							table.Rows.Add(row);
						}
						// The reader must be closed before @RETURN_VALUE is read, because
						// SqlClient only fills return and output parameters once the reader is
						// closed. Only the first result set is ever read here.
						reader.Close();
					}
					}
					finally
					{
						// This runs whether the procedure succeeds or throws, so the connection
						// leaves this method closed in both cases.
						connection.Close();
					}
					// This is reached only when the try block completes. If anything inside it
					// throws, the exception propagates after the connection is closed, and no
					// return code is produced.
					RETURN_VALUE = ((int)(command.Parameters["@RETURN_VALUE"].Value));
				}
				else
				{
					throw (new ArgumentException("The connection must be closed when calling this method."));
				}
			}
			return RETURN_VALUE;
		}

		/// <summary>
		/// Runs Flash_Order_Get_Category_Members for one category ID. The connection contract,
		/// table-filling behaviour and return code are identical to the vendor-products method.
		/// </summary>
		private static int Flash_Order_Get_Category_Members(SqlConnection connection, ref DataTable table, int Category_ID)
		{
			int RETURN_VALUE = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;
			if (connection == null)
			{
				throw (new ArgumentException("The connection object cannot be null"));
			}
			else
			{
				// An already-open connection is refused here, not reused, so callers must not wrap
				// this call inside their own open connection scope.
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					command = new SqlCommand("Flash_Order_Get_Category_Members", connection);
					command.CommandType = CommandType.StoredProcedure;
					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
					command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;
					// @Category_ID is the procedure's only input; the ID is sent unchanged, so 0
					// or negative IDs reach the procedure as they are.
					command.Parameters.Add("@Category_ID", SqlDbType.Int, 4);
					command.Parameters["@Category_ID"].Direction = ParameterDirection.Input;
					command.Parameters["@Category_ID"].Value = Category_ID;
					if (table != null)
					{
						reader = command.ExecuteReader();
					}
					else
					{
						command.ExecuteNonQuery();
					}
					// The reader is non-null whenever the table is non-null, because the same
					// condition chose ExecuteReader above.
					if (table != null && reader != null)
					{
						table.Clear();
						table.Columns.Clear();
						for (int i = 0; i < reader.FieldCount; i++)
						{
							Type colType = reader.GetFieldType(i);
							String colName = reader.GetName(i);
							table.Columns.Add(colName, colType);
						}
						while (reader.Read())
						{
							DataRow row = table.NewRow();
							object[] vals = new object[reader.FieldCount];
							reader.GetValues(vals);
							row.ItemArray = vals;
							table.Rows.Add(row);
						}
						// Closing here rather than only in finally is what lets the return
						// parameter be read below.
						reader.Close();
					}
					}
					finally
					{
						connection.Close();
					}
					RETURN_VALUE = ((int)(command.Parameters["@RETURN_VALUE"].Value));
				}
				else
				{
					throw (new ArgumentException("The connection must be closed when calling this method."));
				}
			}
			return RETURN_VALUE;
		}

		/// <summary>
		/// Runs Flash_Order_Get_Template_Details for one template ID and returns its RETURN code,
		/// optionally filling the table.
		/// </summary>
		private static int Flash_Order_Get_Template_Details(SqlConnection connection, ref DataTable table, int Template_ID)
		{
			int RETURN_VALUE = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;
			if (connection == null)
			{
				throw (new ArgumentException("The connection object cannot be null"));
			}
			else
			{
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					command = new SqlCommand("Flash_Order_Get_Template_Details", connection);
					command.CommandType = CommandType.StoredProcedure;
					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
					command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;
					// The procedure's parameter carries the suffix _1; Template_ID is bound under
					// that exact name.
					command.Parameters.Add("@Template_ID_1", SqlDbType.Int, 4);
					command.Parameters["@Template_ID_1"].Direction = ParameterDirection.Input;
					command.Parameters["@Template_ID_1"].Value = Template_ID;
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
						// The caller's DataTable instance is modified in place. The ref variable
						// is never reassigned, so any other references to the same table see the
						// new contents.
						table.Clear();
						table.Columns.Clear();
						for (int i = 0; i < reader.FieldCount; i++)
						{
							Type colType = reader.GetFieldType(i);
							String colName = reader.GetName(i);
							table.Columns.Add(colName, colType);
						}
						while (reader.Read())
						{
							DataRow row = table.NewRow();
							object[] vals = new object[reader.FieldCount];
							reader.GetValues(vals);
							row.ItemArray = vals;
							table.Rows.Add(row);
						}
						reader.Close();
					}
					}
					finally
					{
						connection.Close();
					}
					// The cast is unboxing: the return parameter's Value holds an int after
					// execution.
					RETURN_VALUE = ((int)(command.Parameters["@RETURN_VALUE"].Value));
				}
				else
				{
					throw (new ArgumentException("The connection must be closed when calling this method."));
				}
			}
			return RETURN_VALUE;
		}

		/// <summary>
		/// Runs Flash_Order_Get_Cost_Center_Members for one cost-center ID with the same
		/// open-run-close sequence.
		/// </summary>
		private static int Flash_Order_Get_Cost_Center_Members(SqlConnection connection, ref DataTable table, int Cost_Center_ID)
		{
			int RETURN_VALUE = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;
			if (connection == null)
			{
				throw (new ArgumentException("The connection object cannot be null"));
			}
			else
			{
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					command = new SqlCommand("Flash_Order_Get_Cost_Center_Members", connection);
					command.CommandType = CommandType.StoredProcedure;
					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
					command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;
					// Cost_Center_ID is the single input; no range check is done before sending
					// it.
					command.Parameters.Add("@Cost_Center_ID", SqlDbType.Int, 4);
					command.Parameters["@Cost_Center_ID"].Direction = ParameterDirection.Input;
					command.Parameters["@Cost_Center_ID"].Value = Cost_Center_ID;
					// Passing null for the table is the way to run this procedure purely for its
					// return code.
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
							Type colType = reader.GetFieldType(i);
							String colName = reader.GetName(i);
							table.Columns.Add(colName, colType);
						}
						// Rows are added one by one through NewRow. This means any constraints or
						// events on the caller's table apply to each insert.
						while (reader.Read())
						{
							DataRow row = table.NewRow();
							object[] vals = new object[reader.FieldCount];
							reader.GetValues(vals);
							row.ItemArray = vals;
							table.Rows.Add(row);
						}
						reader.Close();
					}
					}
					finally
					{
						connection.Close();
					}
					RETURN_VALUE = ((int)(command.Parameters["@RETURN_VALUE"].Value));
				}
				else
				{
					throw (new ArgumentException("The connection must be closed when calling this method."));
				}
			}
			return RETURN_VALUE;
		}

		/// <summary>
		/// Runs Flash_Order_Get_First_Cost_Center_Of_Customer_Product for one customer-product ID.
		/// Whatever rows the procedure selects are all copied; the method does not limit them to
		/// one.
		/// </summary>
		private static int Flash_Order_Get_First_Cost_Center_Of_Customer_Product(SqlConnection connection, ref DataTable table, int Customer_Product_ID)
		{
			int RETURN_VALUE = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;
			if (connection == null)
			{
				throw (new ArgumentException("The connection object cannot be null"));
			}
			else
			{
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					command = new SqlCommand("Flash_Order_Get_First_Cost_Center_Of_Customer_Product", connection);
					command.CommandType = CommandType.StoredProcedure;
					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
					command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;
					// The customer-product ID is bound as @Customer_Product_ID and sent as a
					// 4-byte int.
					command.Parameters.Add("@Customer_Product_ID", SqlDbType.Int, 4);
					command.Parameters["@Customer_Product_ID"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_Product_ID"].Value = Customer_Product_ID;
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
						// Clearing happens only after the reader exists, so if ExecuteReader
						// throws, the caller's table keeps its old contents.
						table.Clear();
						table.Columns.Clear();
						for (int i = 0; i < reader.FieldCount; i++)
						{
							Type colType = reader.GetFieldType(i);
							String colName = reader.GetName(i);
							table.Columns.Add(colName, colType);
						}
						while (reader.Read())
						{
							DataRow row = table.NewRow();
							object[] vals = new object[reader.FieldCount];
							reader.GetValues(vals);
							row.ItemArray = vals;
							table.Rows.Add(row);
						}
						reader.Close();
					}
					}
					finally
					{
						connection.Close();
					}
					// The return code is read from the command object after the connection is
					// already closed. This works because the parameter value was set when the
					// reader closed.
					RETURN_VALUE = ((int)(command.Parameters["@RETURN_VALUE"].Value));
				}
				else
				{
					throw (new ArgumentException("The connection must be closed when calling this method."));
				}
			}
			return RETURN_VALUE;
		}

		/// <summary>
		/// Runs Flash_Order_Get_All_Products for one broker ID and returns the procedure's RETURN
		/// code.
		/// </summary>
		private static int Flash_Order_Get_All_Products(SqlConnection connection, ref DataTable table, int Broker_ID)
		{
			int RETURN_VALUE = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;
			if (connection == null)
			{
				throw (new ArgumentException("The connection object cannot be null"));
			}
			else
			{
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					command = new SqlCommand("Flash_Order_Get_All_Products", connection);
					command.CommandType = CommandType.StoredProcedure;
					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
					command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;
					// Broker_ID is the only filter passed. Whatever scoping happens on the server
					// side uses this value.
					command.Parameters.Add("@Broker_ID", SqlDbType.Int, 4);
					command.Parameters["@Broker_ID"].Direction = ParameterDirection.Input;
					command.Parameters["@Broker_ID"].Value = Broker_ID;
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
						// Any prior schema from an earlier call is removed, so the same DataTable
						// can be reused across different procedures in this class.
						table.Clear();
						table.Columns.Clear();
						for (int i = 0; i < reader.FieldCount; i++)
						{
							Type colType = reader.GetFieldType(i);
							String colName = reader.GetName(i);
							table.Columns.Add(colName, colType);
						}
						while (reader.Read())
						{
							DataRow row = table.NewRow();
							object[] vals = new object[reader.FieldCount];
							reader.GetValues(vals);
							row.ItemArray = vals;
							table.Rows.Add(row);
						}
						reader.Close();
					}
					}
					finally
					{
						// The connection is closed, not disposed. The caller still owns the object
						// and may pass it to the next method here.
						connection.Close();
					}
					RETURN_VALUE = ((int)(command.Parameters["@RETURN_VALUE"].Value));
				}
				else
				{
					throw (new ArgumentException("The connection must be closed when calling this method."));
				}
			}
			return RETURN_VALUE;
		}

		/// <summary>
		/// Runs Flash_Get_Cost_Centers_By_Customer_Product_For_ComboBox for one customer-product
		/// ID, filling the table with whatever columns that procedure returns.
		/// </summary>
		private static int Flash_Get_Cost_Centers_By_Customer_Product_For_ComboBox(SqlConnection connection, ref DataTable table, int Customer_Product_ID)
		{
			int RETURN_VALUE = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;
			if (connection == null)
			{
				throw (new ArgumentException("The connection object cannot be null"));
			}
			else
			{
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					command = new SqlCommand("Flash_Get_Cost_Centers_By_Customer_Product_For_ComboBox", connection);
					command.CommandType = CommandType.StoredProcedure;
					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
					command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;
					// The procedure's parameter is named @CC_ID, and the Customer_Product_ID
					// argument is the value bound to it.
					command.Parameters.Add("@CC_ID", SqlDbType.Int, 4);
					command.Parameters["@CC_ID"].Direction = ParameterDirection.Input;
					command.Parameters["@CC_ID"].Value = Customer_Product_ID;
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
						// The loop runs FieldCount times, so a procedure that returns no result
						// set leaves the table with zero columns after the clear above.
						for (int i = 0; i < reader.FieldCount; i++)
						{
							Type colType = reader.GetFieldType(i);
							String colName = reader.GetName(i);
							table.Columns.Add(colName, colType);
						}
						while (reader.Read())
						{
							DataRow row = table.NewRow();
							object[] vals = new object[reader.FieldCount];
							reader.GetValues(vals);
							row.ItemArray = vals;
							table.Rows.Add(row);
						}
						reader.Close();
					}
					}
					finally
					{
						connection.Close();
					}
					RETURN_VALUE = ((int)(command.Parameters["@RETURN_VALUE"].Value));
				}
				else
				{
					throw (new ArgumentException("The connection must be closed when calling this method."));
				}
			}
			return RETURN_VALUE;
		}

		/// <summary>
		/// Runs Flash_Get_Vendor_Items_For_Spreadsheet_Creation with both a broker ID and a vendor
		/// ID, and returns its RETURN code.
		/// </summary>
		private static int Flash_Get_Vendor_Items_For_Spreadsheet_Creation(SqlConnection connection, ref DataTable table, int Broker_ID, int Vendor_ID)
		{
			int RETURN_VALUE = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;
			if (connection == null)
			{
				throw (new ArgumentException("The connection object cannot be null"));
			}
			else
			{
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					command = new SqlCommand("Flash_Get_Vendor_Items_For_Spreadsheet_Creation", connection);
					command.CommandType = CommandType.StoredProcedure;
					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
					command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;
					// The two inputs are bound by name, as @Broker_ID_1 and @Vendor_ID_2. Swapping
					// the C# arguments would silently swap the IDs the procedure sees, because
					// both are ints.
					command.Parameters.Add("@Broker_ID_1", SqlDbType.Int, 4);
					command.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
					command.Parameters["@Broker_ID_1"].Value = Broker_ID;
					command.Parameters.Add("@Vendor_ID_2", SqlDbType.Int, 4);
					command.Parameters["@Vendor_ID_2"].Direction = ParameterDirection.Input;
					command.Parameters["@Vendor_ID_2"].Value = Vendor_ID;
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
						// The table ends up with the single result set of this call, whatever
						// shape the spreadsheet data has.
						table.Clear();
						table.Columns.Clear();
						for (int i = 0; i < reader.FieldCount; i++)
						{
							Type colType = reader.GetFieldType(i);
							String colName = reader.GetName(i);
							table.Columns.Add(colName, colType);
						}
						while (reader.Read())
						{
							DataRow row = table.NewRow();
							object[] vals = new object[reader.FieldCount];
							reader.GetValues(vals);
							row.ItemArray = vals;
							table.Rows.Add(row);
						}
						reader.Close();
					}
					}
					finally
					{
						connection.Close();
					}
					// As in every method here, the result is the RETURN value, not a row count.
					RETURN_VALUE = ((int)(command.Parameters["@RETURN_VALUE"].Value));
				}
				else
				{
					throw (new ArgumentException("The connection must be closed when calling this method."));
				}
			}
			return RETURN_VALUE;
		}

		/// <summary>
		/// Runs Flash_Get_Discontinued_Items_ID for one broker ID, optionally copying the returned
		/// rows into the table.
		/// </summary>
		private static int Flash_Get_Discontinued_Items_ID(SqlConnection connection, ref DataTable table, int Broker_ID)
		{
			int RETURN_VALUE = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;
			if (connection == null)
			{
				throw (new ArgumentException("The connection object cannot be null"));
			}
			else
			{
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					command = new SqlCommand("Flash_Get_Discontinued_Items_ID", connection);
					command.CommandType = CommandType.StoredProcedure;
					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
					command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;
					// The procedure expects the suffixed name @Broker_ID_1, not the plain
					// @Broker_ID used by some other procedures in this class.
					command.Parameters.Add("@Broker_ID_1", SqlDbType.Int, 4);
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
							Type colType = reader.GetFieldType(i);
							String colName = reader.GetName(i);
							table.Columns.Add(colName, colType);
						}
						// Reading stops when Read returns false. With a single result set that
						// means all records have been copied.
						while (reader.Read())
						{
							DataRow row = table.NewRow();
							object[] vals = new object[reader.FieldCount];
							reader.GetValues(vals);
							row.ItemArray = vals;
							table.Rows.Add(row);
						}
						reader.Close();
					}
					}
					finally
					{
						connection.Close();
					}
					RETURN_VALUE = ((int)(command.Parameters["@RETURN_VALUE"].Value));
				}
				else
				{
					throw (new ArgumentException("The connection must be closed when calling this method."));
				}
			}
			return RETURN_VALUE;
		}

		/// <summary>
		/// Runs Flash_Get_Customer_Product_Histories for one broker ID with the shared
		/// open-run-close pattern.
		/// </summary>
		private static int Flash_Get_Customer_Product_Histories(SqlConnection connection, ref DataTable table, int Broker_ID)
		{
			int RETURN_VALUE = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;
			if (connection == null)
			{
				throw (new ArgumentException("The connection object cannot be null"));
			}
			else
			{
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					command = new SqlCommand("Flash_Get_Customer_Product_Histories", connection);
					command.CommandType = CommandType.StoredProcedure;
					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
					command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;
					// The parameter is named @Broker_ID_1 here too, matching this procedure's
					// declaration.
					command.Parameters.Add("@Broker_ID_1", SqlDbType.Int, 4);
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
							Type colType = reader.GetFieldType(i);
							String colName = reader.GetName(i);
							table.Columns.Add(colName, colType);
						}
						while (reader.Read())
						{
							DataRow row = table.NewRow();
							object[] vals = new object[reader.FieldCount];
							reader.GetValues(vals);
							row.ItemArray = vals;
							// The row is attached to the table only after its values are set, so a
							// failing ItemArray assignment adds nothing for that record.
							table.Rows.Add(row);
						}
						reader.Close();
					}
					}
					finally
					{
						connection.Close();
					}
					RETURN_VALUE = ((int)(command.Parameters["@RETURN_VALUE"].Value));
				}
				else
				{
					throw (new ArgumentException("The connection must be closed when calling this method."));
				}
			}
			return RETURN_VALUE;
		}

		/// <summary>
		/// Runs Flash_Get_Display_Data_For_Product_Update for one customer-product ID and returns
		/// its RETURN code.
		/// </summary>
		private static int Flash_Get_Display_Data_For_Product_Update(SqlConnection connection, ref DataTable table, int Customer_Product_ID)
		{
			int RETURN_VALUE = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;
			if (connection == null)
			{
				throw (new ArgumentException("The connection object cannot be null"));
			}
			else
			{
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					command = new SqlCommand("Flash_Get_Display_Data_For_Product_Update", connection);
					command.CommandType = CommandType.StoredProcedure;
					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
					command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;
					// This procedure uses the plain name @Customer_Product_ID.
					command.Parameters.Add("@Customer_Product_ID", SqlDbType.Int, 4);
					command.Parameters["@Customer_Product_ID"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_Product_ID"].Value = Customer_Product_ID;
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
							// GetFieldType gives the CLR type of each column, so numeric and date
							// columns keep their types in the DataTable instead of becoming
							// strings.
							Type colType = reader.GetFieldType(i);
							String colName = reader.GetName(i);
							table.Columns.Add(colName, colType);
						}
						while (reader.Read())
						{
							DataRow row = table.NewRow();
							object[] vals = new object[reader.FieldCount];
							reader.GetValues(vals);
							row.ItemArray = vals;
							table.Rows.Add(row);
						}
						reader.Close();
					}
					}
					finally
					{
						connection.Close();
					}
					RETURN_VALUE = ((int)(command.Parameters["@RETURN_VALUE"].Value));
				}
				else
				{
					throw (new ArgumentException("The connection must be closed when calling this method."));
				}
			}
			return RETURN_VALUE;
		}

		/// <summary>
		/// Runs Flash_Get_User_Permissions for one user ID, copying whatever permission rows the
		/// procedure selects into the table.
		/// </summary>
		private static int Flash_Get_User_Permissions(SqlConnection connection, ref DataTable table, int User_ID)
		{
			int RETURN_VALUE = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;
			if (connection == null)
			{
				throw (new ArgumentException("The connection object cannot be null"));
			}
			else
			{
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					command = new SqlCommand("Flash_Get_User_Permissions", connection);
					command.CommandType = CommandType.StoredProcedure;
					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
					command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;
					// User_ID is the procedure's only input.
					command.Parameters.Add("@User_ID", SqlDbType.Int, 4);
					command.Parameters["@User_ID"].Direction = ParameterDirection.Input;
					command.Parameters["@User_ID"].Value = User_ID;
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
							Type colType = reader.GetFieldType(i);
							String colName = reader.GetName(i);
							table.Columns.Add(colName, colType);
						}
						while (reader.Read())
						{
							DataRow row = table.NewRow();
							object[] vals = new object[reader.FieldCount];
							reader.GetValues(vals);
							row.ItemArray = vals;
							table.Rows.Add(row);
						}
						reader.Close();
					}
					}
					finally
					{
						// The connection is closed even if reading the permission rows fails
						// partway. In that case the table may hold only the rows copied before the
						// failure.
						connection.Close();
					}
					RETURN_VALUE = ((int)(command.Parameters["@RETURN_VALUE"].Value));
				}
				else
				{
					throw (new ArgumentException("The connection must be closed when calling this method."));
				}
			}
			return RETURN_VALUE;
		}

		/// <summary>
		/// Calls the procedure Flash_Fetch_Activation_Key, which has a different name from this
		/// method, and returns its RETURN code. It takes no input parameters.
		/// </summary>
		private static int Flash_Get_Activation_Code(SqlConnection connection, ref DataTable table)
		{
			int RETURN_VALUE = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;
			if (connection == null)
			{
				throw (new ArgumentException("The connection object cannot be null"));
			}
			else
			{
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					command = new SqlCommand("Flash_Fetch_Activation_Key", connection);
					command.CommandType = CommandType.StoredProcedure;
					// The return-value parameter is the only one added, so the procedure is called
					// without arguments.
					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
					command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;
					// With a non-null table, whatever the procedure selects lands in the table;
					// with null, only the return code comes back.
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
							Type colType = reader.GetFieldType(i);
							String colName = reader.GetName(i);
							table.Columns.Add(colName, colType);
						}
						while (reader.Read())
						{
							DataRow row = table.NewRow();
							object[] vals = new object[reader.FieldCount];
							reader.GetValues(vals);
							row.ItemArray = vals;
							table.Rows.Add(row);
						}
						reader.Close();
					}
					}
					finally
					{
						connection.Close();
					}
					RETURN_VALUE = ((int)(command.Parameters["@RETURN_VALUE"].Value));
				}
				else
				{
					throw (new ArgumentException("The connection must be closed when calling this method."));
				}
			}
			return RETURN_VALUE;
		}

		/// <summary>
		/// Runs Flash_Get_PO_Image for one broker ID, with the table receiving the rows the
		/// procedure returns.
		/// </summary>
		private static int Flash_Get_PO_Image(SqlConnection connection, ref DataTable table, int Broker_ID)
		{
			int RETURN_VALUE = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;
			if (connection == null)
			{
				throw (new ArgumentException("The connection object cannot be null"));
			}
			else
			{
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					command = new SqlCommand("Flash_Get_PO_Image", connection);
					command.CommandType = CommandType.StoredProcedure;
					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
					command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;
					// This procedure takes the plain @Broker_ID name.
					command.Parameters.Add("@Broker_ID", SqlDbType.Int, 4);
					command.Parameters["@Broker_ID"].Direction = ParameterDirection.Input;
					command.Parameters["@Broker_ID"].Value = Broker_ID;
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
							Type colType = reader.GetFieldType(i);
							String colName = reader.GetName(i);
							table.Columns.Add(colName, colType);
						}
						while (reader.Read())
						{
							DataRow row = table.NewRow();
							object[] vals = new object[reader.FieldCount];
							reader.GetValues(vals);
							// Binary columns are copied like any other value: each array element
							// holds whatever object the reader returned for that column.
							row.ItemArray = vals;
							table.Rows.Add(row);
						}
						reader.Close();
					}
					}
					finally
					{
						connection.Close();
					}
					RETURN_VALUE = ((int)(command.Parameters["@RETURN_VALUE"].Value));
				}
				else
				{
					throw (new ArgumentException("The connection must be closed when calling this method."));
				}
			}
			return RETURN_VALUE;
		}

		/// <summary>
		/// Runs Flash_Count_Open_POs_Against_Customer_Order with a customer-order ID and a status
		/// value, and returns the procedure's RETURN code. That code is the only output when the
		/// table is null.
		/// </summary>
		private static int Flash_Count_Open_POs_Against_Customer_Order(SqlConnection connection, ref DataTable table, int Customer_Order_ID, int Closed_Status)
		{
			int RETURN_VALUE = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;
			if (connection == null)
			{
				throw (new ArgumentException("The connection object cannot be null"));
			}
			else
			{
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					command = new SqlCommand("Flash_Count_Open_POs_Against_Customer_Order", connection);
					command.CommandType = CommandType.StoredProcedure;
					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
					command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;
					// The customer-order ID is bound as @Customer_Order_1, and Closed_Status is
					// bound as @Closed_Invoice_Status_2. The caller chooses which status value
					// counts as closed.
					command.Parameters.Add("@Customer_Order_1", SqlDbType.Int, 4);
					command.Parameters["@Customer_Order_1"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_Order_1"].Value = Customer_Order_ID;
					command.Parameters.Add("@Closed_Invoice_Status_2", SqlDbType.Int, 4);
					command.Parameters["@Closed_Invoice_Status_2"].Direction = ParameterDirection.Input;
					command.Parameters["@Closed_Invoice_Status_2"].Value = Closed_Status;
					// Callers that only need the returned integer can pass a null table and skip
					// building any rows.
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
							Type colType = reader.GetFieldType(i);
							String colName = reader.GetName(i);
							table.Columns.Add(colName, colType);
						}
						while (reader.Read())
						{
							DataRow row = table.NewRow();
							object[] vals = new object[reader.FieldCount];
							reader.GetValues(vals);
							row.ItemArray = vals;
							table.Rows.Add(row);
						}
						reader.Close();
					}
					}
					finally
					{
						connection.Close();
					}
					// With a null table, this return parameter is the sole result of the call,
					// read after ExecuteNonQuery and the connection close.
					RETURN_VALUE = ((int)(command.Parameters["@RETURN_VALUE"].Value));
				}
				else
				{
					throw (new ArgumentException("The connection must be closed when calling this method."));
				}
			}
			return RETURN_VALUE;
		}
	}
}
