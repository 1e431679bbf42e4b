/*
 * Creates a contact's address, primary phone, fax and alternate phone records through SQL Server
 * stored procedures. Each record takes two inserts: one adds the detail row and one links it to an
 * existing contact. Each public Construct method first asks Data_Integrity_Checker whether the
 * contact ID exists. It then calls a private static helper that opens the shared connection, runs
 * one stored procedure and reads its integer return value, and passes the new ID to a second
 * helper that creates the link. The helpers need the connection closed on entry and close it
 * before returning, so steps run one after another on the same SqlConnection. Errors are wrapped
 * twice: once in the helpers and again in a step-specific exception.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace PPDB_DAL.Makers
{
    /// <summary>
    /// Each instance owns its own connection field, so separate instances never share a connection.
    /// The insert helpers are static and take the connection as an argument, which lets every
    /// Construct method of an instance pass the same MyConn to them.
    /// </summary>
    public class PPDB_DAL_Contact_Maker
    {

    #region "DB Connection Declarations"

    /// <summary>
    /// The one connection every Construct method hands to the helpers. It must be in the Closed
    /// state whenever a helper is entered, because each helper opens it itself and throws
    /// ArgumentException otherwise. Each helper closes it again before returning, which keeps this
    /// rule true between steps.
    /// </summary>
    SqlConnection MyConn = new SqlConnection("user id=sa;password=YOUR_PASSWORD;initial catalog=PPDB;data source=127.0.0.1\\PPDB;Connect Timeout=30"); // Database Connection
        DataTable MyTable = new DataTable();
    #endregion
        /// <summary>
        /// Adds an address and links it to Contact_ID, returning both new IDs in the return
        /// structure. The steps run in a fixed order: existence check, address insert, then link
        /// insert using the address ID from the insert. Any failed step throws, so a structure is
        /// only returned after both procedures gave non-negative IDs.
        /// </summary>
        public PPDB_DAL.Structs.Insert_Return_Objects.Contact.Create_Contact_Address_Return_Structure Construct_Contact_Address(int Contact_ID, int Street_Number, string Street_Name, string Sub_Address, string City, string State, int Postal_Code, int Sub_Postal_Code, string Country, string Notes, string Title)
        {
            // Both start at 0 and are overwritten by the stored procedures' return values before
            // the sign checks read them.
            int Address_ID = 0;
            int Contact_Address_ID = 0;

            PPDB_DAL.Structs.Insert_Return_Objects.Contact.Create_Contact_Address_Return_Structure Return_Structure = new Structs.Insert_Return_Objects.Contact.Create_Contact_Address_Return_Structure();
            StringBuilder Return_Message = new StringBuilder();
            // Raised either by a DoesNotExist answer or by any exception from the lookup, so a
            // failed lookup is handled exactly like a missing contact.
            bool Assertion_Failed = false;
            try
            {
                // Exists_Contact_ID answers with an Assertion_Check value. Only DoesNotExist stops
                // the method here; any other answer lets the inserts go ahead.
                if (PPDB_DAL.Enums.Assertion_Check.DoesNotExist == PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Contact_ID(Contact_ID))
                    Assertion_Failed = true;
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Contact_ID_Exception)
            {
                // The specific lookup exception only sets the flag. The later catch (Exception)
                // would set it the same way, so both paths lead to the same thrown error.
                Assertion_Failed = true;
            }
            catch (Exception)
            {
                Assertion_Failed = true;
            }
            if (Assertion_Failed)
            {
                // GetCurrentMethod adds this method's signature to the message, which tells the
                // caller which Construct method rejected the contact ID.
                PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception loGeneral_Exception = new Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod());
                throw loGeneral_Exception;
            }


            #region "Insert_Address_1"
            try
            {
                // Passing null as the table sends the helper down its ExecuteNonQuery path. On
                // that path SQL errors arrive here as PPDB_DAL_SQL_Exception and other execution
                // errors as PPDB_DAL_UNKNOWN_SQL_Exception.
                Address_ID = PPDB_DAL.Makers.PPDB_DAL_Contact_Maker.insert_Address_1(MyConn, null, Street_Number, Street_Name, Sub_Address, City, State, Postal_Code, Sub_Postal_Code, Country, Notes, Title);
                Return_Structure.Address_ID = Address_ID;

            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception e)
            {
                // Both SQL exception kinds become the same PPDB_DAL_Insert_Address type with the
                // same prefix. Callers therefore catch a single type for any database failure in
                // this step, and only the message text tells the kinds apart.
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Address("SQL Exception Encountered. - " + e.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception e)
            {
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Address("SQL Exception Encountered. - " + e.Message.ToString());
            }
            catch (Exception e)
            {
                // Also catches the helper's ArgumentException, thrown for example when MyConn was
                // not closed on entry, and reports it as a general exception of the same address
                // type.
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Address("General Exception Encountered. - " + e.Message.ToString());
            }

            // A negative return value from the stored procedure is taken as a failed insert, while
            // 0 or more is taken as the new address ID. For example, a return of -1 throws here
            // before any link is made, and a return of 0 passes on to the link step.
            if (Address_ID < 0)
            {
                Return_Message.Append("1");
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Address("Unable to insert address into the system. The Transaction was rolled back.");
            }
            #endregion
            #region "Insert_Contact_Address_1"
            try
            {
                // Uses Address_ID from the step above, which is non-negative by now. The address
                // helper has already closed MyConn, which this helper requires on entry.
                Contact_Address_ID = PPDB_DAL.Makers.PPDB_DAL_Contact_Maker.insert_Contact_Address_1(MyConn, null, Contact_ID, Address_ID);
                Return_Structure.Contact_Address_ID = Contact_Address_ID;

            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception e)
            {
                // A database failure in the link step gets its own exception type,
                // PPDB_DAL_Insert_Contact_Address, so callers can tell it apart from a failed
                // address insert.
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Contact_Address("SQL Exception Encountered. - " + e.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception e)
            {
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Contact_Address("SQL Exception Encountered. - " + e.Message.ToString());
            }
            catch (Exception e)
            {
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Contact_Address("General Exception Encountered. - " + e.Message.ToString());
            }

            // Same sign rule as the address step: a negative link ID throws. Return_Structure
            // already holds Address_ID at this point, but it is dropped with the throw and never
            // reaches the caller.
            if (Contact_Address_ID < 0)
            {
                Return_Message.Append("|3");
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Contact_Address("Unable to insert the contact address into the system. The Transaction was rolled back.");
            }
            #endregion
            // Every Append in this method comes right before a throw, so when this line is reached
            // the message is empty.
            Return_Structure.Return_Message = Return_Message.ToString();
            return Return_Structure;
        }

        /// <summary>
        /// Adds a phone number row and links it to Contact_ID as the primary number. It keeps the
        /// same order as Construct_Contact_Address: contact check, phone insert, then link insert.
        /// It uses phone-specific exception types for each step.
        /// </summary>
        public PPDB_DAL.Structs.Insert_Return_Objects.Contact.Create_Contact_Primary_Phone_Number_Return_Structure Construct_Contact_Primary_Phone_Number(int Contact_ID, string Area_Code, string Phone_Number, string Ext, string Phone_Title)
        {
            // Both IDs start at 0 and are replaced by the procedures' return values before the
            // sign checks read them.
            int Primary_Phone_ID = 0;
            int Contact_Primary_Phone_Number_ID = 0;

            PPDB_DAL.Structs.Insert_Return_Objects.Contact.Create_Contact_Primary_Phone_Number_Return_Structure Return_Structure = new Structs.Insert_Return_Objects.Contact.Create_Contact_Primary_Phone_Number_Return_Structure();
            StringBuilder Return_Message = new StringBuilder();
            bool Assertion_Failed = false;
            try
            {
                // The contact must already exist before any phone row is written. A DoesNotExist
                // answer, or any exception from the lookup, fails the check.
                if (PPDB_DAL.Enums.Assertion_Check.DoesNotExist == PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Contact_ID(Contact_ID))
                    Assertion_Failed = true;
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Contact_ID_Exception)
            {
                Assertion_Failed = true;
            }
            catch (Exception)
            {
                Assertion_Failed = true;
            }
            if (Assertion_Failed)
            {
                // The same general assertion message as the other Construct methods. Only the
                // signature added by GetCurrentMethod shows that the primary-phone path failed.
                PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception loGeneral_Exception = new Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod());
                throw loGeneral_Exception;
            }


            #region "Insert_Phone_Number_1"
            try
            {
                // This phone insert is shared with the fax and alternate methods. Which kind of
                // number the row becomes depends only on which link procedure runs next.
                Primary_Phone_ID = PPDB_DAL.Makers.PPDB_DAL_Contact_Maker.insert_Phone_Number_1(MyConn, null, Area_Code, Phone_Number, Ext, Phone_Title);
                Return_Structure.Phone_Number_ID = Primary_Phone_ID;

            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception e)
            {
                // Database failures in the phone insert become PPDB_DAL_Insert_Phone_Number, the
                // same type the fax and alternate methods throw for this step.
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Phone_Number("SQL Exception Encountered. - " + e.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception e)
            {
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Phone_Number("SQL Exception Encountered. - " + e.Message.ToString());
            }
            catch (Exception e)
            {
                // Catches anything else from the helper, including its ArgumentException for a
                // connection that was not closed.
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Phone_Number("General Exception Encountered. - " + e.Message.ToString());
            }

            // Negative means failure. For example, a return of -1 throws
            // PPDB_DAL_Insert_Phone_Number before the contact link is attempted.
            if (Primary_Phone_ID < 0)
            {
                Return_Message.Append("1");
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Phone_Number("Unable to insert phone number into the system. The Transaction was rolled back.");
            }
            #endregion
            #region "Insert_Phone_Number_0"
            try
            {
                // Links the new phone row to the contact as its primary number, passing
                // Primary_Phone_ID, which is non-negative by this point.
                Contact_Primary_Phone_Number_ID = PPDB_DAL.Makers.PPDB_DAL_Contact_Maker.insert_Contact_Primary_Phone_Number_1(MyConn, null, Contact_ID, Primary_Phone_ID);
                Return_Structure.Contact_Primary_Phone_Number_ID = Contact_Primary_Phone_Number_ID;

            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception e)
            {
                // Link failures use PPDB_DAL_Insert_Contact_Primary_Phone_Number, so they can be
                // told apart from a failed phone insert.
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Contact_Primary_Phone_Number("SQL Exception Encountered. - " + e.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception e)
            {
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Contact_Primary_Phone_Number("SQL Exception Encountered. - " + e.Message.ToString());
            }
            catch (Exception e)
            {
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Contact_Primary_Phone_Number("General Exception Encountered. - " + e.Message.ToString());
            }

            // A negative link ID throws. Phone_Number_ID is already set on Return_Structure, but
            // the structure is dropped with the throw.
            if (Contact_Primary_Phone_Number_ID < 0)
            {
                Return_Message.Append("|2");
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Contact_Primary_Phone_Number("Unable to insert phone number into the system. The Transaction was rolled back.");
            }
            #endregion
            // Only reached when both IDs were non-negative. The message is empty because nothing
            // was appended on this path.
            Return_Structure.Return_Message = Return_Message.ToString();
            return Return_Structure;

        }

        /// <summary>
        /// Stores a fax number as a phone row and links it to Contact_ID through the fax link
        /// procedure. It runs the same three steps as the primary phone method: contact check,
        /// phone insert, link insert.
        /// </summary>
        public PPDB_DAL.Structs.Insert_Return_Objects.Contact.Create_Contact_Fax_Number_Return_Structure Construct_Contact_Fax_Number(int Contact_ID, string Area_Code, string Phone_Number, string Ext, string Phone_Title)
        {
            int Fax_ID = 0;
            int Contact_Fax_Number_ID = 0;

            PPDB_DAL.Structs.Insert_Return_Objects.Contact.Create_Contact_Fax_Number_Return_Structure Return_Structure = new Structs.Insert_Return_Objects.Contact.Create_Contact_Fax_Number_Return_Structure();
            StringBuilder Return_Message = new StringBuilder();
            bool Assertion_Failed = false;
            try
            {
                // The contact must exist before the phone row is written. A DoesNotExist answer,
                // or any exception from the lookup, becomes the general assertion failure below.
                if (PPDB_DAL.Enums.Assertion_Check.DoesNotExist == PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Contact_ID(Contact_ID))
                    Assertion_Failed = true;
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Contact_ID_Exception)
            {
                Assertion_Failed = true;
            }
            catch (Exception)
            {
                Assertion_Failed = true;
            }
            if (Assertion_Failed)
            {
                PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception loGeneral_Exception = new Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod());
                throw loGeneral_Exception;
            }


            #region "Insert_Phone_Number_1"
            try
            {
                // The fax uses the same phone-table insert as the primary and alternate numbers.
                // The returned ID is stored as Fax_Number_ID.
                Fax_ID = PPDB_DAL.Makers.PPDB_DAL_Contact_Maker.insert_Phone_Number_1(MyConn, null, Area_Code, Phone_Number, Ext, Phone_Title);
                Return_Structure.Fax_Number_ID = Fax_ID;

            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception e)
            {
                // A failure of the shared phone insert is reported with the phone exception type,
                // not a fax-specific one.
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Phone_Number("SQL Exception Encountered. - " + e.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception e)
            {
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Phone_Number("SQL Exception Encountered. - " + e.Message.ToString());
            }
            catch (Exception e)
            {
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Phone_Number("General Exception Encountered. - " + e.Message.ToString());
            }

            // For example, a return of -2 throws here, and the fax link procedure is never called.
            if (Fax_ID < 0)
            {
                Return_Message.Append("1");
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Phone_Number("Unable to insert phone number into the system. The Transaction was rolled back.");
            }
            #endregion
            #region "Insert_Phone_Number_0"
            try
            {
                // The fax link procedure receives Fax_ID as its phone number ID parameter, tying
                // the shared phone row to the contact as a fax.
                Contact_Fax_Number_ID = PPDB_DAL.Makers.PPDB_DAL_Contact_Maker.insert_Contact_Fax_Number_1(MyConn, null, Contact_ID, Fax_ID);
                Return_Structure.Contact_Fax_Number_ID = Contact_Fax_Number_ID;

            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception e)
            {
                // Link failures here get the fax-specific type PPDB_DAL_Insert_Contact_Fax_Number.
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Contact_Fax_Number("SQL Exception Encountered. - " + e.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception e)
            {
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Contact_Fax_Number("SQL Exception Encountered. - " + e.Message.ToString());
            }
            catch (Exception e)
            {
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Contact_Fax_Number("General Exception Encountered. - " + e.Message.ToString());
            }

            // A negative fax link ID throws. The message text matches the phone insert failure, so
            // only the exception type shows which step failed.
            if (Contact_Fax_Number_ID < 0)
            {
                Return_Message.Append("|2");
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Contact_Fax_Number("Unable to insert phone number into the system. The Transaction was rolled back.");
            }
            #endregion
            Return_Structure.Return_Message = Return_Message.ToString();
            return Return_Structure;


        }

        /// <summary>
        /// Stores an alternate phone number and links it to Contact_ID through the alternate link
        /// procedure. It follows the same order and sign rules as the primary phone method.
        /// </summary>
        public PPDB_DAL.Structs.Insert_Return_Objects.Contact.Create_Contact_Alternate_Phone_Number_Return_Structure Construct_Contact_Alternate_Phone_Number(int Contact_ID, string Area_Code, string Phone_Number, string Ext, string Phone_Title)
        {
            int Alternate_Phone_ID = 0;
            int Contact_Alternate_Phone_Number_ID = 0;

            PPDB_DAL.Structs.Insert_Return_Objects.Contact.Create_Contact_Alternate_Phone_Number_Return_Structure Return_Structure = new Structs.Insert_Return_Objects.Contact.Create_Contact_Alternate_Phone_Number_Return_Structure();
            StringBuilder Return_Message = new StringBuilder();
            bool Assertion_Failed = false;
            try
            {
                // The existence check runs before any insert, so an unknown contact leaves no
                // phone row behind.
                if (PPDB_DAL.Enums.Assertion_Check.DoesNotExist == PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Contact_ID(Contact_ID))
                    Assertion_Failed = true;
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Contact_ID_Exception)
            {
                Assertion_Failed = true;
            }
            catch (Exception)
            {
                Assertion_Failed = true;
            }
            if (Assertion_Failed)
            {
                PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception loGeneral_Exception = new Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod());
                throw loGeneral_Exception;
            }


            #region "Insert_Phone_Number_1"
            try
            {
                // The new phone ID goes into Phone_Number_ID, the same field name the primary
                // phone structure uses.
                Alternate_Phone_ID = PPDB_DAL.Makers.PPDB_DAL_Contact_Maker.insert_Phone_Number_1(MyConn, null, Area_Code, Phone_Number, Ext, Phone_Title);
                Return_Structure.Phone_Number_ID = Alternate_Phone_ID;

            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception e)
            {
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Phone_Number("SQL Exception Encountered. - " + e.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception e)
            {
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Phone_Number("SQL Exception Encountered. - " + e.Message.ToString());
            }
            catch (Exception e)
            {
                // Covers helper errors that are neither SQL wrapper type, such as an
                // ArgumentException for a connection that was not closed.
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Phone_Number("General Exception Encountered. - " + e.Message.ToString());
            }

            // A return value below 0 stops the method before the alternate link is attempted.
            if (Alternate_Phone_ID < 0)
            {
                Return_Message.Append("1");
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Phone_Number("Unable to insert phone number into the system. The Transaction was rolled back.");
            }
            #endregion
            #region "Insert_Phone_Number_0"
            try
            {

                // Links the phone row from the step above to the contact as an alternate number,
                // passing Alternate_Phone_ID as the procedure's phone number ID.
                Contact_Alternate_Phone_Number_ID = PPDB_DAL.Makers.PPDB_DAL_Contact_Maker.insert_Contact_Alternate_Phone_Number_1(MyConn, null, Contact_ID, Alternate_Phone_ID);
                Return_Structure.Contact_Alternate_Phone_Number_ID = Contact_Alternate_Phone_Number_ID;

            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception e)
            {
                // Link failures use PPDB_DAL_Insert_Contact_Alternate_Phone_Number, which is
                // separate from the phone insert's exception type.
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Contact_Alternate_Phone_Number("SQL Exception Encountered. - " + e.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception e)
            {
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Contact_Alternate_Phone_Number("SQL Exception Encountered. - " + e.Message.ToString());
            }
            catch (Exception e)
            {
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Contact_Alternate_Phone_Number("General Exception Encountered. - " + e.Message.ToString());
            }

            // A negative link ID throws. The caller gets no IDs, even though the phone insert
            // returned one.
            if (Contact_Alternate_Phone_Number_ID < 0)
            {
                Return_Message.Append("|2");
                throw new PPDB_DAL.Exceptions.Insert.Contact.PPDB_DAL_Insert_Contact_Alternate_Phone_Number("Unable to insert phone number into the system. The Transaction was rolled back.");
            }
            #endregion
            Return_Structure.Return_Message = Return_Message.ToString();
            return Return_Structure;
        }
        /// <param name="Address_Street_Number_1">Int</param>
        /// <param name="Address_Street_Name_2">string</param>
        /// <param name="Address_Street_Sub_Number_3">string</param>
        /// <param name="Address_City_4">string</param>
        /// <param name="Address_State_5">string</param>
        /// <param name="Address_Post_Code_6">Int</param>
        /// <param name="Address_Post_Sub_Code_7">Int</param>
        /// <param name="Address_Country_8">string</param>
        /// <param name="Address_Note_9">string</param>
        /// <param name="Address_Title_10">string</param>
        /// <returns>Int</returns>
        private static int insert_Address_1(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, int Address_Street_Number_1, string Address_Street_Name_2, string Address_Street_Sub_Number_3, string Address_City_4, string Address_State_5, int Address_Post_Code_6, int Address_Post_Sub_Code_7, string Address_Country_8, string Address_Note_9, string Address_Title_10) {
	
	            // Runs the stored procedure insert_Address_1 and returns its RETURN status as the
	            // new address ID. The connection must be non-null and Closed. The helper opens it,
	            // executes once and closes it, leaving it ready for the next helper call on the
	            // same connection.
	            int lnReturn_Value=0;
	            System.Data.SqlClient.SqlCommand loCommand=null;
            
                // Checked before State is read, so a missing connection gives an ArgumentException
                // rather than a NullReferenceException at the state test.
                if (connection == null) {
		                throw new System.ArgumentException("The connection object cannot be null");
                    
	            }
	            	
	            // Only the Closed state is accepted. Open, Connecting, Executing, Fetching and
	            // Broken all go to the else branch and throw.
	            if (connection.State == System.Data.ConnectionState.Closed) {
	              connection.Open();
		             // The command names a stored procedure rather than SQL text and is bound to
		             // the connection that was just opened.
		             loCommand = new System.Data.SqlClient.SqlCommand("insert_Address_1", connection);
	              loCommand.CommandType = System.Data.CommandType.StoredProcedure;
                

                //return value
                loCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                // The ReturnValue direction makes ADO.NET fill this parameter with the procedure's
                // RETURN status after execution. The 0 assigned next is overwritten then.
                loCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                loCommand.Parameters["@RETURN_VALUE"].Value = lnReturn_Value;

                //int Address_Street_Number_1
                loCommand.Parameters.Add("@Address_Street_Number_1",SqlDbType.Int, 0);
                // Int parameters are declared with size 0, since a size only matters for
                // variable-length types such as VarChar.
                loCommand.Parameters["@Address_Street_Number_1"].Direction = ParameterDirection.Input;
                loCommand.Parameters["@Address_Street_Number_1"].Value = Address_Street_Number_1;
                //string Address_Street_Name_2
                loCommand.Parameters.Add("@Address_Street_Name_2",SqlDbType.VarChar, 100);
                // The VarChar sizes declared here are 100 for street name, city, state, country
                // and title, 50 for the sub number, and 255 for the note.
                loCommand.Parameters["@Address_Street_Name_2"].Direction = ParameterDirection.Input;
                loCommand.Parameters["@Address_Street_Name_2"].Value = Address_Street_Name_2;
                //string Address_Street_Sub_Number_3
                loCommand.Parameters.Add("@Address_Street_Sub_Number_3",SqlDbType.VarChar, 50);
                loCommand.Parameters["@Address_Street_Sub_Number_3"].Direction = ParameterDirection.Input;
                loCommand.Parameters["@Address_Street_Sub_Number_3"].Value = Address_Street_Sub_Number_3;
                //string Address_City_4
                loCommand.Parameters.Add("@Address_City_4",SqlDbType.VarChar, 100);
                loCommand.Parameters["@Address_City_4"].Direction = ParameterDirection.Input;
                loCommand.Parameters["@Address_City_4"].Value = Address_City_4;
                //string Address_State_5
                loCommand.Parameters.Add("@Address_State_5",SqlDbType.VarChar, 100);
                loCommand.Parameters["@Address_State_5"].Direction = ParameterDirection.Input;
                loCommand.Parameters["@Address_State_5"].Value = Address_State_5;
                //int Address_Post_Code_6
                loCommand.Parameters.Add("@Address_Post_Code_6",SqlDbType.Int, 0);
                loCommand.Parameters["@Address_Post_Code_6"].Direction = ParameterDirection.Input;
                loCommand.Parameters["@Address_Post_Code_6"].Value = Address_Post_Code_6;
                //int Address_Post_Sub_Code_7
                loCommand.Parameters.Add("@Address_Post_Sub_Code_7",SqlDbType.Int, 0);
                loCommand.Parameters["@Address_Post_Sub_Code_7"].Direction = ParameterDirection.Input;
                loCommand.Parameters["@Address_Post_Sub_Code_7"].Value = Address_Post_Sub_Code_7;
                //string Address_Country_8
                loCommand.Parameters.Add("@Address_Country_8",SqlDbType.VarChar, 100);
                loCommand.Parameters["@Address_Country_8"].Direction = ParameterDirection.Input;
                loCommand.Parameters["@Address_Country_8"].Value = Address_Country_8;
                //string Address_Note_9
                loCommand.Parameters.Add("@Address_Note_9",SqlDbType.VarChar, 255);
                loCommand.Parameters["@Address_Note_9"].Direction = ParameterDirection.Input;
                loCommand.Parameters["@Address_Note_9"].Value = Address_Note_9;
                //string Address_Title_10
                loCommand.Parameters.Add("@Address_Title_10",SqlDbType.VarChar, 100);
                loCommand.Parameters["@Address_Title_10"].Direction = ParameterDirection.Input;
                loCommand.Parameters["@Address_Title_10"].Value = Address_Title_10;

	              // Every caller in this file passes null for table, so ExecuteNonQuery below is
	              // the branch taken. The ExecuteReader branch has no catch that wraps errors into
	              // PPDB_DAL exceptions.
	              if (table != null) {
                    loCommand.ExecuteReader();
                }
                else {
                    try {
		                    loCommand.ExecuteNonQuery();
                        
                    }
                    catch (System.Data.SqlClient.SqlException e) {
                        // SqlException becomes PPDB_DAL_SQL_Exception with the server message
                        // appended. Construct_Contact_Address turns it into
                        // PPDB_DAL_Insert_Address.
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + e.Message.ToString());
			                    
	                    }

                    catch (Exception e) {
                        // Any other exception during execution becomes
                        // PPDB_DAL_UNKNOWN_SQL_Exception, keeping only the original message text.
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + e.Message.ToString());
			                    
	                    }
                    finally {
                        // Closes the connection whether execution succeeded or threw, so the
                        // caller's next helper finds it Closed.
                        connection.Close();
                    }
	              }
 
	              // This Close also covers the ExecuteReader branch. Closing a SqlConnection that
	              // is already closed has no effect.
	              connection.Close();
                // Read after execution. The cast expects the procedure to have set an int return
                // status. For example, a RETURN of 57 yields 57 here as the address ID, and a
                // negative value is passed up for the caller to treat as failure.
                lnReturn_Value = (int)(loCommand.Parameters["@RETURN_VALUE"].Value);
	              return lnReturn_Value;
                
	            }
	            else {
		                // Thrown when the connection was not Closed on entry, for example if
		                // another caller left it open.
		                throw new System.ArgumentException("The connection must be closed when calling this method.");
                    
	            }
	
            
        }

        /// <param name="Contact_ID_1">Int</param>
        /// <param name="Address_ID_2">Int</param>
        /// <returns>Int</returns>
        private static int insert_Contact_Address_1(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, int Contact_ID_1, int Address_ID_2) {
	
	            // Runs insert_Contact_Address_1 with a contact ID and an address ID and returns
	            // the procedure's RETURN status as the link ID. Everything after Open sits inside
	            // try/finally, so the connection is closed even if building the command or its
	            // parameters throws.
	            int lnReturn_Value=0;
	            System.Data.SqlClient.SqlCommand loCommand=null;
            
                // A null connection is rejected before its State is read.
                if (connection == null) {
		                throw new System.ArgumentException("The connection object cannot be null");
                    
	            }
	            	
	            // Only a Closed connection is accepted; any other state throws ArgumentException
	            // in the else branch.
	            if (connection.State == System.Data.ConnectionState.Closed) {
	              connection.Open();
	              try
	              {
		             loCommand = new System.Data.SqlClient.SqlCommand("insert_Contact_Address_1", connection);
	              loCommand.CommandType = System.Data.CommandType.StoredProcedure;
                

                //return value
                loCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                // The RETURN status of the procedure arrives in this parameter after execution and
                // replaces the 0 assigned next.
                loCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                loCommand.Parameters["@RETURN_VALUE"].Value = lnReturn_Value;

                //int Contact_ID_1
                loCommand.Parameters.Add("@Contact_ID_1",SqlDbType.Int, 0);
                loCommand.Parameters["@Contact_ID_1"].Direction = ParameterDirection.Input;
                loCommand.Parameters["@Contact_ID_1"].Value = Contact_ID_1;
                //int Address_ID_2
                loCommand.Parameters.Add("@Address_ID_2",SqlDbType.Int, 0);
                loCommand.Parameters["@Address_ID_2"].Direction = ParameterDirection.Input;
                // The address ID that insert_Address_1 returned is passed through unchanged. This
                // procedure gets no address text, only the two IDs.
                loCommand.Parameters["@Address_ID_2"].Value = Address_ID_2;

	              // Callers pass null, so execution takes the ExecuteNonQuery branch with its
	              // exception wrapping.
	              if (table != null) {
                    loCommand.ExecuteReader();
                }
                else {
                    try {
		                    loCommand.ExecuteNonQuery();
                        
                    }
                    catch (System.Data.SqlClient.SqlException e) {
                        // Construct_Contact_Address turns this into
                        // PPDB_DAL_Insert_Contact_Address.
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + e.Message.ToString());
			                    
	                    }

                    catch (Exception e) {
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + e.Message.ToString());
			                    
	                    }
	              }
 
	              }
	              finally
	              {
	                  // The single finally covers both branches and any error while setting up the
	                  // command, so the connection is always closed once it has been opened here.
	                  connection.Close();
	              }
                // Read only after the connection is closed. A negative value is passed up for
                // Construct_Contact_Address to treat as a failed link.
                lnReturn_Value = (int)(loCommand.Parameters["@RETURN_VALUE"].Value);
	              return lnReturn_Value;
                
	            }
	            else {
		                // Thrown when the connection was not Closed on entry.
		                throw new System.ArgumentException("The connection must be closed when calling this method.");
                    
	            }
	
            
        }

        /// <param name="Contact_ID_1">Int</param>
        /// <param name="Phone_Number__ID_2">Int</param>
        /// <returns>Int</returns>
        private static int insert_Contact_Alternate_Phone_Number_1(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, int Contact_ID_1, int Phone_Number__ID_2) {
	
	            // Runs insert_Contact_Alternate_Phone_Number_1 to link a phone row to a contact as
	            // an alternate number, returning the procedure's RETURN status. It follows the
	            // same open, execute, close sequence as the other link helpers, with the close in
	            // a finally.
	            int lnReturn_Value=0;
	            System.Data.SqlClient.SqlCommand loCommand=null;
            
                if (connection == null) {
		                throw new System.ArgumentException("The connection object cannot be null");
                    
	            }
	            	
	            // The connection must be Closed on entry; Construct_Contact_Alternate_Phone_Number
	            // relies on insert_Phone_Number_1 having closed it just before.
	            if (connection.State == System.Data.ConnectionState.Closed) {
	              connection.Open();
	              try
	              {
		             loCommand = new System.Data.SqlClient.SqlCommand("insert_Contact_Alternate_Phone_Number_1", connection);
	              loCommand.CommandType = System.Data.CommandType.StoredProcedure;
                

                //return value
                loCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                loCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                loCommand.Parameters["@RETURN_VALUE"].Value = lnReturn_Value;

                //int Contact_ID_1
                loCommand.Parameters.Add("@Contact_ID_1",SqlDbType.Int, 0);
                loCommand.Parameters["@Contact_ID_1"].Direction = ParameterDirection.Input;
                loCommand.Parameters["@Contact_ID_1"].Value = Contact_ID_1;
                //int Phone_Number__ID_2
                loCommand.Parameters.Add("@Phone_Number__ID_2",SqlDbType.Int, 0);
                loCommand.Parameters["@Phone_Number__ID_2"].Direction = ParameterDirection.Input;
                // The parameter name @Phone_Number__ID_2 has a double underscore and must match
                // the stored procedure's declared parameter name.
                loCommand.Parameters["@Phone_Number__ID_2"].Value = Phone_Number__ID_2;

	              if (table != null) {
                    loCommand.ExecuteReader();
                }
                else {
                    try {
		                    loCommand.ExecuteNonQuery();
                        
                    }
                    catch (System.Data.SqlClient.SqlException e) {
                        // Construct_Contact_Alternate_Phone_Number turns this into
                        // PPDB_DAL_Insert_Contact_Alternate_Phone_Number.
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + e.Message.ToString());
			                    
	                    }

                    catch (Exception e) {
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + e.Message.ToString());
			                    
	                    }
	              }
 
	              }
	              finally
	              {
	                  // Runs on success and on failure, leaving the connection Closed for the next
	                  // call.
	                  connection.Close();
	              }
                // The returned value becomes Contact_Alternate_Phone_Number_ID; the caller treats
                // negative values as failure.
                lnReturn_Value = (int)(loCommand.Parameters["@RETURN_VALUE"].Value);
	              return lnReturn_Value;
                
	            }
	            else {
		                throw new System.ArgumentException("The connection must be closed when calling this method.");
                    
	            }
	
            
        }


        /// <param name="Contact_ID_1">Int</param>
        /// <param name="Phone_Number_ID_2">Int</param>
        /// <returns>Int</returns>
        private static int insert_Contact_Fax_Number_1(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, int Contact_ID_1, int Phone_Number_ID_2) {
	
	            // Runs insert_Contact_Fax_Number_1 to link a phone row to a contact as a fax,
	            // returning the procedure's RETURN status. Its parameter set matches the primary
	            // phone link helper; only the procedure name differs.
	            int lnReturn_Value=0;
	            System.Data.SqlClient.SqlCommand loCommand=null;
            
                if (connection == null) {
		                throw new System.ArgumentException("The connection object cannot be null");
                    
	            }
	            	
	            // Only a Closed connection is opened. In any other state the else branch throws
	            // before a command is created.
	            if (connection.State == System.Data.ConnectionState.Closed) {
	              connection.Open();
	              try
	              {
		             loCommand = new System.Data.SqlClient.SqlCommand("insert_Contact_Fax_Number_1", connection);
	              loCommand.CommandType = System.Data.CommandType.StoredProcedure;
                

                //return value
                loCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                loCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                loCommand.Parameters["@RETURN_VALUE"].Value = lnReturn_Value;

                //int Contact_ID_1
                loCommand.Parameters.Add("@Contact_ID_1",SqlDbType.Int, 0);
                loCommand.Parameters["@Contact_ID_1"].Direction = ParameterDirection.Input;
                loCommand.Parameters["@Contact_ID_1"].Value = Contact_ID_1;
                //int Phone_Number_ID_2
                loCommand.Parameters.Add("@Phone_Number_ID_2",SqlDbType.Int, 0);
                loCommand.Parameters["@Phone_Number_ID_2"].Direction = ParameterDirection.Input;
                // Receives the Fax_ID returned by insert_Phone_Number_1, passed under the name
                // @Phone_Number_ID_2.
                loCommand.Parameters["@Phone_Number_ID_2"].Value = Phone_Number_ID_2;

	              if (table != null) {
                    loCommand.ExecuteReader();
                }
                else {
                    try {
		                    loCommand.ExecuteNonQuery();
                        
                    }
                    catch (System.Data.SqlClient.SqlException e) {
                        // Construct_Contact_Fax_Number turns this into
                        // PPDB_DAL_Insert_Contact_Fax_Number.
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + e.Message.ToString());
			                    
	                    }

                    catch (Exception e) {
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + e.Message.ToString());
			                    
	                    }
	              }
 
	              }
	              finally
	              {
	                  // The finally closes the connection whichever branch ran and whether or not
	                  // it threw.
	                  connection.Close();
	              }
                // The returned value becomes Contact_Fax_Number_ID; negative values make the
                // caller throw.
                lnReturn_Value = (int)(loCommand.Parameters["@RETURN_VALUE"].Value);
	              return lnReturn_Value;
                
	            }
	            else {
		                throw new System.ArgumentException("The connection must be closed when calling this method.");
                    
	            }
	
            
        }

        /// <param name="Contact_ID_1">Int</param>
        /// <param name="Phone_Number_ID_2">Int</param>
        /// <returns>Int</returns>
        private static int insert_Contact_Primary_Phone_Number_1(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, int Contact_ID_1, int Phone_Number_ID_2) {
	
	            // Runs insert_Contact_Primary_Phone_Number_1 to link a phone row to a contact as
	            // its primary number, returning the procedure's RETURN status. It follows the same
	            // closed-on-entry, closed-on-exit rule as every helper here.
	            int lnReturn_Value=0;
	            System.Data.SqlClient.SqlCommand loCommand=null;
            
                if (connection == null) {
		                throw new System.ArgumentException("The connection object cannot be null");
                    
	            }
	            	
	            // The connection must be Closed on entry. Construct_Contact_Primary_Phone_Number
	            // meets this because insert_Phone_Number_1 closes it before returning.
	            if (connection.State == System.Data.ConnectionState.Closed) {
	              connection.Open();
	              try
	              {
		             loCommand = new System.Data.SqlClient.SqlCommand("insert_Contact_Primary_Phone_Number_1", connection);
	              loCommand.CommandType = System.Data.CommandType.StoredProcedure;
                

                //return value
                loCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                loCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                loCommand.Parameters["@RETURN_VALUE"].Value = lnReturn_Value;

                //int Contact_ID_1
                loCommand.Parameters.Add("@Contact_ID_1",SqlDbType.Int, 0);
                loCommand.Parameters["@Contact_ID_1"].Direction = ParameterDirection.Input;
                loCommand.Parameters["@Contact_ID_1"].Value = Contact_ID_1;
                //int Phone_Number_ID_2
                loCommand.Parameters.Add("@Phone_Number_ID_2",SqlDbType.Int, 0);
                loCommand.Parameters["@Phone_Number_ID_2"].Direction = ParameterDirection.Input;
                // Receives Primary_Phone_ID from the preceding phone insert.
                loCommand.Parameters["@Phone_Number_ID_2"].Value = Phone_Number_ID_2;

	              if (table != null) {
                    loCommand.ExecuteReader();
                }
                else {
                    try {
		                    loCommand.ExecuteNonQuery();
                        
                    }
                    catch (System.Data.SqlClient.SqlException e) {
                        // Construct_Contact_Primary_Phone_Number turns this into
                        // PPDB_DAL_Insert_Contact_Primary_Phone_Number.
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + e.Message.ToString());
			                    
	                    }

                    catch (Exception e) {
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + e.Message.ToString());
			                    
	                    }
	              }
 
	              }
	              finally
	              {
	                  // Closes the connection on every path after Open.
	                  connection.Close();
	              }
                // A negative return status here makes the caller throw; otherwise it becomes
                // Contact_Primary_Phone_Number_ID.
                lnReturn_Value = (int)(loCommand.Parameters["@RETURN_VALUE"].Value);
	              return lnReturn_Value;
                
	            }
	            else {
		                throw new System.ArgumentException("The connection must be closed when calling this method.");
                    
	            }
	
            
        }


        /// <param name="Phone_Area_Code_2">string</param>
        /// <param name="Phone_Number_3">string</param>
        /// <param name="Phone_Ext_4">string</param>
        /// <param name="Phone_Title_5">string</param>
        /// <returns>Int</returns>
        private static int insert_Phone_Number_1(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, string Phone_Area_Code_2, string Phone_Number_3, string Phone_Ext_4, string Phone_Title_5) {
	
	            // Runs insert_Phone_Number_1 and returns its RETURN status as the new phone row
	            // ID. The primary, fax and alternate methods all use this one insert. As in
	            // insert_Address_1, Open and command setup sit outside any try, and the connection
	            // is closed by the inner finally and again after the branch.
	            int lnReturn_Value=0;
	            System.Data.SqlClient.SqlCommand loCommand=null;
            
                if (connection == null) {
		                throw new System.ArgumentException("The connection object cannot be null");
                    
	            }
	            	
	            // Only a Closed connection is opened here; any other state goes to the else
	            // branch.
	            if (connection.State == System.Data.ConnectionState.Closed) {
	              connection.Open();
		             loCommand = new System.Data.SqlClient.SqlCommand("insert_Phone_Number_1", connection);
	              loCommand.CommandType = System.Data.CommandType.StoredProcedure;
                

                //return value
                loCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                // ADO.NET fills this ReturnValue parameter after execution, replacing the 0
                // assigned next.
                loCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                loCommand.Parameters["@RETURN_VALUE"].Value = lnReturn_Value;

                //string Phone_Area_Code_2
                loCommand.Parameters.Add("@Phone_Area_Code_2",SqlDbType.VarChar, 5);
                // The declared VarChar sizes are 5 for area code, 10 for number and extension, and
                // 50 for title.
                loCommand.Parameters["@Phone_Area_Code_2"].Direction = ParameterDirection.Input;
                loCommand.Parameters["@Phone_Area_Code_2"].Value = Phone_Area_Code_2;
                //string Phone_Number_3
                loCommand.Parameters.Add("@Phone_Number_3",SqlDbType.VarChar, 10);
                loCommand.Parameters["@Phone_Number_3"].Direction = ParameterDirection.Input;
                loCommand.Parameters["@Phone_Number_3"].Value = Phone_Number_3;
                //string Phone_Ext_4
                loCommand.Parameters.Add("@Phone_Ext_4",SqlDbType.VarChar, 10);
                loCommand.Parameters["@Phone_Ext_4"].Direction = ParameterDirection.Input;
                loCommand.Parameters["@Phone_Ext_4"].Value = Phone_Ext_4;
                //string Phone_Title_5
                loCommand.Parameters.Add("@Phone_Title_5",SqlDbType.VarChar, 50);
                loCommand.Parameters["@Phone_Title_5"].Direction = ParameterDirection.Input;
                loCommand.Parameters["@Phone_Title_5"].Value = Phone_Title_5;

	              // All three Construct methods pass null, so ExecuteNonQuery is the branch used.
	              if (table != null) {
                    loCommand.ExecuteReader();
                }
                else {
                    try {
		                    loCommand.ExecuteNonQuery();
                        
                    }
                    catch (System.Data.SqlClient.SqlException e) {
                        // SQL errors become PPDB_DAL_SQL_Exception. Each Construct method then
                        // rewraps it as PPDB_DAL_Insert_Phone_Number.
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + e.Message.ToString());
			                    
	                    }

                    catch (Exception e) {
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + e.Message.ToString());
			                    
	                    }
                    finally {
                        // Closes the connection after ExecuteNonQuery whether it succeeded or
                        // threw.
                        connection.Close();
                    }
	              }
 
	              // Also closes the connection after the ExecuteReader branch. On the other branch
	              // the connection is already closed and this call has no effect.
	              connection.Close();
                lnReturn_Value = (int)(loCommand.Parameters["@RETURN_VALUE"].Value);
	              // A negative result reaches the Construct method, which throws before running
	              // any link procedure.
	              return lnReturn_Value;
                
	            }
	            else {
		                // Thrown when the connection was not Closed on entry, before any command
		                // is built.
		                throw new System.ArgumentException("The connection must be closed when calling this method.");
                    
	            }
	
            
        }

    }
}
