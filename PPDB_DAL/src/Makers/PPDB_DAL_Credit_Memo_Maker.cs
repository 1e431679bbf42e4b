/*
 * Creates one credit memo row through a stored procedure, after confirming that the customer,
 * invoice item and status identifiers it references exist. Construct_Credit_Memo runs the three
 * existence checks first. It then passes its arguments and the instance's connection to
 * insert_Credit_Memo_1, which opens the connection, runs the procedure, closes it and returns the
 * procedure's return value as the new ID. Failures are reported only as exceptions: a bad
 * identifier becomes a general assertion failure, and any error during the insert becomes a credit
 * memo creation exception that carries the inner message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

using PPDB_DAL.Enums;
using PPDB_DAL.Debug.Assertion;
using PPDB_DAL.Exceptions.Misc;
using PPDB_DAL.Exceptions.Debug.Assertion;
using PPDB_DAL.Exceptions.Insert.Credit_Memo;
using PPDB_DAL.Structs.Insert_Return_Objects.Credit_Memo;

namespace PPDB_DAL.Makers
{
	public class PPDB_DAL_Credit_Memo_Maker
		{
		/// <summary>
		/// Shared by every insert on this instance. The helper requires it to be closed on entry
		/// and closes it again afterwards, so calls on one instance must not overlap.
		/// </summary>
		SqlConnection MyConn = new SqlConnection("user id=sa;password=YOUR_PASSWORD;initial catalog=PPDB;data source=127.0.0.1\\PPDB;Connect Timeout=30");
		DataTable MyTable = new DataTable();
		
		
		/// <summary>
		/// Nothing to set up here, because both fields are initialised where they are declared.
		/// </summary>
		public PPDB_DAL_Credit_Memo_Maker()
			{
			}
		
		
		
		
		
		
		
		/// <summary>
		/// Returns the new credit memo ID in the result structure. Credit_Ammount is sent to the
		/// procedure as money and Note as varchar(250).
		/// </summary>
		public Create_Credit_Memo_Return_Structure Construct_Credit_Memo(Int32 Customer_ID, Decimal Credit_Ammount, Int32 Invoice_Item_ID, String Note, DateTime Issue_Date, Int32 Status)
			{
			Int32 _Credit_Memo_ID = 0;
						
			Create_Credit_Memo_Return_Structure rs = new Create_Credit_Memo_Return_Structure();
			System.Text.StringBuilder Return_Message = new System.Text.StringBuilder();
			
			#region TRY ASSERTS
				try
					{
					// A DoesNotExist answer and any exception from the checker both end in the
					// same assertion failure. The failure thrown inside the try is caught by the
					// general catch and replaced with an equivalent one, so callers always see
					// that type.
					if (Data_Integrity_Checker.Exists_Customer_ID(Customer_ID) == Assertion_Check.DoesNotExist) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
					}
				catch (PPDB_DAL_Exists_Customer_ID_Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				catch (Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				
				try
					{
					if (Data_Integrity_Checker.Exists_Customer_Invoice_Item_ID(Invoice_Item_ID) == Assertion_Check.DoesNotExist) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
					}
				catch (PPDB_DAL_Exists_Customer_Invoice_Item_ID_Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				catch (Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				
				try
					{
					if (Data_Integrity_Checker.Exists_Credit_Memo_Status_ID(Status) == Assertion_Check.DoesNotExist) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
					}
				catch (PPDB_DAL_Exists_Credit_Memo_Status_ID_Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				catch (Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
			#endregion
			
			
			try
				{
				// A null table makes the helper take its ExecuteNonQuery branch, whose SQL errors
				// arrive wrapped as the two PPDB_DAL SQL exceptions caught below.
				_Credit_Memo_ID = insert_Credit_Memo_1(this.MyConn, null, Customer_ID, Credit_Ammount, Invoice_Item_ID, Note, Issue_Date, Status); // Create A Credit Memo
				rs.Credit_Memo_ID = _Credit_Memo_ID;
				}
			catch (PPDB_DAL_SQL_Exception sqlex) { throw new PPDB_DAL_Create_Credit_Memo_Exception("SQL Exception Encountered. - " + sqlex.Message.ToString()); }
			catch (PPDB_DAL_UNKNOWN_SQL_Exception sqlugex) { throw new PPDB_DAL_Create_Credit_Memo_Exception("SQL Exception Encountered. - " + sqlugex.Message.ToString()); }
			catch (Exception ex) { throw new PPDB_DAL_Create_Credit_Memo_Exception("General Exception Encountered. - " + ex.Message.ToString()); }
			
			// Only a negative return value counts as failure; zero or any positive value is kept
			// as the ID. For example, a return of -1 throws here, while 17 is returned in
			// rs.Credit_Memo_ID.
			if (_Credit_Memo_ID < 0)
				{
				Return_Message.Append("1");
				throw new PPDB_DAL_Create_Credit_Memo_Exception("Unable to insert credit memo into the system. The Transaction was rolled back.");
				}

			rs.Return_Message = Return_Message.ToString();

			return rs;
			}
		
		
		
		/// <summary>
		/// Builds the exception but does not throw it; callers throw it. The message includes the
		/// method signature text from MethodBase.ToString.
		/// </summary>
		private static PPDB_DAL_General_Assertion_Failure_Exception Assertion_Failure(MethodBase method)
			{
			return new PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + method.ToString());
			}
		
		
		

		// insert_Credit_Memo
		
		private static Int32 insert_Credit_Memo_1(SqlConnection connection,
		DataTable table,
		Int32 Customer_ID_1, 
		Decimal Credit_Amount_2, 
		Int32 Customer_Invoice_Item_ID_3, 
		String Credit_Memo_Note_4, 
		DateTime Issued_Date_5, 
		Int32 Status_6)
			{
			Int32 RETURN_VALUE = 0;
			SqlCommand command = null;
			
			if (connection == null) throw new ArgumentException("The connection object cannot be null");
			
			// An open connection falls to the else branch and throws ArgumentException, so this
			// helper always owns the connection from open to close.
			if (connection.State == ConnectionState.Closed)
				{
				connection.Open();
				command = new SqlCommand("insert_Credit_Memo_1", connection);
				command.CommandType = CommandType.StoredProcedure;

				// The ReturnValue parameter receives the procedure's RETURN status after
				// execution; the value assigned to it beforehand is not sent.
				command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;
				
				command.Parameters.Add("@Customer_ID_1", SqlDbType.Int);
				command.Parameters["@Customer_ID_1"].Direction = ParameterDirection.Input;
				command.Parameters["@Customer_ID_1"].Value = Customer_ID_1;
				
				command.Parameters.Add("@Credit_Amount_2", SqlDbType.Money);
				command.Parameters["@Credit_Amount_2"].Direction = ParameterDirection.Input;
				command.Parameters["@Credit_Amount_2"].Value = Credit_Amount_2;
				
				command.Parameters.Add("@Customer_Invoice_Item_ID_3", SqlDbType.Int);
				command.Parameters["@Customer_Invoice_Item_ID_3"].Direction = ParameterDirection.Input;
				command.Parameters["@Customer_Invoice_Item_ID_3"].Value = Customer_Invoice_Item_ID_3;
				
				// The size of 250 bounds the note sent to the procedure.
				command.Parameters.Add("@Credit_Memo_Note_4", SqlDbType.VarChar, 250);
				command.Parameters["@Credit_Memo_Note_4"].Direction = ParameterDirection.Input;
				command.Parameters["@Credit_Memo_Note_4"].Value = Credit_Memo_Note_4;
				
				command.Parameters.Add("@Issued_Date_5", SqlDbType.DateTime);
				command.Parameters["@Issued_Date_5"].Direction = ParameterDirection.Input;
				command.Parameters["@Issued_Date_5"].Value = Issued_Date_5;
				
				command.Parameters.Add("@Status_6", SqlDbType.Int);
				command.Parameters["@Status_6"].Direction = ParameterDirection.Input;
				command.Parameters["@Status_6"].Value = Status_6;
				try
					{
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
					// Closing in finally releases the connection even when execution throws, which
					// leaves it closed for the next call on the same instance.
					connection.Close();
					}
				
				
				// This is read after Close, because the return parameter is already filled once
				// ExecuteNonQuery completes.
				RETURN_VALUE = (Int32)command.Parameters["@RETURN_VALUE"].Value;
				return RETURN_VALUE;
				}
			else
				throw new ArgumentException("The connection must be closed when calling this method.");
			}


		}

	}
