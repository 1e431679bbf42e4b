/*
 * Two per-customer lookups return structures rather than tables: the customer's root details and
 * the customer's default terms. Both check Customer_ID through Data_Integrity_Checker and end at
 * the General_Assertion label on a miss or any error. They then pass MyConn, a scratch DataTable
 * and a new structure by ref to a private helper that runs a stored procedure and copies columns
 * into the structure. Helper failures are rethrown as the method's own exception type with only
 * the inner message.
 */
using System;
using System.Data;
using System.Reflection;
using PPDB_DAL.Debug.Assertion;
using PPDB_DAL.Exceptions.Debug.Assertion;
using PPDB_DAL.Exceptions.Misc;
using PPDB_DAL.Exceptions.Select.Customer;
using PPDB_DAL.Structs.Select_Return_Objects.Customer;
using Enum_Debug_Assertions = PPDB_DAL.Enums.Assertion_Check;
namespace PPDB_DAL.Selectors{
    public partial class Select_Customer_Objects{
        #region Customer Methods
        /// <summary>
        /// Returns the name, file-system path, five tax rates, alias and default address of
        /// Customer_ID. A NULL in any of those columns makes the helper's cast throw, which
        /// surfaces here as PPDB_DAL_Get_Customer_Root_Details_Exception.
        /// </summary>
        public Select_Customer_Root_Details_Return_Structure Get_Customer_Root_Data(int Customer_ID){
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
            // Starts with default field values, which stay that way if the procedure returns no
            // row.
            Select_Customer_Root_Details_Return_Structure Return_Structure = new Select_Customer_Root_Details_Return_Structure();

            //Catching of General
            try{
                //Method Call
                DAL_Web_Get_Customer_Root_Details(MyConn, Temp_Table_Call_Results, Customer_ID, ref Return_Structure);
            }catch(PPDB_DAL_SQL_Exception SQL_Exception){
                // Keeps only the inner message; the original exception object is not attached.
                throw new PPDB_DAL_Get_Customer_Root_Details_Exception("SQL Exception Encountered --" + SQL_Exception.Message.ToString());
            }catch(PPDB_DAL_UNKNOWN_SQL_Exception UNKNOWN_SQL_Exception){
                throw new PPDB_DAL_Get_Customer_Root_Details_Exception("Unknown SQL Exception Encountered --" + UNKNOWN_SQL_Exception.Message.ToString());
            }catch(Exception Unknown_Exception){
                throw new PPDB_DAL_Get_Customer_Root_Details_Exception("General Exception Encountered --" + Unknown_Exception.Message.ToString());
            }
            // The helper's return code is ignored; only the structure goes back.
            return Return_Structure;
            // Reached only by the goto statements of the existence check.
            General_Assertion:
            throw new PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + MethodBase.GetCurrentMethod());
        }//End Get_Customer_Root_Data Stored Method Call
        /// <summary>
        /// Method to get Customer Default Terms
        /// </summary>
        public Select_Customer_Terms_Return_Structure Get_Customer_Default_Terms(int Customer_ID){
            // Only Customer_Term_ID is filled, from the first column. With several term rows it
            // holds the last row's value, and with none it stays at its default.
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
            // Passed by ref so that the helper's assignment reaches this variable.
            Select_Customer_Terms_Return_Structure Customer_Terms = new Select_Customer_Terms_Return_Structure();

            //Catching of General
            try{
                //Method Call
                Get_Customer_Terms(MyConn, Temp_Table_Call_Results, Customer_ID, ref Customer_Terms);
            }catch(PPDB_DAL_SQL_Exception SQL_Exception){
                // Also catches the helper's ArgumentException when MyConn is not Closed, reporting
                // it as a default-terms failure.
                throw new PPDB_DAL_Get_Customer_Default_Terms_Exception("SQL Exception Encountered --" + SQL_Exception.Message.ToString());
            }catch(PPDB_DAL_UNKNOWN_SQL_Exception UNKNOWN_SQL_Exception){
                throw new PPDB_DAL_Get_Customer_Default_Terms_Exception("Unknown SQL Exception Encountered --" + UNKNOWN_SQL_Exception.Message.ToString());
            }catch(Exception Unknown_Exception){
                throw new PPDB_DAL_Get_Customer_Default_Terms_Exception("General Exception Encountered --" + Unknown_Exception.Message.ToString());
            }
            // The scratch table filled alongside is dropped.
            return Customer_Terms;
            // The message names this method through MethodBase.GetCurrentMethod().
            General_Assertion:
            throw new PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + MethodBase.GetCurrentMethod());
        }//End Get_Customer_Default_Terms Stored Method Call
        #endregion
    }
}
