/*
 * Updates single columns in broker-related and system-settings records of the PPDB database. Most
 * public methods first confirm that each record ID they are given exists by calling
 * Data_Integrity_Checker, and turn any failed or throwing check into one
 * PPDB_DAL_General_Assertion_Failure_Exception. Only then do they call a per-table helper of this
 * partial class, passing the shared MyConn connection. Any exception from the helper is rethrown
 * as a method-specific exception that carries only the original message text. On success a new
 * return structure is handed back with Return_Message taken from a StringBuilder;
 * Update_Broker_Name follows the same path without the existence checks.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using PPDB_DAL.Exceptions.Insert.Broker;

namespace PPDB_DAL.Makers
{
    /// <summary>
    /// Generic class that allows INSERTS to be performed
    /// </summary>
    public partial class PPDB_DAL_Broker_Maker
    {
        /// <summary>
        /// One SqlConnection object per maker instance, built from a fixed connection string when
        /// the object is constructed. Every update method on this instance hands this same object
        /// to its helper, so all calls made through one maker work through one connection object.
        /// </summary>
        private SqlConnection MyConn = new SqlConnection("user id=sa;password=<password>;initial catalog=PPDB;data source=127.0.0.1\\PPDB;Connect Timeout=30");

        private DataTable MyTable = new DataTable();

        /// <summary>
        /// The body is empty. The field initializers have already created MyConn and MyTable by the
        /// time it runs, so a new maker is ready for any update method right away.
        /// </summary>
        public PPDB_DAL_Broker_Maker()
        {
        }


        /// <summary>
        /// UPDATE Method Table: System_Settings
        ///     Parameter    SQLServerDataType
        ///                  
        ///     @System_Settings_ID int
        ///     @Tax_Center_ID int
        /// </summary>
        /// <param name="System_Settings_ID"></param>
        /// <param name="Tax_Center_ID"></param>
        /// <returns>Update_System_Settings_Purchasing_Tax_Return_Structure</returns>
        public PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_System_Settings_Purchasing_Tax_Return_Structure Update_System_Settings_Purchasing_Tax(
                int System_Settings_ID,
                int Tax_Center_ID
            )
        {
            // The result object is created before any check. If a check or the update fails, the
            // method throws and this object is dropped, so callers only ever receive a result for
            // an update that completed.
            PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_System_Settings_Purchasing_Tax_Return_Structure my_result = new PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_System_Settings_Purchasing_Tax_Return_Structure();
            // Source of Return_Message. Nothing in this method appends to it, so the returned
            // message is exactly what ToString yields for a builder that was never written to.
            StringBuilder my_error = new StringBuilder();
            // Holds the outcome of the current existence check. The second check overwrites it, so
            // the first result must be acted on, as the if below does, before the second check
            // runs.
            PPDB_DAL.Enums.Assertion_Check my_check;

            // Integerity checks
            try
            {
                // Asks whether System_Settings_ID names an existing record. A thrown exception
                // counts as a negative answer, so a database error during the check reaches the
                // caller as an invalid-ID assertion rather than as a SQL error.
                my_check = PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_System_Settings_ID((int)System_Settings_ID);
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_System_Settings_ID_Exception)
            {
                // The checker's own exception is caught before the general one because C# rejects
                // a specific catch clause placed after catch (Exception). Both branches set the
                // same value.
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }
            catch (Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }

            // Only DoesNotExist stops the method; any other Assertion_Check value returned by the
            // checker lets it go on to the next check.
            if (my_check == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
            {
                // Thrown outside every try block, so it reaches the caller directly and is not
                // rewrapped by the catches around the update. GetCurrentMethod().ToString()
                // appends the method's return type, name and parameter types, which is the only
                // part of this shared message that tells which method failed.
                throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
            }

            // Runs only after the first ID passed. Example: System_Settings_ID 3 exists and
            // Tax_Center_ID 40 does not, so the first check passes, this one yields DoesNotExist,
            // the exception below is thrown, and the update is never attempted.
            try
            {
                my_check = PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Tax_Center_ID((int)Tax_Center_ID);
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Tax_Center_ID_Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }
            catch (Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }

            if (my_check == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
            {
                throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
            }


            // UPDATE the record
            try
            {
                // Performs the write through the shared MyConn, with null as the second argument.
                // It is reached only when both IDs passed their checks, and its own exceptions are
                // sorted by the catches that follow.
                update_System_Settings_Purchasing_Tax_Center_1(MyConn, null, System_Settings_ID, Tax_Center_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception my_sql_ex)
            {
                // The new exception is built from the message string alone. Callers see this
                // method's exception type and the original text with a prefix, but not the
                // original exception object or its type.
                throw new PPDB_DAL_Update_System_Settings_Purchasing_Tax_Exception("SQL Exception Encountered. - " + my_sql_ex.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception my_unknown_sql_ex)
            {
                // The unknown-SQL exception gets the same "SQL Exception Encountered" prefix as
                // the known SQL exception. From the message alone the two cannot be told apart.
                throw new PPDB_DAL_Update_System_Settings_Purchasing_Tax_Exception("SQL Exception Encountered. - " + my_unknown_sql_ex.Message.ToString());
            }
            catch (Exception my_ex)
            {
                // Any other failure, for example one not raised as a PPDB_DAL SQL exception, gets
                // the "General Exception Encountered" prefix instead. It is still rethrown as the
                // same method-specific type.
                throw new PPDB_DAL_Update_System_Settings_Purchasing_Tax_Exception("General Exception Encountered. - " + my_ex.Message.ToString());
            }

            // Set the return value
            my_result.Return_Message = my_error.ToString();

            // Reached only when both checks passed and the helper returned without throwing.
            return my_result;
        }

        /// <summary>
        /// UPDATE Method Table: Broker_Actions
        ///     Parameter    SQLServerDataType
        ///                  
        ///     @Broker_Actions_ID int
        ///     @Status_ID int
        /// </summary>
        /// <param name="Broker_Actions_ID"></param>
        /// <param name="Status_ID"></param>
        /// <returns>Update_Broker_Actions_Customer_Order_After_PO_Generation_Return_Structure</returns>
        public PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Actions_Customer_Order_After_PO_Generation_Return_Structure Update_Broker_Actions_Customer_Order_After_PO_Generation(
                int Broker_Actions_ID,
                int Status_ID
            )
        {
            // Same pattern as the system-settings update: create the result, check both IDs in
            // turn, update, then return.
            PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Actions_Customer_Order_After_PO_Generation_Return_Structure my_result = new PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Actions_Customer_Order_After_PO_Generation_Return_Structure();
            StringBuilder my_error = new StringBuilder();
            PPDB_DAL.Enums.Assertion_Check my_check;

            // Integerity checks
            try
            {
                // Broker_Actions_ID is checked with Exists_Broker_Action_ID. Its dedicated
                // exception and any other exception both count as the record not existing.
                my_check = PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Broker_Action_ID((int)Broker_Actions_ID);
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Broker_Action_ID_Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }
            catch (Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }

            // A missing Broker_Actions_ID stops the method here, before Status_ID is looked at.
            // The caller gets the general assertion exception whichever of the two IDs was wrong.
            if (my_check == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
            {
                throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
            }

            try
            {
                // Status_ID must pass Exists_Invoice_Status_ID. The vendor PO printing update
                // below applies the same check to its Status_ID.
                my_check = PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Invoice_Status_ID((int)Status_ID);
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Invoice_Status_ID_Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }
            catch (Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }

            if (my_check == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
            {
                throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
            }


            // UPDATE the record
            try
            {
                // Validation here matches Update_Broker_Actions_Vendor_POs_After_Printing exactly.
                // The two methods differ in the helper they call and the type of the result they
                // return.
                PPDB_DAL_update_Broker_Actions_Order_After_PO_Generation_1(MyConn, null, Broker_Actions_ID, Status_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception my_sql_ex)
            {
                // PPDB_DAL_Update_Broker_Actions_Exception is also thrown by the vendor PO
                // printing update. The exception type alone does not show which of the two
                // Broker_Actions updates failed.
                throw new PPDB_DAL_Update_Broker_Actions_Exception("SQL Exception Encountered. - " + my_sql_ex.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception my_unknown_sql_ex)
            {
                throw new PPDB_DAL_Update_Broker_Actions_Exception("SQL Exception Encountered. - " + my_unknown_sql_ex.Message.ToString());
            }
            catch (Exception my_ex)
            {
                // The message of the caught exception is kept behind the "General Exception
                // Encountered" prefix. Its stack trace is not attached to the new exception.
                throw new PPDB_DAL_Update_Broker_Actions_Exception("General Exception Encountered. - " + my_ex.Message.ToString());
            }

            // Set the return value
            my_result.Return_Message = my_error.ToString();

            // Only a fully successful update reaches this return; every failure path above leaves
            // the method by throwing.
            return my_result;
        }

        /// <summary>
        /// UPDATE Method Table: Broker_Actions
        ///     Parameter    SQLServerDataType
        ///                  
        ///     @Broker_Actions_ID int
        ///     @Status_ID int
        /// </summary>
        /// <param name="Broker_Actions_ID"></param>
        /// <param name="Status_ID"></param>
        /// <returns>Update_Broker_Actions_Vendor_Order_After_POs_Printed_Return_Structure</returns>
        public PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Actions_Vendor_Order_After_POs_Printed_Return_Structure Update_Broker_Actions_Vendor_POs_After_Printing(
                int Broker_Actions_ID,
                int Status_ID
            )
        {
            // Returns Update_Broker_Actions_Vendor_Order_After_POs_Printed_Return_Structure, whose
            // name differs from the method name Update_Broker_Actions_Vendor_POs_After_Printing.
            PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Actions_Vendor_Order_After_POs_Printed_Return_Structure my_result = new PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Actions_Vendor_Order_After_POs_Printed_Return_Structure();
            StringBuilder my_error = new StringBuilder();
            PPDB_DAL.Enums.Assertion_Check my_check;

            // Integerity checks
            try
            {
                // The same Broker_Actions_ID check as in the customer-order update. An exception
                // thrown while checking has the same effect as the record not existing.
                my_check = PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Broker_Action_ID((int)Broker_Actions_ID);
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Broker_Action_ID_Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }
            catch (Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }

            if (my_check == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
            {
                throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
            }

            try
            {
                // Status_ID is again validated as an invoice status through
                // Exists_Invoice_Status_ID and its matching exception.
                my_check = PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Invoice_Status_ID((int)Status_ID);
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Invoice_Status_ID_Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }
            catch (Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }

            // Example: Broker_Actions_ID 12 exists and Status_ID 0 fails the invoice-status check,
            // so this throws and the vendor PO helper is never called.
            if (my_check == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
            {
                throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
            }


            // UPDATE the record
            try
            {
                // Writes the new status through
                // PPDB_DAL_update_Broker_Actions_Vendor_PO_After_Printing_1, using the shared
                // MyConn and null as the second argument.
                PPDB_DAL_update_Broker_Actions_Vendor_PO_After_Printing_1(MyConn, null, Broker_Actions_ID, Status_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception my_sql_ex)
            {
                // Wrapped in PPDB_DAL_Update_Broker_Actions_Exception, the same type the
                // customer-order update throws.
                throw new PPDB_DAL_Update_Broker_Actions_Exception("SQL Exception Encountered. - " + my_sql_ex.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception my_unknown_sql_ex)
            {
                throw new PPDB_DAL_Update_Broker_Actions_Exception("SQL Exception Encountered. - " + my_unknown_sql_ex.Message.ToString());
            }
            catch (Exception my_ex)
            {
                throw new PPDB_DAL_Update_Broker_Actions_Exception("General Exception Encountered. - " + my_ex.Message.ToString());
            }

            // Set the return value
            my_result.Return_Message = my_error.ToString();

            // The result carries only Return_Message; no ID or row data from the update is placed
            // in it here.
            return my_result;
        }

        /// <summary>
        /// UPDATE Method Table: Broker_Default_Status
        ///     Parameter    SQLServerDataType
        ///                  
        ///     @Broker_Default_Status_ID int
        ///     @Status_ID int
        /// </summary>
        /// <param name="Broker_Default_Status_ID"></param>
        /// <param name="Status_ID"></param>
        /// <returns>Update_Broker_Default_Status_Invoice_PO_Status_Return_Structure</returns>
        public PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Default_Status_Invoice_PO_Status_Return_Structure Update_Broker_Default_Status_Invoice_PO(
                int Broker_Default_Status_ID,
                int Status_ID
            )
        {
            // First of seven Broker_Default_Status updates in this class. Each checks
            // Broker_Default_Status_ID, then one status ID, and wraps helper errors in
            // PPDB_DAL_Update_Broker_Default_Status_Exception.
            PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Default_Status_Invoice_PO_Status_Return_Structure my_result = new PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Default_Status_Invoice_PO_Status_Return_Structure();
            StringBuilder my_error = new StringBuilder();
            PPDB_DAL.Enums.Assertion_Check my_check;

            // Integerity checks
            try
            {
                // Exists_Broker_Default_Status_ID is the first check in every
                // Broker_Default_Status update, so an unknown Broker_Default_Status_ID is always
                // reported before the status argument is examined.
                my_check = PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Broker_Default_Status_ID((int)Broker_Default_Status_ID);
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Broker_Default_Status_ID_Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }
            catch (Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }

            if (my_check == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
            {
                throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
            }

            try
            {
                // For the invoice/PO column, Status_ID must pass Exists_Invoice_Status_ID.
                my_check = PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Invoice_Status_ID((int)Status_ID);
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Invoice_Status_ID_Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }
            catch (Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }

            if (my_check == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
            {
                throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
            }


            // UPDATE the record
            try
            {
                // Reached only after both checks. The helper gets the shared connection, null, and
                // the two IDs in the same order as this method's parameters.
                PPDB_DAL_update_Broker_Default_Status_Invoice_PO_Status_1(MyConn, null, Broker_Default_Status_ID, Status_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception my_sql_ex)
            {
                // All seven Broker_Default_Status updates throw this one exception type. The
                // caller has to know which method it called to know which column failed to update.
                throw new PPDB_DAL_Update_Broker_Default_Status_Exception("SQL Exception Encountered. - " + my_sql_ex.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception my_unknown_sql_ex)
            {
                throw new PPDB_DAL_Update_Broker_Default_Status_Exception("SQL Exception Encountered. - " + my_unknown_sql_ex.Message.ToString());
            }
            catch (Exception my_ex)
            {
                throw new PPDB_DAL_Update_Broker_Default_Status_Exception("General Exception Encountered. - " + my_ex.Message.ToString());
            }

            // Set the return value
            my_result.Return_Message = my_error.ToString();

            return my_result;
        }

        /// <summary>
        /// UPDATE Method Table: Broker_Default_Status
        ///     Parameter    SQLServerDataType
        ///                  
        ///     @Broker_Default_Status_ID int
        ///     @Status_ID int
        /// </summary>
        /// <param name="Broker_Default_Status_ID"></param>
        /// <param name="Status_ID"></param>
        /// <returns>Update_Broker_Default_Status_Credit_Memo_Status_Return_Structure</returns>
        public PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Default_Status_Credit_Memo_Status_Return_Structure Update_Broker_Default_Status_Credit_Memo(
                int Broker_Default_Status_ID,
                int Status_ID
            )
        {
            // Same structure as the invoice/PO update; only the status checker and the helper
            // differ.
            PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Default_Status_Credit_Memo_Status_Return_Structure my_result = new PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Default_Status_Credit_Memo_Status_Return_Structure();
            StringBuilder my_error = new StringBuilder();
            PPDB_DAL.Enums.Assertion_Check my_check;

            // Integerity checks
            try
            {
                // The Broker_Default_Status_ID check is the same as in the other
                // Broker_Default_Status updates.
                my_check = PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Broker_Default_Status_ID((int)Broker_Default_Status_ID);
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Broker_Default_Status_ID_Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }
            catch (Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }

            if (my_check == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
            {
                throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
            }

            try
            {
                // The status here goes through Exists_Credit_Memo_Status_ID and its matching
                // exception rather than the invoice-status checker, so which checker validates a
                // status ID depends on the method called.
                my_check = PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Credit_Memo_Status_ID((int)Status_ID);
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Credit_Memo_Status_ID_Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }
            catch (Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }

            // Example: Broker_Default_Status_ID 1 exists and Status_ID 7 fails the credit-memo
            // check, so the caller gets the general assertion exception and the credit-memo helper
            // is not called.
            if (my_check == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
            {
                throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
            }


            // UPDATE the record
            try
            {
                // Writes the credit-memo status through
                // PPDB_DAL_update_Broker_Default_Status_Credit_Memo_Status_1 using the shared
                // MyConn.
                PPDB_DAL_update_Broker_Default_Status_Credit_Memo_Status_1(MyConn, null, Broker_Default_Status_ID, Status_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception my_sql_ex)
            {
                throw new PPDB_DAL_Update_Broker_Default_Status_Exception("SQL Exception Encountered. - " + my_sql_ex.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception my_unknown_sql_ex)
            {
                throw new PPDB_DAL_Update_Broker_Default_Status_Exception("SQL Exception Encountered. - " + my_unknown_sql_ex.Message.ToString());
            }
            catch (Exception my_ex)
            {
                // Failures not caught as either PPDB_DAL SQL exception still become
                // PPDB_DAL_Update_Broker_Default_Status_Exception, with the "General Exception
                // Encountered" prefix.
                throw new PPDB_DAL_Update_Broker_Default_Status_Exception("General Exception Encountered. - " + my_ex.Message.ToString());
            }

            // Set the return value
            my_result.Return_Message = my_error.ToString();

            return my_result;
        }

        /// <summary>
        /// UPDATE Method Table: Broker_Default_Status
        ///     Parameter    SQLServerDataType
        ///                  
        ///     @Broker_Default_Status_ID int
        ///     @Pickup_Status_ID int
        /// </summary>
        /// <param name="Broker_Default_Status_ID"></param>
        /// <param name="Pickup_Status_ID"></param>
        /// <returns>Update_Broker_Default_Status_Pickup_Status_Return_Structure</returns>
        public PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Default_Status_Pickup_Status_Return_Structure Update_Broker_Default_Status_Pickup(
                int Broker_Default_Status_ID,
                int Pickup_Status_ID
            )
        {
            // Sets the pickup column of a Broker_Default_Status record after the same two-step
            // validation.
            PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Default_Status_Pickup_Status_Return_Structure my_result = new PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Default_Status_Pickup_Status_Return_Structure();
            StringBuilder my_error = new StringBuilder();
            PPDB_DAL.Enums.Assertion_Check my_check;

            // Integerity checks
            try
            {
                // Same first check as the other Broker_Default_Status updates.
                my_check = PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Broker_Default_Status_ID((int)Broker_Default_Status_ID);
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Broker_Default_Status_ID_Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }
            catch (Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }

            if (my_check == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
            {
                throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
            }

            try
            {
                // Pickup_Status_ID is validated by Exists_Pickup_Status_ID and its matching
                // exception. Any other exception from the checker is also treated as the ID not
                // existing.
                my_check = PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Pickup_Status_ID((int)Pickup_Status_ID);
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Pickup_Status_ID_Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }
            catch (Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }

            // Stops before the update when Pickup_Status_ID failed its check;
            // Broker_Default_Status_ID has already passed by this point.
            if (my_check == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
            {
                throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
            }


            // UPDATE the record
            try
            {
                // Passes Pickup_Status_ID through unchanged to
                // PPDB_DAL_update_Broker_Default_Status_Pickup_Status_1.
                PPDB_DAL_update_Broker_Default_Status_Pickup_Status_1(MyConn, null, Broker_Default_Status_ID, Pickup_Status_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception my_sql_ex)
            {
                throw new PPDB_DAL_Update_Broker_Default_Status_Exception("SQL Exception Encountered. - " + my_sql_ex.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception my_unknown_sql_ex)
            {
                throw new PPDB_DAL_Update_Broker_Default_Status_Exception("SQL Exception Encountered. - " + my_unknown_sql_ex.Message.ToString());
            }
            catch (Exception my_ex)
            {
                throw new PPDB_DAL_Update_Broker_Default_Status_Exception("General Exception Encountered. - " + my_ex.Message.ToString());
            }

            // Set the return value
            my_result.Return_Message = my_error.ToString();

            return my_result;
        }

        /// <summary>
        /// UPDATE Method Table: Broker_Default_Status
        ///     Parameter    SQLServerDataType
        ///                  
        ///     @Broker_Default_Status_ID int
        ///     @Po_Item_Status_ID int
        /// </summary>
        /// <param name="Broker_Default_Status_ID"></param>
        /// <param name="PO_Item_Status_ID"></param>
        /// <returns>Update_Broker_Default_Status_PO_Item_Status_Return_Structure</returns>
        public PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Default_Status_PO_Item_Status_Return_Structure Update_Broker_Default_Status_PO_Item(
                int Broker_Default_Status_ID,
                int PO_Item_Status_ID
            )
        {
            // The parameter is named PO_Item_Status_ID, while the summary lists the SQL parameter
            // as @Po_Item_Status_ID.
            PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Default_Status_PO_Item_Status_Return_Structure my_result = new PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Default_Status_PO_Item_Status_Return_Structure();
            StringBuilder my_error = new StringBuilder();
            PPDB_DAL.Enums.Assertion_Check my_check;

            // Integerity checks
            try
            {
                // Same Broker_Default_Status_ID check as the other Broker_Default_Status updates.
                my_check = PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Broker_Default_Status_ID((int)Broker_Default_Status_ID);
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Broker_Default_Status_ID_Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }
            catch (Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }

            if (my_check == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
            {
                throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
            }

            try
            {
                // PO_Item_Status_ID is validated by Exists_Vendor_PO_Item_Status_ID and its
                // matching exception.
                my_check = PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Vendor_PO_Item_Status_ID((int)PO_Item_Status_ID);
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Vendor_PO_Item_Status_ID_Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }
            catch (Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }

            if (my_check == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
            {
                throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
            }


            // UPDATE the record
            try
            {
                // The helper name spells Po in mixed case; it receives the shared connection,
                // null, and both IDs.
                PPDB_DAL_update_Broker_Default_Status_Po_Item_Status_1(MyConn, null, Broker_Default_Status_ID, PO_Item_Status_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception my_sql_ex)
            {
                throw new PPDB_DAL_Update_Broker_Default_Status_Exception("SQL Exception Encountered. - " + my_sql_ex.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception my_unknown_sql_ex)
            {
                throw new PPDB_DAL_Update_Broker_Default_Status_Exception("SQL Exception Encountered. - " + my_unknown_sql_ex.Message.ToString());
            }
            catch (Exception my_ex)
            {
                // As in every method here, the wrapped exception keeps only the original message,
                // behind a prefix that depends on which catch matched.
                throw new PPDB_DAL_Update_Broker_Default_Status_Exception("General Exception Encountered. - " + my_ex.Message.ToString());
            }

            // Set the return value
            my_result.Return_Message = my_error.ToString();

            return my_result;
        }

        /// <summary>
        /// UPDATE Method Table: Broker_Default_Status
        ///     Parameter    SQLServerDataType
        ///                  
        ///     @Broker_Default_Status_ID int
        ///     @QuickBooks_Status_ID int
        /// </summary>
        /// <param name="Broker_Default_Status_ID"></param>
        /// <param name="QuickBooks_Status_ID"></param>
        /// <returns>Update_Broker_Default_Status_QuickBooks_Status_Return_Structure</returns>
        public PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Default_Status_QuickBooks_Status_Return_Structure Update_Broker_Default_Status_QuickBooks(
                int Broker_Default_Status_ID,
                int QuickBooks_Status_ID
            )
        {
            // Sets the QuickBooks column of a Broker_Default_Status record after validating both
            // IDs.
            PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Default_Status_QuickBooks_Status_Return_Structure my_result = new PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Default_Status_QuickBooks_Status_Return_Structure();
            StringBuilder my_error = new StringBuilder();
            PPDB_DAL.Enums.Assertion_Check my_check;

            // Integerity checks
            try
            {
                // Same first check as the other Broker_Default_Status updates.
                my_check = PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Broker_Default_Status_ID((int)Broker_Default_Status_ID);
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Broker_Default_Status_ID_Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }
            catch (Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }

            if (my_check == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
            {
                throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
            }

            try
            {
                // QuickBooks_Status_ID is validated with Exists_Invoice_Status_ID and the
                // invoice-status exception, the same checker the invoice/PO, receiving and
                // received updates use.
                my_check = PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Invoice_Status_ID((int)QuickBooks_Status_ID);
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Invoice_Status_ID_Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }
            catch (Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }

            // Example: QuickBooks_Status_ID 4 passes the invoice-status check only if that checker
            // reports it as existing; otherwise this throws and the QuickBooks helper is skipped.
            if (my_check == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
            {
                throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
            }


            // UPDATE the record
            try
            {
                // Writes through PPDB_DAL_update_Broker_Default_Status_QuickBooks_1 with the
                // shared MyConn.
                PPDB_DAL_update_Broker_Default_Status_QuickBooks_1(MyConn, null, Broker_Default_Status_ID, QuickBooks_Status_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception my_sql_ex)
            {
                throw new PPDB_DAL_Update_Broker_Default_Status_Exception("SQL Exception Encountered. - " + my_sql_ex.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception my_unknown_sql_ex)
            {
                throw new PPDB_DAL_Update_Broker_Default_Status_Exception("SQL Exception Encountered. - " + my_unknown_sql_ex.Message.ToString());
            }
            catch (Exception my_ex)
            {
                throw new PPDB_DAL_Update_Broker_Default_Status_Exception("General Exception Encountered. - " + my_ex.Message.ToString());
            }

            // Set the return value
            my_result.Return_Message = my_error.ToString();

            return my_result;
        }

        /// <summary>
        /// UPDATE Method Table: Broker
        ///     Parameter    SQLServerDataType
        ///                  
        ///     @Broker_ID int
        ///     @New_Broker_Name varchar(40)
        /// </summary>
        /// <param name="Broker_ID"></param>
        /// <param name="New_Broker_Name"></param>
        /// <returns>Update_Broker_Name</returns>
        public PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Name Update_Broker_Name(
                int Broker_ID,
                string New_Broker_Name
            )
        {
            // The return type has the same simple name as this method, so it is written with its
            // full namespace here.
            PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Name my_result = new PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Name();
            // No Assertion_Check variable is declared because this method runs no existence
            // checks.
            StringBuilder my_error = new StringBuilder();



            // UPDATE the record
            try
            {
                // Unlike the other updates, nothing here checks that Broker_ID exists or inspects
                // New_Broker_Name before the helper runs. Any rejection comes only from the helper
                // and arrives wrapped in PPDB_DAL_Update_Broker_Name_Exception.
                PPDB_DAL_update_Broker_Name(MyConn, null, Broker_ID, New_Broker_Name);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception my_sql_ex)
            {
                // Only the caught exception's message is carried into
                // PPDB_DAL_Update_Broker_Name_Exception, behind the "SQL Exception Encountered"
                // prefix.
                throw new PPDB_DAL_Update_Broker_Name_Exception("SQL Exception Encountered. - " + my_sql_ex.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception my_unknown_sql_ex)
            {
                throw new PPDB_DAL_Update_Broker_Name_Exception("SQL Exception Encountered. - " + my_unknown_sql_ex.Message.ToString());
            }
            catch (Exception my_ex)
            {
                throw new PPDB_DAL_Update_Broker_Name_Exception("General Exception Encountered. - " + my_ex.Message.ToString());
            }

            // Set the return value
            my_result.Return_Message = my_error.ToString();

            // Reached only when the helper returned without throwing.
            return my_result;
        }

        /// <summary>
        /// UPDATE Method Table: Broker_Default_Status
        ///     Parameter    SQLServerDataType
        ///                  
        ///     @Broker_Default_Status_ID int
        ///     @Receiving_Status_ID int
        /// </summary>
        /// <param name="Broker_Default_Status_ID"></param>
        /// <param name="Receiving_Status_ID"></param>
        /// <returns>Update_Broker_Default_Status_Receiving_Status_Return_Structure</returns>
        public PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Default_Status_Receiving_Status_Return_Structure Update_Broker_Default_Status_Receiving(
                int Broker_Default_Status_ID,
                int Receiving_Status_ID
            )
        {
            // Sets the receiving column of a Broker_Default_Status record after the same two
            // checks used by the other Broker_Default_Status updates.
            PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Default_Status_Receiving_Status_Return_Structure my_result = new PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Default_Status_Receiving_Status_Return_Structure();
            StringBuilder my_error = new StringBuilder();
            PPDB_DAL.Enums.Assertion_Check my_check;

            // Integerity checks
            try
            {
                // Same first check as the other Broker_Default_Status updates; an exception here
                // counts as the record not existing.
                my_check = PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Broker_Default_Status_ID((int)Broker_Default_Status_ID);
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Broker_Default_Status_ID_Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }
            catch (Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }

            if (my_check == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
            {
                throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
            }

            try
            {
                // Receiving_Status_ID is validated with Exists_Invoice_Status_ID and the
                // invoice-status exception.
                my_check = PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Invoice_Status_ID((int)Receiving_Status_ID);
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Invoice_Status_ID_Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }
            catch (Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }

            // A failure of either check leads to the same message, so the caller cannot tell from
            // it whether Broker_Default_Status_ID or Receiving_Status_ID was rejected.
            if (my_check == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
            {
                throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
            }


            // UPDATE the record
            try
            {
                // Writes through PPDB_DAL_update_Broker_Default_Status_Receiving_Status_1, passing
                // the shared connection and null ahead of the two IDs.
                PPDB_DAL_update_Broker_Default_Status_Receiving_Status_1(MyConn, null, Broker_Default_Status_ID, Receiving_Status_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception my_sql_ex)
            {
                throw new PPDB_DAL_Update_Broker_Default_Status_Exception("SQL Exception Encountered. - " + my_sql_ex.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception my_unknown_sql_ex)
            {
                throw new PPDB_DAL_Update_Broker_Default_Status_Exception("SQL Exception Encountered. - " + my_unknown_sql_ex.Message.ToString());
            }
            catch (Exception my_ex)
            {
                throw new PPDB_DAL_Update_Broker_Default_Status_Exception("General Exception Encountered. - " + my_ex.Message.ToString());
            }

            // Set the return value
            my_result.Return_Message = my_error.ToString();

            return my_result;
        }

        /// <summary>
        /// UPDATE Method Table: Broker_Default_Status
        ///     Parameter    SQLServerDataType
        ///                  
        ///     @Broker_Default_Status_ID int
        ///     @Received_Status_ID int
        /// </summary>
        /// <param name="Broker_Default_Status_ID"></param>
        /// <param name="Received_Status_ID"></param>
        /// <returns>Update_Broker_Default_Status_Received_Status_Return_Structure</returns>
        public PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Default_Status_Received_Status_Return_Structure Update_Broker_Default_Status_Received(
                int Broker_Default_Status_ID,
                int Received_Status_ID
            )
        {
            // Sets the received column of a Broker_Default_Status record; it differs from the
            // receiving update only in its helper and result type.
            PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Default_Status_Received_Status_Return_Structure my_result = new PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Default_Status_Received_Status_Return_Structure();
            StringBuilder my_error = new StringBuilder();
            PPDB_DAL.Enums.Assertion_Check my_check;

            // Integerity checks
            try
            {
                // Same first check as the other Broker_Default_Status updates.
                my_check = PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Broker_Default_Status_ID((int)Broker_Default_Status_ID);
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Broker_Default_Status_ID_Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }
            catch (Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }

            if (my_check == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
            {
                throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
            }

            try
            {
                // Received_Status_ID is validated with Exists_Invoice_Status_ID, the same checker
                // the receiving update uses for its status.
                my_check = PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Invoice_Status_ID((int)Received_Status_ID);
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Invoice_Status_ID_Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }
            catch (Exception)
            {
                my_check = PPDB_DAL.Enums.Assertion_Check.DoesNotExist;
            }

            if (my_check == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
            {
                throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
            }


            // UPDATE the record
            try
            {
                // Writes through PPDB_DAL_update_Broker_Default_Status_Received_Status_1 with the
                // shared MyConn. It is reached only when both checks passed.
                PPDB_DAL_update_Broker_Default_Status_Received_Status_1(MyConn, null, Broker_Default_Status_ID, Received_Status_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception my_sql_ex)
            {
                throw new PPDB_DAL_Update_Broker_Default_Status_Exception("SQL Exception Encountered. - " + my_sql_ex.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception my_unknown_sql_ex)
            {
                throw new PPDB_DAL_Update_Broker_Default_Status_Exception("SQL Exception Encountered. - " + my_unknown_sql_ex.Message.ToString());
            }
            catch (Exception my_ex)
            {
                // Any exception type other than the two PPDB_DAL SQL exceptions ends up here, and
                // its message is kept behind the "General Exception Encountered" prefix.
                throw new PPDB_DAL_Update_Broker_Default_Status_Exception("General Exception Encountered. - " + my_ex.Message.ToString());
            }

            // Set the return value
            my_result.Return_Message = my_error.ToString();

            // The result reaches the caller only after both checks passed and the helper returned
            // normally.
            return my_result;
        }

    }
}
