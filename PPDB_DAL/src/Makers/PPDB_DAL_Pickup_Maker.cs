/*
 * Creates a pickup and attaches it to either a customer or a vendor, using two stored procedure
 * calls after validating the referenced identifiers. Construct_Customer_Pickup and
 * Construct_Vendor_Pickup both check their IDs with Data_Integrity_Checker and then call
 * insert_Pickup_1 to create the pickup row. Each then passes that new pickup ID to
 * insert_Customer_Pickup_1 or insert_Vendor_Pickup_1 to create the link row. Every helper opens
 * the instance's single connection, runs its procedure, closes the connection in finally and
 * returns the procedure's return value, so the two inserts are separate round trips made one after
 * the other. Errors are reported only by exceptions, and the exception type names the stage that
 * failed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

using PPDB_DAL.Enums;
using PPDB_DAL.Debug.Assertion;
using PPDB_DAL.Exceptions.Misc;
using PPDB_DAL.Exceptions.Debug.Assertion;
using PPDB_DAL.Exceptions.Insert.Pickup;
using PPDB_DAL.Structs.Insert_Return_Objects.Pickup;

namespace PPDB_DAL.Makers
{
	public class PPDB_DAL_Pickup_Maker
		{
		/// <summary>
		/// Shared by all four helpers. Each helper requires it to be closed on entry and closes it
		/// again in finally, so calls on one instance must run one at a time.
		/// </summary>
		SqlConnection MyConn = new SqlConnection("user id=sa;password=YOUR_PASSWORD;initial catalog=PPDB;data source=127.0.0.1\\PPDB;Connect Timeout=30");
		DataTable MyTable = new DataTable();
		
		
		public PPDB_DAL_Pickup_Maker()
			{
			}
		
		
		
		
		
		
		
		/// <summary>
		/// Issue_Date, Deadline_Date, Note, Product_Portion, Quantity and Status go to the pickup
		/// row. Customer_ID, Customer_Ship_Address and Customer_Invoice_Object go to the customer
		/// link row. The result carries both new IDs.
		/// </summary>
		public Create_Customer_Pickup_Return_Structure Construct_Customer_Pickup(Int32 Customer_ID, DateTime Issue_Date, DateTime Deadline_Date, String Note, Int32 Product_Portion, Int32 Quantity, Int32 Status, Int32 Customer_Ship_Address, Int32 Customer_Invoice_Object)
			{
			Int32 _Pickup_ID = 0;
			Int32 _Customer_Pickup_ID = 0;
						
			Create_Customer_Pickup_Return_Structure rs = new Create_Customer_Pickup_Return_Structure();
			System.Text.StringBuilder Return_Message = new System.Text.StringBuilder();
			
			#region TRY ASSERTS
				// Five checks run in order, and the first one that finds a missing ID or fails
				// stops the method before anything is inserted. Quantity and the two dates are not
				// checked here.
				try
					{
					if (Data_Integrity_Checker.Exists_Customer_ID(Customer_ID) == Assertion_Check.DoesNotExist) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
					}
				catch (PPDB_DAL_Exists_Customer_ID_Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				catch (Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				
				try
					{
					if (Data_Integrity_Checker.Exists_Product_Portion_ID(Product_Portion) == Assertion_Check.DoesNotExist) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
					}
				catch (PPDB_DAL_Exists_Product_Portion_ID_Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				catch (Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				
				try
					{
					if (Data_Integrity_Checker.Exists_Pickup_Status_ID(Status) == Assertion_Check.DoesNotExist) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
					}
				catch (PPDB_DAL_Exists_Pickup_Status_ID_Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				catch (Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				
				try
					{
					if (Data_Integrity_Checker.Exists_Customer_Ship_To_Address_ID(Customer_Ship_Address) == Assertion_Check.DoesNotExist) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
					}
				catch (PPDB_DAL_Exists_Customer_Ship_To_Address_ID_Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				catch (Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				
				try
					{
					// Last check: the invoice object ID must also exist. As with the others, any
					// checker exception turns into the same assertion failure.
					if (Data_Integrity_Checker.Exists_Customer_Invoice_Object_ID(Customer_Invoice_Object) == Assertion_Check.DoesNotExist) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
					}
				catch (PPDB_DAL_Exists_Customer_Invoice_Object_ID_Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				catch (Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
			#endregion
			
			
			try
				{
				// Step one creates the pickup row, and the customer ID is not part of this call. A
				// wrapped SQL failure here surfaces as PPDB_DAL_Create_Pickup_Exception.
				_Pickup_ID = insert_Pickup_1(this.MyConn, null, Issue_Date, Deadline_Date, Note, Product_Portion, Quantity, Status); // Create A Pickup
				rs.Pickup_ID = _Pickup_ID;
				}
			catch (PPDB_DAL_SQL_Exception sqlex) { throw new PPDB_DAL_Create_Pickup_Exception("SQL Exception Encountered. - " + sqlex.Message.ToString()); }
			catch (PPDB_DAL_UNKNOWN_SQL_Exception sqlugex) { throw new PPDB_DAL_Create_Pickup_Exception("SQL Exception Encountered. - " + sqlugex.Message.ToString()); }
			catch (Exception ex) { throw new PPDB_DAL_Create_Pickup_Exception("General Exception Encountered. - " + ex.Message.ToString()); }
			
			// rs.Pickup_ID already holds the failing value at this point, but rs is never returned
			// when this check throws. Zero passes as a valid ID.
			if (_Pickup_ID < 0)
				{
				Return_Message.Append("1");
				throw new PPDB_DAL_Create_Pickup_Exception("Unable to insert pickup into the system. The Transaction was rolled back.");
				}

			try
				{
				// Step two depends on step one: the ID just returned, for example 42, is sent as
				// @Pickup_ID_2 so that the customer link row points at that pickup. This call
				// opens and closes the connection on its own.
				_Customer_Pickup_ID = insert_Customer_Pickup_1(this.MyConn, null, Customer_ID, _Pickup_ID, Customer_Ship_Address, Customer_Invoice_Object); // Create A Customer Pickup
				rs.Customer_Pickup_ID = _Customer_Pickup_ID;
				}
			catch (PPDB_DAL_SQL_Exception sqlex) { throw new PPDB_DAL_Create_Customer_Pickup_Exception("SQL Exception Encountered. - " + sqlex.Message.ToString()); }
			catch (PPDB_DAL_UNKNOWN_SQL_Exception sqlugex) { throw new PPDB_DAL_Create_Customer_Pickup_Exception("SQL Exception Encountered. - " + sqlugex.Message.ToString()); }
			catch (Exception ex) { throw new PPDB_DAL_Create_Customer_Pickup_Exception("General Exception Encountered. - " + ex.Message.ToString()); }
			
			// A negative result here throws a customer pickup exception, which lets callers tell a
			// link failure apart from a pickup failure by type.
			if (_Customer_Pickup_ID < 0)
				{
				Return_Message.Append("1");
				throw new PPDB_DAL_Create_Customer_Pickup_Exception("Unable to insert pickup into the system. The Transaction was rolled back.");
				}

			// Nothing is appended on the path that reaches this line.
			rs.Return_Message = Return_Message.ToString();
			
			return rs;
			}
		
		
		
		/// <summary>
		/// Same two-stage flow as the customer variant, except that the link row records the vendor
		/// and a broker shipping address, and there is no invoice object.
		/// </summary>
		public Create_Vendor_Pickup_Return_Structure Construct_Vendor_Pickup(Int32 Vendor_ID, DateTime Issue_Date, DateTime Deadline_Date, String Note, Int32 Product_Portion, Int32 Quantity, Int32 Status, Int32 Broker_Ship_Address)
			{
			Int32 _Pickup_ID = 0;
			Int32 _Vendor_Pickup_ID = 0;
						
			Create_Vendor_Pickup_Return_Structure rs = new Create_Vendor_Pickup_Return_Structure();
			System.Text.StringBuilder Return_Message = new System.Text.StringBuilder();
			
			#region TRY ASSERTS
				{
				// The extra braces around this first check only scope it; the check behaves like
				// the ones that follow.
				try
					{
					if (Data_Integrity_Checker.Exists_Vendor_ID(Vendor_ID) == Assertion_Check.DoesNotExist) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
					}
				catch (PPDB_DAL_Exists_Vendor_ID_Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				catch (Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				}
				
				try
					{
					if (Data_Integrity_Checker.Exists_Product_Portion_ID(Product_Portion) == Assertion_Check.DoesNotExist) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
					}
				catch (PPDB_DAL_Exists_Product_Portion_ID_Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				catch (Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				
				try
					{
					if (Data_Integrity_Checker.Exists_Pickup_Status_ID(Status) == Assertion_Check.DoesNotExist) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
					}
				catch (PPDB_DAL_Exists_Pickup_Status_ID_Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				catch (Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				
				try
					{
					// The address is validated against broker shipping addresses rather than
					// customer ship-to addresses, which matches the ID sent to
					// insert_Vendor_Pickup_1.
					if (Data_Integrity_Checker.Exists_Broker_Shipping_Address_ID(Broker_Ship_Address) == Assertion_Check.DoesNotExist) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
					}
				catch (PPDB_DAL_Exists_Broker_Shipping_Address_ID_Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				catch (Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
			#endregion
			
			
			try
				{
				// Same pickup insert as the customer path, and its failures use the same
				// PPDB_DAL_Create_Pickup_Exception type.
				_Pickup_ID = insert_Pickup_1(this.MyConn, null, Issue_Date, Deadline_Date, Note, Product_Portion, Quantity, Status); // Create A Pickup
				rs.Pickup_ID = _Pickup_ID;
				}
			catch (PPDB_DAL_SQL_Exception sqlex) { throw new PPDB_DAL_Create_Pickup_Exception("SQL Exception Encountered. - " + sqlex.Message.ToString()); }
			catch (PPDB_DAL_UNKNOWN_SQL_Exception sqlugex) { throw new PPDB_DAL_Create_Pickup_Exception("SQL Exception Encountered. - " + sqlugex.Message.ToString()); }
			catch (Exception ex) { throw new PPDB_DAL_Create_Pickup_Exception("General Exception Encountered. - " + ex.Message.ToString()); }
			
			if (_Pickup_ID < 0)
				{
				Return_Message.Append("1");
				throw new PPDB_DAL_Create_Pickup_Exception("Unable to insert pickup into the system. The Transaction was rolled back.");
				}

			try
				{
				// Links the vendor to the pickup created above, together with the broker shipping
				// address. Errors here become PPDB_DAL_Create_Vendor_Pickup_Exception.
				_Vendor_Pickup_ID = insert_Vendor_Pickup_1(this.MyConn, null, Vendor_ID, _Pickup_ID, Broker_Ship_Address); // Create A Vendor Pickup
				rs.Vendor_Pickup_ID = _Vendor_Pickup_ID;
				}
			catch (PPDB_DAL_SQL_Exception sqlex) { throw new PPDB_DAL_Create_Vendor_Pickup_Exception("SQL Exception Encountered. - " + sqlex.Message.ToString()); }
			catch (PPDB_DAL_UNKNOWN_SQL_Exception sqlugex) { throw new PPDB_DAL_Create_Vendor_Pickup_Exception("SQL Exception Encountered. - " + sqlugex.Message.ToString()); }
			catch (Exception ex) { throw new PPDB_DAL_Create_Vendor_Pickup_Exception("General Exception Encountered. - " + ex.Message.ToString()); }
			
			// The same rule applies: a negative value means failure. On a throw the caller gets no
			// rs, so the Pickup_ID already stored in it is never seen.
			if (_Vendor_Pickup_ID < 0)
				{
				Return_Message.Append("1");
				throw new PPDB_DAL_Create_Vendor_Pickup_Exception("Unable to insert pickup into the system. The Transaction was rolled back.");
				}

			rs.Return_Message = Return_Message.ToString();

			return rs;
			}
		
		
		
		/// <summary>
		/// Only builds the exception, and the caller throws it. The message ends with the
		/// MethodBase text of the method that failed its checks.
		/// </summary>
		private static PPDB_DAL_General_Assertion_Failure_Exception Assertion_Failure(MethodBase method)
			{
			return new PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + method.ToString());
			}


		
		
		
		
		// insert_Customer_Pickup
		
		private static Int32 insert_Customer_Pickup_1(SqlConnection connection,
		DataTable table,
		Int32 Customer_ID_1, 
		Int32 Pickup_ID_2, 
		Int32 Customer_Ship_Address_ID_3, 
		Int32 Customer_Invoice_Object_ID_4)
			{
			// Runs insert_Customer_Pickup_1 with four integer inputs and returns its RETURN value.
			// The connection must be non-null and closed on entry.
			Int32 RETURN_VALUE = 0;
			SqlCommand command = null;
			
			if (connection == null) throw new ArgumentException("The connection object cannot be null");
			
			// Only a closed connection is accepted; an open one falls to the else branch and
			// throws ArgumentException.
			if (connection.State == ConnectionState.Closed)
				{
				connection.Open();
				command = new SqlCommand("insert_Customer_Pickup_1", connection);
				command.CommandType = CommandType.StoredProcedure;

				command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;
				
				command.Parameters.Add("@Customer_ID_1", SqlDbType.Int);
				command.Parameters["@Customer_ID_1"].Direction = ParameterDirection.Input;
				command.Parameters["@Customer_ID_1"].Value = Customer_ID_1;
				
				command.Parameters.Add("@Pickup_ID_2", SqlDbType.Int);
				command.Parameters["@Pickup_ID_2"].Direction = ParameterDirection.Input;
				command.Parameters["@Pickup_ID_2"].Value = Pickup_ID_2;
				
				command.Parameters.Add("@Customer_Ship_Address_ID_3", SqlDbType.Int);
				command.Parameters["@Customer_Ship_Address_ID_3"].Direction = ParameterDirection.Input;
				command.Parameters["@Customer_Ship_Address_ID_3"].Value = Customer_Ship_Address_ID_3;
				
				command.Parameters.Add("@Customer_Invoice_Object_ID_4", SqlDbType.Int);
				command.Parameters["@Customer_Invoice_Object_ID_4"].Direction = ParameterDirection.Input;
				command.Parameters["@Customer_Invoice_Object_ID_4"].Value = Customer_Invoice_Object_ID_4;
				try
					{
					// Callers in this class pass null for table, so the ExecuteNonQuery branch
					// runs. There a SqlException becomes PPDB_DAL_SQL_Exception, and any other
					// exception becomes PPDB_DAL_UNKNOWN_SQL_Exception.
					if (table != null)
					command.ExecuteReader();
					else
						{
						try { command.ExecuteNonQuery(); }
						catch (SqlException sqex) { throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + sqex.Message.ToString()); }
						catch (Exception ex) { throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString()); }
						}
					}
				finally
					{
					// finally closes the connection even on failure, restoring the closed state
					// that the next helper call requires.
					connection.Close();
					}
				
				
				// The cast expects an int. The procedure's RETURN value is available here after
				// execution, even though the connection is already closed.
				RETURN_VALUE = (Int32)command.Parameters["@RETURN_VALUE"].Value;
				return RETURN_VALUE;
				}
			else
				throw new ArgumentException("The connection must be closed when calling this method.");
			}


		// insert_Pickup
		
		private static Int32 insert_Pickup_1(SqlConnection connection,
		DataTable table,
		DateTime Pickup_Issue_Date_1, 
		DateTime Pickup_By_Date_2, 
		String Pickup_Note_3, 
		Int32 Product_Portion_ID_4, 
		Int32 Quantity_5, 
		Int32 Pickup_Status_6)
			{
			// Creates the base pickup row from the dates, note, product portion, quantity and
			// status, and returns the procedure's RETURN value. Both Construct methods treat that
			// value as the pickup ID when it is not negative.
			Int32 RETURN_VALUE = 0;
			SqlCommand command = null;
			
			if (connection == null) throw new ArgumentException("The connection object cannot be null");
			
			if (connection.State == ConnectionState.Closed)
				{
				connection.Open();
				command = new SqlCommand("insert_Pickup_1", connection);
				command.CommandType = CommandType.StoredProcedure;

				command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;
				
				// Both dates are sent as SQL DateTime, and no order between the issue date and the
				// pick-up-by date is enforced here.
				command.Parameters.Add("@Pickup_Issue_Date_1", SqlDbType.DateTime);
				command.Parameters["@Pickup_Issue_Date_1"].Direction = ParameterDirection.Input;
				command.Parameters["@Pickup_Issue_Date_1"].Value = Pickup_Issue_Date_1;
				
				command.Parameters.Add("@Pickup_By_Date_2", SqlDbType.DateTime);
				command.Parameters["@Pickup_By_Date_2"].Direction = ParameterDirection.Input;
				command.Parameters["@Pickup_By_Date_2"].Value = Pickup_By_Date_2;
				
				// The size of 250 bounds the note sent as varchar.
				command.Parameters.Add("@Pickup_Note_3", SqlDbType.VarChar, 250);
				command.Parameters["@Pickup_Note_3"].Direction = ParameterDirection.Input;
				command.Parameters["@Pickup_Note_3"].Value = Pickup_Note_3;
				
				command.Parameters.Add("@Product_Portion_ID_4", SqlDbType.Int);
				command.Parameters["@Product_Portion_ID_4"].Direction = ParameterDirection.Input;
				command.Parameters["@Product_Portion_ID_4"].Value = Product_Portion_ID_4;
				
				command.Parameters.Add("@Quantity_5", SqlDbType.Int);
				command.Parameters["@Quantity_5"].Direction = ParameterDirection.Input;
				command.Parameters["@Quantity_5"].Value = Quantity_5;
				
				command.Parameters.Add("@Pickup_Status_6", SqlDbType.Int);
				command.Parameters["@Pickup_Status_6"].Direction = ParameterDirection.Input;
				command.Parameters["@Pickup_Status_6"].Value = Pickup_Status_6;
				try
					{
					// A non-null table selects ExecuteReader, whose errors are not rewrapped; both
					// Construct methods pass null.
					if (table != null)
					command.ExecuteReader();
					else
						{
						try { command.ExecuteNonQuery(); }
						catch (SqlException sqex) { throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + sqex.Message.ToString()); }
						catch (Exception ex) { throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString()); }
						}
					}
				finally
					{
					// Runs whether or not execution threw.
					connection.Close();
					}
				
				
				// For example, a procedure that ends with RETURN 42 yields 42 here.
				RETURN_VALUE = (Int32)command.Parameters["@RETURN_VALUE"].Value;
				return RETURN_VALUE;
				}
			else
				throw new ArgumentException("The connection must be closed when calling this method.");
			}



		
		// insert_Vendor_Pickup
		
		private static Int32 insert_Vendor_Pickup_1(SqlConnection connection,
		DataTable table,
		Int32 Vendor_ID_1, 
		Int32 Pickup_ID_2, 
		Int32 Broker_Shipping_Address_ID_3)
			{
			// Creates the vendor link row from the vendor ID, pickup ID and broker shipping
			// address ID, following the same open, execute, close and read pattern as the other
			// helpers.
			Int32 RETURN_VALUE = 0;
			SqlCommand command = null;
			
			if (connection == null) throw new ArgumentException("The connection object cannot be null");
			
			if (connection.State == ConnectionState.Closed)
				{
				connection.Open();
				command = new SqlCommand("insert_Vendor_Pickup_1", connection);
				command.CommandType = CommandType.StoredProcedure;

				command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;
				
				command.Parameters.Add("@Vendor_ID_1", SqlDbType.Int);
				command.Parameters["@Vendor_ID_1"].Direction = ParameterDirection.Input;
				command.Parameters["@Vendor_ID_1"].Value = Vendor_ID_1;
				
				command.Parameters.Add("@Pickup_ID_2", SqlDbType.Int);
				command.Parameters["@Pickup_ID_2"].Direction = ParameterDirection.Input;
				command.Parameters["@Pickup_ID_2"].Value = Pickup_ID_2;
				
				command.Parameters.Add("@Broker_Shipping_Address_ID_3", SqlDbType.Int);
				command.Parameters["@Broker_Shipping_Address_ID_3"].Direction = ParameterDirection.Input;
				command.Parameters["@Broker_Shipping_Address_ID_3"].Value = Broker_Shipping_Address_ID_3;
				try
					{
					if (table != null)
					command.ExecuteReader();
					else
						{
						// Same error mapping as the other helpers, so Construct_Vendor_Pickup can
						// turn these into its vendor pickup exception.
						try { command.ExecuteNonQuery(); }
						catch (SqlException sqex) { throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + sqex.Message.ToString()); }
						catch (Exception ex) { throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString()); }
						}
					}
				finally
					{
					// Leaves MyConn closed so that later calls on this instance can open it again.
					connection.Close();
					}
				
				
				// Returned unchanged; Construct_Vendor_Pickup treats a negative value as failure.
				RETURN_VALUE = (Int32)command.Parameters["@RETURN_VALUE"].Value;
				return RETURN_VALUE;
				}
			else
				throw new ArgumentException("The connection must be closed when calling this method.");
			}


		
		}

	}
