/*
 * Creates customer records and the records tied to them (addresses, contacts, terms, groups,
 * types, tax centers, aliases) in a SQL Server database, and makes a storage folder for each new
 * customer. Each public method first confirms that the IDs it receives exist, using
 * Data_Integrity_Checker, and then calls private static helpers that each run one stored
 * procedure. A missing or unverifiable ID sends control to the method's Assertion_General_Failure
 * label, which throws PPDB_DAL_General_Assertion_Failure_Exception. A helper failure is rethrown
 * as an exception specific to that method, with the inner message after a prefix, and an insert
 * that returns a negative ID is thrown as a failure too. Multi-stage methods feed each new ID into
 * the next stage, so a later stage never runs after an earlier one fails. Every helper call passes
 * the one shared MyConn field, which the helper requires to be closed on entry and closes again
 * before it returns.
 */
#pragma warning disable 1591

namespace PPDB_DAL.Makers
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Text;

	/// <summary>
	/// Each public method creates a fresh return structure and StringBuilder per call. It either
	/// returns that structure once every stage has succeeded or throws, so the caller never
	/// receives a partly filled result from a failed call.
	/// </summary>
	public class PPDB_DAL_Customer_Maker
	{
		/// <summary>
		/// Every helper call in the class uses this one connection. Each helper throws
		/// ArgumentException unless the connection is Closed on entry, then opens it and closes it
		/// in a finally block. Calls on one instance must therefore run one after another: a call
		/// that starts while another call has the connection open is rejected with the "must be
		/// closed" error.
		/// </summary>
		private SqlConnection MyConn = new SqlConnection("user id=sa;password=<password>;initial catalog=PPDB;data source=127.0.0.1\\PPDB;Connect Timeout=30");
		private DataTable  MyTable = new DataTable();
		
		private PPDB_DAL.Misc.PPDB_DAL_MISC_FUNCTIONS CC = new PPDB_DAL.Misc.PPDB_DAL_MISC_FUNCTIONS();
		/// <summary>
		/// Provides MMS_Storage_Directory, the base path that Construct_Customer puts in front of
		/// each new customer's folder name.
		/// </summary>
		private PPDB_DAL.Misc.PPDB_DAL_REGISTRY_SET APPREGSET = new PPDB_DAL.Misc.PPDB_DAL_REGISTRY_SET();
		
		
		//This method Constructs A Customer
		public PPDB_DAL.Structs.Insert_Return_Objects.Customer.Create_Customer_Return_Structure Construct_Customer (Int32 Broker_ID,String Customer_Name,ref Int32 CustomerID, Int32 Null_Tax_Center)
		{
			//First we need to call the stored procedure and pass it our parameters in order to actually create the customer.
			Int32 result = 0;
			// This one string is used twice. It is sent to the database as the customer's
			// file-system directory value, and it is appended to the storage directory to name the
			// folder made after the insert. Using the same value keeps the database row and the
			// folder on disk matched.
			String GUID_Folder = CC.Construct_GUID();
			PPDB_DAL.Structs.Insert_Return_Objects.Customer.Create_Customer_Return_Structure Return_Values = new PPDB_DAL.Structs.Insert_Return_Objects.Customer.Create_Customer_Return_Structure();
			
			//We need to Construct the destination path.
			StringBuilder Store_Path = new StringBuilder();
			// The base directory and the folder name are joined with no separator between them, so
			// MMS_Storage_Directory must already end in a backslash. With a base of X:\Store\ and
			// a folder name of abc the path is X:\Store\abc\, but a base of X:\Store would give
			// X:\Storeabc\ instead.
			Store_Path.Append(APPREGSET.MMS_Storage_Directory);
			Store_Path.Append(GUID_Folder);
			Store_Path.Append("\\");
			
			
			// Nothing is appended to this on the success path, so Return_Message comes back as an
			// empty string when the customer is created.
			StringBuilder result_Message = new StringBuilder();
			
			//The Goal here is to perform an "optimistic insert." The first thing we do is call the method that inserts the customer
			//within the stored procedure. Next we check to maker sure that we got back a valid result. IF WE DO WE CREATE THE SERVERS DIRECTORY. 
			
			//Step 1 Validate Broker.
			try
			{
				// Only the DoesNotExist result fails this check; any other Assertion_Check value
				// lets the method go on to the tax center check.
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Broker_ID(Broker_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					goto Assertion_General_Failure;	
				}
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Broker_ID_Exception ip)
			{
				// A lookup that throws is handled the same way as a broker that does not exist.
				// Control jumps to the shared failure label, and the caught exception's message is
				// not carried into the exception thrown there.
				goto Assertion_General_Failure;
			}
			catch (Exception oops)
			{
				goto Assertion_General_Failure;
			}
			
			//Step 2 Validate Tax Id
			try
			{
				// The tax center given in Null_Tax_Center is checked only after the broker has
				// passed. Both checks lead to the same general assertion exception, so the caller
				// cannot tell from the exception type which of the two IDs was rejected.
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Tax_Center_ID(Null_Tax_Center) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					goto Assertion_General_Failure;	
				}
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Tax_Center_ID_Exception ip)
			{
				goto Assertion_General_Failure;
			}
			catch (Exception oops)
			{
				goto Assertion_General_Failure;
			}
			
			
			//This Block will insert into the db:
			//Execute Inserts
			try
			{
				// Passing null for the DataTable sends the helper down its ExecuteNonQuery path.
				// The helper requires MyConn to be closed at this point and leaves it closed
				// whether it returns or throws, so the folder step and later calls find it in the
				// state they expect.
				result = insert_Customer_With_Tax_Centers_1(MyConn, null, Broker_ID, Customer_Name, GUID_Folder, Null_Tax_Center);

				//Pass back the customer ID
				CustomerID = result;
				// The ref parameter is set before the sign check below. When the result is
				// negative, the caller's variable already holds that negative value by the time
				// the exception is thrown.
				Return_Values.Customer_ID = CustomerID;
			
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception sqlwell_i_cant_create_cust_1)
			{
				// The helper turns a SqlException into PPDB_DAL_SQL_Exception, and any other error
				// from the execute call into PPDB_DAL_UNKNOWN_SQL_Exception. Both are rethrown
				// here as the customer-creation exception, with the inner message placed after the
				// prefix.
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Create_Customer_Exception("SQL Exception Encountered. - " + sqlwell_i_cant_create_cust_1.Message.ToString());
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception sqlwell_i_cant_create_cust_2)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Create_Customer_Exception("SQL Exception Encountered. - " + sqlwell_i_cant_create_cust_2.Message.ToString());
			}
			catch (Exception oops)
			{
				// Catches whatever the helper does not wrap itself. That includes the
				// ArgumentException about the connection state, and the InvalidCastException
				// raised when the procedure leaves @RETURN_VALUE as DBNull and the helper casts it
				// to int.
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Create_Customer_Exception("General Exception Encountered. - " + oops.Message.ToString());
			}
			
			//Validate result
			if (CustomerID < 0)
			{
				result_Message.Append("1");
				// A negative ID from the procedure is the failure signal, while zero counts as
				// success here. Throwing at this point stops the method before the folder step, so
				// a rejected insert never leaves a folder on disk.
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Customer_Exception("Unable to insert the customer into the system. The Transaction was rolled back.");
			}
			//End insert block.
			
			
			//Construct the server folder.
			try
			{
				// The folder is made only after the insert has returned a non-negative ID. If this
				// step throws, the customer row that was already inserted stays in the database,
				// because this method does not remove it.
				CC.Construct_Server_Folder(Store_Path.ToString(),PPDB_DAL.Enums.Create_Folder_Types.Customer);
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_Create_Directory_Exception e)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Create_Customer_Exception("Unable to Create this customers server folder. - " + e.Message.ToString());
			}
			catch (Exception oops)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Create_Customer_Exception("Unable to Create this customers server folder. - " + oops.Message.ToString());
			}
			
			
			
			// Reached only when the insert and the folder step have both succeeded; by then
			// Customer_ID in the structure matches the ref value handed back to the caller.
			Return_Values.Return_Message = result_Message.ToString();
			return Return_Values;
			
			// Control reaches this label only through the goto statements in the validation
			// blocks, because the return above ends the success path. GetCurrentMethod puts this
			// method's signature into the message, so the caller can see which public method
			// rejected its IDs.
			Assertion_General_Failure:
			throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
		}
		
		
		/// <summary>
		/// Writes a new address row, then links it to an existing customer as a bill-to address,
		/// and returns both new IDs. Only the customer ID is checked in advance; the address fields
		/// go to the procedure as given. If the link stage fails, the address row from the first
		/// stage stays in the database, because this method does not delete it.
		/// </summary>
		public PPDB_DAL.Structs.Insert_Return_Objects.Customer.Create_Customer_Billing_Return_Structure Construct_Customer_Billing_Address (Int32 Customer_ID,
		                                                                                                                                                int Street_Number,
		                                                                                                                                                String Street_Name,
		                                                                                                                                                String Sub_Address,
		                                                                                                                                                String City,
		                                                                                                                                                String State,
		                                                                                                                                                int Postal_Code,
		                                                                                                                                                int Sub_Postal_Code,
		                                                                                                                                                String Country,
		                                                                                                                                                String Notes,
		                                                                                                                                                String Title)
		{
			//This method Constructs A Customer Billing Address Record
			
			Int32 result_1 = 0;
			Int32 result_2 = 0;
			
			PPDB_DAL.Structs.Insert_Return_Objects.Customer.Create_Customer_Billing_Return_Structure Return_Values = new PPDB_DAL.Structs.Insert_Return_Objects.Customer.Create_Customer_Billing_Return_Structure();
			
			
			StringBuilder result_Message = new StringBuilder();
			
			//================================================================================
			//First step in this method is to validate the passed customer ID exists.
			//STEP 1 ->	Customer_ID Validation
			try
			{
				// Customer_ID is the only identifier this method checks. A customer that does not
				// exist, or a lookup that throws, ends the method before any row is written.
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Customer_ID(Customer_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					goto Assertion_General_Failure;	
				}
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Customer_ID_Exception ip)
			{
				goto Assertion_General_Failure;
			}
			catch (Exception oops)
			{
				goto Assertion_General_Failure;
			}
			//================================================================================
			
			
			//The Goal here is to perform an "optimistic insert." The first thing we do is call the method that inserts the customer
			//In our case here it is creating the address, then inserting into the Customer_Bill_To_Address table to associate this
			//Address with this customer.
			
			try
			{
				// The address row is created without any reference to the customer. The customer
				// is tied in only by the second stage, which needs the address ID returned by this
				// call.
				result_1 = insert_Address_1(MyConn, null, Street_Number, Street_Name, Sub_Address, City, State, Postal_Code, Sub_Postal_Code, Country, Notes, Title);
				Return_Values.Address_ID = result_1;
				
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception sqlwell_i_cant_create_1)
			{
				// insert_Address_1 closes the connection before it throws these wrapped
				// exceptions, and its finally block closes it again. MyConn is therefore closed by
				// the time control reaches this catch.
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Address_Exception("SQL Exception Encountered. - " + sqlwell_i_cant_create_1.Message.ToString());
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception sqlwell_i_cant_create_2)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Address_Exception("SQL Exception Encountered. - " + sqlwell_i_cant_create_2.Message.ToString());
			}
			catch (Exception oops)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Address_Exception("General Exception Encountered. - " + oops.Message.ToString());
			}
			
			//Validate result
			if (result_1 < 0)
			{
				result_Message.Append("1");
				// A negative address ID stops the method before the link stage, so no bill-to row
				// can be created for an address insert that failed.
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Address_Exception("Unable to insert address into the system. The Transaction was rolled back.");
			}
			
			//Second Stage - Bridging
			try
			{
				// result_1, the address ID from stage one, is passed as the procedure's
				// @Address_ID_2, following the helper's customer-then-address order. Swapping the
				// two int arguments would still compile but would link the wrong records.
				result_2 = insert_Customer_Bill_To_Address_1(MyConn, null, Customer_ID, result_1);
				Return_Values.Customer_Bill_To_Address = result_2;
				
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception sqlwell_i_cant_create_1)
			{
				// Failures in the link stage use the billing-address exception type. Callers can
				// therefore tell them apart from failures in the address insert above, which use
				// PPDB_DAL_Insert_Address_Exception.
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Customer_Billing_Address_Exception("SQL Exception Encountered. - " + sqlwell_i_cant_create_1.Message.ToString());
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception sqlwell_i_cant_create_2)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Customer_Billing_Address_Exception("SQL Exception Encountered. - " + sqlwell_i_cant_create_2.Message.ToString());
			}
			catch (Exception oops)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Customer_Billing_Address_Exception("General Exception Encountered. - " + oops.Message.ToString());
			}
			
			//Validate result
			if (result_2 < 0)
			{
				result_Message.Append("|3");
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Customer_Billing_Address_Exception("Unable to insert the customer billing address into the system. The Transaction was rolled back.");
			}
			//End insert block.
			
			
			Return_Values.Return_Message = result_Message.ToString();
			// On success the structure carries the new Address_ID, the Customer_Bill_To_Address
			// link ID and an empty Return_Message.
			return Return_Values;
			
			// Shared exit for the customer check; it is reached only by goto and throws the
			// general assertion exception.
			Assertion_General_Failure:
			throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
		}
		
		
		/// <summary>
		/// Runs the same two stages as Construct_Customer_Billing_Address, using the same address
		/// insert procedure. The second stage links the new address as a ship-to address instead,
		/// and its failures use the shipping-address exception type. If the link fails, the address
		/// row written in stage one is left in place.
		/// </summary>
		public PPDB_DAL.Structs.Insert_Return_Objects.Customer.Create_Customer_Shipping_Address_Return_Structure Construct_Customer_Shipping_Address (Int32 Customer_ID,
		                                                                                                                                                int Street_Number,
		                                                                                                                                                String Street_Name,
		                                                                                                                                                String Sub_Address,
		                                                                                                                                                String City,
		                                                                                                                                                String State,
		                                                                                                                                                int Postal_Code,
		                                                                                                                                                int Sub_Postal_Code,
		                                                                                                                                                String Country,
		                                                                                                                                                String Notes,
		                                                                                                                                                String Title)
		{
			//This method Constructs A Customer Ship Address Record
			Int32 result_1 = 0;
			Int32 result_2 = 0;
			
			PPDB_DAL.Structs.Insert_Return_Objects.Customer.Create_Customer_Shipping_Address_Return_Structure Return_Values = new PPDB_DAL.Structs.Insert_Return_Objects.Customer.Create_Customer_Shipping_Address_Return_Structure();
			
			
			StringBuilder result_Message = new StringBuilder();
			
			
			
			//================================================================================
			//First step in this method is to validate the passed customer ID exists.
			//STEP 1 ->	Customer_ID Validation
			try
			{
				// The same customer check as in the billing method; nothing is written unless it
				// passes.
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Customer_ID(Customer_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					goto Assertion_General_Failure;
				}
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Customer_ID_Exception ip)
			{
				goto Assertion_General_Failure;
			}
			catch (Exception oops)
			{
				goto Assertion_General_Failure;
			}
			//================================================================================
			
			
			//The Goal here is to perform an "optimistic insert." The first thing we do is call the method that inserts the customer
			//In our case here it is creating the address, then inserting into the Customer_Ship_To_Address table to associate this
			//Address with this customer.
			
			
			try
			{
				// Calls the same helper that the billing method uses, so both methods create
				// identical address rows; only the link procedure in stage two differs.
				result_1 = insert_Address_1(MyConn, null, Street_Number, Street_Name, Sub_Address, City, State, Postal_Code, Sub_Postal_Code, Country, Notes, Title);
				Return_Values.Address_ID = result_1;
				
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception sqlwell_i_cant_create_1)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Address_Exception("SQL Exception Encountered. - " + sqlwell_i_cant_create_1.Message.ToString());
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception sqlwell_i_cant_create_2)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Address_Exception("SQL Exception Encountered. - " + sqlwell_i_cant_create_2.Message.ToString());
			}
			catch (Exception oops)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Address_Exception("General Exception Encountered. - " + oops.Message.ToString());
			}
			
			//Validate result
			if (result_1 < 0)
			{
				result_Message.Append("1");
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Address_Exception("Unable to insert address into the system. The Transaction was rolled back.");
			}
			
			//Second Stage - Associate
			try
			{
				// Stage two needs the address ID from stage one, which is why the sign check above
				// must pass before this call runs.
				result_2 = insert_Customer_Ship_To_Address_1(MyConn, null, Customer_ID, result_1);
				Return_Values.Customer_Shipp_Address = result_2;
				
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception sqlwell_i_cant_create_1)
			{
				// Link failures here are reported with the shipping-address exception type, while
				// failures in stage one use PPDB_DAL_Insert_Address_Exception.
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Customer_Shipping_Address_Exception("SQL Exception Encountered. - " + sqlwell_i_cant_create_1.Message.ToString());
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception sqlwell_i_cant_create_2)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Customer_Shipping_Address_Exception("SQL Exception Encountered. - " + sqlwell_i_cant_create_2.Message.ToString());
			}
			catch (Exception oops)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Customer_Shipping_Address_Exception("General Exception Encountered. - " + oops.Message.ToString());
			}
			
			//Validate result
			if (result_2 < 0)
			{
				result_Message.Append("|3");
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Customer_Shipping_Address_Exception("Unable to insert the customer shipping address into the system. The Transaction was rolled back.");
			}
			//End insert block.
			
			
			Return_Values.Return_Message = result_Message.ToString();
			// On success the structure holds the new Address_ID, the Customer_Shipp_Address link
			// ID and an empty Return_Message.
			return Return_Values;
			
			Assertion_General_Failure:
			throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
		}
		
		
		/// <summary>
		/// Builds a customer contact in three dependent stages. First a person row is written, then
		/// a contact row that refers to that person and holds the email and position, then a
		/// customer-contact row that ties the contact to the customer. Each stage takes the ID
		/// produced by the stage before, so the order cannot be changed. A failure in a later stage
		/// leaves the rows from earlier stages in place.
		/// </summary>
		public PPDB_DAL.Structs.Insert_Return_Objects.Customer.Create_Customer_Contact_Return_Structure Construct_Customer_Contact (Int32 Customer_ID,
		                                                                                                                                             String Person_First_Name,
		                                                                                                                                             String Person_Middle_Name,
		                                                                                                                                             String Person_Last_Name,
		                                                                                                                                             String Person_Title,
		                                                                                                                                             String Person_Suffix,
		                                                                                                                                             String Email_Address,
		                                                                                                                                             String Position)
		{
			//This method Constructs A Customer Base Contact Record
			Int32 result_1 = 0;
			Int32 result_2 = 0;
			Int32 result_3 = 0;
			
			PPDB_DAL.Structs.Insert_Return_Objects.Customer.Create_Customer_Contact_Return_Structure Return_Values = new PPDB_DAL.Structs.Insert_Return_Objects.Customer.Create_Customer_Contact_Return_Structure();
			
			StringBuilder result_Message = new StringBuilder();
			
			//================================================================================
			//First step in this method is to validate the passed customer ID exists.
			//STEP 1 ->	Customer_ID Validation
			try
			{
				// Only the customer is checked in advance. The person, contact and link rows are
				// all new, so they have no IDs to check yet.
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Customer_ID(Customer_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					goto Assertion_General_Failure;
				}
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Customer_ID_Exception ip)
			{
				goto Assertion_General_Failure;
			}
			catch (Exception oops)
			{
				goto Assertion_General_Failure;
			}
			//================================================================================
			
			//The Goal here is to perform an "optimistic insert." The first thing we do is call the method that inserts the customer
			//In our case here it is creating the person, then inserting into the contact table with that person id, then inserting into
			//the customer contacts table in order to associate this contact record with this customer
			
			
			//First Stage - Person
			try
			{
				// The helper takes the title first and the three names after it, so the arguments
				// are reordered from this method's own parameter list. Putting a name in the first
				// slot would send it to the 10-character title parameter instead.
				result_1 = insert_Person_1(MyConn, null, Person_Title,
				                           Person_First_Name, Person_Middle_Name,Person_Last_Name, Person_Suffix);
				// The person ID is stored in the return structure before its sign is checked. The
				// structure is only handed back when the method succeeds, though, so a caller
				// never sees a negative value in it.
				Return_Values.Person_ID = result_1;
				
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception sqlwell_i_cant_create_1)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Customer_Contact_Person_Exception("SQL Exception Encountered. - " + sqlwell_i_cant_create_1.Message.ToString());
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception sqlwell_i_cant_create_2)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Customer_Contact_Person_Exception("SQL Exception Encountered. - " + sqlwell_i_cant_create_2.Message.ToString());
			}
			catch (Exception oops)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Customer_Contact_Person_Exception("General Exception Encountered. - " + oops.Message.ToString());
			}
			
			//Validate result
			if (result_1 < 0)
			{
				result_Message.Append("1");
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Customer_Contact_Person_Exception("Unable to insert person into the system. The transaction was rolled back");
			}
			
			//Second Stage - Contact
			try
			{
				// The person ID from stage one, not the customer ID, goes into the contact row,
				// together with the email address and position. Each of those two strings is sent
				// as a VarChar of up to 100 characters.
				result_2 = insert_Contact_1(MyConn, null, result_1,Email_Address,Position);
				Return_Values.Contact_ID = result_2;

			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception sqlwell_i_cant_create_1)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Contact_Exception("SQL Exception Encountered. - " + sqlwell_i_cant_create_1.Message.ToString());
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception sqlwell_i_cant_create_2)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Contact_Exception("SQL Exception Encountered. - " + sqlwell_i_cant_create_2.Message.ToString());
			}
			catch (Exception oops)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Contact_Exception("General Exception Encountered. - " + oops.Message.ToString());
			}
			
			//Validate result
			if (result_2 < 0)
			{
				result_Message.Append("|2");
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Contact_Exception("Unable to insert contact into the system. The transaction was rolled back");
			}


			//Third Stage - Associate with customer
			try
			{
				// The contact ID from stage two is what gets linked to the customer. The person is
				// reached only through the contact row, never linked to the customer directly.
				result_3 = insert_Customer_Contact_1(MyConn, null,
				                                     Customer_ID, result_2);
				Return_Values.Customer_Contact_ID = result_3;
				
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception sqlwell_i_cant_create_1)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Create_Customer_Exception("SQL Exception Encountered. - " + sqlwell_i_cant_create_1.Message.ToString());
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception sqlwell_i_cant_create_2)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Create_Customer_Exception("SQL Exception Encountered. - " + sqlwell_i_cant_create_2.Message.ToString());
			}
			catch (Exception oops)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Create_Customer_Exception("General Exception Encountered. - " + oops.Message.ToString());
			}
			
			//Validate result
			if (result_3 < 0)
			{
				result_Message.Append("|3");
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Customer_Contact_Exception("Unable to insert customer contact into the system. The transaction was rolled back");
			}
			//End insert block.
				
			Return_Values.Return_Message = result_Message.ToString();
			// On success the structure holds all three new IDs (person, contact and
			// customer-contact link) and an empty Return_Message.
			return Return_Values;
			
			Assertion_General_Failure:
			throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
		}
		
		
		/// <summary>
		/// Links an existing customer to an existing terms record after checking both IDs, and
		/// returns the ID produced by the link procedure as Terms_ID. The customer is checked first
		/// and the term second, so no write happens unless both exist.
		/// </summary>
		public PPDB_DAL.Structs.Insert_Return_Objects.Customer.Create_Customer_Terms_Return_Structure Construct_Customer_Terms (Int32 Customer_ID,
		                                                                                                                                            Int32 Term_ID)
		{
			//This method Associates A Set of Terms With A Customer
			Int32 result = 0;
			PPDB_DAL.Structs.Insert_Return_Objects.Customer.Create_Customer_Terms_Return_Structure Return_Values = new PPDB_DAL.Structs.Insert_Return_Objects.Customer.Create_Customer_Terms_Return_Structure();
			
			
			StringBuilder result_Message = new StringBuilder();
			
			
			
			//================================================================================
			//First step in this method is to validate the passed customer ID exists.
			//STEP 1 ->	Customer_ID Validation
			try
			{
				// A customer that does not exist stops the method here, before the term is looked
				// up.
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Customer_ID(Customer_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					goto Assertion_General_Failure;
				}
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Customer_ID_Exception ip)
			{
				goto Assertion_General_Failure;
			}
			catch (Exception oops)
			{
				goto Assertion_General_Failure;
			}
			
			//STEP 2 ->	Term_ID Validation
			try
			{
				// The term ID must exist as well. Either failed check goes to the same label and
				// produces the same general assertion exception.
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Term_ID(Term_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					goto Assertion_General_Failure;
				}
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Term_ID_Exception ip)
			{
				goto Assertion_General_Failure;
			}
			catch (Exception oops)
			{
				goto Assertion_General_Failure;
			}
			
			//================================================================================
			
			//The Goal here is to perform an "optimistic insert."
			//In our case here it is inserting into the customer terms table to associate this
			//terms record with this customer
			
			
			//Stage - Associate
			try
			{
				// The link procedure receives the customer ID first and the term ID second. Its
				// output value is stored as Terms_ID before the sign check below runs.
				result = insert_Customer_Terms_1(MyConn, null,
				                                 Customer_ID, Term_ID);
				Return_Values.Terms_ID = result;
				
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception sqlwell_i_cant_create_1)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Terms_Exception("SQL Exception Encountered. - " + sqlwell_i_cant_create_1.Message.ToString());
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception sqlwell_i_cant_create_2)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Terms_Exception("SQL Exception Encountered. - " + sqlwell_i_cant_create_2.Message.ToString());
			}
			catch (Exception oops)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Terms_Exception("General Exception Encountered. - " + oops.Message.ToString());
			}
			
			//Validate result
			if (result < 0)
			{
				result_Message.Append("1");
				// A negative value from the link procedure is treated as a failed insert and
				// thrown as PPDB_DAL_Insert_Terms_Exception; zero or above counts as success.
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Terms_Exception("Unable to insert customer terms into the system. The Transaction was rolled back.");
			}
			//End insert block.
			
			Return_Values.Return_Message = result_Message.ToString();
			return Return_Values;

			
			Assertion_General_Failure:
			throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
		}
		
		
		
		
		/// <summary>
		/// Sets a customer's QuickBooks alias through a stored procedure after confirming the
		/// customer exists. The helper's output value is not read, so success is shown only by
		/// returning without an exception, and Return_Message is empty whenever this method
		/// returns.
		/// </summary>
		public PPDB_DAL.Structs.Insert_Return_Objects.Customer.Update_Customer_QuickBooks_Alias_Return_Structure Update_Customer_QuickBooks_Alias (Int32 Customer_ID,
		                                                                                                                                                   string QuickBooks_Alias)
		{
			PPDB_DAL.Structs.Insert_Return_Objects.Customer.Update_Customer_QuickBooks_Alias_Return_Structure Return_Values = new PPDB_DAL.Structs.Insert_Return_Objects.Customer.Update_Customer_QuickBooks_Alias_Return_Structure();
			StringBuilder result_Message = new StringBuilder();
			
			//================================================================================
			//First step in this method is to validate the passed customer ID exists.
			//STEP 1 ->	Customer_ID Validation
			try
			{
				// Only the customer is checked; the alias text itself goes to the procedure
				// without any check here.
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Customer_ID(Customer_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					goto Assertion_General_Failure;
				}
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Customer_ID_Exception ip)
			{
				goto Assertion_General_Failure;
			}
			catch (Exception oops)
			{
				goto Assertion_General_Failure;
			}
			
			//================================================================================

			try
			{
				// This helper does not wrap SqlException, so a database error skips the two
				// PPDB_DAL catch clauses below and is reported by the last catch with the General
				// Exception prefix. The alias is sent as a VarChar of up to 100 characters.
				PPDB_DAL_update_Customer_Quick_Books_Alias_1(MyConn, null,
				                                             Customer_ID,
				                                             QuickBooks_Alias);
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception sqlwell_cant_update_alias_1)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Update_Customer_QuickBooks_Alias_Exception("SQL Exception Encountered. - " + sqlwell_cant_update_alias_1.Message.ToString());
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception sqlwell_cant_update_alias_2)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Update_Customer_QuickBooks_Alias_Exception("SQL Exception Encountered. - " + sqlwell_cant_update_alias_2.Message.ToString());
			}
			catch (Exception oops)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Update_Customer_QuickBooks_Alias_Exception("General Exception Encountered. - " + oops.Message.ToString());
			}

			// result_Message is never appended to in this method, so an empty message is all a
			// successful call returns.
			Return_Values.Return_Message = result_Message.ToString();
			return Return_Values;
			
			Assertion_General_Failure:
			throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
		}
		
		
		/// <summary>
		/// Points one of five tax-center slots on a customer at a given tax center. Both IDs are
		/// checked first, and then Tax_Position picks which of five helpers runs. Each of those
		/// helpers calls its own procedure with the same two arguments, so the slot number is
		/// carried only by which procedure is called.
		/// </summary>
		public PPDB_DAL.Structs.Insert_Return_Objects.Customer.Update_Customer_Tax_Rate_Return_Structure Update_Customer_Tax_Center  (Int32 Customer_ID,
		                                                                                                                                   Int32 Tax_Center_ID,
		                                                                                                                                   PPDB_DAL.Enums.Customer_Tax_Rate_Positions Tax_Position)
		{
			PPDB_DAL.Structs.Insert_Return_Objects.Customer.Update_Customer_Tax_Rate_Return_Structure Return_Values = new PPDB_DAL.Structs.Insert_Return_Objects.Customer.Update_Customer_Tax_Rate_Return_Structure();
			StringBuilder result_Message = new StringBuilder();
			
			
			
			//================================================================================
			//First step in this method is to validate the passed customer ID exists.
			//STEP 1 ->	Customer_ID Validation
			try
			{
				// The customer must exist before either the tax center or the slot is considered.
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Customer_ID(Customer_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					goto Assertion_General_Failure;
				}
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Customer_ID_Exception ip)
			{
				goto Assertion_General_Failure;
			}
			catch (Exception oops)
			{
				goto Assertion_General_Failure;
			}
			
			//STEP 2 ->	Tax_Center Validation
			try
			{
				// The tax center is checked independently of the chosen slot, so the same ID may
				// be assigned to several slots by separate calls.
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Tax_Center_ID(Tax_Center_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					goto Assertion_General_Failure;
				}
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Tax_Center_ID_Exception ip)
			{
				goto Assertion_General_Failure;
			}
			catch (Exception oops)
			{
				goto Assertion_General_Failure;
			}
			//================================================================================
			
			
			//This is the method to Update a Tax Rate to a customer. Since we have to find out which tax rate should be updated (position 1,2,3,4,5)
			//We can decide it in this method
			
			try
			{
				// A Tax_Position that matches none of the five cases runs no helper. Nothing is
				// written, and the method still returns normally with an empty message.
				switch(Tax_Position)
				{
					case PPDB_DAL.Enums.Customer_Tax_Rate_Positions.Tax_Rate_1:
						// Tax_Rate_1 maps to update_Customer_Tax_Center_1, Tax_Rate_2 to
						// update_Customer_Tax_Center_2, and so on up to 5. Each helper's output
						// value is ignored, so only an exception marks a failed update.
						update_Customer_Tax_Center_1(MyConn, null,
						                             Customer_ID,
						                             Tax_Center_ID);
						break;
					case PPDB_DAL.Enums.Customer_Tax_Rate_Positions.Tax_Rate_2:
						update_Customer_Tax_Center_2(MyConn, null,
						                             Customer_ID,
						                             Tax_Center_ID);
						break;
					case PPDB_DAL.Enums.Customer_Tax_Rate_Positions.Tax_Rate_3:
						update_Customer_Tax_Center_3(MyConn, null,
						                             Customer_ID,
						                             Tax_Center_ID);
						break;
					case PPDB_DAL.Enums.Customer_Tax_Rate_Positions.Tax_Rate_4:
						update_Customer_Tax_Center_4(MyConn, null,
						                             Customer_ID,
						                             Tax_Center_ID);
						break;
					case PPDB_DAL.Enums.Customer_Tax_Rate_Positions.Tax_Rate_5:
						update_Customer_Tax_Center_5(MyConn, null,
						                             Customer_ID,
						                             Tax_Center_ID);
						break;
				}
				

			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception sqlwell_cant_update_tax_center_1)
			{
				// The update helpers let SqlException through without wrapping it, so database
				// errors in any slot reach the last catch and are reported with the General
				// Exception prefix.
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Update_Customer_Tax_Center_Exception("SQL Exception Encountered. - " + sqlwell_cant_update_tax_center_1.Message.ToString());
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception sqlwell_cant_update_tax_center_2)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Update_Customer_Tax_Center_Exception("SQL Exception Encountered. - " + sqlwell_cant_update_tax_center_2.Message.ToString());
			}
			catch (Exception oops)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Update_Customer_Tax_Center_Exception("General Exception Encountered. - " + oops.Message.ToString());
			}

			
			Return_Values.Return_Message = result_Message.ToString();
			return Return_Values;
			
			Assertion_General_Failure:
			throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
		}
		
		
		
		/// <summary>
		/// Creates a named customer group owned by a broker after confirming the broker exists, and
		/// returns the new group ID. Groups made here can later receive customers through
		/// Construct_Customer_Into_Group, which checks the group ID this method returns.
		/// </summary>
		public PPDB_DAL.Structs.Insert_Return_Objects.Customer.Create_Customer_Group_Return_Structure Construct_Customer_Group   (Int32 Broker_ID,
		                                                                                                                                          String Group_Name,
		                                                                                                                                          String Group_Description)
		{
			//This method Constructs A Customer Group Object For A Broker
			Int32 result = 0;
			PPDB_DAL.Structs.Insert_Return_Objects.Customer.Create_Customer_Group_Return_Structure Return_Values = new PPDB_DAL.Structs.Insert_Return_Objects.Customer.Create_Customer_Group_Return_Structure();
			StringBuilder result_Message = new StringBuilder();

			//================================================================================
			//First step in this method is to validate the passed broker ID exists.
			//STEP 1 ->	Broker_ID Validation
			try
			{
				// The broker must exist; a missing broker, or a lookup that throws, ends the
				// method before the insert runs.
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Broker_ID(Broker_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					goto Assertion_General_Failure;
				}
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Broker_ID_Exception ip)
			{
				goto Assertion_General_Failure;
			}
			catch (Exception oops)
			{
				goto Assertion_General_Failure;
			}
			
			//================================================================================

			try
			{
				// The group name is sent as a VarChar of up to 50 characters and the description
				// as one of up to 250.
				result = insert_Customer_Group_1(MyConn, null,Broker_ID,
				                                 Group_Name, Group_Description);
				
				Return_Values.Customer_Group_ID = result;
				
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception sqlwell_i_cant_create_cust_1)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Customer_Group_Exception("SQL Exception Encountered. - " + sqlwell_i_cant_create_cust_1.Message.ToString());
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception sqlwell_i_cant_create_cust_2)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Customer_Group_Exception("SQL Exception Encountered. - " + sqlwell_i_cant_create_cust_2.Message.ToString());
			}
			catch (Exception oops)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Customer_Group_Exception("General Exception Encountered. - " + oops.Message.ToString());
			}

			//Validate result
			if (result < 0)
			{
				result_Message.Append("1");
				// A negative group ID from the procedure is treated as a failed insert and thrown;
				// zero or above counts as success.
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Customer_Group_Exception("Unable to insert customer group into the system. The Transaction was rolled back.");
			}
			
			Return_Values.Return_Message = result_Message.ToString();
			return Return_Values;
			
			Assertion_General_Failure:
			throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
		}
		
		
		/// <summary>
		/// Creates a named customer type owned by a broker, with the same checks and flow as
		/// Construct_Customer_Group. It returns the new type ID, which Construct_Customer_Into_Type
		/// later accepts once the ID exists.
		/// </summary>
		public PPDB_DAL.Structs.Insert_Return_Objects.Customer.Create_Customer_Type_Return_Structure Construct_Customer_Type  (Int32 Broker_ID,
		                                                                                                                                         String Type_Name,
		                                                                                                                                         String Type_Description)
		{
			//This method Constructs A Customer Type Object For A Broker
			Int32 result = 0;
			PPDB_DAL.Structs.Insert_Return_Objects.Customer.Create_Customer_Type_Return_Structure Return_Values = new PPDB_DAL.Structs.Insert_Return_Objects.Customer.Create_Customer_Type_Return_Structure();
			StringBuilder result_Message = new StringBuilder();

			//================================================================================
			//First step in this method is to validate the passed broker ID exists.
			//STEP 1 ->	Broker_ID Validation
			try
			{
				// The same broker check as in Construct_Customer_Group; a failed check throws the
				// general assertion exception.
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Broker_ID(Broker_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					goto Assertion_General_Failure;
				}
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Broker_ID_Exception ip)
			{
				goto Assertion_General_Failure;
			}
			catch (Exception oops)
			{
				goto Assertion_General_Failure;
			}
			
			//================================================================================

			try
			{
				// The type name is sent as a VarChar of up to 50 characters and the description as
				// one of up to 250, matching the group procedure.
				result = insert_Customer_Type_1(MyConn, null,Broker_ID,
				                                Type_Name, Type_Description);
				
				Return_Values.Customer_Type_ID = result;
				
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception sqlwell_i_cant_create_cust_1)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Customer_Type_Exception("SQL Exception Encountered. - " + sqlwell_i_cant_create_cust_1.Message.ToString());
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception sqlwell_i_cant_create_cust_2)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Customer_Type_Exception("SQL Exception Encountered. - " + sqlwell_i_cant_create_cust_2.Message.ToString());
			}
			catch (Exception oops)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Customer_Type_Exception("General Exception Encountered. - " + oops.Message.ToString());
			}

			//Validate result
			if (result < 0)
			{
				result_Message.Append("1");
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Customer_Type_Exception("Unable to insert customer type into the system. The Transaction was rolled back.");
			}
			
			Return_Values.Return_Message = result_Message.ToString();
			return Return_Values;
			
			Assertion_General_Failure:
			throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
		}
		
		
		
		/// <summary>
		/// Places an existing customer into an existing customer group by writing a link row, and
		/// returns the link ID. Both IDs are checked before the write.
		/// </summary>
		public PPDB_DAL.Structs.Insert_Return_Objects.Customer.Create_Customer_Into_Group_Return_Structure Construct_Customer_Into_Group (Int32 Customer_ID,
		                                                                                                                                               Int32 Group_ID)
		{
			//This method places a customer into a group
			Int32 result = 0;
			PPDB_DAL.Structs.Insert_Return_Objects.Customer.Create_Customer_Into_Group_Return_Structure Return_Values = new PPDB_DAL.Structs.Insert_Return_Objects.Customer.Create_Customer_Into_Group_Return_Structure();
			StringBuilder result_Message = new StringBuilder();



			//================================================================================
			//First step in this method is to validate the passed customer ID exists.
			//STEP 1 ->	Customer_ID Validation
			try
			{
				// The customer is checked first; the group is looked up only after this check
				// passes.
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Customer_ID(Customer_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					goto Assertion_General_Failure;
				}
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Customer_ID_Exception ip)
			{
				goto Assertion_General_Failure;
			}
			catch (Exception oops)
			{
				goto Assertion_General_Failure;
			}
			
			//STEP 2 ->	Customer_Group_ID Validation
			try
			{
				// The group ID is checked with Exists_Customer_Group_ID, so it must be a group ID
				// of the kind Construct_Customer_Group returns, not a customer or type ID.
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Customer_Group_ID(Group_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					goto Assertion_General_Failure;
				}
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Customer_Group_ID_Exception ip)
			{
				goto Assertion_General_Failure;
			}
			catch (Exception oops)
			{
				goto Assertion_General_Failure;
			}
			
			//================================================================================
			
			try
			{
				// The helper passes the customer ID and then the group ID to the procedure. A
				// negative output value is caught by the sign check below.
				result = insert_Customer_Customer_Group_1(MyConn, null,
				                                          Customer_ID, Group_ID);
				
				Return_Values.Customer_Into_Group_ID = result;
				
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception sqlwell_cant_insert_cust_group_1)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Customer_Into_Group_Exception("SQL Exception Encountered. - " + sqlwell_cant_insert_cust_group_1.Message.ToString());
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception sqlwell_cant_insert_cust_group_2)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Customer_Into_Group_Exception("SQL Exception Encountered. - " + sqlwell_cant_insert_cust_group_2.Message.ToString());
			}
			catch (Exception oops)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Customer_Into_Group_Exception("General Exception Encountered. - " + oops.Message.ToString());
			}

			//Validate result
			if (result < 0)
			{
				result_Message.Append("1");
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Customer_Into_Group_Exception("Unable to insert customer into group into the system. The Transaction was rolled back.");
			}
			
			Return_Values.Return_Message = result_Message.ToString();
			return Return_Values;
			
			Assertion_General_Failure:
			throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
		}
		
		
		/// <summary>
		/// Places an existing customer into an existing customer type by writing a link row,
		/// mirroring Construct_Customer_Into_Group but with type IDs.
		/// </summary>
		public PPDB_DAL.Structs.Insert_Return_Objects.Customer.Create_Customer_Into_Type_Return_Structure Construct_Customer_Into_Type (Int32 Customer_ID,
		                                                                                                                                              Int32 Type_ID)
		{
			//This method places a customer into a type
			Int32 result = 0;
			PPDB_DAL.Structs.Insert_Return_Objects.Customer.Create_Customer_Into_Type_Return_Structure Return_Values = new PPDB_DAL.Structs.Insert_Return_Objects.Customer.Create_Customer_Into_Type_Return_Structure();
			StringBuilder result_Message = new StringBuilder();
			
			
			
			//================================================================================
			//First step in this method is to validate the passed customer ID exists.
			//STEP 1 ->	Customer_ID Validation
			try
			{
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Customer_ID(Customer_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					goto Assertion_General_Failure;
				}
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Customer_ID_Exception ip)
			{
				goto Assertion_General_Failure;
			}
			catch (Exception oops)
			{
				goto Assertion_General_Failure;
			}
			
			//STEP 2 ->	Customer_Type_ID Validation
			try
			{
				// Type_ID must pass Exists_Customer_Type_ID; a group ID passed here is checked
				// against the types, not the groups.
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Customer_Type_ID(Type_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					goto Assertion_General_Failure;
				}
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Customer_Type_ID_Exception ip)
			{
				goto Assertion_General_Failure;
			}
			catch (Exception oops)
			{
				goto Assertion_General_Failure;
			}
			
			//================================================================================
			
			try
			{
				// The link procedure receives the customer ID and then the type ID, and its output
				// becomes Customer_Into_Type_ID before the sign check.
				result = insert_Customer_Customer_Type_1(MyConn, null,
				                                         Customer_ID, Type_ID);
				
				Return_Values.Customer_Into_Type_ID = result;
				
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception sqlwell_cant_insert_cust_type_1)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Customer_Into_Type_Exception("SQL Exception Encountered. - " + sqlwell_cant_insert_cust_type_1.Message.ToString());
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception sqlwell_cant_insert_cust_type_2)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Customer_Into_Type_Exception("SQL Exception Encountered. - " + sqlwell_cant_insert_cust_type_2.Message.ToString());
			}
			catch (Exception oops)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Customer_Into_Type_Exception("General Exception Encountered. - " + oops.Message.ToString());
			}

			//Validate result
			if (result < 0)
			{
				result_Message.Append("1");
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Insert_Customer_Into_Type_Exception("Unable to insert customer into type into the system. The Transaction was rolled back.");
			}
			
			Return_Values.Return_Message = result_Message.ToString();
			return Return_Values;
			
			Assertion_General_Failure:
			throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
		}
		
		
		
		/// <summary>
		/// Sets which address a customer treats as primary, after checking both the customer and
		/// the address. The helper's output value is not read, so only the absence of an exception
		/// shows success.
		/// </summary>
		public PPDB_DAL.Structs.Insert_Return_Objects.Customer.Update_Customer_Primary_Address_Return_Structure Update_Customer_Primary_Address (Int32 Customer_ID,
		                                                                                                                                           Int32 Address_ID)
		{
			PPDB_DAL.Structs.Insert_Return_Objects.Customer.Update_Customer_Primary_Address_Return_Structure Return_Values = new PPDB_DAL.Structs.Insert_Return_Objects.Customer.Update_Customer_Primary_Address_Return_Structure();
			StringBuilder result_Message = new StringBuilder();
			
			
			//================================================================================
			//First step in this method is to validate the passed customer ID exists.
			//STEP 1 ->	Customer_ID Validation
			try
			{
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Customer_ID(Customer_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					goto Assertion_General_Failure;
				}
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Customer_ID_Exception ip)
			{
				goto Assertion_General_Failure;
			}
			catch (Exception oops)
			{
				goto Assertion_General_Failure;
			}
			
			//STEP 2 ->	Customer Billing Address ID Validation
			try
			{
				// The address ID is checked with Exists_Customer_Billing_Address_ID. It is then
				// passed to the procedure as @Customer_Primary_Bill_To_Address_ID_2, so it must be
				// an ID the checker accepts as a billing address.
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Customer_Billing_Address_ID(Address_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					goto Assertion_General_Failure;
				}
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Customer_Billing_Address_ID_Exception ip)
			{
				goto Assertion_General_Failure;
			}
			catch (Exception oops)
			{
				goto Assertion_General_Failure;
			}
			
			//================================================================================
			
			try
			{
				// This helper does not wrap SqlException, so database errors skip the two PPDB_DAL
				// catch clauses below and arrive at the last catch.
				update_Customer_Primary_Address_1(MyConn, null,
				                                  Customer_ID,
				                                  Address_ID);
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception sqlwell_cant_update_alias_1)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Update_Customer_Primary_Address_Exception("SQL Exception Encountered. - " + sqlwell_cant_update_alias_1.Message.ToString());
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception sqlwell_cant_update_alias_2)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Update_Customer_Primary_Address_Exception("SQL Exception Encountered. - " + sqlwell_cant_update_alias_2.Message.ToString());
			}
			catch (Exception oops)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Update_Customer_Primary_Address_Exception("General Exception Encountered. - " + oops.Message.ToString());
			}
			
			Return_Values.Return_Message = result_Message.ToString();
			return Return_Values;
			
			Assertion_General_Failure:
			throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
		}
		
		
		/// <summary>
		/// Replaces the terms linked to a customer, after checking that both the customer and the
		/// term exist. Unlike Construct_Customer_Terms, it does not read the procedure's output
		/// value, and it returns only an empty message.
		/// </summary>
		public PPDB_DAL.Structs.Insert_Return_Objects.Customer.Update_Customer_Terms_Return_Structure Update_Customer_Terms (Int32 Customer_ID,
		                                                                                                                                        Int32 Term_ID)
		{
			PPDB_DAL.Structs.Insert_Return_Objects.Customer.Update_Customer_Terms_Return_Structure Return_Values = new PPDB_DAL.Structs.Insert_Return_Objects.Customer.Update_Customer_Terms_Return_Structure();
			StringBuilder result_Message = new StringBuilder();
			
			
			
			//================================================================================
			//First step in this method is to validate the passed customer ID exists.
			//STEP 1 ->	Customer_ID Validation
			try
			{
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Customer_ID(Customer_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					goto Assertion_General_Failure;
				}
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Customer_ID_Exception ip)
			{
				goto Assertion_General_Failure;
			}
			catch (Exception oops)
			{
				goto Assertion_General_Failure;
			}
			
			//STEP 2 ->	Term_ID Validation
			try
			{
				// The term is checked only after the customer check has passed; both failures lead
				// to the same general assertion exception.
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Term_ID(Term_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					goto Assertion_General_Failure;
				}
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Term_ID_Exception ip)
			{
				goto Assertion_General_Failure;
			}
			catch (Exception oops)
			{
				goto Assertion_General_Failure;
			}
			//================================================================================
			
			try
			{
				// Any SqlException from this helper arrives unwrapped and is reported through the
				// last catch with the General Exception prefix.
				PPDB_DAL_update_Customer_Terms_1(MyConn, null,
				                                 Customer_ID, Term_ID);

			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception sqlwell_cant_update_alias_1)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Update_Customer_Terms_Exception("SQL Exception Encountered. - " + sqlwell_cant_update_alias_1.Message.ToString());
			}
			catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception sqlwell_cant_update_alias_2)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Update_Customer_Terms_Exception("SQL Exception Encountered. - " + sqlwell_cant_update_alias_2.Message.ToString());
			}
			catch (Exception oops)
			{
				throw new PPDB_DAL.Exceptions.Insert.Customer.PPDB_DAL_Update_Customer_Terms_Exception("General Exception Encountered. - " + oops.Message.ToString());
			}
			
			Return_Values.Return_Message = result_Message.ToString();
			return Return_Values;
			
			Assertion_General_Failure:
			throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
		}
		
		
		
		#region Generated Database Stored Procedure Methods
		
		private static int insert_Address_1 (
			SqlConnection connection, DataTable table
			, int Address_Street_Number_1, string Address_Street_Name_2, string Address_Street_Sub_Number_3, string Address_City_4, string Address_State_5, int Address_Post_Code_6, int Address_Post_Sub_Code_7, string Address_Country_8, string Address_Note_9, string Address_Title_10)
			{		
				int result = 0;
				SqlCommand command = null;
				// A null connection is rejected before any state check, with the same
				// ArgumentException type as the state check below.
				if (connection == null)
				{
					throw new System.ArgumentException("The connection object cannot be null");
				}
				
				
				// The connection must be Closed on entry, because this helper owns the open-close
				// cycle. Any other state, for example Open because another call is still using the
				// shared connection, leads to the ArgumentException in the else branch.
				if (connection.State == ConnectionState.Closed)
				{
					// Open is called before the try, so if opening fails the finally block does
					// not run. The raw exception then goes to the caller, whose last catch wraps
					// it.
					connection.Open();
					try
					{
					/* 	It is assumed that the stored procedure exists in the
					database. To test for] the existance of a stored procedure
					in the database, execute the following query using isql or
					isqlw.
		
					sp_helptext insert_Address_1
					
					go
					*/
					
					
					command = new SqlCommand("insert_Address_1",connection);
					command.CommandType = CommandType.StoredProcedure;

					// ParameterDirection.Output binds this entry to a procedure parameter declared
					// OUTPUT under the name @RETURN_VALUE, not to the procedure's RETURN status.
					// The procedure has to set that parameter for the helper to return anything
					// useful.
					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.Output;
					command.Parameters["@RETURN_VALUE"].Value = result;

					command.Parameters.Add("@Address_Street_Number_1", SqlDbType.Int, 0);
					command.Parameters["@Address_Street_Number_1"].Direction = ParameterDirection.Input;
					command.Parameters["@Address_Street_Number_1"].Value = Address_Street_Number_1;
					// VarChar parameters carry a maximum size; a longer string is cut to that size
					// when sent. For example, a 120-character street name would arrive as its
					// first 100 characters.
					command.Parameters.Add("@Address_Street_Name_2", SqlDbType.VarChar , 100);
					command.Parameters["@Address_Street_Name_2"].Direction = ParameterDirection.Input;
					command.Parameters["@Address_Street_Name_2"].Value = Address_Street_Name_2;
					command.Parameters.Add("@Address_Street_Sub_Number_3", SqlDbType.VarChar , 50);
					command.Parameters["@Address_Street_Sub_Number_3"].Direction = ParameterDirection.Input;
					command.Parameters["@Address_Street_Sub_Number_3"].Value = Address_Street_Sub_Number_3;
					command.Parameters.Add("@Address_City_4", SqlDbType.VarChar , 100);
					command.Parameters["@Address_City_4"].Direction = ParameterDirection.Input;
					command.Parameters["@Address_City_4"].Value = Address_City_4;
					command.Parameters.Add("@Address_State_5", SqlDbType.VarChar , 100);
					command.Parameters["@Address_State_5"].Direction = ParameterDirection.Input;
					command.Parameters["@Address_State_5"].Value = Address_State_5;
					// The postal code travels as an int, so a code written with a leading zero,
					// such as 02134, reaches the procedure as 2134, and a code containing letters
					// cannot be passed at all.
					command.Parameters.Add("@Address_Post_Code_6", SqlDbType.Int, 0);
					command.Parameters["@Address_Post_Code_6"].Direction = ParameterDirection.Input;
					command.Parameters["@Address_Post_Code_6"].Value = Address_Post_Code_6;
					command.Parameters.Add("@Address_Post_Sub_Code_7", SqlDbType.Int, 0);
					command.Parameters["@Address_Post_Sub_Code_7"].Direction = ParameterDirection.Input;
					command.Parameters["@Address_Post_Sub_Code_7"].Value = Address_Post_Sub_Code_7;
					command.Parameters.Add("@Address_Country_8", SqlDbType.VarChar , 100);
					command.Parameters["@Address_Country_8"].Direction = ParameterDirection.Input;
					command.Parameters["@Address_Country_8"].Value = Address_Country_8;
					command.Parameters.Add("@Address_Note_9", SqlDbType.VarChar , 255);
					command.Parameters["@Address_Note_9"].Direction = ParameterDirection.Input;
					command.Parameters["@Address_Note_9"].Value = Address_Note_9;
					command.Parameters.Add("@Address_Title_10", SqlDbType.VarChar , 100);
					command.Parameters["@Address_Title_10"].Direction = ParameterDirection.Input;
					command.Parameters["@Address_Title_10"].Value = Address_Title_10;
					if (table != null)
					{
						// The reader returned here is not kept or read. This branch runs only for
						// a non-null table, which no caller in this class passes.
						command.ExecuteReader();
					}
					else
					{								
						try
						{
							// Errors from ExecuteNonQuery are wrapped so the public methods can
							// catch them by the PPDB_DAL SQL exception types.
							command.ExecuteNonQuery();
						}
						catch (SqlException ex)
						{
							// Closing here before the throw, and again in the finally block below,
							// is harmless because closing an already closed SqlConnection does
							// nothing.
							connection.Close();
							throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + ex.Message.ToString());
						}
						catch (Exception ex)
						{
							connection.Close();
							throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());
						}
						
					}
					}
					finally
					{
						// Runs on every path after Open succeeds, including the wrapped throws
						// above, so the shared connection is closed for the next call.
						connection.Close();
					}
					// The output value is read after the connection is closed; it is already
					// available once ExecuteNonQuery has returned. If the procedure leaves it as
					// DBNull, this cast throws InvalidCastException, which the public method
					// reports with the General Exception prefix.
					result = (int)command.Parameters["@RETURN_VALUE"].Value;
					
					return result;
				}
				else
				{
					// Reached when the connection is not Closed. Nothing is opened or executed in
					// that case, and the caller's last catch wraps the exception.
					throw new System.ArgumentException("The connection must be closed when calling this method.");
				}
			}
		
		/// <summary>
		/// Runs the ship-to link procedure with a customer ID and an address ID. It uses the same
		/// open, execute, close and read pattern as insert_Address_1, except that the catch blocks
		/// leave closing to the finally block.
		/// </summary>
		private static int insert_Customer_Ship_To_Address_1 (
			SqlConnection connection, DataTable table
			, int Customer_ID_1, int Address_ID_2)
			{		
				int result = 0;
				SqlCommand command = null;
				if (connection == null)
				{
					throw new System.ArgumentException("The connection object cannot be null");
				}
				
				
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					/* 	It is assumed that the stored procedure exists in the
					database. To test for] the existance of a stored procedure
					in the database, execute the following query using isql or
					isqlw.
		
					sp_helptext insert_Customer_Ship_To_Address_1
					
					go
					*/
					
					
					command = new SqlCommand("insert_Customer_Ship_To_Address_1",connection);
					command.CommandType = CommandType.StoredProcedure;

					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.Output;
					command.Parameters["@RETURN_VALUE"].Value = result;

					command.Parameters.Add("@Customer_ID_1", SqlDbType.Int, 0);
					command.Parameters["@Customer_ID_1"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_ID_1"].Value = Customer_ID_1;
					command.Parameters.Add("@Address_ID_2", SqlDbType.Int, 0);
					command.Parameters["@Address_ID_2"].Direction = ParameterDirection.Input;
					command.Parameters["@Address_ID_2"].Value = Address_ID_2;
					if (table != null)
					{
						command.ExecuteReader();
					}
					else
					{								
						try
						{
							command.ExecuteNonQuery();
						}
						catch (SqlException ex)
						{
							// The finally block still closes the connection after this throw, so
							// the caller always receives it closed.
							throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + ex.Message.ToString());
						}
						catch (Exception ex)
						{
							throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());
						}
						
					}
					}
					finally
					{
						connection.Close();
					}
					// The link ID produced by the procedure is returned to
					// Construct_Customer_Shipping_Address, which treats a negative value as
					// failure.
					result = (int)command.Parameters["@RETURN_VALUE"].Value;
					
					return result;
				}
				else
				{
					throw new System.ArgumentException("The connection must be closed when calling this method.");
				}
			}
		
		private static int insert_Customer_With_Tax_Centers_1 (
			SqlConnection connection, DataTable table
			, int Broker_ID_1, string Customer_Name_3, string Customer_File_System_Dir_4, int Tax_Center_ID_5)
			{		
				int result = 0;
				SqlCommand command = null;
				if (connection == null)
				{
					throw new System.ArgumentException("The connection object cannot be null");
				}
				
				
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					/* 	It is assumed that the stored procedure exists in the
					database. To test for] the existance of a stored procedure
					in the database, execute the following query using isql or
					isqlw.
		
					sp_helptext insert_Customer_With_Tax_Centers_1
					
					go
					*/
					
					
					command = new SqlCommand("insert_Customer_With_Tax_Centers_1",connection);
					command.CommandType = CommandType.StoredProcedure;

					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.Output;
					command.Parameters["@RETURN_VALUE"].Value = result;

					command.Parameters.Add("@Broker_ID_1", SqlDbType.Int, 0);
					command.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
					command.Parameters["@Broker_ID_1"].Value = Broker_ID_1;
					// The customer name is sent as a VarChar of up to 100 characters, so a longer
					// name reaches the procedure shortened.
					command.Parameters.Add("@Customer_Name_3", SqlDbType.VarChar , 100);
					command.Parameters["@Customer_Name_3"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_Name_3"].Value = Customer_Name_3;
					// Carries the same folder string that Construct_Customer appends to the
					// storage path. The limit is 250 characters, so the folder name has to fit
					// within that.
					command.Parameters.Add("@Customer_File_System_Dir_4", SqlDbType.VarChar , 250);
					command.Parameters["@Customer_File_System_Dir_4"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_File_System_Dir_4"].Value = Customer_File_System_Dir_4;
					command.Parameters.Add("@Tax_Center_ID_5", SqlDbType.Int, 0);
					command.Parameters["@Tax_Center_ID_5"].Direction = ParameterDirection.Input;
					command.Parameters["@Tax_Center_ID_5"].Value = Tax_Center_ID_5;
					if (table != null)
					{
						command.ExecuteReader();
					}
					else
					{								
						try
						{
							command.ExecuteNonQuery();
						}
						catch (SqlException ex)
						{
							throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + ex.Message.ToString());
						}
						catch (Exception ex)
						{
							throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());
						}
						
					}
					}
					finally
					{
						connection.Close();
					}
					// Construct_Customer hands this value back through its ref parameter and the
					// return structure, and treats a negative value as a failed insert.
					result = (int)command.Parameters["@RETURN_VALUE"].Value;
					
					return result;
				}
				else
				{
					throw new System.ArgumentException("The connection must be closed when calling this method.");
				}
			}
		
		/// <summary>
		/// Runs the bill-to link procedure with a customer ID and an address ID. Apart from the
		/// procedure name it is identical to insert_Customer_Ship_To_Address_1, including leaving
		/// the connection closing to finally.
		/// </summary>
		private static int insert_Customer_Bill_To_Address_1 (
			SqlConnection connection, DataTable table
			, int Customer_ID_1, int Address_ID_2)
			{		
				int result = 0;
				SqlCommand command = null;
				if (connection == null)
				{
					throw new System.ArgumentException("The connection object cannot be null");
				}
				
				
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					/* 	It is assumed that the stored procedure exists in the
					database. To test for] the existance of a stored procedure
					in the database, execute the following query using isql or
					isqlw.
		
					sp_helptext insert_Customer_Bill_To_Address_1
					
					go
					*/
					
					
					command = new SqlCommand("insert_Customer_Bill_To_Address_1",connection);
					command.CommandType = CommandType.StoredProcedure;

					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.Output;
					command.Parameters["@RETURN_VALUE"].Value = result;

					command.Parameters.Add("@Customer_ID_1", SqlDbType.Int, 0);
					command.Parameters["@Customer_ID_1"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_ID_1"].Value = Customer_ID_1;
					command.Parameters.Add("@Address_ID_2", SqlDbType.Int, 0);
					command.Parameters["@Address_ID_2"].Direction = ParameterDirection.Input;
					command.Parameters["@Address_ID_2"].Value = Address_ID_2;
					if (table != null)
					{
						command.ExecuteReader();
					}
					else
					{								
						try
						{
							command.ExecuteNonQuery();
						}
						catch (SqlException ex)
						{
							throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + ex.Message.ToString());
						}
						catch (Exception ex)
						{
							throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());
						}
						
					}
					}
					finally
					{
						connection.Close();
					}
					// Construct_Customer_Billing_Address stores this as Customer_Bill_To_Address,
					// and treats a negative value as a failed link.
					result = (int)command.Parameters["@RETURN_VALUE"].Value;
					
					return result;
				}
				else
				{
					throw new System.ArgumentException("The connection must be closed when calling this method.");
				}
			}
		
		/// <summary>
		/// Runs the customer-contact link procedure. Its second argument is a contact ID produced
		/// by insert_Contact_1, not a person ID.
		/// </summary>
		private static int insert_Customer_Contact_1 (
			SqlConnection connection, DataTable table
			, int Customer_ID_1, int Contact_ID_2)
			{		
				int result = 0;
				SqlCommand command = null;
				if (connection == null)
				{
					throw new System.ArgumentException("The connection object cannot be null");
				}
				
				
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					/* 	It is assumed that the stored procedure exists in the
					database. To test for] the existance of a stored procedure
					in the database, execute the following query using isql or
					isqlw.
		
					sp_helptext insert_Customer_Contact_1
					
					go
					*/
					
					
					command = new SqlCommand("insert_Customer_Contact_1",connection);
					command.CommandType = CommandType.StoredProcedure;

					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.Output;
					command.Parameters["@RETURN_VALUE"].Value = result;

					command.Parameters.Add("@Customer_ID_1", SqlDbType.Int, 0);
					command.Parameters["@Customer_ID_1"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_ID_1"].Value = Customer_ID_1;
					command.Parameters.Add("@Contact_ID_2", SqlDbType.Int, 0);
					command.Parameters["@Contact_ID_2"].Direction = ParameterDirection.Input;
					command.Parameters["@Contact_ID_2"].Value = Contact_ID_2;
					if (table != null)
					{
						command.ExecuteReader();
					}
					else
					{								
						try
						{
							command.ExecuteNonQuery();
						}
						catch (SqlException ex)
						{
							throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + ex.Message.ToString());
						}
						catch (Exception ex)
						{
							throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());
						}
						
					}
					}
					finally
					{
						connection.Close();
					}
					// The link ID returned here becomes Customer_Contact_ID in the contact return
					// structure.
					result = (int)command.Parameters["@RETURN_VALUE"].Value;
					
					return result;
				}
				else
				{
					throw new System.ArgumentException("The connection must be closed when calling this method.");
				}
			}
		
		/// <summary>
		/// Runs the person insert procedure and returns the new person ID.
		/// Construct_Customer_Contact then passes that ID on to insert_Contact_1.
		/// </summary>
		private static int insert_Person_1 (
			SqlConnection connection, DataTable table
			, string Person_Title_1, string Person_First_Name_2, string Person_Middle_Name_3, string Person_Last_Name_4, string Person_Suffix_5)
			{		
				int result = 0;
				SqlCommand command = null;
				if (connection == null)
				{
					throw new System.ArgumentException("The connection object cannot be null");
				}
				
				
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					/* 	It is assumed that the stored procedure exists in the
					database. To test for] the existance of a stored procedure
					in the database, execute the following query using isql or
					isqlw.
		
					sp_helptext insert_Person_1
					
					go
					*/
					
					
					command = new SqlCommand("insert_Person_1",connection);
					command.CommandType = CommandType.StoredProcedure;

					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.Output;
					command.Parameters["@RETURN_VALUE"].Value = result;

					// The title and suffix are limited to 10 characters each, while the three
					// names allow 100 characters each.
					command.Parameters.Add("@Person_Title_1", SqlDbType.VarChar , 10);
					command.Parameters["@Person_Title_1"].Direction = ParameterDirection.Input;
					command.Parameters["@Person_Title_1"].Value = Person_Title_1;
					command.Parameters.Add("@Person_First_Name_2", SqlDbType.VarChar , 100);
					command.Parameters["@Person_First_Name_2"].Direction = ParameterDirection.Input;
					command.Parameters["@Person_First_Name_2"].Value = Person_First_Name_2;
					command.Parameters.Add("@Person_Middle_Name_3", SqlDbType.VarChar , 100);
					command.Parameters["@Person_Middle_Name_3"].Direction = ParameterDirection.Input;
					command.Parameters["@Person_Middle_Name_3"].Value = Person_Middle_Name_3;
					command.Parameters.Add("@Person_Last_Name_4", SqlDbType.VarChar , 100);
					command.Parameters["@Person_Last_Name_4"].Direction = ParameterDirection.Input;
					command.Parameters["@Person_Last_Name_4"].Value = Person_Last_Name_4;
					command.Parameters.Add("@Person_Suffix_5", SqlDbType.VarChar , 10);
					command.Parameters["@Person_Suffix_5"].Direction = ParameterDirection.Input;
					command.Parameters["@Person_Suffix_5"].Value = Person_Suffix_5;
					if (table != null)
					{
						command.ExecuteReader();
					}
					else
					{								
						try
						{
							command.ExecuteNonQuery();
						}
						catch (SqlException ex)
						{
							throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + ex.Message.ToString());
						}
						catch (Exception ex)
						{
							throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());
						}
						
					}
					}
					finally
					{
						connection.Close();
					}
					// A negative value here makes Construct_Customer_Contact stop before the
					// contact row is written.
					result = (int)command.Parameters["@RETURN_VALUE"].Value;
					
					return result;
				}
				else
				{
					throw new System.ArgumentException("The connection must be closed when calling this method.");
				}
			}
		
		/// <summary>
		/// Runs the contact insert procedure, linking a new contact row to an existing person ID
		/// and storing the email and position. It returns the new contact ID.
		/// </summary>
		private static int insert_Contact_1 (
			SqlConnection connection, DataTable table
			, int Person_ID_1, string Contact_Email_Address_2, string Contact_Position_3)
			{		
				int result = 0;
				SqlCommand command = null;
				if (connection == null)
				{
					throw new System.ArgumentException("The connection object cannot be null");
				}
				
				
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					/* 	It is assumed that the stored procedure exists in the
					database. To test for] the existance of a stored procedure
					in the database, execute the following query using isql or
					isqlw.
		
					sp_helptext insert_Contact_1
					
					go
					*/
					
					
					command = new SqlCommand("insert_Contact_1",connection);
					command.CommandType = CommandType.StoredProcedure;

					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.Output;
					command.Parameters["@RETURN_VALUE"].Value = result;

					command.Parameters.Add("@Person_ID_1", SqlDbType.Int, 0);
					command.Parameters["@Person_ID_1"].Direction = ParameterDirection.Input;
					command.Parameters["@Person_ID_1"].Value = Person_ID_1;
					command.Parameters.Add("@Contact_Email_Address_2", SqlDbType.VarChar , 100);
					command.Parameters["@Contact_Email_Address_2"].Direction = ParameterDirection.Input;
					command.Parameters["@Contact_Email_Address_2"].Value = Contact_Email_Address_2;
					command.Parameters.Add("@Contact_Position_3", SqlDbType.VarChar , 100);
					command.Parameters["@Contact_Position_3"].Direction = ParameterDirection.Input;
					command.Parameters["@Contact_Position_3"].Value = Contact_Position_3;
					if (table != null)
					{
						command.ExecuteReader();
					}
					else
					{								
						try
						{
							command.ExecuteNonQuery();
						}
						catch (SqlException ex)
						{
							throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + ex.Message.ToString());
						}
						catch (Exception ex)
						{
							throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());
						}
						
					}
					}
					finally
					{
						connection.Close();
					}
					// This contact ID is the value insert_Customer_Contact_1 later receives as
					// @Contact_ID_2.
					result = (int)command.Parameters["@RETURN_VALUE"].Value;
					
					return result;
				}
				else
				{
					throw new System.ArgumentException("The connection must be closed when calling this method.");
				}
			}
		
		/// <summary>
		/// Runs the customer-terms link procedure with a customer ID and a term ID, and returns the
		/// procedure's output value as the link ID.
		/// </summary>
		private static int insert_Customer_Terms_1 (
			SqlConnection connection, DataTable table
			, int Customer_ID_1, int Term_ID_2)
			{		
				int result = 0;
				SqlCommand command = null;
				if (connection == null)
				{
					throw new System.ArgumentException("The connection object cannot be null");
				}
				
				
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					/* 	It is assumed that the stored procedure exists in the
					database. To test for] the existance of a stored procedure
					in the database, execute the following query using isql or
					isqlw.
		
					sp_helptext insert_Customer_Terms_1
					
					go
					*/
					
					
					command = new SqlCommand("insert_Customer_Terms_1",connection);
					command.CommandType = CommandType.StoredProcedure;

					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.Output;
					command.Parameters["@RETURN_VALUE"].Value = result;

					command.Parameters.Add("@Customer_ID_1", SqlDbType.Int, 0);
					command.Parameters["@Customer_ID_1"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_ID_1"].Value = Customer_ID_1;
					command.Parameters.Add("@Term_ID_2", SqlDbType.Int, 0);
					command.Parameters["@Term_ID_2"].Direction = ParameterDirection.Input;
					command.Parameters["@Term_ID_2"].Value = Term_ID_2;
					if (table != null)
					{
						command.ExecuteReader();
					}
					else
					{								
						try
						{
							command.ExecuteNonQuery();
						}
						catch (SqlException ex)
						{
							throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + ex.Message.ToString());
						}
						catch (Exception ex)
						{
							throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());
						}
						
					}
					}
					finally
					{
						connection.Close();
					}
					result = (int)command.Parameters["@RETURN_VALUE"].Value;
					
					return result;
				}
				else
				{
					throw new System.ArgumentException("The connection must be closed when calling this method.");
				}
			}
		
		/// <summary>
		/// Runs the alias update procedure. Like the other update and link helpers from here to the
		/// end, it differs from the insert helpers above: it does not wrap SqlException, so
		/// database errors reach the caller unwrapped, and it can copy a result set into a non-null
		/// table. Callers in this class pass null, so that copy never runs from here.
		/// </summary>
		private static int PPDB_DAL_update_Customer_Quick_Books_Alias_1 (
			SqlConnection connection, DataTable table
			, int Customer_ID_1, string Customer_QuickBooks_Alias_2)
			{		
				int result = 0;
				SqlCommand command = null;
				// Kept null unless a table is supplied. The copy block below tests it together
				// with table, so the ExecuteNonQuery path skips that block.
				SqlDataReader Reader = null;
				if (connection == null)
				{
					throw new System.ArgumentException("The connection object cannot be null");
				}
				
				
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					/* 	It is assumed that the stored procedure exists in the
					database. To test for] the existance of a stored procedure
					in the database, execute the following query using isql or
					isqlw.
		
					sp_helptext PPDB_DAL_update_Customer_Quick_Books_Alias_1
					
					go
					*/
					
					
					command = new SqlCommand("PPDB_DAL_update_Customer_Quick_Books_Alias_1",connection);
					command.CommandType = CommandType.StoredProcedure;

					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.Output;
					command.Parameters["@RETURN_VALUE"].Value = result;

					command.Parameters.Add("@Customer_ID_1", SqlDbType.Int, 0);
					command.Parameters["@Customer_ID_1"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_ID_1"].Value = Customer_ID_1;
					command.Parameters.Add("@Customer_QuickBooks_Alias_2", SqlDbType.VarChar , 100);
					command.Parameters["@Customer_QuickBooks_Alias_2"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_QuickBooks_Alias_2"].Value = Customer_QuickBooks_Alias_2;
					if (table != null)
					{
						// The reader stays open so the block below can copy its rows before the
						// connection is closed in finally.
						Reader = command.ExecuteReader();
					}
					else
					{								
						// With no table supplied, the procedure is run for its effect and output
						// value only, and no rows are read.
						command.ExecuteNonQuery();
					}
					// Runs only when a table was supplied and a reader was created. Both
					// conditions hold or fail together, because the reader is made exactly when
					// table is not null.
					if (table != null && Reader != null)
					{
						// Both the rows and the columns of the supplied table are removed, so the
						// table ends up mirroring only this result set. A table that held 5 rows
						// and 4 columns before is emptied before the copy starts.
						table.Clear();
						table.Columns.Clear();
						// Builds one column per result field, with the reader's name and type. A
						// result of 2 fields and 3 rows therefore leaves the table with exactly 2
						// columns and 3 rows, whatever it held before.
						for (int Index=0; Index<Reader.FieldCount; Index++)
						{
							System.Type type = Reader.GetFieldType(Index);
							string name = Reader.GetName(Index);
							table.Columns.Add(name, type);
						}
						// Read moves one row at a time until the result set ends; an empty result
						// leaves the table with columns but no rows.
						while (Reader.Read())
						{
							DataRow Row = table.NewRow();
							object[] Items = new object[Reader.FieldCount];
							// Items is sized to FieldCount, so GetValues fills one slot per column
							// in the same order as the columns added above.
							Reader.GetValues(Items);
							Row.ItemArray = Items;
							table.Rows.Add(Row);
						}
						// The reader must be closed before the output parameter is read. SqlClient
						// fills output parameters only after the reader has been closed.
						Reader.Close();
					}
					}
					finally
					{
						connection.Close();
					}
					// Read after the reader and the connection are closed. A DBNull left by the
					// procedure makes this cast throw InvalidCastException, which the public
					// method's last catch wraps.
					result = (int)command.Parameters["@RETURN_VALUE"].Value;
					
					return result;
				}
				else
				{
					throw new System.ArgumentException("The connection must be closed when calling this method.");
				}
			}
		
		/// <summary>
		/// Updates tax-center slot 1 for a customer. The procedure it runs is named
		/// DAL_update_Customer_Tax_Center_1, which is not the C# method name.
		/// </summary>
		private static int update_Customer_Tax_Center_1 (
			SqlConnection connection, DataTable table
			, int Customer_ID, int Customer_Tax_Rate_1_2)
			{		
				int result = 0;
				SqlCommand command = null;
				SqlDataReader Reader = null;
				if (connection == null)
				{
					throw new System.ArgumentException("The connection object cannot be null");
				}
				
				
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					/* 	It is assumed that the stored procedure exists in the
					database. To test for] the existance of a stored procedure
					in the database, execute the following query using isql or
					isqlw.
		
					sp_helptext DAL_update_Customer_Tax_Center_1
					
					go
					*/
					
					
					command = new SqlCommand("DAL_update_Customer_Tax_Center_1",connection);
					// The procedure name is what selects the slot. Helpers 2 to 5 differ from this
					// one only in the trailing digit of this name.
					command.CommandType = CommandType.StoredProcedure;

					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.Output;
					command.Parameters["@RETURN_VALUE"].Value = result;

					command.Parameters.Add("@Customer_ID", SqlDbType.Int, 0);
					command.Parameters["@Customer_ID"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_ID"].Value = Customer_ID;
					// All five tax-center helpers send the tax center ID under this same parameter
					// name, whichever slot they update.
					command.Parameters.Add("@Customer_Tax_Rate_1_2", SqlDbType.Int, 0);
					command.Parameters["@Customer_Tax_Rate_1_2"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_Tax_Rate_1_2"].Value = Customer_Tax_Rate_1_2;
					if (table != null)
					{
						Reader = command.ExecuteReader();
					}
					else
					{								
						command.ExecuteNonQuery();
					}
					if (table != null && Reader != null)
					{
						table.Clear();
						table.Columns.Clear();
						for (int Index=0; Index<Reader.FieldCount; Index++)
						{
							System.Type type = Reader.GetFieldType(Index);
							string name = Reader.GetName(Index);
							table.Columns.Add(name, type);
						}
						while (Reader.Read())
						{
							DataRow Row = table.NewRow();
							object[] Items = new object[Reader.FieldCount];
							Reader.GetValues(Items);
							Row.ItemArray = Items;
							table.Rows.Add(Row);
						}
						Reader.Close();
					}
					}
					finally
					{
						connection.Close();
					}
					result = (int)command.Parameters["@RETURN_VALUE"].Value;
					
					return result;
				}
				else
				{
					throw new System.ArgumentException("The connection must be closed when calling this method.");
				}
			}
		
		/// <summary>
		/// Updates tax-center slot 2 by running DAL_update_Customer_Tax_Center_2; otherwise it is
		/// identical to update_Customer_Tax_Center_1.
		/// </summary>
		private static int update_Customer_Tax_Center_2 (
			SqlConnection connection, DataTable table
			, int Customer_ID, int Customer_Tax_Rate_1_2)
			{		
				int result = 0;
				SqlCommand command = null;
				SqlDataReader Reader = null;
				if (connection == null)
				{
					throw new System.ArgumentException("The connection object cannot be null");
				}
				
				
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					/* 	It is assumed that the stored procedure exists in the
					database. To test for] the existance of a stored procedure
					in the database, execute the following query using isql or
					isqlw.
		
					sp_helptext DAL_update_Customer_Tax_Center_2
					
					go
					*/
					
					
					command = new SqlCommand("DAL_update_Customer_Tax_Center_2",connection);
					command.CommandType = CommandType.StoredProcedure;

					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.Output;
					command.Parameters["@RETURN_VALUE"].Value = result;

					command.Parameters.Add("@Customer_ID", SqlDbType.Int, 0);
					command.Parameters["@Customer_ID"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_ID"].Value = Customer_ID;
					command.Parameters.Add("@Customer_Tax_Rate_1_2", SqlDbType.Int, 0);
					command.Parameters["@Customer_Tax_Rate_1_2"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_Tax_Rate_1_2"].Value = Customer_Tax_Rate_1_2;
					if (table != null)
					{
						Reader = command.ExecuteReader();
					}
					else
					{								
						command.ExecuteNonQuery();
					}
					if (table != null && Reader != null)
					{
						table.Clear();
						table.Columns.Clear();
						for (int Index=0; Index<Reader.FieldCount; Index++)
						{
							System.Type type = Reader.GetFieldType(Index);
							string name = Reader.GetName(Index);
							table.Columns.Add(name, type);
						}
						while (Reader.Read())
						{
							DataRow Row = table.NewRow();
							object[] Items = new object[Reader.FieldCount];
							Reader.GetValues(Items);
							Row.ItemArray = Items;
							table.Rows.Add(Row);
						}
						Reader.Close();
					}
					}
					finally
					{
						connection.Close();
					}
					result = (int)command.Parameters["@RETURN_VALUE"].Value;
					
					return result;
				}
				else
				{
					throw new System.ArgumentException("The connection must be closed when calling this method.");
				}
			}
		
		/// <summary>
		/// Updates tax-center slot 3 by running DAL_update_Customer_Tax_Center_3, with the same
		/// arguments and flow as the other slot helpers.
		/// </summary>
		private static int update_Customer_Tax_Center_3 (
			SqlConnection connection, DataTable table
			, int Customer_ID, int Customer_Tax_Rate_1_2)
			{		
				int result = 0;
				SqlCommand command = null;
				SqlDataReader Reader = null;
				if (connection == null)
				{
					throw new System.ArgumentException("The connection object cannot be null");
				}
				
				
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					/* 	It is assumed that the stored procedure exists in the
					database. To test for] the existance of a stored procedure
					in the database, execute the following query using isql or
					isqlw.
		
					sp_helptext DAL_update_Customer_Tax_Center_3
					
					go
					*/
					
					
					command = new SqlCommand("DAL_update_Customer_Tax_Center_3",connection);
					command.CommandType = CommandType.StoredProcedure;

					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.Output;
					command.Parameters["@RETURN_VALUE"].Value = result;

					command.Parameters.Add("@Customer_ID", SqlDbType.Int, 0);
					command.Parameters["@Customer_ID"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_ID"].Value = Customer_ID;
					command.Parameters.Add("@Customer_Tax_Rate_1_2", SqlDbType.Int, 0);
					command.Parameters["@Customer_Tax_Rate_1_2"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_Tax_Rate_1_2"].Value = Customer_Tax_Rate_1_2;
					if (table != null)
					{
						Reader = command.ExecuteReader();
					}
					else
					{								
						command.ExecuteNonQuery();
					}
					if (table != null && Reader != null)
					{
						table.Clear();
						table.Columns.Clear();
						for (int Index=0; Index<Reader.FieldCount; Index++)
						{
							System.Type type = Reader.GetFieldType(Index);
							string name = Reader.GetName(Index);
							table.Columns.Add(name, type);
						}
						while (Reader.Read())
						{
							DataRow Row = table.NewRow();
							object[] Items = new object[Reader.FieldCount];
							Reader.GetValues(Items);
							Row.ItemArray = Items;
							table.Rows.Add(Row);
						}
						Reader.Close();
					}
					}
					finally
					{
						connection.Close();
					}
					result = (int)command.Parameters["@RETURN_VALUE"].Value;
					
					return result;
				}
				else
				{
					throw new System.ArgumentException("The connection must be closed when calling this method.");
				}
			}
		
		/// <summary>
		/// Updates tax-center slot 4 by running DAL_update_Customer_Tax_Center_4, with the same
		/// arguments and flow as the other slot helpers.
		/// </summary>
		private static int update_Customer_Tax_Center_4 (
			SqlConnection connection, DataTable table
			, int Customer_ID, int Customer_Tax_Rate_1_2)
			{		
				int result = 0;
				SqlCommand command = null;
				SqlDataReader Reader = null;
				if (connection == null)
				{
					throw new System.ArgumentException("The connection object cannot be null");
				}
				
				
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					/* 	It is assumed that the stored procedure exists in the
					database. To test for] the existance of a stored procedure
					in the database, execute the following query using isql or
					isqlw.
		
					sp_helptext DAL_update_Customer_Tax_Center_4
					
					go
					*/
					
					
					command = new SqlCommand("DAL_update_Customer_Tax_Center_4",connection);
					command.CommandType = CommandType.StoredProcedure;

					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.Output;
					command.Parameters["@RETURN_VALUE"].Value = result;

					command.Parameters.Add("@Customer_ID", SqlDbType.Int, 0);
					command.Parameters["@Customer_ID"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_ID"].Value = Customer_ID;
					command.Parameters.Add("@Customer_Tax_Rate_1_2", SqlDbType.Int, 0);
					command.Parameters["@Customer_Tax_Rate_1_2"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_Tax_Rate_1_2"].Value = Customer_Tax_Rate_1_2;
					if (table != null)
					{
						Reader = command.ExecuteReader();
					}
					else
					{								
						command.ExecuteNonQuery();
					}
					if (table != null && Reader != null)
					{
						table.Clear();
						table.Columns.Clear();
						for (int Index=0; Index<Reader.FieldCount; Index++)
						{
							System.Type type = Reader.GetFieldType(Index);
							string name = Reader.GetName(Index);
							table.Columns.Add(name, type);
						}
						while (Reader.Read())
						{
							DataRow Row = table.NewRow();
							object[] Items = new object[Reader.FieldCount];
							Reader.GetValues(Items);
							Row.ItemArray = Items;
							table.Rows.Add(Row);
						}
						Reader.Close();
					}
					}
					finally
					{
						connection.Close();
					}
					result = (int)command.Parameters["@RETURN_VALUE"].Value;
					
					return result;
				}
				else
				{
					throw new System.ArgumentException("The connection must be closed when calling this method.");
				}
			}
		
		/// <summary>
		/// Updates tax-center slot 5 by running DAL_update_Customer_Tax_Center_5.
		/// Update_Customer_Tax_Center calls it only for the Tax_Rate_5 position.
		/// </summary>
		private static int update_Customer_Tax_Center_5 (
			SqlConnection connection, DataTable table
			, int Customer_ID, int Customer_Tax_Rate_1_2)
			{		
				int result = 0;
				SqlCommand command = null;
				SqlDataReader Reader = null;
				if (connection == null)
				{
					throw new System.ArgumentException("The connection object cannot be null");
				}
				
				
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					/* 	It is assumed that the stored procedure exists in the
					database. To test for] the existance of a stored procedure
					in the database, execute the following query using isql or
					isqlw.
		
					sp_helptext DAL_update_Customer_Tax_Center_5
					
					go
					*/
					
					
					command = new SqlCommand("DAL_update_Customer_Tax_Center_5",connection);
					command.CommandType = CommandType.StoredProcedure;

					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.Output;
					command.Parameters["@RETURN_VALUE"].Value = result;

					command.Parameters.Add("@Customer_ID", SqlDbType.Int, 0);
					command.Parameters["@Customer_ID"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_ID"].Value = Customer_ID;
					command.Parameters.Add("@Customer_Tax_Rate_1_2", SqlDbType.Int, 0);
					command.Parameters["@Customer_Tax_Rate_1_2"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_Tax_Rate_1_2"].Value = Customer_Tax_Rate_1_2;
					if (table != null)
					{
						Reader = command.ExecuteReader();
					}
					else
					{								
						command.ExecuteNonQuery();
					}
					if (table != null && Reader != null)
					{
						table.Clear();
						table.Columns.Clear();
						for (int Index=0; Index<Reader.FieldCount; Index++)
						{
							System.Type type = Reader.GetFieldType(Index);
							string name = Reader.GetName(Index);
							table.Columns.Add(name, type);
						}
						while (Reader.Read())
						{
							DataRow Row = table.NewRow();
							object[] Items = new object[Reader.FieldCount];
							Reader.GetValues(Items);
							Row.ItemArray = Items;
							table.Rows.Add(Row);
						}
						Reader.Close();
					}
					}
					finally
					{
						connection.Close();
					}
					result = (int)command.Parameters["@RETURN_VALUE"].Value;
					
					return result;
				}
				else
				{
					throw new System.ArgumentException("The connection must be closed when calling this method.");
				}
			}
		
		/// <summary>
		/// Runs the procedure that records a customer's primary bill-to address.
		/// Update_Customer_Primary_Address calls it only after checking both IDs, and ignores the
		/// output value it returns.
		/// </summary>
		private static int update_Customer_Primary_Address_1 (
			SqlConnection connection, DataTable table
			, int Customer_ID_1, int Customer_Primary_Bill_To_Address_ID_2)
			{		
				int result = 0;
				SqlCommand command = null;
				SqlDataReader Reader = null;
				if (connection == null)
				{
					throw new System.ArgumentException("The connection object cannot be null");
				}
				
				
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					/* 	It is assumed that the stored procedure exists in the
					database. To test for] the existance of a stored procedure
					in the database, execute the following query using isql or
					isqlw.
		
					sp_helptext update_Customer_Primary_Address_1
					
					go
					*/
					
					
					command = new SqlCommand("update_Customer_Primary_Address_1",connection);
					command.CommandType = CommandType.StoredProcedure;

					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.Output;
					command.Parameters["@RETURN_VALUE"].Value = result;

					command.Parameters.Add("@Customer_ID_1", SqlDbType.Int, 0);
					command.Parameters["@Customer_ID_1"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_ID_1"].Value = Customer_ID_1;
					// Receives the address ID that the caller checked as an existing billing
					// address. An ID that fails that check never reaches this parameter.
					command.Parameters.Add("@Customer_Primary_Bill_To_Address_ID_2", SqlDbType.Int, 0);
					command.Parameters["@Customer_Primary_Bill_To_Address_ID_2"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_Primary_Bill_To_Address_ID_2"].Value = Customer_Primary_Bill_To_Address_ID_2;
					if (table != null)
					{
						Reader = command.ExecuteReader();
					}
					else
					{								
						command.ExecuteNonQuery();
					}
					if (table != null && Reader != null)
					{
						table.Clear();
						table.Columns.Clear();
						for (int Index=0; Index<Reader.FieldCount; Index++)
						{
							System.Type type = Reader.GetFieldType(Index);
							string name = Reader.GetName(Index);
							table.Columns.Add(name, type);
						}
						while (Reader.Read())
						{
							DataRow Row = table.NewRow();
							object[] Items = new object[Reader.FieldCount];
							Reader.GetValues(Items);
							Row.ItemArray = Items;
							table.Rows.Add(Row);
						}
						Reader.Close();
					}
					}
					finally
					{
						connection.Close();
					}
					result = (int)command.Parameters["@RETURN_VALUE"].Value;
					
					return result;
				}
				else
				{
					throw new System.ArgumentException("The connection must be closed when calling this method.");
				}
			}
		
		/// <summary>
		/// Runs the customer-to-group link procedure and returns its output value, which
		/// Construct_Customer_Into_Group treats as the link ID and checks for a negative sign.
		/// </summary>
		private static int insert_Customer_Customer_Group_1 (
			SqlConnection connection, DataTable table
			, int Customer_ID_1, int Customer_Group_ID_2)
			{		
				int result = 0;
				SqlCommand command = null;
				SqlDataReader Reader = null;
				if (connection == null)
				{
					throw new System.ArgumentException("The connection object cannot be null");
				}
				
				
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					/* 	It is assumed that the stored procedure exists in the
					database. To test for] the existance of a stored procedure
					in the database, execute the following query using isql or
					isqlw.
		
					sp_helptext insert_Customer_Customer_Group_1
					
					go
					*/
					
					
					command = new SqlCommand("insert_Customer_Customer_Group_1",connection);
					command.CommandType = CommandType.StoredProcedure;

					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.Output;
					command.Parameters["@RETURN_VALUE"].Value = result;

					command.Parameters.Add("@Customer_ID_1", SqlDbType.Int, 0);
					command.Parameters["@Customer_ID_1"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_ID_1"].Value = Customer_ID_1;
					command.Parameters.Add("@Customer_Group_ID_2", SqlDbType.Int, 0);
					command.Parameters["@Customer_Group_ID_2"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_Group_ID_2"].Value = Customer_Group_ID_2;
					if (table != null)
					{
						Reader = command.ExecuteReader();
					}
					else
					{								
						command.ExecuteNonQuery();
					}
					if (table != null && Reader != null)
					{
						table.Clear();
						table.Columns.Clear();
						for (int Index=0; Index<Reader.FieldCount; Index++)
						{
							System.Type type = Reader.GetFieldType(Index);
							string name = Reader.GetName(Index);
							table.Columns.Add(name, type);
						}
						while (Reader.Read())
						{
							DataRow Row = table.NewRow();
							object[] Items = new object[Reader.FieldCount];
							Reader.GetValues(Items);
							Row.ItemArray = Items;
							table.Rows.Add(Row);
						}
						Reader.Close();
					}
					}
					finally
					{
						connection.Close();
					}
					result = (int)command.Parameters["@RETURN_VALUE"].Value;
					
					return result;
				}
				else
				{
					throw new System.ArgumentException("The connection must be closed when calling this method.");
				}
			}
		
		/// <summary>
		/// Runs the customer-to-type link procedure and returns its output value, which
		/// Construct_Customer_Into_Type stores as Customer_Into_Type_ID.
		/// </summary>
		private static int insert_Customer_Customer_Type_1 (
			SqlConnection connection, DataTable table
			, int Customer_ID_1, int Customer_Type_ID_2)
			{		
				int result = 0;
				SqlCommand command = null;
				SqlDataReader Reader = null;
				if (connection == null)
				{
					throw new System.ArgumentException("The connection object cannot be null");
				}
				
				
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					/* 	It is assumed that the stored procedure exists in the
					database. To test for] the existance of a stored procedure
					in the database, execute the following query using isql or
					isqlw.
		
					sp_helptext insert_Customer_Customer_Type_1
					
					go
					*/
					
					
					command = new SqlCommand("insert_Customer_Customer_Type_1",connection);
					command.CommandType = CommandType.StoredProcedure;

					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.Output;
					command.Parameters["@RETURN_VALUE"].Value = result;

					command.Parameters.Add("@Customer_ID_1", SqlDbType.Int, 0);
					command.Parameters["@Customer_ID_1"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_ID_1"].Value = Customer_ID_1;
					command.Parameters.Add("@Customer_Type_ID_2", SqlDbType.Int, 0);
					command.Parameters["@Customer_Type_ID_2"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_Type_ID_2"].Value = Customer_Type_ID_2;
					if (table != null)
					{
						Reader = command.ExecuteReader();
					}
					else
					{								
						command.ExecuteNonQuery();
					}
					if (table != null && Reader != null)
					{
						table.Clear();
						table.Columns.Clear();
						for (int Index=0; Index<Reader.FieldCount; Index++)
						{
							System.Type type = Reader.GetFieldType(Index);
							string name = Reader.GetName(Index);
							table.Columns.Add(name, type);
						}
						while (Reader.Read())
						{
							DataRow Row = table.NewRow();
							object[] Items = new object[Reader.FieldCount];
							Reader.GetValues(Items);
							Row.ItemArray = Items;
							table.Rows.Add(Row);
						}
						Reader.Close();
					}
					}
					finally
					{
						connection.Close();
					}
					result = (int)command.Parameters["@RETURN_VALUE"].Value;
					
					return result;
				}
				else
				{
					throw new System.ArgumentException("The connection must be closed when calling this method.");
				}
			}
		
		/// <summary>
		/// Runs the customer-group insert procedure for a broker and returns the new group ID. Its
		/// broker parameter is numbered 0, unlike the other helpers, so the name has to match the
		/// procedure exactly.
		/// </summary>
		private static int insert_Customer_Group_1 (
			SqlConnection connection, DataTable table
			, int Broker_ID_0, string Customer_Group_Name_1, string Customer_Group_Description_2)
			{		
				int result = 0;
				SqlCommand command = null;
				SqlDataReader Reader = null;
				if (connection == null)
				{
					throw new System.ArgumentException("The connection object cannot be null");
				}
				
				
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					/* 	It is assumed that the stored procedure exists in the
					database. To test for] the existance of a stored procedure
					in the database, execute the following query using isql or
					isqlw.
		
					sp_helptext insert_Customer_Group_1
					
					go
					*/
					
					
					command = new SqlCommand("insert_Customer_Group_1",connection);
					command.CommandType = CommandType.StoredProcedure;

					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.Output;
					command.Parameters["@RETURN_VALUE"].Value = result;

					command.Parameters.Add("@Broker_ID_0", SqlDbType.Int, 0);
					command.Parameters["@Broker_ID_0"].Direction = ParameterDirection.Input;
					command.Parameters["@Broker_ID_0"].Value = Broker_ID_0;
					// The group name is limited to 50 characters and the description to 250;
					// longer strings are cut to those sizes when sent.
					command.Parameters.Add("@Customer_Group_Name_1", SqlDbType.VarChar , 50);
					command.Parameters["@Customer_Group_Name_1"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_Group_Name_1"].Value = Customer_Group_Name_1;
					command.Parameters.Add("@Customer_Group_Description_2", SqlDbType.VarChar , 250);
					command.Parameters["@Customer_Group_Description_2"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_Group_Description_2"].Value = Customer_Group_Description_2;
					if (table != null)
					{
						Reader = command.ExecuteReader();
					}
					else
					{								
						command.ExecuteNonQuery();
					}
					if (table != null && Reader != null)
					{
						table.Clear();
						table.Columns.Clear();
						for (int Index=0; Index<Reader.FieldCount; Index++)
						{
							System.Type type = Reader.GetFieldType(Index);
							string name = Reader.GetName(Index);
							table.Columns.Add(name, type);
						}
						while (Reader.Read())
						{
							DataRow Row = table.NewRow();
							object[] Items = new object[Reader.FieldCount];
							Reader.GetValues(Items);
							Row.ItemArray = Items;
							table.Rows.Add(Row);
						}
						Reader.Close();
					}
					}
					finally
					{
						connection.Close();
					}
					result = (int)command.Parameters["@RETURN_VALUE"].Value;
					
					return result;
				}
				else
				{
					throw new System.ArgumentException("The connection must be closed when calling this method.");
				}
			}
		
		/// <summary>
		/// Runs the customer-type insert procedure for a broker and returns the new type ID. Its
		/// parameters mirror insert_Customer_Group_1, with the same size limits.
		/// </summary>
		private static int insert_Customer_Type_1 (
			SqlConnection connection, DataTable table
			, int Broker_ID_0, string Customer_Type_Name_1, string Customer_Type_Description_2)
			{		
				int result = 0;
				SqlCommand command = null;
				SqlDataReader Reader = null;
				if (connection == null)
				{
					throw new System.ArgumentException("The connection object cannot be null");
				}
				
				
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					/* 	It is assumed that the stored procedure exists in the
					database. To test for] the existance of a stored procedure
					in the database, execute the following query using isql or
					isqlw.
		
					sp_helptext insert_Customer_Type_1
					
					go
					*/
					
					
					command = new SqlCommand("insert_Customer_Type_1",connection);
					command.CommandType = CommandType.StoredProcedure;

					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.Output;
					command.Parameters["@RETURN_VALUE"].Value = result;

					command.Parameters.Add("@Broker_ID_0", SqlDbType.Int, 0);
					command.Parameters["@Broker_ID_0"].Direction = ParameterDirection.Input;
					command.Parameters["@Broker_ID_0"].Value = Broker_ID_0;
					command.Parameters.Add("@Customer_Type_Name_1", SqlDbType.VarChar , 50);
					command.Parameters["@Customer_Type_Name_1"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_Type_Name_1"].Value = Customer_Type_Name_1;
					command.Parameters.Add("@Customer_Type_Description_2", SqlDbType.VarChar , 250);
					command.Parameters["@Customer_Type_Description_2"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_Type_Description_2"].Value = Customer_Type_Description_2;
					if (table != null)
					{
						Reader = command.ExecuteReader();
					}
					else
					{								
						command.ExecuteNonQuery();
					}
					if (table != null && Reader != null)
					{
						table.Clear();
						table.Columns.Clear();
						for (int Index=0; Index<Reader.FieldCount; Index++)
						{
							System.Type type = Reader.GetFieldType(Index);
							string name = Reader.GetName(Index);
							table.Columns.Add(name, type);
						}
						while (Reader.Read())
						{
							DataRow Row = table.NewRow();
							object[] Items = new object[Reader.FieldCount];
							Reader.GetValues(Items);
							Row.ItemArray = Items;
							table.Rows.Add(Row);
						}
						Reader.Close();
					}
					}
					finally
					{
						connection.Close();
					}
					result = (int)command.Parameters["@RETURN_VALUE"].Value;
					
					return result;
				}
				else
				{
					throw new System.ArgumentException("The connection must be closed when calling this method.");
				}
			}
		
		/// <summary>
		/// Runs the procedure that replaces a customer's terms. Update_Customer_Terms ignores the
		/// output value returned here, so only an exception signals failure.
		/// </summary>
		private static int PPDB_DAL_update_Customer_Terms_1 (
			SqlConnection connection, DataTable table
			, int Customer_ID_1, int Term_ID_2)
			{		
				int result = 0;
				SqlCommand command = null;
				SqlDataReader Reader = null;
				if (connection == null)
				{
					throw new System.ArgumentException("The connection object cannot be null");
				}
				
				
				if (connection.State == ConnectionState.Closed)
				{
					connection.Open();
					try
					{
					/* 	It is assumed that the stored procedure exists in the
					database. To test for] the existance of a stored procedure
					in the database, execute the following query using isql or
					isqlw.
		
					sp_helptext PPDB_DAL_update_Customer_Terms_1
					
					go
					*/
					
					
					command = new SqlCommand("PPDB_DAL_update_Customer_Terms_1",connection);
					command.CommandType = CommandType.StoredProcedure;

					command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
					command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.Output;
					command.Parameters["@RETURN_VALUE"].Value = result;

					command.Parameters.Add("@Customer_ID_1", SqlDbType.Int, 0);
					command.Parameters["@Customer_ID_1"].Direction = ParameterDirection.Input;
					command.Parameters["@Customer_ID_1"].Value = Customer_ID_1;
					command.Parameters.Add("@Term_ID_2", SqlDbType.Int, 0);
					command.Parameters["@Term_ID_2"].Direction = ParameterDirection.Input;
					command.Parameters["@Term_ID_2"].Value = Term_ID_2;
					if (table != null)
					{
						Reader = command.ExecuteReader();
					}
					else
					{								
						command.ExecuteNonQuery();
					}
					if (table != null && Reader != null)
					{
						table.Clear();
						table.Columns.Clear();
						for (int Index=0; Index<Reader.FieldCount; Index++)
						{
							System.Type type = Reader.GetFieldType(Index);
							string name = Reader.GetName(Index);
							table.Columns.Add(name, type);
						}
						while (Reader.Read())
						{
							DataRow Row = table.NewRow();
							object[] Items = new object[Reader.FieldCount];
							Reader.GetValues(Items);
							Row.ItemArray = Items;
							table.Rows.Add(Row);
						}
						Reader.Close();
					}
					}
					finally
					{
						connection.Close();
					}
					// If the procedure never sets @RETURN_VALUE, this cast fails even though the
					// update itself may already have been applied.
					result = (int)command.Parameters["@RETURN_VALUE"].Value;
					
					return result;
				}
				else
				{
					throw new System.ArgumentException("The connection must be closed when calling this method.");
				}
			}
		
		#endregion
		
	}
}

#pragma warning restore 1591
