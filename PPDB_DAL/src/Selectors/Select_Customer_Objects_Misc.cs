/*
 * Holds the shared SqlConnection used by every method of Select_Customer_Objects, plus three
 * detail lookups that each return one populated structure instead of a table. The lookups cover a
 * bill-to address, a ship-to address, and a customer product. Each checks its record ID through
 * Data_Integrity_Checker and jumps to the General_Assertion label on a miss or an error. It then
 * creates a new structure and passes it by ref, with a scratch DataTable and MyConn, to a private
 * helper that copies the procedure's columns into it. Helper exceptions are rethrown as a
 * detail-specific exception holding only the inner message.
 */
using System;
using System.Data;
using System.Reflection;
using PPDB_DAL.Debug.Assertion;
using PPDB_DAL.Exceptions.Debug.Assertion;
using PPDB_DAL.Exceptions.Misc;
using PPDB_DAL.Exceptions.Select.Customer;
using PPDB_DAL.Structs.Select_Return_Objects.Misc;
using PPDB_DAL.Structs.Select_Return_Objects.Customer;
using Enum_Debug_Assertions = PPDB_DAL.Enums.Assertion_Check;

namespace PPDB_DAL.Selectors{
    public partial class Select_Customer_Objects{
        /// <summary>
        /// There is one connection per instance, shared by every method of the class. The helpers
        /// open and close it around each call and refuse it when it is not Closed, so calls on one
        /// instance must be made one at a time.
        /// </summary>
        private System.Data.SqlClient.SqlConnection MyConn = new System.Data.SqlClient.SqlConnection("user id=sa;password=<password>;initial catalog=PPDB;data source=127.0.0.1\\PPDB;Connect Timeout=30");

        /// <summary>
        /// Nothing to set up here; the field initializer creates the connection, which stays closed
        /// until a helper opens it.
        /// </summary>
        public Select_Customer_Objects(){
        }

        #region Customer Address Methods
        /// <summary>
        /// Returns the address fields for one bill-to address ID. The structure keeps its default
        /// values if the procedure returns no row, and takes the last row's values if it returns
        /// several.
        /// </summary>
        public Select_Address_Return_Structure Get_Customer_Bill_To_Address_Details(int Customer_Bill_To_Address_ID){
            try{
                // Stored Procedure Assertions Section
                if(Data_Integrity_Checker.Exists_Customer_Billing_Address_ID(Customer_Bill_To_Address_ID) == Enum_Debug_Assertions.DoesNotExist) { goto General_Assertion; }
            }catch(PPDB_DAL_Exists_Customer_Billing_Address_ID_Exception){
                goto General_Assertion;
            }catch(Exception){
                goto General_Assertion;
            }
            
            //Start of General Method
            //Local Declarations
            DataTable Temp_Table_Call_Results = new DataTable();
            // Passed by ref so that the helper's field assignments reach this variable.
            Select_Address_Return_Structure Return_Structure = new Select_Address_Return_Structure();

            //Catching of General
            try{
                //Method Call
                PPDB_DAL_Get_Customer_Bill_To_Address_Data(MyConn, Temp_Table_Call_Results, Customer_Bill_To_Address_ID, ref Return_Structure);
            }catch(PPDB_DAL_SQL_Exception SQL_Exception){
                throw new PPDB_DAL_Get_Customer_Billing_Address_Details_Exception("SQL Exception Encountered --" + SQL_Exception.Message.ToString());
            }catch(PPDB_DAL_UNKNOWN_SQL_Exception UNKNOWN_SQL_Exception){
                throw new PPDB_DAL_Get_Customer_Billing_Address_Details_Exception("Unknown SQL Exception Encountered --" + UNKNOWN_SQL_Exception.Message.ToString());
            }catch(Exception Unknown_Exception){
                throw new PPDB_DAL_Get_Customer_Billing_Address_Details_Exception("General Exception Encountered --" + Unknown_Exception.Message.ToString());
            }
            // Only the structure is returned. The scratch table, filled by the helper with the
            // same row, is dropped.
            return Return_Structure;
            General_Assertion:
                throw new PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + MethodBase.GetCurrentMethod());
        }//End Get_Customer_Bill_To_Address_Details Stored Method Call

        /// <summary>
        /// Ship-to counterpart of the bill-to detail lookup. It checks
        /// Exists_Customer_Ship_To_Address_ID and uses the ship-to data helper.
        /// </summary>
        public Select_Address_Return_Structure Get_Customer_Ship_To_Address_Details(int Customer_Ship_To_Address_ID){
            try{
                // Stored Procedure Assertions Section
                if(Data_Integrity_Checker.Exists_Customer_Ship_To_Address_ID(Customer_Ship_To_Address_ID) == Enum_Debug_Assertions.DoesNotExist) { goto General_Assertion; }
            }catch(PPDB_DAL_Exists_Customer_Ship_To_Address_ID_Exception){
                goto General_Assertion;
            }catch(Exception){
                goto General_Assertion;
            }
            
            //Start of General Method
            //Local Declarations
            DataTable Temp_Table_Call_Results = new DataTable();
            // Starts with default field values, which survive unchanged if no row comes back.
            Select_Address_Return_Structure Return_Structure = new Select_Address_Return_Structure();

            //Catching of General
            try{
                //Method Call
                PPDB_DAL_Get_Customer_Ship_To_Address_Data(MyConn, Temp_Table_Call_Results, Customer_Ship_To_Address_ID, ref Return_Structure);
            }catch(PPDB_DAL_SQL_Exception SQL_Exception){
                throw new PPDB_DAL_Get_Customer_Shipping_Address_Details_Exception("SQL Exception Encountered --" + SQL_Exception.Message.ToString());
            }catch(PPDB_DAL_UNKNOWN_SQL_Exception UNKNOWN_SQL_Exception){
                throw new PPDB_DAL_Get_Customer_Shipping_Address_Details_Exception("Unknown SQL Exception Encountered --" + UNKNOWN_SQL_Exception.Message.ToString());
            }catch(Exception Unknown_Exception){
                throw new PPDB_DAL_Get_Customer_Shipping_Address_Details_Exception("General Exception Encountered --" + Unknown_Exception.Message.ToString());
            }
            return Return_Structure;
            General_Assertion:
                throw new PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + MethodBase.GetCurrentMethod());
        }//End Get_Customer_Ship_To_Address_Details Stored Method Call
        #endregion

        #region Contarct / Pricing Methods
        /// <summary>
        /// Returns the descriptions, vendors, costs, price and bid figures of one customer product
        /// ID.
        /// </summary>
        public Select_Customer_Product_Details_Return_Structure Get_Customer_Product_Details(int Customer_Product_ID){
            try{
                // Stored Procedure Assertions Section
                if(Data_Integrity_Checker.Exists_Customer_Product_ID(Customer_Product_ID) == Enum_Debug_Assertions.DoesNotExist) { goto General_Assertion; }
            }catch(PPDB_DAL_Exists_Customer_Product_ID_Exception){
                goto General_Assertion;
            }catch(Exception){
                goto General_Assertion;
            }
            
            //Start of General Method
            //Local Declarations
            DataTable Temp_Table_Call_Results = new DataTable();
            // The helper fills this by position from fourteen columns. A NULL or mistyped column
            // makes its cast throw, which surfaces here as
            // PPDB_DAL_Get_Customer_Product_Details_Exception.
            Select_Customer_Product_Details_Return_Structure Return_Structure = new Select_Customer_Product_Details_Return_Structure();

            //Catching of General
            try{
                //Method Call
                PPDB_DAL_Get_Customer_Product_Details(MyConn, Temp_Table_Call_Results, Customer_Product_ID, ref Return_Structure);
            }catch(PPDB_DAL_SQL_Exception SQL_Exception){
                throw new PPDB_DAL_Get_Customer_Product_Details_Exception("SQL Exception Encountered --" + SQL_Exception.Message.ToString());
            }catch(PPDB_DAL_UNKNOWN_SQL_Exception UNKNOWN_SQL_Exception){
                throw new PPDB_DAL_Get_Customer_Product_Details_Exception("Unknown SQL Exception Encountered --" + UNKNOWN_SQL_Exception.Message.ToString());
            }catch(Exception Unknown_Exception){
                throw new PPDB_DAL_Get_Customer_Product_Details_Exception("General Exception Encountered --" + Unknown_Exception.Message.ToString());
            }
            // Holds the values of the last row read, or defaults when the procedure returned none.
            return Return_Structure;
            General_Assertion:
                throw new PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + MethodBase.GetCurrentMethod());
        }//End Get_Customer_Product_Details Stored Method Call
        #endregion
    }
}
