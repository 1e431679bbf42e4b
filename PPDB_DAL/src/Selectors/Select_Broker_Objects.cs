using System;
using System.Data;
using System.Data.SqlClient;
using PPDB_DAL.Debug.Assertion;
using PPDB_DAL.Enums;
using PPDB_DAL.Exceptions.Debug.Assertion;
using PPDB_DAL.Exceptions.Misc;
using PPDB_DAL.Exceptions.Select.Broker;

namespace PPDB_DAL.Selectors
{
	/// <summary>
	/// Summary description for Select_Broker_Objects.
	/// </summary>
	public class Select_Broker_Objects
	{
		/// <summary>
		/// Component default constructor
		/// </summary>
		public Select_Broker_Objects ()
		{
		}
		/// <summary>
		/// One connection object is shared by every public method of this instance. Each private
		/// helper opens it and closes it again, so calls on one instance must not overlap: a second
		/// call arriving while the connection is open fails the closed-state check.
		/// </summary>
		private SqlConnection MyConn = new SqlConnection("user id=sa;password=<password>;initial catalog=PPDB;data source=127.0.0.1\\PPDB;Connect Timeout=30");
		/// <summary>
		/// Method to select Broker Storage Types by Broker_ID
		/// </summary>
		/// <param name="Broker_ID">This is the unique primary key for the record in the Broker Data Table</param>
		/// <returns>
		///  Returns the results of the TSQL query in a System.Data.DataTable object.
		/// </returns>
		public DataTable Get_Storage_Types_List (int Broker_ID)
		{
			// The broker existence check runs before any data query. Every public method repeats
			// this same guard, so a change to the rule has to be made in all six.
			Assertion_Check Contact_Check;
			bool Assertion_Failed = false;
			try
			{
				// Any outcome other than DoesNotExist counts as a pass. Only that enum value, or
				// an exception, sets the failure flag.
				Contact_Check = Data_Integrity_Checker.Exists_Broker_ID(Broker_ID);
				if (Contact_Check == Assertion_Check.DoesNotExist)
					Assertion_Failed = true;
			}
			catch (PPDB_DAL_Exists_Broker_ID_Exception eEdge)
			{
				// The specific existence-check exception gets the same treatment as the general
				// catch below. Both end in the assertion failure, so the caller never sees the
				// original cause.
				Assertion_Failed = true;
			}
			catch (Exception eEdge)
			{
				// Any error during the check, including a database connection failure, is reported
				// as an invalid identifier rather than as a SQL error.
				Assertion_Failed = true;
			}
			// When the flag is set, the method throws and no data query runs.
			if (Assertion_Failed)
				throw new PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
			// A fresh table is passed by reference. The helper clears its rows and columns and
			// then rebuilds them from the result set.
			DataTable ReturnDataTable_Object = new DataTable();
			try
			{
				// The helper's integer return value, the procedure's RETURN_VALUE, is discarded
				// here. Only the table reaches the caller.
				Select_Broker_Objects.Get_Broker_Storage_Types(MyConn,ref ReturnDataTable_Object,Broker_ID);
			}
			catch (PPDB_DAL_SQL_Exception eEdge)
			{
				// Each failure is wrapped in a new exception that carries only the message text.
				// The original exception object and its stack are not kept.
				throw (new PPDB_DAL_Get_Terms_List_Exception("SQL Exception Encountered --" + eEdge.Message.ToString()));
			}
			catch (PPDB_DAL_UNKNOWN_SQL_Exception eEdge)
			{
				throw (new PPDB_DAL_Get_Terms_List_Exception("Unknown SQL Exception Encountered --" + eEdge.Message.ToString()));
			}
			catch (Exception eEdge)
			{
				throw (new PPDB_DAL_Get_Terms_List_Exception("General Exception Encountered --" + eEdge.Message.ToString()));
			}
			// If the procedure returns no rows, the table still has the result-set columns but
			// zero rows.
			return ReturnDataTable_Object;
		}
		/// <summary>
		/// Method to select Broker Terms by Broker_ID
		/// </summary>
		/// <param name="Broker_ID">This is the unique primary key for the record in the Broker Data Table</param>
		/// <returns>
		///  Returns the results of the TSQL query in a System.Data.DataTable object.
		/// </returns>
		public DataTable Get_Terms_List (int Broker_ID)
		{
			// This follows the same existence-check guard as Get_Storage_Types_List.
			Assertion_Check Contact_Check;
			bool Assertion_Failed = false;
			try
			{
				Contact_Check = Data_Integrity_Checker.Exists_Broker_ID(Broker_ID);
				if (Contact_Check == Assertion_Check.DoesNotExist)
					Assertion_Failed = true;
			}
			catch (PPDB_DAL_Exists_Broker_ID_Exception eEdge)
			{
				Assertion_Failed = true;
			}
			catch (Exception eEdge)
			{
				Assertion_Failed = true;
			}
			// When the flag is set, the method throws and no data query runs.
			if (Assertion_Failed)
				throw new PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
			DataTable ReturnDataTable_Object = new DataTable();
			try
			{
				// The RETURN_VALUE from the helper is discarded here.
				Select_Broker_Objects.Get_Broker_Terms(MyConn,ref ReturnDataTable_Object,Broker_ID);
			}
			catch (PPDB_DAL_SQL_Exception eEdge)
			{
				throw (new PPDB_DAL_Get_Terms_List_Exception("SQL Exception Encountered --" + eEdge.Message.ToString()));
			}
			catch (PPDB_DAL_UNKNOWN_SQL_Exception eEdge)
			{
				throw (new PPDB_DAL_Get_Terms_List_Exception("Unknown SQL Exception Encountered --" + eEdge.Message.ToString()));
			}
			catch (Exception eEdge)
			{
				throw (new PPDB_DAL_Get_Terms_List_Exception("General Exception Encountered --" + eEdge.Message.ToString()));
			}
			return ReturnDataTable_Object;
		}
		/// <summary>
		/// Method to select Broker Tax Centers by Broker_ID
		/// </summary>
		/// <param name="Broker_ID">This is the unique primary key for the record in the Broker Data Table</param>
		/// <returns>
		///  Returns the results of the TSQL query in a System.Data.DataTable object.
		/// </returns>
		public DataTable Get_Tax_Center_List (int Broker_ID)
		{
			// This follows the same existence-check guard as Get_Storage_Types_List.
			Assertion_Check Contact_Check;
			bool Assertion_Failed = false;
			try
			{
				Contact_Check = Data_Integrity_Checker.Exists_Broker_ID(Broker_ID);
				if (Contact_Check == Assertion_Check.DoesNotExist)
					Assertion_Failed = true;
			}
			catch (PPDB_DAL_Exists_Broker_ID_Exception eEdge)
			{
				Assertion_Failed = true;
			}
			catch (Exception eEdge)
			{
				Assertion_Failed = true;
			}
			if (Assertion_Failed)
				throw new PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
			DataTable ReturnDataTable_Object = new DataTable();
			try
			{
				// The RETURN_VALUE from the helper is discarded here.
				Select_Broker_Objects.Get_Broker_Tax_Centers(MyConn,ref ReturnDataTable_Object,Broker_ID);
			}
			catch (PPDB_DAL_SQL_Exception eEdge)
			{
				throw (new PPDB_DAL_Get_Tax_Center_List_Exception("SQL Exception Encountered --" + eEdge.Message.ToString()));
			}
			catch (PPDB_DAL_UNKNOWN_SQL_Exception eEdge)
			{
				throw (new PPDB_DAL_Get_Tax_Center_List_Exception("Unknown SQL Exception Encountered --" + eEdge.Message.ToString()));
			}
			catch (Exception eEdge)
			{
				throw (new PPDB_DAL_Get_Tax_Center_List_Exception("General Exception Encountered --" + eEdge.Message.ToString()));
			}
			return ReturnDataTable_Object;
		}
		/// <summary>
		/// Method to select Broker Invoice Statuses by Broker_ID
		/// </summary>
		/// <param name="Broker_ID">This is the unique primary key for the record in the Broker Data Table</param>
		/// <returns>
		///  Returns the results of the TSQL query in a System.Data.DataTable object.
		/// </returns>
		public DataTable Get_Invoice_Status_List (int Broker_ID)
		{
			// This follows the same existence-check guard as Get_Storage_Types_List.
			Assertion_Check Contact_Check;
			bool Assertion_Failed = false;
			try
			{
				Contact_Check = Data_Integrity_Checker.Exists_Broker_ID(Broker_ID);
				if (Contact_Check == Assertion_Check.DoesNotExist)
					Assertion_Failed = true;
			}
			catch (PPDB_DAL_Exists_Broker_ID_Exception eEdge)
			{
				Assertion_Failed = true;
			}
			catch (Exception eEdge)
			{
				Assertion_Failed = true;
			}
			if (Assertion_Failed)
				throw new PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
			DataTable ReturnDataTable_Object = new DataTable();
			try
			{
				// The RETURN_VALUE from the helper is discarded here.
				Select_Broker_Objects.Get_Broker_Invoice_Statuses(MyConn,ref ReturnDataTable_Object,Broker_ID);
			}
			catch (PPDB_DAL_SQL_Exception eEdge)
			{
				throw (new PPDB_DAL_Get_Invoice_Status_List_Exception("SQL Exception Encountered --" + eEdge.Message.ToString()));
			}
			catch (PPDB_DAL_UNKNOWN_SQL_Exception eEdge)
			{
				throw (new PPDB_DAL_Get_Invoice_Status_List_Exception("Unknown SQL Exception Encountered --" + eEdge.Message.ToString()));
			}
			catch (Exception eEdge)
			{
				throw (new PPDB_DAL_Get_Invoice_Status_List_Exception("General Exception Encountered --" + eEdge.Message.ToString()));
			}
			return ReturnDataTable_Object;
		}
		/// <summary>
		/// Method to select Broker Shipping Addresses by Broker_ID
		/// </summary>
		/// <param name="Broker_ID">This is the unique primary key for the record in the Broker Data Table</param>
		/// <returns>
		///  Returns the results of the TSQL query in a System.Data.DataTable object.
		/// </returns>
		public DataTable Get_Shipping_Addresses (int Broker_ID)
		{
			// This follows the same existence-check guard as Get_Storage_Types_List.
			Assertion_Check Contact_Check;
			bool Assertion_Failed = false;
			try
			{
				Contact_Check = Data_Integrity_Checker.Exists_Broker_ID(Broker_ID);
				if (Contact_Check == Assertion_Check.DoesNotExist)
					Assertion_Failed = true;
			}
			catch (PPDB_DAL_Exists_Broker_ID_Exception eEdge)
			{
				Assertion_Failed = true;
			}
			catch (Exception eEdge)
			{
				Assertion_Failed = true;
			}
			if (Assertion_Failed)
				throw new PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
			DataTable ReturnDataTable_Object = new DataTable();
			try
			{
				// The RETURN_VALUE from the helper is discarded here.
				Select_Broker_Objects.Get_Broker_Shipping_Addresses(MyConn,ref ReturnDataTable_Object,Broker_ID);
			}
			catch (PPDB_DAL_SQL_Exception eEdge)
			{
				throw (new PPDB_DAL_Get_Invoice_Status_List_Exception("SQL Exception Encountered --" + eEdge.Message.ToString()));
			}
			catch (PPDB_DAL_UNKNOWN_SQL_Exception eEdge)
			{
				throw (new PPDB_DAL_Get_Invoice_Status_List_Exception("Unknown SQL Exception Encountered --" + eEdge.Message.ToString()));
			}
			catch (Exception eEdge)
			{
				throw (new PPDB_DAL_Get_Invoice_Status_List_Exception("General Exception Encountered --" + eEdge.Message.ToString()));
			}
			return ReturnDataTable_Object;
		}
		/// <summary>
		/// Method to select Broker Remittance Addresses by Broker_ID
		/// </summary>
		/// <param name="Broker_ID">This is the unique primary key for the record in the Broker Data Table</param>
		/// <returns>
		///  Returns the results of the TSQL query in a System.Data.DataTable object.
		/// </returns>
		public DataTable Get_Remittance_Addresses (int Broker_ID)
		{
			// This follows the same existence-check guard as Get_Storage_Types_List.
			Assertion_Check Contact_Check;
			bool Assertion_Failed = false;
			try
			{
				Contact_Check = Data_Integrity_Checker.Exists_Broker_ID(Broker_ID);
				if (Contact_Check == Assertion_Check.DoesNotExist)
					Assertion_Failed = true;
			}
			catch (PPDB_DAL_Exists_Broker_ID_Exception eEdge)
			{
				Assertion_Failed = true;
			}
			catch (Exception eEdge)
			{
				Assertion_Failed = true;
			}
			if (Assertion_Failed)
				throw new PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
			DataTable ReturnDataTable_Object = new DataTable();
			try
			{
				// The RETURN_VALUE from the helper is discarded here.
				Select_Broker_Objects.Get_Broker_Remittance_Addresses(MyConn,ref ReturnDataTable_Object,Broker_ID);
			}
			catch (PPDB_DAL_SQL_Exception eEdge)
			{
				throw (new PPDB_DAL_Get_Invoice_Status_List_Exception("SQL Exception Encountered --" + eEdge.Message.ToString()));
			}
			catch (PPDB_DAL_UNKNOWN_SQL_Exception eEdge)
			{
				throw (new PPDB_DAL_Get_Invoice_Status_List_Exception("Unknown SQL Exception Encountered --" + eEdge.Message.ToString()));
			}
			catch (Exception eEdge)
			{
				throw (new PPDB_DAL_Get_Invoice_Status_List_Exception("General Exception Encountered --" + eEdge.Message.ToString()));
			}
			return ReturnDataTable_Object;
		}

		// Functions for the ADO.NET Procedures.
		private static Int32 Get_Broker_Remittance_Addresses(SqlConnection connection, ref DataTable table, Int32 Broker_ID_1 )
		{
			Int32 ret = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;

			// A null connection is rejected before its State is read, which would otherwise throw
			// a null reference error.
			if (connection == null) 
			{
				throw new ArgumentException("The connection object cannot be null");
			}
		
			// A connection that is already open is refused, so that this method alone decides when
			// the connection is opened and closed.
			if ( connection.State == ConnectionState.Closed) 
			{
				connection.Open();
				try
				{

				command = new SqlCommand("Get_Flash_Broker_Remittance_Addresses", connection);
				command.CommandType = CommandType.StoredProcedure;
			
				// Parameter:RETURN_VALUE    SqlDbType:Int  NetDBType:Int32
				command.Parameters.Add ("@RETURN_VALUE", SqlDbType.Int , 0 );			
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				// The value assigned here is replaced when the procedure executes, because the
				// parameter's direction is ReturnValue.
				command.Parameters["@RETURN_VALUE"].Value = ret;

			
				// Parameter:@Broker_ID_1    SqlDbType:Int  NetDBType:Int32
				command.Parameters.Add ("@Broker_ID_1", SqlDbType.Int , 0 );			
				command.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
				// The parameter name must match the stored procedure's parameter exactly, since
				// stored procedure parameters are bound by name.
				command.Parameters["@Broker_ID_1"].Value = Broker_ID_1;
			


				// need to get return result dumped, so datareader here stick result in datatable
				if (table != null) 
				{
					// A null table means no rows are wanted, so the command runs without a reader.
					reader= command.ExecuteReader();
				}
				else 
				{
					command.ExecuteNonQuery();
				}
			

				// if query returned a Result set, convert back to a datatable, need this to allow changes to the recordset (eg. setting field values)
				if (table != null && reader != null) 
				{
					// Existing rows and columns are removed so that the table's schema always
					// matches this result set, whatever the table held before.
					table.Clear();
					table.Columns.Clear();
					// Columns are created with the reader's names and CLR types. For example, an
					// int column in SQL comes across as System.Int32.
					for (int i=0; i < reader.FieldCount; i++)
					{
						Type dtype  = reader.GetFieldType(i);
						string name = reader.GetName(i);
						table.Columns.Add(name,  dtype ); 
					
					}

					while(reader.Read()) 
					{
						DataRow row = table.NewRow();
						// The array length equals FieldCount, which is the same as the column
						// count just built. This lets ItemArray fill the whole row in column
						// order.
						Object[] valueArray = new Object[reader.FieldCount];
						reader.GetValues(valueArray);
						row.ItemArray=valueArray;  
						table.Rows.Add(row);				
					}
					// The reader must be closed before the RETURN_VALUE is read. ADO.NET fills
					// return and output parameters only after the reader is closed.
					reader.Close();		 				
				}
			
					
				// close the connection here
				connection.Close();
			
				// refresh any output parameters
				ret =  (Int32) command.Parameters["@RETURN_VALUE"].Value;
			
				// This return is reached only after the connection has been closed above.
				return ret;
				}
				finally
				{
					if (reader != null && !reader.IsClosed)
						reader.Close();
					connection.Close();
				}

			}
			else
			{
				// Open, connecting and other non-closed states all land here.
				throw new System.ArgumentException("The connection must be closed when calling this method.");
			}
		}
		/// <summary>
		/// This follows the same pattern as Get_Broker_Remittance_Addresses, using the
		/// shipping-address procedure.
		/// </summary>
		private static Int32 Get_Broker_Shipping_Addresses(SqlConnection connection, ref DataTable table, Int32 Broker_ID_1 )
		{
			Int32 ret = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;

			if (connection == null) 
			{
				throw new ArgumentException("The connection object cannot be null");
			}
		
			if ( connection.State == ConnectionState.Closed) 
			{
				connection.Open();
				try
				{

				// The procedure name differs from the method name, so the name in this string must
				// match the database.
				command = new SqlCommand("Get_Flash_Broker_Shipping_Addresses", connection);
				command.CommandType = CommandType.StoredProcedure;
			
				// Parameter:RETURN_VALUE    SqlDbType:Int  NetDBType:Int32
				command.Parameters.Add ("@RETURN_VALUE", SqlDbType.Int , 0 );			
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = ret;

			
				// Parameter:@Broker_ID_1    SqlDbType:Int  NetDBType:Int32
				command.Parameters.Add ("@Broker_ID_1", SqlDbType.Int , 0 );			
				command.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
				command.Parameters["@Broker_ID_1"].Value = Broker_ID_1;
			


				// need to get return result dumped, so datareader here stick result in datatable
				if (table != null) 
				{
					// A reader is used only when a table is supplied.
					reader= command.ExecuteReader();
				}
				else 
				{
					command.ExecuteNonQuery();
				}
			

				// if query returned a Result set, convert back to a datatable, need this to allow changes to the recordset (eg. setting field values)
				if (table != null && reader != null) 
				{
					table.Clear();
					table.Columns.Clear();
					for (int i=0; i < reader.FieldCount; i++)
					{
						Type dtype  = reader.GetFieldType(i);
						string name = reader.GetName(i);
						table.Columns.Add(name,  dtype ); 
					
					}

					while(reader.Read()) 
					{
						DataRow row = table.NewRow();
						Object[] valueArray = new Object[reader.FieldCount];
						reader.GetValues(valueArray);
						row.ItemArray=valueArray;  
						table.Rows.Add(row);				
					}
					// Closing the reader first lets the RETURN_VALUE be populated.
					reader.Close();		 				
				}
			
					
				}
				finally
				{
					// close the connection here
					connection.Close();
				}
			
				// refresh any output parameters
				ret =  (Int32) command.Parameters["@RETURN_VALUE"].Value;
			
				return ret;

			}
			else
			{
				throw new System.ArgumentException("The connection must be closed when calling this method.");
			}
		}
		/// <summary>
		/// This follows the same pattern as Get_Broker_Remittance_Addresses, using the terms
		/// procedure.
		/// </summary>
		private static Int32 Get_Broker_Terms(SqlConnection connection, ref DataTable table, Int32 Broker_ID_1 )
		{
			Int32 ret = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;

			if (connection == null) 
			{
				throw new ArgumentException("The connection object cannot be null");
			}
		
			if ( connection.State == ConnectionState.Closed) 
			{
				connection.Open();
				try
				{

				command = new SqlCommand("Get_Broker_Terms", connection);
				command.CommandType = CommandType.StoredProcedure;
			
				// Parameter:RETURN_VALUE    SqlDbType:Int  NetDBType:Int32
				command.Parameters.Add ("@RETURN_VALUE", SqlDbType.Int , 0 );			
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = ret;

			
				// Parameter:@Broker_ID_1    SqlDbType:Int  NetDBType:Int32
				command.Parameters.Add ("@Broker_ID_1", SqlDbType.Int , 0 );			
				command.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
				command.Parameters["@Broker_ID_1"].Value = Broker_ID_1;
			


				// need to get return result dumped, so datareader here stick result in datatable
				if (table != null) 
				{
					reader= command.ExecuteReader();
				}
				else 
				{
					command.ExecuteNonQuery();
				}
			

				// if query returned a Result set, convert back to a datatable, need this to allow changes to the recordset (eg. setting field values)
				if (table != null && reader != null) 
				{
					table.Clear();
					table.Columns.Clear();
					for (int i=0; i < reader.FieldCount; i++)
					{
						Type dtype  = reader.GetFieldType(i);
						string name = reader.GetName(i);
						table.Columns.Add(name,  dtype ); 
					
					}

					while(reader.Read()) 
					{
						DataRow row = table.NewRow();
						Object[] valueArray = new Object[reader.FieldCount];
						reader.GetValues(valueArray);
						row.ItemArray=valueArray;  
						table.Rows.Add(row);				
					}
					// Closing the reader first lets the RETURN_VALUE be populated.
					reader.Close();		 				
				}
			
					
				}
				finally
				{
					// close the connection here
					connection.Close();
				}
			
				// refresh any output parameters
				ret =  (Int32) command.Parameters["@RETURN_VALUE"].Value;
			
				return ret;

			}
			else
			{
				throw new System.ArgumentException("The connection must be closed when calling this method.");
			}
		}
		/// <summary>
		/// This follows the same pattern as Get_Broker_Remittance_Addresses, using the tax-center
		/// procedure.
		/// </summary>
		private static Int32 Get_Broker_Tax_Centers(SqlConnection connection, ref DataTable table, Int32 Broker_ID_1 )
		{
			Int32 ret = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;

			if (connection == null) 
			{
				throw new ArgumentException("The connection object cannot be null");
			}
		
			if ( connection.State == ConnectionState.Closed) 
			{
				connection.Open();
				try
				{

				command = new SqlCommand("Get_Broker_Tax_Centers", connection);
				command.CommandType = CommandType.StoredProcedure;
			
				// Parameter:RETURN_VALUE    SqlDbType:Int  NetDBType:Int32
				command.Parameters.Add ("@RETURN_VALUE", SqlDbType.Int , 0 );			
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = ret;

			
				// Parameter:@Broker_ID_1    SqlDbType:Int  NetDBType:Int32
				command.Parameters.Add ("@Broker_ID_1", SqlDbType.Int , 0 );			
				command.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
				command.Parameters["@Broker_ID_1"].Value = Broker_ID_1;
			


				// need to get return result dumped, so datareader here stick result in datatable
				if (table != null) 
				{
					reader= command.ExecuteReader();
				}
				else 
				{
					command.ExecuteNonQuery();
				}
			

				// if query returned a Result set, convert back to a datatable, need this to allow changes to the recordset (eg. setting field values)
				if (table != null && reader != null) 
				{
					table.Clear();
					table.Columns.Clear();
					for (int i=0; i < reader.FieldCount; i++)
					{
						Type dtype  = reader.GetFieldType(i);
						string name = reader.GetName(i);
						table.Columns.Add(name,  dtype ); 
					
					}

					while(reader.Read()) 
					{
						DataRow row = table.NewRow();
						Object[] valueArray = new Object[reader.FieldCount];
						reader.GetValues(valueArray);
						row.ItemArray=valueArray;  
						table.Rows.Add(row);				
					}
					// Closing the reader first lets the RETURN_VALUE be populated.
					reader.Close();		 				
				}
			
					
				}
				finally
				{
					// close the connection here
					connection.Close();
				}
			
				// refresh any output parameters
				ret =  (Int32) command.Parameters["@RETURN_VALUE"].Value;
			
				return ret;

			}
			else
			{
				throw new System.ArgumentException("The connection must be closed when calling this method.");
			}
		}
		/// <summary>
		/// This follows the same pattern as Get_Broker_Remittance_Addresses, using the
		/// invoice-status procedure.
		/// </summary>
		private static Int32 Get_Broker_Invoice_Statuses(SqlConnection connection, ref DataTable table, Int32 Broker_ID_1 )
		{
			Int32 ret = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;

			if (connection == null) 
			{
				throw new ArgumentException("The connection object cannot be null");
			}
		
			if ( connection.State == ConnectionState.Closed) 
			{
				connection.Open();
				try
				{

				command = new SqlCommand("Get_Broker_Invoice_Statuses", connection);
				command.CommandType = CommandType.StoredProcedure;
			
				// Parameter:RETURN_VALUE    SqlDbType:Int  NetDBType:Int32
				command.Parameters.Add ("@RETURN_VALUE", SqlDbType.Int , 0 );			
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = ret;

			
				// Parameter:@Broker_ID_1    SqlDbType:Int  NetDBType:Int32
				command.Parameters.Add ("@Broker_ID_1", SqlDbType.Int , 0 );			
				command.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
				command.Parameters["@Broker_ID_1"].Value = Broker_ID_1;
			


				// need to get return result dumped, so datareader here stick result in datatable
				if (table != null) 
				{
					reader= command.ExecuteReader();
				}
				else 
				{
					command.ExecuteNonQuery();
				}
			

				// if query returned a Result set, convert back to a datatable, need this to allow changes to the recordset (eg. setting field values)
				if (table != null && reader != null) 
				{
					table.Clear();
					table.Columns.Clear();
					for (int i=0; i < reader.FieldCount; i++)
					{
						Type dtype  = reader.GetFieldType(i);
						string name = reader.GetName(i);
						table.Columns.Add(name,  dtype ); 
					
					}

					while(reader.Read()) 
					{
						DataRow row = table.NewRow();
						Object[] valueArray = new Object[reader.FieldCount];
						reader.GetValues(valueArray);
						row.ItemArray=valueArray;  
						table.Rows.Add(row);				
					}
					// Closing the reader first lets the RETURN_VALUE be populated.
					reader.Close();		 				
				}
			
					
				}
				finally
				{
					// close the connection here
					connection.Close();
				}
			
				// refresh any output parameters
				ret =  (Int32) command.Parameters["@RETURN_VALUE"].Value;
			
				return ret;

			}
			else
			{
				throw new System.ArgumentException("The connection must be closed when calling this method.");
			}
		}
		/// <summary>
		/// This follows the same pattern as Get_Broker_Remittance_Addresses, using the storage-type
		/// procedure.
		/// </summary>
		private static Int32 Get_Broker_Storage_Types(SqlConnection connection, ref DataTable table, Int32 Broker_ID_1 )
		{
			Int32 ret = 0;
			SqlCommand command = null;
			SqlDataReader reader = null;

			if (connection == null) 
			{
				throw new ArgumentException("The connection object cannot be null");
			}
		
			if ( connection.State == ConnectionState.Closed) 
			{
				connection.Open();
				try
				{

				command = new SqlCommand("Get_Broker_Storage_Types", connection);
				command.CommandType = CommandType.StoredProcedure;
			
				// Parameter:RETURN_VALUE    SqlDbType:Int  NetDBType:Int32
				command.Parameters.Add ("@RETURN_VALUE", SqlDbType.Int , 0 );			
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = ret;

			
				// Parameter:@Broker_ID_1    SqlDbType:Int  NetDBType:Int32
				command.Parameters.Add ("@Broker_ID_1", SqlDbType.Int , 0 );			
				command.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
				command.Parameters["@Broker_ID_1"].Value = Broker_ID_1;
			


				// need to get return result dumped, so datareader here stick result in datatable
				if (table != null) 
				{
					reader= command.ExecuteReader();
				}
				else 
				{
					command.ExecuteNonQuery();
				}
			

				// if query returned a Result set, convert back to a datatable, need this to allow changes to the recordset (eg. setting field values)
				if (table != null && reader != null) 
				{
					table.Clear();
					table.Columns.Clear();
					for (int i=0; i < reader.FieldCount; i++)
					{
						Type dtype  = reader.GetFieldType(i);
						string name = reader.GetName(i);
						table.Columns.Add(name,  dtype ); 
					
					}

					while(reader.Read()) 
					{
						DataRow row = table.NewRow();
						Object[] valueArray = new Object[reader.FieldCount];
						reader.GetValues(valueArray);
						row.ItemArray=valueArray;  
						table.Rows.Add(row);				
					}
					// Closing the reader first lets the RETURN_VALUE be populated.
					reader.Close();		 				
				}
			
					
				}
				finally
				{
					// close the connection here
					connection.Close();
				}
			
				// refresh any output parameters
				ret =  (Int32) command.Parameters["@RETURN_VALUE"].Value;
			
				return ret;

			}
			else
			{
				throw new System.ArgumentException("The connection must be closed when calling this method.");
			}
		}

	}
}
