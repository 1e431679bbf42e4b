/*
 * Ten lookups each return a customer-related list as a DataTable. Nine are keyed by one customer:
 * time-based and volume-based contracts, products, bill-to and ship-to addresses, pickups, credit
 * memos, contacts, and invoices of a given status. The tenth lists the customers of one broker.
 * Every method runs two stages. First the record IDs are checked through Data_Integrity_Checker,
 * and a DoesNotExist result or any exception from the check jumps to the General_Assertion label,
 * which throws PPDB_DAL_General_Assertion_Failure_Exception with the method signature. Then a new
 * DataTable and the shared MyConn go to one private helper that runs a stored procedure and fills
 * the table; any exception there is rethrown as a list-specific exception carrying only the inner
 * message.
 */
using System;
using System.Data;
using System.Reflection;
using PPDB_DAL.Debug.Assertion;
using PPDB_DAL.Exceptions.Debug.Assertion;
using PPDB_DAL.Exceptions.Misc;
using PPDB_DAL.Exceptions.Select.Customer;
using Enum_Debug_Assertions = PPDB_DAL.Enums.Assertion_Check;

namespace PPDB_DAL.Selectors{
    public partial class Select_Customer_Objects{
        #region Get
        /// <summary>
        /// Returns the time-based contract rows of Customer_ID as produced by the
        /// Get_Customer_Time_Based_Contracts helper. When the customer exists but has no contracts,
        /// the table is empty yet keeps the procedure's columns.
        /// </summary>
        public System.Data.DataTable Get_Customer_Time_Based_Contract_List(int Customer_ID){
            try{
                // Stored Procedure Assertions Section
                if(Data_Integrity_Checker.Exists_Customer_ID(Customer_ID) == Enum_Debug_Assertions.DoesNotExist){ goto General_Assertion; }
            }catch(PPDB_DAL_Exists_Customer_ID_Exception){
                // The DoesNotExist test and both catch clauses all end in the same label. Callers
                // therefore cannot tell a missing ID from a failing existence check.
                goto General_Assertion;
            }catch(Exception){
                goto General_Assertion;
            }
            
            //Start of General Method
            //Local Declarations
            DataTable Temp_Table_Call_Results = new DataTable();

            //Catching of General
            try{
                //Method Call
                Get_Customer_Time_Based_Contracts(MyConn, ref Temp_Table_Call_Results, Customer_ID);
            }catch(PPDB_DAL_SQL_Exception SQL_Exception){
                throw new PPDB_DAL_Get_Customer_Time_Based_Contracts_List_Exception("SQL Exception Encountered --" + SQL_Exception.Message.ToString());
            }catch(PPDB_DAL_UNKNOWN_SQL_Exception UNKNOWN_SQL_Exception){
                throw new PPDB_DAL_Get_Customer_Time_Based_Contracts_List_Exception("Unknown SQL Exception Encountered --" + UNKNOWN_SQL_Exception.Message.ToString());
            }catch(Exception Unknown_Exception){
                throw new PPDB_DAL_Get_Customer_Time_Based_Contracts_List_Exception("General Exception Encountered --" + Unknown_Exception.Message.ToString());
            }
            // The helper's return code is discarded; only the filled table goes back to the
            // caller.
            return Temp_Table_Call_Results;
            General_Assertion:
                throw new PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + MethodBase.GetCurrentMethod());
        }//End Get_Customer_Time_Based_Contract_List Stored Method Call

        /// <summary>
        /// Returns Customer_ID's volume-based contracts through
        /// Get_Customer_Volume_Based_Contracts. The flow matches the time-based list; only the
        /// helper and the wrapping exception type differ.
        /// </summary>
        public System.Data.DataTable Get_Customer_Volume_Based_Contract_List(int Customer_ID){
            try{
                // Stored Procedure Assertions Section
                if(Data_Integrity_Checker.Exists_Customer_ID(Customer_ID) == Enum_Debug_Assertions.DoesNotExist){ goto General_Assertion; }
            }catch(PPDB_DAL_Exists_Customer_ID_Exception){
                goto General_Assertion;
            }catch(Exception){
                goto General_Assertion;
            }
            
            //Start of General Method
            //Local Declarations
            DataTable Temp_Table_Call_Results = new DataTable();

            //Catching of General
            try{
                //Method Call
                Get_Customer_Volume_Based_Contracts(MyConn, ref Temp_Table_Call_Results, Customer_ID);
            }catch(PPDB_DAL_SQL_Exception SQL_Exception){
                // The two SQL-specific catches must precede catch(Exception), because C# rejects a
                // specific catch placed after a clause that already catches its base type. The
                // message prefix is the only trace left of which kind of failure occurred.
                throw new PPDB_DAL_Get_Customer_Volume_Based_Contracts_List_Exception("SQL Exception Encountered --" + SQL_Exception.Message.ToString());
            }catch(PPDB_DAL_UNKNOWN_SQL_Exception UNKNOWN_SQL_Exception){
                throw new PPDB_DAL_Get_Customer_Volume_Based_Contracts_List_Exception("Unknown SQL Exception Encountered --" + UNKNOWN_SQL_Exception.Message.ToString());
            }catch(Exception Unknown_Exception){
                throw new PPDB_DAL_Get_Customer_Volume_Based_Contracts_List_Exception("General Exception Encountered --" + Unknown_Exception.Message.ToString());
            }
            // Reached only when the helper returned normally, so the table holds the full result
            // set.
            return Temp_Table_Call_Results;
            General_Assertion:
                throw new PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + MethodBase.GetCurrentMethod());
        }//End Get_Customer_Volume_Based_Contract_List Stored Method Call

        /// <summary>
        /// Returns the product rows linked to Customer_ID through the Get_Customer_Products_1
        /// helper. Failures become PPDB_DAL_Get_Customer_Product_List_Exception.
        /// </summary>
        public System.Data.DataTable Get_Customer_Products(int Customer_ID){
            try{
                // Stored Procedure Assertions Section
                if(Data_Integrity_Checker.Exists_Customer_ID(Customer_ID) == Enum_Debug_Assertions.DoesNotExist){ goto General_Assertion; }
            }catch(PPDB_DAL_Exists_Customer_ID_Exception){
                goto General_Assertion;
            }catch(Exception){
                goto General_Assertion;
            }
            
            //Start of General Method
            //Local Declarations
            DataTable Temp_Table_Call_Results = new DataTable();

            //Catching of General
            try{
                //Method Call
                Get_Customer_Products_1(MyConn, ref Temp_Table_Call_Results, Customer_ID);
            }catch(PPDB_DAL_SQL_Exception SQL_Exception){
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("SQL Exception Encountered --" + SQL_Exception.Message.ToString());
            }catch(PPDB_DAL_UNKNOWN_SQL_Exception UNKNOWN_SQL_Exception){
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("Unknown SQL Exception Encountered --" + UNKNOWN_SQL_Exception.Message.ToString());
            }catch(Exception Unknown_Exception){
                // This also catches the ArgumentException the helper throws when MyConn is not
                // Closed, for example while another call on this instance is still running. That
                // case therefore arrives as a product-list exception too.
                throw new PPDB_DAL_Get_Customer_Product_List_Exception("General Exception Encountered --" + Unknown_Exception.Message.ToString());
            }
            return Temp_Table_Call_Results;
            General_Assertion:
                throw new PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + MethodBase.GetCurrentMethod());
        }//End Get_Customer_Products Stored Method Call

        /// <summary>
        /// Returns every bill-to address row of Customer_ID through Get_Customer_Bill_To_Addresses.
        /// Flash_Customer_Billing_Addresses, by contrast, runs the flash bill-to procedure.
        /// </summary>
        public System.Data.DataTable Get_Customer_Billing_Addresses(int Customer_ID){
            try{
                // Stored Procedure Assertions Section
                if(Data_Integrity_Checker.Exists_Customer_ID(Customer_ID) == Enum_Debug_Assertions.DoesNotExist){ goto General_Assertion; }
            }catch(PPDB_DAL_Exists_Customer_ID_Exception){
                goto General_Assertion;
            }catch(Exception){
                goto General_Assertion;
            }
            
            //Start of General Method
            //Local Declarations
            DataTable Temp_Table_Call_Results = new DataTable();

            //Catching of General
            try{
                //Method Call
                Get_Customer_Bill_To_Addresses(MyConn, ref Temp_Table_Call_Results, Customer_ID);
            }catch(PPDB_DAL_SQL_Exception SQL_Exception){
                // Only the message text of the caught exception survives in the new one, prefixed
                // to show which catch fired.
                throw new PPDB_DAL_Get_Customer_Billing_Addresses_List_Exception("SQL Exception Encountered --" + SQL_Exception.Message.ToString());
            }catch(PPDB_DAL_UNKNOWN_SQL_Exception UNKNOWN_SQL_Exception){
                throw new PPDB_DAL_Get_Customer_Billing_Addresses_List_Exception("Unknown SQL Exception Encountered --" + UNKNOWN_SQL_Exception.Message.ToString());
            }catch(Exception Unknown_Exception){
                throw new PPDB_DAL_Get_Customer_Billing_Addresses_List_Exception("General Exception Encountered --" + Unknown_Exception.Message.ToString());
            }
            return Temp_Table_Call_Results;
            General_Assertion:
                throw new PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + MethodBase.GetCurrentMethod());
        }//End Get_Customer_Billing_Addresses Stored Method Call

        /// <summary>
        /// Returns every ship-to address row of Customer_ID through Get_Customer_Ship_To_Addresses.
        /// Failures are wrapped as PPDB_DAL_Get_Customer_Shipping_Addresses_List_Exception.
        /// </summary>
        public System.Data.DataTable Get_Customer_Shipping_Addresses(int Customer_ID){
            try{
                // Stored Procedure Assertions Section
                if(Data_Integrity_Checker.Exists_Customer_ID(Customer_ID) == Enum_Debug_Assertions.DoesNotExist){ goto General_Assertion; }
            }catch(PPDB_DAL_Exists_Customer_ID_Exception){
                goto General_Assertion;
            }catch(Exception){
                goto General_Assertion;
            }
            
            //Start of General Method
            //Local Declarations
            DataTable Temp_Table_Call_Results = new DataTable();

            //Catching of General
            try{
                //Method Call
                Get_Customer_Ship_To_Addresses(MyConn, ref Temp_Table_Call_Results, Customer_ID);
            }catch(PPDB_DAL_SQL_Exception SQL_Exception){
                throw new PPDB_DAL_Get_Customer_Shipping_Addresses_List_Exception("SQL Exception Encountered --" + SQL_Exception.Message.ToString());
            }catch(PPDB_DAL_UNKNOWN_SQL_Exception UNKNOWN_SQL_Exception){
                throw new PPDB_DAL_Get_Customer_Shipping_Addresses_List_Exception("Unknown SQL Exception Encountered --" + UNKNOWN_SQL_Exception.Message.ToString());
            }catch(Exception Unknown_Exception){
                throw new PPDB_DAL_Get_Customer_Shipping_Addresses_List_Exception("General Exception Encountered --" + Unknown_Exception.Message.ToString());
            }
            // The table is returned only after the helper has closed MyConn, so a following call
            // on this instance can open it again.
            return Temp_Table_Call_Results;
            General_Assertion:
                throw new PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + MethodBase.GetCurrentMethod());
        }//End Get_Customer_Shipping_Addresses Stored Method Call

        /// <summary>
        /// Lists the customers of Broker_ID. This is the only method here whose precondition is a
        /// broker check, Exists_Broker_ID, rather than a customer check.
        /// </summary>
        public System.Data.DataTable Get_Customers(int Broker_ID){
            try{
                // Stored Procedure Assertions Section
                if(Data_Integrity_Checker.Exists_Broker_ID(Broker_ID) == Enum_Debug_Assertions.DoesNotExist){ goto General_Assertion; }
            }catch(PPDB_DAL_Exists_Broker_ID_Exception){
                // An Exists_Broker_ID exception leads to the same assertion failure as a
                // DoesNotExist result.
                goto General_Assertion;
            }catch(Exception){
                goto General_Assertion;
            }
            
            //Start of General Method
            //Local Declarations
            DataTable Temp_Table_Call_Results = new DataTable();

            //Catching of General
            try{
                //Method Call
                Get_Broker_Customers(MyConn, ref Temp_Table_Call_Results, Broker_ID);
            }catch(PPDB_DAL_SQL_Exception SQL_Exception){
                // Failures from Get_Broker_Customers are wrapped as
                // PPDB_DAL_Get_Customer_List_Exception, keeping only the inner message.
                throw new PPDB_DAL_Get_Customer_List_Exception("SQL Exception Encountered --" + SQL_Exception.Message.ToString());
            }catch(PPDB_DAL_UNKNOWN_SQL_Exception UNKNOWN_SQL_Exception){
                throw new PPDB_DAL_Get_Customer_List_Exception("Unknown SQL Exception Encountered --" + UNKNOWN_SQL_Exception.Message.ToString());
            }catch(Exception Unknown_Exception){
                throw new PPDB_DAL_Get_Customer_List_Exception("General Exception Encountered --" + Unknown_Exception.Message.ToString());
            }
            return Temp_Table_Call_Results;
            General_Assertion:
                throw new PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + MethodBase.GetCurrentMethod());
        }//End Get_Customers Stored Method Call

        /// <summary>
        /// Returns the pickup rows of Customer_ID through Get_Customer_Pickups, with the same
        /// check-then-fetch flow as the other lists.
        /// </summary>
        public System.Data.DataTable Get_Customer_Pickup_List(int Customer_ID){
            try{
                // Stored Procedure Assertions Section
                if(Data_Integrity_Checker.Exists_Customer_ID(Customer_ID) == Enum_Debug_Assertions.DoesNotExist){ goto General_Assertion; }
            }catch(PPDB_DAL_Exists_Customer_ID_Exception){
                goto General_Assertion;
            }catch(Exception){
                goto General_Assertion;
            }
            
            //Start of General Method
            //Local Declarations
            DataTable Temp_Table_Call_Results = new DataTable();

            //Catching of General
            try{
                //Method Call
                Get_Customer_Pickups(MyConn, ref Temp_Table_Call_Results, Customer_ID);
            }catch(PPDB_DAL_SQL_Exception SQL_Exception){
                // Wrapped as PPDB_DAL_Get_Customer_Pickup_List_Exception; the three prefixes
                // distinguish SQL, unknown SQL and other failures.
                throw new PPDB_DAL_Get_Customer_Pickup_List_Exception("SQL Exception Encountered --" + SQL_Exception.Message.ToString());
            }catch(PPDB_DAL_UNKNOWN_SQL_Exception UNKNOWN_SQL_Exception){
                throw new PPDB_DAL_Get_Customer_Pickup_List_Exception("Unknown SQL Exception Encountered --" + UNKNOWN_SQL_Exception.Message.ToString());
            }catch(Exception Unknown_Exception){
                throw new PPDB_DAL_Get_Customer_Pickup_List_Exception("General Exception Encountered --" + Unknown_Exception.Message.ToString());
            }
            return Temp_Table_Call_Results;
            General_Assertion:
                throw new PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + MethodBase.GetCurrentMethod());
        }//End Get_Customer_Pickup_List Stored Method Call

        /// <summary>
        /// Returns the credit memo rows of Customer_ID through Get_Customer_Credit_Memos.
        /// </summary>
        public System.Data.DataTable Get_Customer_Credit_Memo_List(int Customer_ID){
            try{
                // Stored Procedure Assertions Section
                if(Data_Integrity_Checker.Exists_Customer_ID(Customer_ID) == Enum_Debug_Assertions.DoesNotExist){ goto General_Assertion; }
            }catch(PPDB_DAL_Exists_Customer_ID_Exception){
                goto General_Assertion;
            }catch(Exception){
                goto General_Assertion;
            }
            
            //Start of General Method
            //Local Declarations
            DataTable Temp_Table_Call_Results = new DataTable();

            //Catching of General
            try{
                //Method Call
                Get_Customer_Credit_Memos(MyConn, ref Temp_Table_Call_Results, Customer_ID);
            }catch(PPDB_DAL_SQL_Exception SQL_Exception){
                // Credit memo failures become PPDB_DAL_Get_Customer_Credit_Memo_List_Exception
                // with the inner message appended.
                throw new PPDB_DAL_Get_Customer_Credit_Memo_List_Exception("SQL Exception Encountered --" + SQL_Exception.Message.ToString());
            }catch(PPDB_DAL_UNKNOWN_SQL_Exception UNKNOWN_SQL_Exception){
                throw new PPDB_DAL_Get_Customer_Credit_Memo_List_Exception("Unknown SQL Exception Encountered --" + UNKNOWN_SQL_Exception.Message.ToString());
            }catch(Exception Unknown_Exception){
                throw new PPDB_DAL_Get_Customer_Credit_Memo_List_Exception("General Exception Encountered --" + Unknown_Exception.Message.ToString());
            }
            return Temp_Table_Call_Results;
            General_Assertion:
                throw new PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + MethodBase.GetCurrentMethod());
        }//End Get_Customer_Credit_Memo_List Stored Method Call

        /// <summary>
        /// Returns the contact rows of Customer_ID through Get_Customer_Contacts.
        /// </summary>
        public System.Data.DataTable Get_Customer_Contact_List(int Customer_ID){
            try{
                // Stored Procedure Assertions Section
                if(Data_Integrity_Checker.Exists_Customer_ID(Customer_ID) == Enum_Debug_Assertions.DoesNotExist){ goto General_Assertion; }
            }catch(PPDB_DAL_Exists_Customer_ID_Exception){
                goto General_Assertion;
            }catch(Exception){
                goto General_Assertion;
            }
            
            //Start of General Method
            //Local Declarations
            DataTable Temp_Table_Call_Results = new DataTable();

            //Catching of General
            try{
                //Method Call
                Get_Customer_Contacts(MyConn, ref Temp_Table_Call_Results, Customer_ID);
            }catch(PPDB_DAL_SQL_Exception SQL_Exception){
                // Contact failures become PPDB_DAL_Get_Customer_Contact_List_Exception with the
                // inner message appended.
                throw new PPDB_DAL_Get_Customer_Contact_List_Exception("SQL Exception Encountered --" + SQL_Exception.Message.ToString());
            }catch(PPDB_DAL_UNKNOWN_SQL_Exception UNKNOWN_SQL_Exception){
                throw new PPDB_DAL_Get_Customer_Contact_List_Exception("Unknown SQL Exception Encountered --" + UNKNOWN_SQL_Exception.Message.ToString());
            }catch(Exception Unknown_Exception){
                throw new PPDB_DAL_Get_Customer_Contact_List_Exception("General Exception Encountered --" + Unknown_Exception.Message.ToString());
            }
            return Temp_Table_Call_Results;
            General_Assertion:
                throw new PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + MethodBase.GetCurrentMethod());
        }//End Get_Customer_Contact_List Stored Method Call

        /// <summary>
        /// Lists the invoices of Customer_ID that have status Invoice_Status_ID. Both IDs must
        /// exist before the procedure is run.
        /// </summary>
        public System.Data.DataTable Get_Customer_Invoice_List(int Customer_ID, int Invoice_Status_ID){
            try{
                // Stored Procedure Assertions Section
                if(Data_Integrity_Checker.Exists_Customer_ID(Customer_ID) == Enum_Debug_Assertions.DoesNotExist){ goto General_Assertion; }
                // The checks run in order and the first failure jumps out, so for an unknown
                // customer the status check is never made. The single assertion message does not
                // say which ID failed.
                if(Data_Integrity_Checker.Exists_Invoice_Status_ID(Invoice_Status_ID) == Enum_Debug_Assertions.DoesNotExist){ goto General_Assertion; }
            }catch(PPDB_DAL_Exists_Customer_ID_Exception){
                // Each existence exception, and any other exception, goes to the same label.
                goto General_Assertion;
            }catch(PPDB_DAL_Exists_Invoice_Status_ID_Exception){
                goto General_Assertion;
            }catch(Exception){
                goto General_Assertion;
            }
            //Start of General Method
            //Local Declarations
            DataTable Temp_Table_Call_Results = new DataTable();

            //Catching of General
            try{
                //Method Call
                Get_Customer_Invoice_Objects(MyConn, ref Temp_Table_Call_Results, Customer_ID, Invoice_Status_ID);
            }catch(PPDB_DAL_SQL_Exception SQL_Exception){
                // Invoice failures are wrapped as PPDB_DAL_Get_Customer_Invoice_List_Exception.
                throw new PPDB_DAL_Get_Customer_Invoice_List_Exception("SQL Exception Encountered --" + SQL_Exception.Message.ToString());
            }catch(PPDB_DAL_UNKNOWN_SQL_Exception UNKNOWN_SQL_Exception){
                throw new PPDB_DAL_Get_Customer_Invoice_List_Exception("Unknown SQL Exception Encountered --" + UNKNOWN_SQL_Exception.Message.ToString());
            }catch(Exception Unknown_Exception){
                throw new PPDB_DAL_Get_Customer_Invoice_List_Exception("General Exception Encountered --" + Unknown_Exception.Message.ToString());
            }
            // This holds only the invoices the procedure selected for the given customer and
            // status pair.
            return Temp_Table_Call_Results;
            General_Assertion:
                throw new PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + MethodBase.GetCurrentMethod());
        }//End Get_Customer_Invoice_List Stored Method Call
        #endregion
    }
}
