/*
 * Returns a customer's flash ship-to and bill-to address rows as a DataTable. Each method first
 * asks Data_Integrity_Checker whether the customer ID exists. A DoesNotExist result, or any
 * exception from that check, jumps to the General_Assertion label, which throws an assertion
 * failure naming the method. Otherwise a new DataTable and the shared MyConn go to a private
 * helper that runs the matching stored procedure and fills the table. Exceptions from that call
 * are rethrown carrying only the inner message text.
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
        #region Flash
        /// <summary>
        /// Returns one row per flash ship-to address of Customer_ID, with whatever columns the
        /// procedure yields. An existing customer with no such addresses gives an empty table that
        /// still has its columns.
        /// </summary>
        public System.Data.DataTable Flash_Customer_Shipping_Addresses(int Customer_ID){
            try{
                // Stored Procedure Assertions Section
                if(Data_Integrity_Checker.Exists_Customer_ID(Customer_ID) == Enum_Debug_Assertions.DoesNotExist) { goto General_Assertion; }
            }catch(PPDB_DAL_Exists_Customer_ID_Exception){
                goto General_Assertion;
            }catch(Exception){
                // Any other exception from the existence check is treated the same as an unknown
                // ID.
                goto General_Assertion;
            }
            
            //Start of General Method
            //Local Declarations
            DataTable Temp_Table_Call_Results = new DataTable();

            //Catching of General
            try{
                //Method Call
                Get_Flash_Customer_Ship_To_Addresses_1(MyConn, ref Temp_Table_Call_Results, Customer_ID);
            }catch(PPDB_DAL_SQL_Exception SQL_Exception){
                // The catches run from most to least specific. All three keep only the inner
                // Message text, not the inner exception or its stack.
                throw new PPDB_DAL_Get_Customer_Time_Based_Contracts_List_Exception("SQL Exception Encountered --" + SQL_Exception.Message.ToString());
            }catch(PPDB_DAL_UNKNOWN_SQL_Exception UNKNOWN_SQL_Exception){
                throw new PPDB_DAL_Get_Customer_Time_Based_Contracts_List_Exception("Unknown SQL Exception Encountered --" + UNKNOWN_SQL_Exception.Message.ToString());
            }catch(Exception Unknown_Exception){
                throw new PPDB_DAL_Get_Customer_Time_Based_Contracts_List_Exception("General Exception Encountered --" + Unknown_Exception.Message.ToString());
            }
            // The helper's integer return code is dropped, so callers only ever see the table.
            return Temp_Table_Call_Results;
            // Reached only through the goto statements above. The message ends with the text of
            // MethodBase.GetCurrentMethod(), which names this method and its Int32 parameter.
            General_Assertion:
                throw new PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + MethodBase.GetCurrentMethod());
        }//End Flash_Customer_Shipping_Addresses Stored Method Call
        /// <summary>
        /// Same steps as the shipping lookup, but the helper runs the flash bill-to procedure
        /// instead.
        /// </summary>
        public System.Data.DataTable Flash_Customer_Billing_Addresses(int Customer_ID){
            try{
                // Stored Procedure Assertions Section
                if(Data_Integrity_Checker.Exists_Customer_ID(Customer_ID) == Enum_Debug_Assertions.DoesNotExist) { goto General_Assertion; }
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
                Get_Flash_Customer_Bill_To_Addresses_1(MyConn, ref Temp_Table_Call_Results, Customer_ID);
            }catch(PPDB_DAL_SQL_Exception SQL_Exception){
                throw new PPDB_DAL_Get_Customer_Time_Based_Contracts_List_Exception("SQL Exception Encountered --" + SQL_Exception.Message.ToString());
            }catch(PPDB_DAL_UNKNOWN_SQL_Exception UNKNOWN_SQL_Exception){
                throw new PPDB_DAL_Get_Customer_Time_Based_Contracts_List_Exception("Unknown SQL Exception Encountered --" + UNKNOWN_SQL_Exception.Message.ToString());
            }catch(Exception Unknown_Exception){
                throw new PPDB_DAL_Get_Customer_Time_Based_Contracts_List_Exception("General Exception Encountered --" + Unknown_Exception.Message.ToString());
            }
            return Temp_Table_Call_Results;
            General_Assertion:
                throw new PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + MethodBase.GetCurrentMethod());
        }//End Flash_Customer_Billing_Addresses Stored Method Call
        #endregion
    }
}
