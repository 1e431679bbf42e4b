/*
 * Sends vendor data to SQL Server through stored procedures: it creates vendors and their terms,
 * addresses, fax numbers, contacts, groups, types and group or type memberships, and it updates a
 * vendor's QuickBooks alias. Each public method first checks its identifier arguments with
 * Data_Integrity_Checker and turns any miss or checker error into one general assertion exception.
 * It then calls one or more private static helpers in a fixed order, passing each new ID into the
 * next step. Every helper takes the shared MyConn, which must be closed on entry: the helper opens
 * it, runs the stored procedure of the same name, closes it and returns the procedure's integer
 * return value. The public methods treat a negative return value as failure and rewrap each helper
 * exception as a method-specific insert exception.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace PPDB_DAL.Makers
{
	/// <summary>
	/// One instance holds one connection for all of its methods, so it runs one stored procedure at
	/// a time. A helper that finds MyConn already open throws rather than sharing it, so
	/// overlapping calls on the same instance fail.
	/// </summary>
	public class PPDB_DAL_Vendor_Maker
	{
		/// <summary>
		/// Created once per instance and left closed between calls. Each helper opens it just
		/// before its command and closes it afterwards, and the Closed-state check in every helper
		/// depends on this.
		/// </summary>
		private SqlConnection MyConn = new SqlConnection("user id=sa;password=PASSWORD_PLACEHOLDER;initial catalog=PPDB;data source=127.0.0.1\\PPDB;Connect Timeout=30");


		private System.Data.DataTable MyTable = new System.Data.DataTable();

		// Misc objects to be used.
		private Misc.PPDB_DAL_MISC_FUNCTIONS CC = new Misc.PPDB_DAL_MISC_FUNCTIONS();
		/// <summary>
		/// Supplies MMS_Storage_Directory, the root under which Construct_Vendor builds each
		/// vendor's folder path.
		/// </summary>
		private Misc.PPDB_DAL_REGISTRY_SET APPREGSET = new Misc.PPDB_DAL_REGISTRY_SET();

		#region "custom methods"
		/// <summary>
		/// Inserts the vendor, then creates its server folder, in that order. The folder is made
		/// only after the insert returns a non-negative ID, so a failed insert leaves no folder. A
		/// failed folder creation happens after the vendor row is already written, and that row
		/// stays. The new ID comes back both through the ref VendorID and through the returned
		/// structure's Vendor_ID.
		/// </summary>
		public Structs.Insert_Return_Objects.Vendor.Create_Vendor_Return_Structure Construct_Vendor (int Broker_ID, string Vendor_Name, ref int VendorID, decimal Freight)
		{
			// Starts at 0 and is replaced by the stored procedure's return value, which this
			// method uses as the new vendor ID.
			int insert_return_val = default(int);		

			// One GUID names both the server folder and the directory value stored with the
			// vendor, which keeps the two matched. Only the bare GUID goes to the database, not
			// the full path built below.
			string GUID_For_Directory = CC.Construct_GUID();

			// Build the return structure.
			Structs.Insert_Return_Objects.Vendor.Create_Vendor_Return_Structure Vendor;			
			Vendor = new Structs.Insert_Return_Objects.Vendor.Create_Vendor_Return_Structure();


			// Insert the dynamic path for this vendors document storage on the server.
			System.Text.StringBuilder SERVER_DIR = new System.Text.StringBuilder();
			// The path is the storage root, then the GUID, then a trailing backslash, with no
			// separator added between root and GUID. The root must therefore end with its own
			// separator: a root of C:\Store\ and a GUID of X give C:\Store\X\.
			SERVER_DIR.Append(APPREGSET.MMS_Storage_Directory);
			SERVER_DIR.Append(GUID_For_Directory);
			SERVER_DIR.Append(@"\");

			// This builder is appended to only just before a throw. A method that returns normally
			// therefore hands back an empty Return_Message.
			System.Text.StringBuilder INTERNAL_INSERT_RETURN_MESSAGE= new System.Text.StringBuilder();


			//Assertion debuggging bbegin
			try
			{
				//ASSERT THE BROKER_ID
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Broker_ID(Broker_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					// A DoesNotExist result throws here, but the throw sits inside the try. The
					// catch(System.Exception) below catches it and throws a new exception of the
					// same kind, so the caller sees one exception type for both a missing ID and a
					// failed check.
					throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod());
				}
				//END			
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Broker_ID_Exception eP) 
			{ 
				// An exception raised by the checker itself is replaced by the same general
				// assertion failure, and the checker's own message is dropped.
				throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod()); 
			}
			catch (System.Exception eX) 
			{ 
				// This catch also receives the DoesNotExist throw from above and rebuilds it, so
				// every assertion failure leaves the method through this block.
				throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod()); 
			}
			//Assertion debuggging end

			try
			{
				// Passing a null table selects the helper's ExecuteNonQuery branch. That branch is
				// the one that turns a SqlException into PPDB_DAL_SQL_Exception for the first
				// catch below.
				insert_return_val = insert_Vendor_2(MyConn, null, Broker_ID, Vendor_Name, GUID_For_Directory, Freight);


				// VendorID is assigned before the negative check. A caller that catches the
				// failure below still finds the negative return value in its ref variable.
				VendorID = insert_return_val;
				Vendor.Vendor_ID = insert_return_val;

			}
			catch(Exceptions.Misc.PPDB_DAL_SQL_Exception eP1)
			{
				// Only the message text is carried into the new exception; the original exception
				// object is not passed on.
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Exception("SQL Exception Encountered. - " + eP1.Message.ToString());
			}
			catch(Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception eP2)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Exception("SQL Exception Encountered. - " + eP2.Message.ToString());
			}
			catch(System.Exception eP3)
			{
				// The last catch picks up anything else the helper throws, including the
				// ArgumentException it raises when MyConn is not closed.
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Exception("General Exception Encountered. - " + eP3.Message.ToString());
			}

			// A negative return value is the stored procedure's failure signal. Zero and positive
			// values are accepted as IDs, including the 0 a procedure returns when it ends without
			// a RETURN statement.
			if (insert_return_val < 0)
			{
				// Code 1 marks the first step. It is written just before the throw, so it never
				// reaches the returned structure.
				INTERNAL_INSERT_RETURN_MESSAGE.Append("1");			
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Exception("Unable to insert the vendor into the system. The Transaction was rolled back.");					
			}


			// Try to create a server folder for this specific vendor.
			try
			{
				// Runs only after a successful insert. If it fails, the vendor row from
				// insert_Vendor_2 remains, and only the exception reports the missing folder.
				CC.Construct_Server_Folder(SERVER_DIR.ToString(), Enums.Create_Folder_Types.Vendor);
			}
			catch (Exceptions.Misc.PPDB_DAL_Create_Directory_Exception eP4)
			{
				// Both catches produce the same insert exception, with the folder failure's
				// message appended.
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Exception("Unable to Create this customers server folder. - " +eP4.Message.ToString());
			}
			catch (System.Exception eP5)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Exception("Unable to Create this customers server folder. - " + eP5.Message.ToString());
			}

			// On this path nothing was appended, so the message is the empty string.
			Vendor.Return_Message = INTERNAL_INSERT_RETURN_MESSAGE.ToString();

			return Vendor;
		}



		/// <summary>
		/// Checks that the vendor and the term exist, each in its own block so that each checker's
		/// exception type is caught separately. It then links the two with one stored procedure
		/// call and returns the new link ID in Terms_ID.
		/// </summary>
		public Structs.Insert_Return_Objects.Vendor.Create_Vendor_Terms_Return_Structure Construct_Vendor_Terms (int Vendor_ID, int Term_ID)
		{
			int insert_return_val = default(int);		


			// Build the return structure.
			Structs.Insert_Return_Objects.Vendor.Create_Vendor_Terms_Return_Structure Vendor_Terms;			
			Vendor_Terms = new Structs.Insert_Return_Objects.Vendor.Create_Vendor_Terms_Return_Structure();

			System.Text.StringBuilder INTERNAL_INSERT_RETURN_MESSAGE= new System.Text.StringBuilder();


			//Assertion debuggging bbegin
			try
			{
				// The vendor check runs first. A missing vendor stops the method before the term
				// is looked up.
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Vendor_ID(Vendor_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod());
				}				
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Vendor_ID_Exception eP) 
			{ 
				throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod()); 
			}
			catch (System.Exception eX) 
			{ 
				throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod()); 
			}

			try
			{
				// Second precondition. Its DoesNotExist throw is caught and rebuilt by the same
				// pattern as the vendor block above.
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Term_ID(Term_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod());
				}
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Term_ID_Exception eP) 
			{ 
				throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod()); 
			}
			catch (System.Exception eX) 
			{ 
				throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod()); 
			}
			//Assertion debuggging end

			try
			{
				// A single call writes the link. Its return value is both the ID stored below and
				// the success signal checked afterwards.
				insert_return_val = insert_Vendor_Terms_1(MyConn, null, Vendor_ID, Term_ID);

				Vendor_Terms.Terms_ID = insert_return_val;

			}
			catch(Exceptions.Misc.PPDB_DAL_SQL_Exception eP1)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Terms_Exception("SQL Exception Encountered. - " + eP1.Message.ToString());
			}
			catch(Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception eP2)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Terms_Exception("SQL Exception Encountered. - " + eP2.Message.ToString());
			}
			catch(System.Exception eP3)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Terms_Exception("General Exception Encountered. - " + eP3.Message.ToString());
			}

			// As in Construct_Vendor, only a negative value counts as failure; 0 passes.
			if (insert_return_val < 0)
			{
				INTERNAL_INSERT_RETURN_MESSAGE.Append("1");			
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Terms_Exception("Unable to insert customer terms into the system. The Transaction was rolled back.");	
			}

			Vendor_Terms.Return_Message = INTERNAL_INSERT_RETURN_MESSAGE.ToString();

			return Vendor_Terms;
		}



		/// <summary>
		/// Runs two dependent inserts in order: first the address row, then the link from the
		/// vendor to that address, using the ID from step one. Each step opens and closes MyConn
		/// separately. If the link step fails, this method does not remove the address row written
		/// in step one.
		/// </summary>
		public Structs.Insert_Return_Objects.Vendor.Create_Vendor_Address_Return_Structure Construct_Vendor_Address (int Vendor_ID, int Street_Number, string Street_Name, string Sub_Address, string City, string State, int Postal_Code, int Sub_Postal_Code, string Country, string Notes, string Title)
		{
			int insert_address_return_val = default(int);			
			// Receives the link row's ID from the second step, separate from the address ID held
			// above.
			int Insert_Vendor_Address_Return_Val = default(int);		

			// Build the return structure.
			Structs.Insert_Return_Objects.Vendor.Create_Vendor_Address_Return_Structure Vendor_Address;			
			Vendor_Address = new Structs.Insert_Return_Objects.Vendor.Create_Vendor_Address_Return_Structure();

			System.Text.StringBuilder INTERNAL_INSERT_RETURN_MESSAGE= new System.Text.StringBuilder();


			//Assertion debuggging bbegin
			try
			{
				// Only Vendor_ID is checked. The address fields go to insert_Address_1 as given.
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Vendor_ID(Vendor_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod());
				}				
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Vendor_ID_Exception eP) 
			{ 
				throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod()); 
			}
			catch (System.Exception eX) 
			{ 
				throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod()); 
			}
			//Assertion debuggging end

			try
			{
				// Postal_Code and Sub_Postal_Code are ints, so a code written as 01234 is sent as
				// 1234, and a code containing letters cannot be passed at all.
				insert_address_return_val = insert_Address_1(MyConn, 
					null, 
					Street_Number, 
					Street_Name,
					Sub_Address,
					City,
					State,
					Postal_Code,
					Sub_Postal_Code,
					Country,
					Notes,
					Title);

				// Address_ID is set before the negative check, but the structure is not returned
				// on failure, so callers only see it on success.
				Vendor_Address.Address_ID = insert_address_return_val;

			}
			catch(Exceptions.Misc.PPDB_DAL_SQL_Exception eP1)
			{
				
					throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Address_Exception("SQL Exception Encountered. - " + eP1.Message.ToString());
				
			}
			catch(Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception eP2)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Address_Exception("SQL Exception Encountered. - " + eP2.Message.ToString());
				
			}
			catch(System.Exception eP3)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Address_Exception("General Exception Encountered. - " + eP3.Message.ToString());				
			}

			// The link step below must not run with a negative ID, so a negative return value
			// stops the method here.
			if (insert_address_return_val < 0)
			{
				INTERNAL_INSERT_RETURN_MESSAGE.Append("1");			
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Address_Exception("Unable to insert address into the system. The Transaction was rolled back.");				
			}

			
			try
			{
				// The address ID from step one becomes Address_ID_2 of the link procedure.
				Insert_Vendor_Address_Return_Val = insert_Vendor_Address_1(MyConn, 
					null,
					Vendor_ID,
					insert_address_return_val);					

				Vendor_Address.Vendor_Address_ID = Insert_Vendor_Address_Return_Val;

			}
			catch(Exceptions.Misc.PPDB_DAL_SQL_Exception eP4)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Address_Exception("SQL Exception Encountered. - " + eP4.Message.ToString());
			}
			catch(Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception eP5)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Address_Exception("SQL Exception Encountered. - " + eP5.Message.ToString());
			}
			catch(System.Exception eP6)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Address_Exception("General Exception Encountered. - " + eP6.Message.ToString());
			}

			if (Insert_Vendor_Address_Return_Val < 0)
			{
				// The |3 code marks the link step. Like the others, it is appended just before a
				// throw.
				INTERNAL_INSERT_RETURN_MESSAGE.Append("|3");			
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Address_Exception("Unable to insert the customer billing address into the system. The Transaction was rolled back.");			
			}


			Vendor_Address.Return_Message = INTERNAL_INSERT_RETURN_MESSAGE.ToString();



			return Vendor_Address;
		}



		/// <summary>
		/// Two steps in order: a phone-number row through insert_Phone_Number_1, then a fax link
		/// between the vendor and that number through insert_Vendor_Fax_Number_1. The second step
		/// uses the ID returned by the first.
		/// </summary>
		public Structs.Insert_Return_Objects.Vendor.Create_Vendor_Fax_Number_Return_Structure Construct_Vendor_Fax_Number (int Vendor_ID, string Area_Code, string Phone_Number, string Ext, string Phone_Title)
		{
			int insert_number_val = default(int);			
			// Holds the fax link ID, kept apart from insert_number_val, which feeds the link call.
			int Insert_Vendor_Phone_Number_Return_Val = default(int);

			// Build the return structure.
			Structs.Insert_Return_Objects.Vendor.Create_Vendor_Fax_Number_Return_Structure Vendor_Fax_Number;			
			Vendor_Fax_Number = new Structs.Insert_Return_Objects.Vendor.Create_Vendor_Fax_Number_Return_Structure();

			System.Text.StringBuilder INTERNAL_INSERT_RETURN_MESSAGE= new System.Text.StringBuilder();


			//Assertion debuggging bbegin
			try
			{
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Vendor_ID(Vendor_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod());
				}				
			}

			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Vendor_ID_Exception eP) 
			{ 
				throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod()); 
			}
			catch (System.Exception eX) 
			{ 
				throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod()); 
			}
			//Assertion debuggging end

			try
			{
				// Area code, number and extension are sent as strings limited by the helper's
				// parameter sizes of 5, 10 and 10 characters. The vendor ID is not part of this
				// first insert.
				insert_number_val = insert_Phone_Number_1(MyConn, 
					null, 
					Area_Code, 
					Phone_Number,
					Ext,
					Phone_Title);

				Vendor_Fax_Number.Phone_Number_ID = insert_number_val;

			}
			catch(Exceptions.Misc.PPDB_DAL_SQL_Exception eP1)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Phone_Number_Exception("SQL Exception Encountered. - " + eP1.Message.ToString());
			}
			catch(Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception eP2)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Phone_Number_Exception("SQL Exception Encountered. - " + eP2.Message.ToString());
			}
			catch(System.Exception eP3)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Phone_Number_Exception("General Exception Encountered. - " + eP3.Message.ToString());
			}

			// A negative phone ID ends the method before any link is attempted.
			if (insert_number_val < 0)
			{
				INTERNAL_INSERT_RETURN_MESSAGE.Append("1");			
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Phone_Number_Exception("Unable to insert phone number into the system. The Transaction was rolled back.");				
			}

			try
			{
				// The phone ID from step one is passed as Phone_Number_ID_2.
				Insert_Vendor_Phone_Number_Return_Val = insert_Vendor_Fax_Number_1(MyConn, 
					null, 
					Vendor_ID, 
					insert_number_val);					

				Vendor_Fax_Number.Vendor_Fax_Number_ID = Insert_Vendor_Phone_Number_Return_Val;

			}
			catch(Exceptions.Misc.PPDB_DAL_SQL_Exception eP4)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Fax_Number_Exception("SQL Exception Encountered. - " + eP4.Message.ToString());
			}
			catch(Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception eP5)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Fax_Number_Exception("SQL Exception Encountered. - " + eP5.Message.ToString());
			}
			catch(System.Exception eP6)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Fax_Number_Exception("General Exception Encountered. - " + eP6.Message.ToString());
			}

			if (Insert_Vendor_Phone_Number_Return_Val < 0)
			{
				// |2 marks the link step here, while the address method uses |3 for its link step.
				INTERNAL_INSERT_RETURN_MESSAGE.Append("|2");			
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Fax_Number_Exception("Unable to insert phone number into the system. The Transaction was rolled back.");				
			}

			Vendor_Fax_Number.Return_Message = INTERNAL_INSERT_RETURN_MESSAGE.ToString();

			return Vendor_Fax_Number;
		}


		/// <summary>
		/// Three dependent inserts in order: a person, a contact for that person, and the
		/// vendor-contact link. Each step takes the ID returned by the step before it, and a
		/// negative value at any step stops the chain with that step's exception. Rows written by
		/// earlier steps stay in place.
		/// </summary>
		public Structs.Insert_Return_Objects.Vendor.Create_Vendor_Contact_Return_Structure Construct_Vendor_Contact (int Vendor_ID, string Person_First_Name, string Person_Middle_Name, string Person_Last_Name, string Person_Title, string Person_Suffix, string Email_Address, string Position)
		{
			int insert_person_val = default(int);			
			int insert_contact_val = default(int);			
			// Final link ID, kept separate from the person and contact IDs that feed the later
			// calls.
			int Insert_Vendor_Contact_Return_Val = default(int);

			
			// Build the return structure.
			Structs.Insert_Return_Objects.Vendor.Create_Vendor_Contact_Return_Structure Vendor_Contact;			
			Vendor_Contact = new Structs.Insert_Return_Objects.Vendor.Create_Vendor_Contact_Return_Structure();

			System.Text.StringBuilder INTERNAL_INSERT_RETURN_MESSAGE= new System.Text.StringBuilder();


			//Assertion debuggging bbegin
			try
			{
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Vendor_ID(Vendor_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod());
				}				
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Vendor_ID_Exception eP) 
			{ 
				throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod()); 
			}
			catch (System.Exception eX) 
			{ 
				throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod()); 
			}
			//Assertion debuggging end

			try
			{
				// Person_Title is passed first to match insert_Person_1's parameter order, which
				// differs from this method's own argument order.
				insert_person_val = insert_Person_1(MyConn, 
					null, 
					Person_Title, 
					Person_First_Name, 
					Person_Middle_Name, 
					Person_Last_Name, 
					Person_Suffix);

				Vendor_Contact.Person_ID = insert_person_val;

			}
			catch(Exceptions.Misc.PPDB_DAL_SQL_Exception eP1)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Person_Exception("SQL Exception Encountered. - " + eP1.Message.ToString());
			}
			catch(Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception eP2)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Person_Exception("SQL Exception Encountered. - " + eP2.Message.ToString());
			}
			catch(System.Exception eP3)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Person_Exception("General Exception Encountered. - " + eP3.Message.ToString());
			}

			// Without a valid person ID the contact insert would have nothing to reference, so the
			// chain stops here.
			if (insert_person_val < 0)
			{
				INTERNAL_INSERT_RETURN_MESSAGE.Append("1");		
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Person_Exception("Unable to insert person into the system. The transaction was rolled back");
			}


			try
			{
				// Email and position belong to the contact row, not to the person row.
				insert_contact_val = insert_Contact_1 (MyConn, 
					null, 
					insert_person_val, 
					Email_Address, 
					Position);

				Vendor_Contact.Contact_ID = insert_contact_val;

			}
			catch(Exceptions.Misc.PPDB_DAL_SQL_Exception eP4)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Contact_Exception("SQL Exception Encountered. - " + eP4.Message.ToString());
			}
			catch(Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception eP5)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Contact_Exception("SQL Exception Encountered. - " + eP5.Message.ToString());
			}
			catch(System.Exception eP6)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Contact_Exception("General Exception Encountered. - " + eP6.Message.ToString());
			}

			// Code |2 marks the contact step, and |3 the link step below.
			if (insert_contact_val < 0)
			{
				INTERNAL_INSERT_RETURN_MESSAGE.Append("|2");			
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Contact_Exception("Unable to insert contact into the system. The transaction was rolled back");
			}

			
			try
			{
				// The contact ID, not the person ID, is what links to the vendor.
				Insert_Vendor_Contact_Return_Val = insert_Vendor_Contact_1(MyConn, 
					null,
					Vendor_ID,
					insert_contact_val);					

				Vendor_Contact.Vendor_Contact_ID = Insert_Vendor_Contact_Return_Val;

			}
			catch(Exceptions.Misc.PPDB_DAL_SQL_Exception eP7)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Contact_Exception("SQL Exception Encountered. - " + eP7.Message.ToString());
			}
			catch(Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception eP8)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Contact_Exception("SQL Exception Encountered. - " + eP8.Message.ToString());
			}
			catch(System.Exception eP9)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Contact_Exception("General Exception Encountered. - " + eP9.Message.ToString());
			}

			if (Insert_Vendor_Contact_Return_Val < 0)
			{
				INTERNAL_INSERT_RETURN_MESSAGE.Append("|3");			
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Contact_Exception("Unable to insert customer contact into the system. The transaction was rolled back");
			}

			Vendor_Contact.Return_Message = INTERNAL_INSERT_RETURN_MESSAGE.ToString();

			return Vendor_Contact;
		}

		#endregion

		/// <summary>
		/// Unlike the Construct methods, this one never checks the procedure's return value: any
		/// call that does not throw counts as success. The returned Return_Message is always empty.
		/// </summary>
		public Structs.Insert_Return_Objects.Vendor.Update_Vendor_QuickBooks_Alias_Return_Structure Update_Vendor_QuickBooks_Alias (int Vendor_ID, string QuickBooks_Alias)
		{		
			// Build the return structure.
			Structs.Insert_Return_Objects.Vendor.Update_Vendor_QuickBooks_Alias_Return_Structure Vendor_QuickBooks_Alias;			
			Vendor_QuickBooks_Alias = new Structs.Insert_Return_Objects.Vendor.Update_Vendor_QuickBooks_Alias_Return_Structure();

			System.Text.StringBuilder INTERNAL_INSERT_RETURN_MESSAGE= new System.Text.StringBuilder();


			//Assertion debuggging bbegin
			try
			{
				// The same existence check as the other vendor methods. An unknown Vendor_ID stops
				// the update before any database call.
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Vendor_ID(Vendor_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod());
				}				
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Vendor_ID_Exception eP) 
			{ 
				throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod()); 
			}
			catch (System.Exception eX) 
			{ 
				throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod()); 
			}
			//Assertion debuggging end

			try
			{
				// The helper's integer result is discarded. Because this helper does not translate
				// exceptions, database errors usually arrive at the System.Exception catch below
				// as "General Exception Encountered".
				PPDB_DAL_update_Vendor_QuickBooks_Alias_1(MyConn, 
					null, 
					Vendor_ID, 
					QuickBooks_Alias);
			}
			catch(Exceptions.Misc.PPDB_DAL_SQL_Exception eP1)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_QuickBooks_Alias_Exception("SQL Exception Encountered. - " + eP1.Message.ToString());
			}
			catch(Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception eP2)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_QuickBooks_Alias_Exception("SQL Exception Encountered. - " + eP2.Message.ToString());
			}
			catch(System.Exception eP3)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_QuickBooks_Alias_Exception("General Exception Encountered. - " + eP3.Message.ToString());
			}

			Vendor_QuickBooks_Alias.Return_Message = INTERNAL_INSERT_RETURN_MESSAGE.ToString();

			return Vendor_QuickBooks_Alias;
		}

		/// <summary>
		/// Creates a vendor group tied to a broker after checking that the broker exists, and
		/// returns the new group ID in Vendor_Group_ID.
		/// </summary>
		public Structs.Insert_Return_Objects.Vendor.Create_Vendor_Group_Return_Structure Construct_Vendor_Group (int Broker_ID, string Group_Name, string Group_Description)
		{
			int insert_return_val = default(int);		


			// Build the return structure.
			Structs.Insert_Return_Objects.Vendor.Create_Vendor_Group_Return_Structure Vendor_Group;			
			Vendor_Group = new Structs.Insert_Return_Objects.Vendor.Create_Vendor_Group_Return_Structure();

			System.Text.StringBuilder INTERNAL_INSERT_RETURN_MESSAGE= new System.Text.StringBuilder();


			//Assertion debuggging bbegin
			try
			{
				//ASSERT THE BROKER_ID
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Broker_ID(Broker_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod());
				}
				//END			
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Broker_ID_Exception eP) 
			{ 
				throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod()); 
			}
			catch (System.Exception eX) 
			{ 
				throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod()); 
			}
			//Assertion debuggging end

			try
			{
				// Group name and description are limited to 50 and 250 characters by the helper's
				// parameter sizes.
				insert_return_val = insert_Vendor_Group_1(MyConn, null, Broker_ID, Group_Name, Group_Description);

				Vendor_Group.Vendor_Group_ID = insert_return_val;

			}
			catch(Exceptions.Misc.PPDB_DAL_SQL_Exception eP1)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Group_Exception("SQL Exception Encountered. - " + eP1.Message.ToString());
			}
			catch(Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception eP2)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Group_Exception("SQL Exception Encountered. - " + eP2.Message.ToString());
			}
			catch(System.Exception eP3)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Group_Exception("General Exception Encountered. - " + eP3.Message.ToString());
			}

			// A negative value is treated as failure; 0 and positive values are accepted as the
			// group ID.
			if (insert_return_val < 0)
			{
				INTERNAL_INSERT_RETURN_MESSAGE.Append("1");			
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Group_Exception("Unable to insert customer group into the system. The Transaction was rolled back.");					
			}

			Vendor_Group.Return_Message = INTERNAL_INSERT_RETURN_MESSAGE.ToString();

			return Vendor_Group;
		}

		/// <summary>
		/// Creates a vendor type tied to a broker, using the same check, insert and negative-value
		/// test as Construct_Vendor_Group, with the type procedure in place of the group procedure.
		/// </summary>
		public Structs.Insert_Return_Objects.Vendor.Create_Vendor_Type_Return_Structure Construct_Vendor_Type (int Broker_ID, string Type_Name, string Type_Description)
		{
			int insert_return_val = default(int);		

			// Build the return structure.
			Structs.Insert_Return_Objects.Vendor.Create_Vendor_Type_Return_Structure Vendor_Type;			
			Vendor_Type = new Structs.Insert_Return_Objects.Vendor.Create_Vendor_Type_Return_Structure();

			System.Text.StringBuilder INTERNAL_INSERT_RETURN_MESSAGE= new System.Text.StringBuilder();


			//Assertion debuggging bbegin
			try
			{
				//ASSERT THE BROKER_ID
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Broker_ID(Broker_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod());
				}
				//END			
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Broker_ID_Exception eP) 
			{ 
				throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod()); 
			}
			catch (System.Exception eX) 
			{ 
				throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod()); 
			}
			//Assertion debuggging end

			try
			{
				// Type name and description are limited to 50 and 250 characters by the helper's
				// parameter sizes.
				insert_return_val = insert_Vendor_Type_1(MyConn, null, Broker_ID, Type_Name, Type_Description);

				Vendor_Type.Vendor_Type_ID = insert_return_val;

			}
			catch(Exceptions.Misc.PPDB_DAL_SQL_Exception eP1)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Type_Exception("SQL Exception Encountered. - " + eP1.Message.ToString());
			}
			catch(Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception eP2)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Type_Exception("SQL Exception Encountered. - " + eP2.Message.ToString());
			}
			catch(System.Exception eP3)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Type_Exception("General Exception Encountered. - " + eP3.Message.ToString());
			}

			// The failure test is the same as for groups: only a negative return value throws.
			if (insert_return_val < 0)
			{
				INTERNAL_INSERT_RETURN_MESSAGE.Append("1");			
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Type_Exception("Unable to insert customer type into the system. The Transaction was rolled back.");					
			}

			Vendor_Type.Return_Message = INTERNAL_INSERT_RETURN_MESSAGE.ToString();

			return Vendor_Type;
		}

		/// <summary>
		/// Adds a vendor to a group after checking that both IDs exist, with the vendor checked
		/// first. It returns the membership row's ID.
		/// </summary>
		public Structs.Insert_Return_Objects.Vendor.Create_Vendor_Into_Group_Return_Structure Construct_Vendor_Into_Group (int Vendor_ID, int Group_ID)
		{
			int insert_return_val = default(int);		

			// Build the return structure.
			Structs.Insert_Return_Objects.Vendor.Create_Vendor_Into_Group_Return_Structure Vendor_Into_Group;			
			Vendor_Into_Group = new Structs.Insert_Return_Objects.Vendor.Create_Vendor_Into_Group_Return_Structure();

			System.Text.StringBuilder INTERNAL_INSERT_RETURN_MESSAGE= new System.Text.StringBuilder();


			//Assertion debuggging bbegin
			try
			{
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Vendor_ID(Vendor_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod());
				}				
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Vendor_ID_Exception eP) 
			{ 
				throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod()); 
			}
			catch (System.Exception eX) 
			{ 
				throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod()); 
			}

			try
			{
				// The group is checked with Exists_Vendor_Group_ID, and failures are rebuilt into
				// the general assertion exception as above.
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Vendor_Group_ID(Group_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod());
				}
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Vendor_Group_ID_Exception eP) 
			{ 
				throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod()); 
			}
			catch (System.Exception eX) 
			{ 
				throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod()); 
			}
			//Assertion debuggging end

			try
			{
				// One call writes the membership. Its return value is the ID stored in
				// Vendor_Into_Group_ID.
				insert_return_val = insert_Vendor_Vendor_Group_1(MyConn, null, Vendor_ID, Group_ID);

				Vendor_Into_Group.Vendor_Into_Group_ID = insert_return_val;

			}
			catch(Exceptions.Misc.PPDB_DAL_SQL_Exception eP1)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Into_Group_Exception("SQL Exception Encountered. - " + eP1.Message.ToString());
			}
			catch(Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception eP2)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Into_Group_Exception("SQL Exception Encountered. - " + eP2.Message.ToString());
			}
			catch(System.Exception eP3)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Into_Group_Exception("General Exception Encountered. - " + eP3.Message.ToString());
			}

			// Only a negative return value is treated as failure.
			if (insert_return_val < 0)
			{
				INTERNAL_INSERT_RETURN_MESSAGE.Append("1");			
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Into_Group_Exception("Unable to insert customer into group into the system. The Transaction was rolled back.");					
			}

			Vendor_Into_Group.Return_Message = INTERNAL_INSERT_RETURN_MESSAGE.ToString();

			return Vendor_Into_Group;
		}

		/// <summary>
		/// Adds a vendor to a type, mirroring Construct_Vendor_Into_Group: vendor check, type
		/// check, one insert, then the negative-value test.
		/// </summary>
		public Structs.Insert_Return_Objects.Vendor.Create_Vendor_Into_Type_Return_Structure Construct_Vendor_Into_Type (int Vendor_ID, int Type_ID)
		{
			int insert_return_val = default(int);		

			// Build the return structure.
			Structs.Insert_Return_Objects.Vendor.Create_Vendor_Into_Type_Return_Structure Vendor_Into_Type;			
			Vendor_Into_Type = new Structs.Insert_Return_Objects.Vendor.Create_Vendor_Into_Type_Return_Structure();

			System.Text.StringBuilder INTERNAL_INSERT_RETURN_MESSAGE= new System.Text.StringBuilder();


			//Assertion debuggging bbegin
			try
			{
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Vendor_ID(Vendor_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod());
				}				
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Vendor_ID_Exception eP) 
			{ 
				throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod()); 
			}
			catch (System.Exception eX) 
			{ 
				throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod()); 
			}

			try
			{
				// The type is checked with Exists_Vendor_Type_ID after the vendor check has
				// passed.
				if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Vendor_Type_ID(Type_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
				{
					throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod());
				}
			}
			catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Vendor_Type_ID_Exception eP) 
			{ 
				throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod()); 
			}
			catch (System.Exception eX) 
			{ 
				throw Construct_Assertion_Failure(System.Reflection.MethodBase.GetCurrentMethod()); 
			}
			//Assertion debuggging end

			try
			{
				// The membership ID comes back as the procedure's return value.
				insert_return_val = insert_Vendor_Vendor_Type_1(MyConn, null, Vendor_ID, Type_ID);

				Vendor_Into_Type.Vendor_Into_Type_ID = insert_return_val;

			}
			catch(Exceptions.Misc.PPDB_DAL_SQL_Exception eP1)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Into_Type_Exception("SQL Exception Encountered. - " + eP1.Message.ToString());
			}
			catch(Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception eP2)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Into_Type_Exception("SQL Exception Encountered. - " + eP2.Message.ToString());
			}
			catch(System.Exception eP3)
			{
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Into_Type_Exception("General Exception Encountered. - " + eP3.Message.ToString());
			}

			// A negative return value throws; anything else is returned in Vendor_Into_Type_ID.
			if (insert_return_val < 0)
			{
				INTERNAL_INSERT_RETURN_MESSAGE.Append("1");			
				throw new Exceptions.Insert.Vendor.PPDB_DAL_Insert_Vendor_Into_Type_Exception("Unable to insert customer into type into the system. The Transaction was rolled back.");					
			}

			Vendor_Into_Type.Return_Message = INTERNAL_INSERT_RETURN_MESSAGE.ToString();

			return Vendor_Into_Type;
		}

		// Builds the exception raised when an identifier passed to a method does not exist.
		private static Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception Construct_Assertion_Failure(System.Reflection.MethodBase Failed_Method)
		{
			// Failed_Method.ToString() supplies the method's signature text, which is appended to
			// the fixed message. A new exception object is returned for the caller to throw.
			return new Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception
				("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + Failed_Method.ToString());
		}

		#region PPDB commands
		/// <summary>
		/// Requires a non-null connection in the Closed state. It opens the connection, calls the
		/// stored procedure insert_Address_1, closes the connection and returns the procedure's
		/// integer return value. A connection in any other state falls through to the
		/// ArgumentException at the end.
		/// </summary>
		private static int insert_Address_1(SqlConnection connection, 
			System.Data.DataTable table, 
			int Address_Street_Number_1, 
			string Address_Street_Name_2, 
			string Address_Street_Sub_Number_3, 
			string Address_City_4, 
			string Address_State_5, 
			int Address_Post_Code_6, 
			int Address_Post_Sub_Code_7, 
			string Address_Country_8, 
			string Address_Note_9, 
			string Address_Title_10) 
		{			
			// Only seeds the return parameter. The real value is read back after execution.
			int INSERT_Address_Return_Val = default(int);
			SqlCommand SqlCmd = null;

			if (connection == null)
			{
				throw(new System.ArgumentException("The connection object cannot be null"));
			}

			// Only Closed proceeds. Open, Connecting or Broken states skip straight to the final
			// throw.
			if (connection.State == System.Data.ConnectionState.Closed)
			{
				//Start connection.
				connection.Open();

				// The command text is the procedure name. CommandType.StoredProcedure makes
				// SqlClient call that procedure with the parameters below, matched by name.
				SqlCmd = new SqlCommand("insert_Address_1", connection);
				SqlCmd.CommandType = CommandType.StoredProcedure;

				// ReturnValue direction captures the integer from the procedure's RETURN
				// statement. The Value assigned before execution is overwritten by what comes
				// back.
				SqlCmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				SqlCmd.Parameters["@RETURN_VALUE"].Value = INSERT_Address_Return_Val;		
			
				SqlCmd.Parameters.Add("@Address_Street_Number_1", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@Address_Street_Number_1"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Address_Street_Number_1"].Value = Address_Street_Number_1;

				// Size caps how many characters of this VarChar are sent. A null string leaves the
				// parameter unsent, so the procedure's default applies, or SQL Server reports the
				// parameter as not supplied.
				SqlCmd.Parameters.Add("@Address_Street_Name_2", System.Data.SqlDbType.VarChar, 100);
				SqlCmd.Parameters["@Address_Street_Name_2"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Address_Street_Name_2"].Value = Address_Street_Name_2;

				SqlCmd.Parameters.Add("@Address_Street_Sub_Number_3", System.Data.SqlDbType.VarChar, 50);
				SqlCmd.Parameters["@Address_Street_Sub_Number_3"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Address_Street_Sub_Number_3"].Value = Address_Street_Sub_Number_3;

				SqlCmd.Parameters.Add("@Address_City_4", System.Data.SqlDbType.VarChar, 100);
				SqlCmd.Parameters["@Address_City_4"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Address_City_4"].Value = Address_City_4;

				SqlCmd.Parameters.Add("@Address_State_5", System.Data.SqlDbType.VarChar, 100);
				SqlCmd.Parameters["@Address_State_5"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Address_State_5"].Value = Address_State_5;

				// Post codes are ints end to end, matching the int arguments of
				// Construct_Vendor_Address.
				SqlCmd.Parameters.Add("@Address_Post_Code_6", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@Address_Post_Code_6"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Address_Post_Code_6"].Value = Address_Post_Code_6;

				SqlCmd.Parameters.Add("@Address_Post_Sub_Code_7", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@Address_Post_Sub_Code_7"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Address_Post_Sub_Code_7"].Value = Address_Post_Sub_Code_7;

				SqlCmd.Parameters.Add("@Address_Country_8", System.Data.SqlDbType.VarChar, 100);
				SqlCmd.Parameters["@Address_Country_8"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Address_Country_8"].Value = Address_Country_8;

				SqlCmd.Parameters.Add("@Address_Note_9", System.Data.SqlDbType.VarChar, 255);
				SqlCmd.Parameters["@Address_Note_9"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Address_Note_9"].Value = Address_Note_9;

				SqlCmd.Parameters.Add("@Address_Title_10", System.Data.SqlDbType.VarChar, 100);
				SqlCmd.Parameters["@Address_Title_10"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Address_Title_10"].Value = Address_Title_10;


				// Every call in this class passes a null table, so the ExecuteNonQuery branch is
				// the one in use. The ExecuteReader branch has no exception translation of its
				// own.
				if (table != null)
				{
					SqlCmd.ExecuteReader();
				}
				else
				{				
					//Attemt to execute the command.
					try
					{
						// Runs the procedure without reading rows. Only the return parameter
						// carries a result back.
						SqlCmd.ExecuteNonQuery(); //INSERT and UPDATE and DELETE.
					} 
					catch (SqlException eP) 
					{
						// A SqlException becomes PPDB_DAL_SQL_Exception and anything else becomes
						// PPDB_DAL_UNKNOWN_SQL_Exception. The public methods then map these two to
						// their own exception types.
						throw new Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + eP.Message.ToString());						

					} 
					catch (Exception eX) 
					{
						throw new Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + eX.Message.ToString());						
					}
					finally
					{
						// Closes the connection whether the command succeeded or threw, so MyConn
						// is closed again for the next call.
						connection.Close();
					}
				}

				// Closing an already closed SqlConnection does nothing, so this call has no effect
				// after the finally above has run.
				connection.Close();

				// The return parameter keeps its value after the connection closes. A procedure
				// that ends without a RETURN statement yields 0, which the callers accept as a
				// valid ID.
				INSERT_Address_Return_Val = (int) SqlCmd.Parameters["@RETURN_VALUE"].Value;
				return INSERT_Address_Return_Val;
			}

			// Reached only when the connection was not in the Closed state on entry.
			throw(new System.ArgumentException("The connection must be closed when calling this method."));
		}// end insert_Address_1	
		
		
		/// <summary>
		/// Same contract as insert_Address_1: a closed connection in, the procedure's return value
		/// out. Here the try/finally wraps command building as well as execution, so the connection
		/// is closed even if adding a parameter throws.
		/// </summary>
		private static int insert_Contact_1(SqlConnection connection, 
			System.Data.DataTable table, 
			int Person_ID_1, 
			string Contact_Email_Address_2, 
			string Contact_Position_3) 
		{			
			int INSERT_Contact_Return_Val = default(int);
			SqlCommand SqlCmd = null;

			if (connection == null)
			{
				throw(new System.ArgumentException("The connection object cannot be null"));
			}

			if (connection.State == System.Data.ConnectionState.Closed)
			{
				//Start connection.
				connection.Open();
				// From here on, any exit, normal or thrown, passes through the finally below and
				// closes the connection.
				try
				{

				SqlCmd = new SqlCommand("insert_Contact_1", connection);
				SqlCmd.CommandType = CommandType.StoredProcedure;

				SqlCmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				SqlCmd.Parameters["@RETURN_VALUE"].Value = INSERT_Contact_Return_Val;		
			
				// The person ID from insert_Person_1 links this contact to its person row.
				SqlCmd.Parameters.Add("@Person_ID_1", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@Person_ID_1"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Person_ID_1"].Value = Person_ID_1;

				// Email and position are each capped at 100 characters by these sizes.
				SqlCmd.Parameters.Add("@Contact_Email_Address_2", System.Data.SqlDbType.VarChar, 100);
				SqlCmd.Parameters["@Contact_Email_Address_2"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Contact_Email_Address_2"].Value = Contact_Email_Address_2;

				SqlCmd.Parameters.Add("@Contact_Position_3", System.Data.SqlDbType.VarChar, 100);
				SqlCmd.Parameters["@Contact_Position_3"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Contact_Position_3"].Value = Contact_Position_3;								

				if (table != null)
				{
					SqlCmd.ExecuteReader();
				}
				else
				{				
					//Attemt to execute the command.
					try
					{
						SqlCmd.ExecuteNonQuery(); //INSERT and UPDATE and DELETE.
					} 
					catch (SqlException eP) 
					{
						throw new Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + eP.Message.ToString());						
					} 
					catch (Exception eX) 
					{
						throw new Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + eX.Message.ToString());						
					}
				}

				}
				finally
				{
					// The single Close for this helper. Unlike insert_Address_1, there is no
					// second call afterwards.
					connection.Close();
				}

				// Read after the finally has closed the connection; the value stays in the
				// parameter.
				INSERT_Contact_Return_Val = (int) SqlCmd.Parameters["@RETURN_VALUE"].Value;
				return INSERT_Contact_Return_Val;
			}

			throw(new System.ArgumentException("The connection must be closed when calling this method."));
		}// end insert_Contact_1		
		
		
		/// <summary>
		/// Inserts a person row with the same open, execute and close contract. Its return value is
		/// the person ID that Construct_Vendor_Contact passes on to insert_Contact_1.
		/// </summary>
		private static int insert_Person_1(SqlConnection connection, 
			System.Data.DataTable table, 
			string Person_Title_1, 
			string Person_First_Name_2, 
			string Person_Middle_Name_3, 
			string Person_Last_Name_4, 
			string Person_Suffix_5) 
		{			
			int INSERT_Person_Return_Val = default(int);
			SqlCommand SqlCmd = null;

			if (connection == null)
			{
				throw(new System.ArgumentException("The connection object cannot be null"));
			}

			if (connection.State == System.Data.ConnectionState.Closed)
			{
				//Start connection.
				connection.Open();

				SqlCmd = new SqlCommand("insert_Person_1", connection);
				SqlCmd.CommandType = CommandType.StoredProcedure;

				SqlCmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				SqlCmd.Parameters["@RETURN_VALUE"].Value = INSERT_Person_Return_Val;		

				// Title and suffix are capped at 10 characters, and each name part at 100.
				SqlCmd.Parameters.Add("@Person_Title_1", System.Data.SqlDbType.VarChar, 10);
				SqlCmd.Parameters["@Person_Title_1"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Person_Title_1"].Value = Person_Title_1;
			
				SqlCmd.Parameters.Add("@Person_First_Name_2", System.Data.SqlDbType.VarChar, 100);
				SqlCmd.Parameters["@Person_First_Name_2"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Person_First_Name_2"].Value = Person_First_Name_2;

				SqlCmd.Parameters.Add("@Person_Middle_Name_3", System.Data.SqlDbType.VarChar, 100);
				SqlCmd.Parameters["@Person_Middle_Name_3"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Person_Middle_Name_3"].Value = Person_Middle_Name_3;

				SqlCmd.Parameters.Add("@Person_Last_Name_4", System.Data.SqlDbType.VarChar, 100);
				SqlCmd.Parameters["@Person_Last_Name_4"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Person_Last_Name_4"].Value = Person_Last_Name_4;

				SqlCmd.Parameters.Add("@Person_Suffix_5", System.Data.SqlDbType.VarChar, 10);
				SqlCmd.Parameters["@Person_Suffix_5"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Person_Suffix_5"].Value = Person_Suffix_5;								

				if (table != null)
				{
					SqlCmd.ExecuteReader();
				}
				else
				{				
					//Attemt to execute the command.
					try
					{
						SqlCmd.ExecuteNonQuery(); //INSERT and UPDATE and DELETE.
					} 
					catch (SqlException eP) 
					{
						throw new Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + eP.Message.ToString());						
					} 
					catch (Exception eX) 
					{
						throw new Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + eX.Message.ToString());						
					}
					finally
					{
						// Closes the connection after execution, on both the success path and the
						// failure path.
						connection.Close();
					}
				}

				connection.Close();

				// Negative values are passed back unchanged; the caller decides what counts as
				// failure.
				INSERT_Person_Return_Val = (int) SqlCmd.Parameters["@RETURN_VALUE"].Value;
				return INSERT_Person_Return_Val;
			}

			throw(new System.ArgumentException("The connection must be closed when calling this method."));
		}// end insert_Person_1
		
		
		/// <summary>
		/// Inserts a phone-number row and returns its ID. The try/finally covers the whole command,
		/// so the connection is closed on every path.
		/// </summary>
		private static int insert_Phone_Number_1(SqlConnection connection, 
			System.Data.DataTable table, 
			string Phone_Area_Code_2, 
			string Phone_Number_3, 
			string Phone_Ext_4, 
			string Phone_Title_5) 
		{			
			int INSERT_Phone_Number_Return_Val = default(int);
			SqlCommand SqlCmd = null;

			if (connection == null)
			{
				throw(new System.ArgumentException("The connection object cannot be null"));
			}

			if (connection.State == System.Data.ConnectionState.Closed)
			{
				//Start connection.
				connection.Open();
				try
				{

				SqlCmd = new SqlCommand("insert_Phone_Number_1", connection);
				SqlCmd.CommandType = CommandType.StoredProcedure;

				SqlCmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				SqlCmd.Parameters["@RETURN_VALUE"].Value = INSERT_Phone_Number_Return_Val;		

				// The area code is capped at 5 characters; number and extension at 10 each, and
				// the title at 50.
				SqlCmd.Parameters.Add("@Phone_Area_Code_2", System.Data.SqlDbType.VarChar, 5);
				SqlCmd.Parameters["@Phone_Area_Code_2"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Phone_Area_Code_2"].Value = Phone_Area_Code_2;
			
				SqlCmd.Parameters.Add("@Phone_Number_3", System.Data.SqlDbType.VarChar, 10);
				SqlCmd.Parameters["@Phone_Number_3"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Phone_Number_3"].Value = Phone_Number_3;

				SqlCmd.Parameters.Add("@Phone_Ext_4", System.Data.SqlDbType.VarChar, 10);
				SqlCmd.Parameters["@Phone_Ext_4"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Phone_Ext_4"].Value = Phone_Ext_4;

				SqlCmd.Parameters.Add("@Phone_Title_5", System.Data.SqlDbType.VarChar, 50);
				SqlCmd.Parameters["@Phone_Title_5"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Phone_Title_5"].Value = Phone_Title_5;


				if (table != null)
				{
					SqlCmd.ExecuteReader();
				}
				else
				{				
					//Attemt to execute the command.
					try
					{
						SqlCmd.ExecuteNonQuery(); //INSERT and UPDATE and DELETE.
					} 
					catch (SqlException eP) 
					{
						throw new Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + eP.Message.ToString());						
					} 
					catch (Exception eX) 
					{
						throw new Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + eX.Message.ToString());						
					}
				}

				}
				finally
				{
					// The only Close in this helper, reached on success or on any exception.
					connection.Close();
				}

				// The returned phone ID becomes Phone_Number_ID_2 in insert_Vendor_Fax_Number_1.
				INSERT_Phone_Number_Return_Val = (int) SqlCmd.Parameters["@RETURN_VALUE"].Value;
				return INSERT_Phone_Number_Return_Val;
			}

			throw(new System.ArgumentException("The connection must be closed when calling this method."));
		}// end insert_Phone_Number_1		
		
		
		/// <summary>
		/// Inserts the vendor row itself. Its return value is the new vendor ID that
		/// Construct_Vendor hands back and checks for a negative value.
		/// </summary>
		private static int insert_Vendor_2(SqlConnection connection, 
			System.Data.DataTable table, 
			int Broker_ID_1, 
			string Vendor_Name_2, 
			string Vendor_File_System_Dir_3, 
			decimal Vendor_Freight_4) 
		{			
			int INSERT_Vendor_Return_Val = default(int);
			SqlCommand SqlCmd = null;

			if (connection == null)
			{
				throw(new System.ArgumentException("The connection object cannot be null"));
			}

			if (connection.State == System.Data.ConnectionState.Closed)
			{
				//Start connection.
				connection.Open();

				SqlCmd = new SqlCommand("insert_Vendor_2", connection);
				SqlCmd.CommandType = CommandType.StoredProcedure;

				SqlCmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				SqlCmd.Parameters["@RETURN_VALUE"].Value = INSERT_Vendor_Return_Val;		
			
				// Broker_ID_1 ties the vendor to the broker that Construct_Vendor has already
				// checked for existence.
				SqlCmd.Parameters.Add("@Broker_ID_1", System.Data.SqlDbType.Int, 0);		
				SqlCmd.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;		
				SqlCmd.Parameters["@Broker_ID_1"].Value = Broker_ID_1;

				SqlCmd.Parameters.Add("@Vendor_Name_2", System.Data.SqlDbType.VarChar, 100);
				SqlCmd.Parameters["@Vendor_Name_2"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Vendor_Name_2"].Value = Vendor_Name_2;

				// Receives the bare GUID from Construct_Vendor, not the full server path, limited
				// to 250 characters.
				SqlCmd.Parameters.Add("@Vendor_File_System_Dir_3", System.Data.SqlDbType.VarChar, 250);
				SqlCmd.Parameters["@Vendor_File_System_Dir_3"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Vendor_File_System_Dir_3"].Value = Vendor_File_System_Dir_3;

				// Precision and Scale are left unset here, so they come from the decimal value
				// passed in.
				SqlCmd.Parameters.Add("@Vendor_Freight_4", System.Data.SqlDbType.Decimal, 0);
				SqlCmd.Parameters["@Vendor_Freight_4"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Vendor_Freight_4"].Value = Vendor_Freight_4;

				if (table != null)
				{
					SqlCmd.ExecuteReader();
				}
				else
				{				
					//Attemt to execute the command.
					try
					{
						SqlCmd.ExecuteNonQuery(); //INSERT and UPDATE and DELETE.
					} 
					catch (SqlException eP) 
					{
						throw new Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + eP.Message.ToString());						
					} 
					catch (Exception eX) 
					{
						throw new Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + eX.Message.ToString());						
					}
					finally
					{
						// Closes the connection after execution, whether or not the command threw.
						connection.Close();
					}
				}

				connection.Close();

				// The vendor ID travels back as the procedure's return value rather than as an
				// output parameter or a result row.
				INSERT_Vendor_Return_Val = (int) SqlCmd.Parameters["@RETURN_VALUE"].Value;
				return INSERT_Vendor_Return_Val;
			}

			throw(new System.ArgumentException("The connection must be closed when calling this method."));
		}// end insert_Vendor_2		
		
		
		/// <summary>
		/// Writes the vendor-to-address link and returns the link row's ID. The whole command sits
		/// inside try/finally, so the connection is closed on every exit.
		/// </summary>
		private static int insert_Vendor_Address_1(SqlConnection connection, 
			System.Data.DataTable table, 
			int Vendor_ID_1, 
			int Address_ID_2) 
		{			
			int INSERT_Vendor_Address_Return_Val = default(int);
			SqlCommand SqlCmd = null;

			if (connection == null)
			{
				throw(new System.ArgumentException("The connection object cannot be null"));
			}

			if (connection.State == System.Data.ConnectionState.Closed)
			{
				//Start connection.
				connection.Open();
				try
				{

				SqlCmd = new SqlCommand("insert_Vendor_Address_1", connection);
				SqlCmd.CommandType = CommandType.StoredProcedure;

				SqlCmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				SqlCmd.Parameters["@RETURN_VALUE"].Value = INSERT_Vendor_Address_Return_Val;		

				// The vendor ID from the caller has passed the existence check; the address ID
				// comes from insert_Address_1 in the same call chain.
				SqlCmd.Parameters.Add("@Vendor_ID_1", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@Vendor_ID_1"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Vendor_ID_1"].Value = Vendor_ID_1;
			
				SqlCmd.Parameters.Add("@Address_ID_2", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@Address_ID_2"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Address_ID_2"].Value = Address_ID_2;

				if (table != null)
				{
					SqlCmd.ExecuteReader();
				}
				else
				{				
					//Attemt to execute the command.
					try
					{
						SqlCmd.ExecuteNonQuery(); //INSERT and UPDATE and DELETE.
					} 
					catch (SqlException eP) 
					{
						throw new Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + eP.Message.ToString());						
					} 
					catch (Exception eX) 
					{
						throw new Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + eX.Message.ToString());						
					}
				}

				}
				finally
				{
					// Closes the connection after success or failure.
					connection.Close();
				}

				INSERT_Vendor_Address_Return_Val = (int) SqlCmd.Parameters["@RETURN_VALUE"].Value;
				return INSERT_Vendor_Address_Return_Val;
			}

			throw(new System.ArgumentException("The connection must be closed when calling this method."));
		}// end insert_Vendor_Address_1		
		
		
		/// <summary>
		/// Writes the vendor-to-contact link, the last step of Construct_Vendor_Contact, and
		/// returns its ID.
		/// </summary>
		private static int insert_Vendor_Contact_1(SqlConnection connection, 
			System.Data.DataTable table, 
			int Vendor_ID_1, 
			int Contact_ID_2) 
		{			
			int INSERT_Vendor_Contact_Return_Val = default(int);
			SqlCommand SqlCmd = null;

			if (connection == null)
			{
				throw(new System.ArgumentException("The connection object cannot be null"));
			}

			if (connection.State == System.Data.ConnectionState.Closed)
			{
				//Start connection.
				connection.Open();
				try
				{

				SqlCmd = new SqlCommand("insert_Vendor_Contact_1", connection);
				SqlCmd.CommandType = CommandType.StoredProcedure;

				SqlCmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				SqlCmd.Parameters["@RETURN_VALUE"].Value = INSERT_Vendor_Contact_Return_Val;		

				SqlCmd.Parameters.Add("@Vendor_ID_1", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@Vendor_ID_1"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Vendor_ID_1"].Value = Vendor_ID_1;
			
				// Contact_ID_2 is the contact ID, not the person ID, as passed in by the caller.
				SqlCmd.Parameters.Add("@Contact_ID_2", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@Contact_ID_2"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Contact_ID_2"].Value = Contact_ID_2;

				if (table != null)
				{
					SqlCmd.ExecuteReader();
				}
				else
				{				
					//Attemt to execute the command.
					try
					{
						SqlCmd.ExecuteNonQuery(); //INSERT and UPDATE and DELETE.
					} 
					catch (SqlException eP) 
					{
						throw new Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + eP.Message.ToString());						
					} 
					catch (Exception eX) 
					{
						throw new Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + eX.Message.ToString());						
					}
				}

				}
				finally
				{
					connection.Close();
				}

				INSERT_Vendor_Contact_Return_Val = (int) SqlCmd.Parameters["@RETURN_VALUE"].Value;
				return INSERT_Vendor_Contact_Return_Val;
			}

			throw(new System.ArgumentException("The connection must be closed when calling this method."));
		}// end insert_Vendor_Contact_1		
		
		
		/// <summary>
		/// Writes the vendor-to-fax link for a phone-number row created just before. Its return
		/// value becomes Vendor_Fax_Number_ID.
		/// </summary>
		private static int insert_Vendor_Fax_Number_1(SqlConnection connection, 
			System.Data.DataTable table, 
			int Vendor_ID_1, 
			int Phone_Number_ID_2) 
		{			
			int INSERT_Vendor_Phone_Number_Return_Val = default(int);
			SqlCommand SqlCmd = null;

			if (connection == null)
			{
				throw(new System.ArgumentException("The connection object cannot be null"));
			}

			if (connection.State == System.Data.ConnectionState.Closed)
			{
				//Start connection.
				connection.Open();
				try
				{

				SqlCmd = new SqlCommand("insert_Vendor_Fax_Number_1", connection);
				SqlCmd.CommandType = CommandType.StoredProcedure;

				SqlCmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				SqlCmd.Parameters["@RETURN_VALUE"].Value = INSERT_Vendor_Phone_Number_Return_Val;		

				SqlCmd.Parameters.Add("@Vendor_ID_1", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@Vendor_ID_1"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Vendor_ID_1"].Value = Vendor_ID_1;
			
				// The phone-number ID from insert_Phone_Number_1 in the same call chain.
				SqlCmd.Parameters.Add("@Phone_Number_ID_2", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@Phone_Number_ID_2"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Phone_Number_ID_2"].Value = Phone_Number_ID_2;

				if (table != null)
				{
					SqlCmd.ExecuteReader();
				}
				else
				{				
					//Attemt to execute the command.
					try
					{
						SqlCmd.ExecuteNonQuery(); //INSERT and UPDATE and DELETE.
					} 
					catch (SqlException eP) 
					{
						throw new Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + eP.Message.ToString());						
					} 
					catch (Exception eX) 
					{
						throw new Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + eX.Message.ToString());						
					}
				}

				}
				finally
				{
					connection.Close();
				}

				INSERT_Vendor_Phone_Number_Return_Val = (int) SqlCmd.Parameters["@RETURN_VALUE"].Value;
				return INSERT_Vendor_Phone_Number_Return_Val;
			}

			throw(new System.ArgumentException("The connection must be closed when calling this method."));
		}// end insert_Vendor_Fax_Number_1


		/// <summary>
		/// Writes one vendor-to-term row. Both IDs have been checked for existence by
		/// Construct_Vendor_Terms before this runs.
		/// </summary>
		private static int insert_Vendor_Terms_1(SqlConnection connection, 
			System.Data.DataTable table, 
			int Vendor_ID_1, 
			int Term_ID_2) 
		{			
			int INSERT_Vendor_Terms_Return_Val = default(int);
			SqlCommand SqlCmd = null;

			if (connection == null)
			{
				throw(new System.ArgumentException("The connection object cannot be null"));
			}

			if (connection.State == System.Data.ConnectionState.Closed)
			{
				//Start connection.
				connection.Open();
				try
				{

				SqlCmd = new SqlCommand("insert_Vendor_Terms_1", connection);
				SqlCmd.CommandType = CommandType.StoredProcedure;

				SqlCmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				SqlCmd.Parameters["@RETURN_VALUE"].Value = INSERT_Vendor_Terms_Return_Val;		

				SqlCmd.Parameters.Add("@Vendor_ID_1", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@Vendor_ID_1"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Vendor_ID_1"].Value = Vendor_ID_1;

				// The term ID is passed as given; this helper does no checking of its own.
				SqlCmd.Parameters.Add("@Term_ID_2", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@Term_ID_2"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Term_ID_2"].Value = Term_ID_2;

				if (table != null)
				{
					SqlCmd.ExecuteReader();
				}
				else
				{				
					//Attemt to execute the command.
					try
					{
						SqlCmd.ExecuteNonQuery(); //INSERT and UPDATE and DELETE.
					} 
					catch (SqlException eP) 
					{
						throw new Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + eP.Message.ToString());						
					} 
					catch (Exception eX) 
					{
						throw new Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + eX.Message.ToString());						
					}
				}

				}
				finally
				{
					connection.Close();
				}

				INSERT_Vendor_Terms_Return_Val = (int) SqlCmd.Parameters["@RETURN_VALUE"].Value;
				return INSERT_Vendor_Terms_Return_Val;
			}

			throw(new System.ArgumentException("The connection must be closed when calling this method."));
		}// end insert_Vendor_Terms_1	

		/// <summary>
		/// Follows the same closed-connection contract, but differs from the insert helpers in two
		/// ways. It does not translate exceptions, so SqlException and other errors pass through
		/// unchanged after the finally closes the connection. When a table is supplied, it also
		/// copies the procedure's result set into that table.
		/// </summary>
		private static int PPDB_DAL_update_Vendor_QuickBooks_Alias_1(SqlConnection connection, 
			System.Data.DataTable table, 
			int Vendor_ID_1, 
			string Vendor_QuickBooks_Alias_2) 
		{			
			int PPDB_DAL_update_Vendor_QuickBooks_Alias_Return_Val = default(int);
			SqlCommand SqlCmd = null;
			// Used only on the table path. It stays null when the command runs through
			// ExecuteNonQuery.
			SqlDataReader SqlRdr = null;

			if (connection == null)
			{
				throw(new System.ArgumentException("The connection object cannot be null"));
			}

			if (connection.State == System.Data.ConnectionState.Closed)
			{
				//Start connection.
				connection.Open();

				SqlCmd = new SqlCommand("PPDB_DAL_update_Vendor_QuickBooks_Alias_1", connection);
				SqlCmd.CommandType = CommandType.StoredProcedure;

				SqlCmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				SqlCmd.Parameters["@RETURN_VALUE"].Value = PPDB_DAL_update_Vendor_QuickBooks_Alias_Return_Val;		

				SqlCmd.Parameters.Add("@Vendor_ID_1", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@Vendor_ID_1"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Vendor_ID_1"].Value = Vendor_ID_1;

				SqlCmd.Parameters.Add("@Vendor_QuickBooks_Alias_2", System.Data.SqlDbType.VarChar, 100);
				SqlCmd.Parameters["@Vendor_QuickBooks_Alias_2"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Vendor_QuickBooks_Alias_2"].Value = Vendor_QuickBooks_Alias_2;

				
				// The try has no catch, so every execution error reaches the caller as raised,
				// after the connection is closed.
				try
				{
				if (table != null)
				{
					// Rows are read only on this path. The null-table path returns just the return
					// value.
					SqlRdr = SqlCmd.ExecuteReader();
				}
				else
				{				
					//Attemt to execute the command.
					SqlCmd.ExecuteNonQuery(); //INSERT and UPDATE and DELETE.					
				}				


				// Both conditions are needed: the table must be given, and the reader must have
				// been created on the line above.
				if ((table != null) && (SqlRdr !=null))
				{
					// Rows and columns are both cleared, so the table's schema comes entirely from
					// this result set. For example, a result with columns Id and Name gives a
					// two-column table, whatever the table held before.
					table.Clear(); // Clear the table.
					table.Columns.Clear(); //Clear the columns of the table. This should be a fresh table.

					//Needds to create the table columns based on the returned query.
					for ( int i = 0 ; i < SqlRdr.FieldCount ; i++ )
					{
						// Each column takes the reader's .NET field type, so a SQL int column
						// becomes an Int32 column.
						System.Type ColType = SqlRdr.GetFieldType(i);
						string ColHeader = SqlRdr.GetName(i);
						table.Columns.Add(ColHeader, ColType);
					}


					// Copies every row. An empty result leaves the table with columns but no rows.
					while (SqlRdr.Read())
					{						
						System.Data.DataRow Row = table.NewRow();

						object[] TempItemsArray = new object[SqlRdr.FieldCount];
						// GetValues fills the array in column order, which matches the column
						// order added above, so ItemArray assigns values to the right columns.
						SqlRdr.GetValues(TempItemsArray);

						Row.ItemArray = TempItemsArray;

						table.Rows.Add(Row);					
					}
					// The reader is closed before the return parameter is read, because SqlClient
					// fills return and output values only once the reader is closed.
					SqlRdr.Close();
				}
				}
				finally
				{
					// Closes the connection whether reading succeeded or threw.
					connection.Close();
				}

				connection.Close();

				// On the ExecuteNonQuery path the value is available as soon as the command
				// finishes. On the table path it is available once the reader has been closed
				// above.
				PPDB_DAL_update_Vendor_QuickBooks_Alias_Return_Val = (int) SqlCmd.Parameters["@RETURN_VALUE"].Value;
				return PPDB_DAL_update_Vendor_QuickBooks_Alias_Return_Val;
			}

			throw(new System.ArgumentException("The connection must be closed when calling this method."));
		}// end PPDB_DAL_update_Vendor_QuickBooks_Alias_1	

		/// <summary>
		/// Inserts a vendor group for a broker and returns the group ID. The broker parameter is
		/// numbered _0 here, unlike the _1 numbering used in insert_Vendor_2.
		/// </summary>
		private static int insert_Vendor_Group_1(SqlConnection connection, 
			System.Data.DataTable table, 
			int Broker_ID_0, 
			string Vendor_Group_Name_1, 
			string Vendor_Group_Description_2) 
		{			
			int INSERT_Customer_Group_Return_Val = default(int);
			SqlCommand SqlCmd = null;

			if (connection == null)
			{
				throw(new System.ArgumentException("The connection object cannot be null"));
			}

			if (connection.State == System.Data.ConnectionState.Closed)
			{
				//Start connection.
				connection.Open();
				try
				{

				SqlCmd = new SqlCommand("insert_Vendor_Group_1", connection);
				SqlCmd.CommandType = CommandType.StoredProcedure;

				SqlCmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				SqlCmd.Parameters["@RETURN_VALUE"].Value = INSERT_Customer_Group_Return_Val;		

				SqlCmd.Parameters.Add("@Broker_ID_0", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@Broker_ID_0"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Broker_ID_0"].Value = Broker_ID_0;
			
				// The group name is capped at 50 characters and the description at 250.
				SqlCmd.Parameters.Add("@Vendor_Group_Name_1", System.Data.SqlDbType.VarChar, 50);
				SqlCmd.Parameters["@Vendor_Group_Name_1"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Vendor_Group_Name_1"].Value = Vendor_Group_Name_1;

				SqlCmd.Parameters.Add("@Vendor_Group_Description_2", System.Data.SqlDbType.VarChar, 250);
				SqlCmd.Parameters["@Vendor_Group_Description_2"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Vendor_Group_Description_2"].Value = Vendor_Group_Description_2;

				if (table != null)
				{
					SqlCmd.ExecuteReader();
				}
				else
				{				
					//Attemt to execute the command.
					try
					{
						SqlCmd.ExecuteNonQuery(); //INSERT and UPDATE and DELETE.
					} 
					catch (SqlException eP) 
					{
						throw new Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + eP.Message.ToString());						
					} 
					catch (Exception eX) 
					{
						throw new Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + eX.Message.ToString());						
					}
				}

				}
				finally
				{
					// Closes the connection on every exit from the try above.
					connection.Close();
				}

				// The group ID, or a negative failure value, returned to Construct_Vendor_Group.
				INSERT_Customer_Group_Return_Val = (int) SqlCmd.Parameters["@RETURN_VALUE"].Value;
				return INSERT_Customer_Group_Return_Val;
			}

			throw(new System.ArgumentException("The connection must be closed when calling this method."));
		} // end insert_Vendor_Group_1

		/// <summary>
		/// Inserts a vendor type for a broker. It has the same shape and parameter sizes as
		/// insert_Vendor_Group_1, with the type procedure in place of the group procedure.
		/// </summary>
		private static int insert_Vendor_Type_1(SqlConnection connection, 
			System.Data.DataTable table, 
			int Broker_ID_0, 
			string Vendor_Type_Name_1, 
			string Vendor_Type_Description_2) 
		{			
			int INSERT_Vendor_Type_Return_Val = default(int);
			SqlCommand SqlCmd = null;

			if (connection == null)
			{
				throw(new System.ArgumentException("The connection object cannot be null"));
			}

			if (connection.State == System.Data.ConnectionState.Closed)
			{
				//Start connection.
				connection.Open();
				try
				{

				SqlCmd = new SqlCommand("insert_Vendor_Type_1", connection);
				SqlCmd.CommandType = CommandType.StoredProcedure;

				SqlCmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				SqlCmd.Parameters["@RETURN_VALUE"].Value = INSERT_Vendor_Type_Return_Val;		

				SqlCmd.Parameters.Add("@Broker_ID_0", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@Broker_ID_0"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Broker_ID_0"].Value = Broker_ID_0;
			
				// The type name is capped at 50 characters and the description at 250.
				SqlCmd.Parameters.Add("@Vendor_Type_Name_1", System.Data.SqlDbType.VarChar, 50);
				SqlCmd.Parameters["@Vendor_Type_Name_1"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Vendor_Type_Name_1"].Value = Vendor_Type_Name_1;

				SqlCmd.Parameters.Add("@Vendor_Type_Description_2", System.Data.SqlDbType.VarChar, 250);
				SqlCmd.Parameters["@Vendor_Type_Description_2"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Vendor_Type_Description_2"].Value = Vendor_Type_Description_2;

				if (table != null)
				{
					SqlCmd.ExecuteReader();
				}
				else
				{				
					//Attemt to execute the command.
					try
					{
						SqlCmd.ExecuteNonQuery(); //INSERT and UPDATE and DELETE.
					} 
					catch (SqlException eP) 
					{
						throw new Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + eP.Message.ToString());						
					} 
					catch (Exception eX) 
					{
						throw new Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + eX.Message.ToString());						
					}
				}

				}
				finally
				{
					// Closes the connection after success or failure.
					connection.Close();
				}

				INSERT_Vendor_Type_Return_Val = (int) SqlCmd.Parameters["@RETURN_VALUE"].Value;
				return INSERT_Vendor_Type_Return_Val;
			}

			throw(new System.ArgumentException("The connection must be closed when calling this method."));
		} // end insert_Vendor_Type_1


		/// <summary>
		/// Writes one vendor-to-group membership row and returns its ID. Both IDs have already been
		/// checked for existence by the caller.
		/// </summary>
		private static int insert_Vendor_Vendor_Group_1(SqlConnection connection, 
			System.Data.DataTable table, 
			int Vendor_ID_1, 
			int Vendor_Group_ID_2) 
		{			
			int INSERT_Customer_Into_Group_Return_Val = default(int);
			SqlCommand SqlCmd = null;

			if (connection == null)
			{
				throw(new System.ArgumentException("The connection object cannot be null"));
			}

			if (connection.State == System.Data.ConnectionState.Closed)
			{
				//Start connection.
				connection.Open();
				try
				{

				SqlCmd = new SqlCommand("insert_Vendor_Vendor_Group_1", connection);
				SqlCmd.CommandType = CommandType.StoredProcedure;

				SqlCmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				SqlCmd.Parameters["@RETURN_VALUE"].Value = INSERT_Customer_Into_Group_Return_Val;		

				SqlCmd.Parameters.Add("@Vendor_ID_1", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@Vendor_ID_1"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Vendor_ID_1"].Value = Vendor_ID_1;
			
				// The group ID is passed as Vendor_Group_ID_2, matching the procedure's parameter
				// name.
				SqlCmd.Parameters.Add("@Vendor_Group_ID_2", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@Vendor_Group_ID_2"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Vendor_Group_ID_2"].Value = Vendor_Group_ID_2;

				if (table != null)
				{
					SqlCmd.ExecuteReader();
				}
				else
				{				
					//Attemt to execute the command.
					try
					{
						SqlCmd.ExecuteNonQuery(); //INSERT and UPDATE and DELETE.
					} 
					catch (SqlException eP) 
					{
						throw new Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + eP.Message.ToString());						
					} 
					catch (Exception eX) 
					{
						throw new Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + eX.Message.ToString());						
					}
				}

				}
				finally
				{
					// Closes the connection on every exit.
					connection.Close();
				}

				INSERT_Customer_Into_Group_Return_Val = (int) SqlCmd.Parameters["@RETURN_VALUE"].Value;
				return INSERT_Customer_Into_Group_Return_Val;
			}

			throw(new System.ArgumentException("The connection must be closed when calling this method."));
		} // end insert_Vendor_Vendor_Group_1		

		/// <summary>
		/// Writes one vendor-to-type membership row and returns its ID, mirroring
		/// insert_Vendor_Vendor_Group_1.
		/// </summary>
		private static int insert_Vendor_Vendor_Type_1(SqlConnection connection, 
			System.Data.DataTable table, 
			int Vendor_ID_1, 
			int Vendor_Type_ID_2) 
		{			
			int INSERT_Customer_Into_Type_Return_Val = default(int);
			SqlCommand SqlCmd = null;

			if (connection == null)
			{
				throw(new System.ArgumentException("The connection object cannot be null"));
			}

			if (connection.State == System.Data.ConnectionState.Closed)
			{
				//Start connection.
				connection.Open();
				try
				{

				SqlCmd = new SqlCommand("insert_Vendor_Vendor_Type_1", connection);
				SqlCmd.CommandType = CommandType.StoredProcedure;

				SqlCmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				SqlCmd.Parameters["@RETURN_VALUE"].Value = INSERT_Customer_Into_Type_Return_Val;		

				SqlCmd.Parameters.Add("@Vendor_ID_1", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@Vendor_ID_1"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Vendor_ID_1"].Value = Vendor_ID_1;
			
				// The type ID is passed as Vendor_Type_ID_2.
				SqlCmd.Parameters.Add("@Vendor_Type_ID_2", System.Data.SqlDbType.Int, 0);
				SqlCmd.Parameters["@Vendor_Type_ID_2"].Direction = ParameterDirection.Input;
				SqlCmd.Parameters["@Vendor_Type_ID_2"].Value = Vendor_Type_ID_2;

				if (table != null)
				{
					SqlCmd.ExecuteReader();
				}
				else
				{				
					//Attemt to execute the command.
					try
					{
						SqlCmd.ExecuteNonQuery(); //INSERT and UPDATE and DELETE.
					} 
					catch (SqlException eP) 
					{
						throw new Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + eP.Message.ToString());						
					} 
					catch (Exception eX) 
					{
						throw new Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + eX.Message.ToString());						
					}
				}

				}
				finally
				{
					// Closes the connection on every exit, leaving MyConn closed for the next
					// helper call.
					connection.Close();
				}

				// The membership ID, or a negative failure value, returned to
				// Construct_Vendor_Into_Type for its check.
				INSERT_Customer_Into_Type_Return_Val = (int) SqlCmd.Parameters["@RETURN_VALUE"].Value;
				return INSERT_Customer_Into_Type_Return_Val;
			}

			throw(new System.ArgumentException("The connection must be closed when calling this method."));
		} // end insert_Vendor_Vendor_Type_1
		#endregion
	}
}
