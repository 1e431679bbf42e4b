using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using PPDB_DAL.Enums;
using PPDB_DAL.Debug.Assertion;
using PPDB_DAL.Exceptions.Debug.Assertion;
using PPDB_DAL.Exceptions.Insert.Inventory;
using PPDB_DAL.Misc;
using PPDB_DAL.Structs.Insert_Return_Objects.Inventory;
using System.Reflection;
using PPDB_DAL.Exceptions.Misc;

namespace PPDB_DAL.Makers
{
    /// <summary>
    /// Creates broker-backed vendors, their inventory containers and inventory items through stored
    /// procedures. All three inserts share MyConn, and each insert helper needs it closed on entry,
    /// so calls on one instance must run one at a time.
    /// </summary>
    public class PPDB_DAL_Inventory_Maker
    {
        //Connection and Table variables are always required
        SqlConnection MyConn = new SqlConnection(@"user id=sa;password=YOUR_PASSWORD;initial catalog=PPDB;data source=127.0.0.1\PPDB;Connect Timeout=30");
        DataTable MyTable = new DataTable();
        PPDB_DAL_MISC_FUNCTIONS CC = new PPDB_DAL_MISC_FUNCTIONS();
        PPDB_DAL_REGISTRY_SET APPREGSET = new PPDB_DAL_REGISTRY_SET();
        /// <summary>
        /// This method will create a broker inside the vendor table and then create a inventory container for the purpose of inserting inventory
        /// items later.
        /// </summary>
        public Create_Inventory_Return_Structure Construct_Inventory(int Broker_ID, string Vendor_Name, int Broker_Shipping_Address)
        {
            int VenID = 0;
            int InventoryID = 0;
            // A fresh GUID is made on every call, so each vendor gets its own folder name and
            // directory value.
            string GUID = CC.Construct_GUID();

            Create_Inventory_Return_Structure Result = new Create_Inventory_Return_Structure();
            StringBuilder Serv_Path = new StringBuilder();
            // The folder path is the storage root, then the GUID, then a trailing backslash. For
            // example, a root of "D:\Store\" gives "D:\Store\<guid>\". The root must already end
            // in a separator, because none is added between it and the GUID.
            Serv_Path.Append(APPREGSET.MMS_Storage_Directory);
            Serv_Path.Append(GUID);
            Serv_Path.Append("\\");

            StringBuilder Return_Message = new StringBuilder();

            //Assert Integrity
            try
            {
                // Both ID checks run before any insert, so a bad Broker_ID or shipping address
                // leaves no vendor row, folder or inventory row behind.
                if (Data_Integrity_Checker.Exists_Broker_ID(Broker_ID) == Assertion_Check.DoesNotExist)
                    goto SKIPPED_CONSTRUCT;
            }
            catch (PPDB_DAL_Exists_Broker_ID_Exception)
            {
                goto SKIPPED_CONSTRUCT;
            }
            catch (Exception)
            {
                goto SKIPPED_CONSTRUCT;
            }
            try
            {
                if (Data_Integrity_Checker.Exists_Broker_Shipping_Address_ID(Broker_Shipping_Address) == Assertion_Check.DoesNotExist)
                    goto SKIPPED_CONSTRUCT;
            }
            catch (PPDB_DAL_Exists_Broker_Shipping_Address_ID_Exception)
            {
                goto SKIPPED_CONSTRUCT;
            }
            catch (Exception)
            {
                goto SKIPPED_CONSTRUCT;
            }

            //Insert into table Vendor and then insert into the table Inventory
            //Note: Inventory is not a real table. It is just a simple container for Vendor with Gude to equal Invetory and 
            //Broker_Shipping_Address to equal whatever broker_shipping_address was passed to this system as a parameter. The 
            //Vendors table and more specifically the inventory table have dual functions. Don't mistake the code for trash as
            //this is just how it was designed.
            try
            {
                // Only the GUID is stored as the vendor's directory, not the full Serv_Path. A
                // null table selects the ExecuteNonQuery branch with its exception wrapping, and
                // the final 1 is passed as As_Broker_Inventory_4.
                VenID = insert_Broker_As_Vendor_1(MyConn,
                null,
                Broker_ID,
                Vendor_Name,
                GUID,
                1);

                Result.Vendor_ID = VenID;
            }
            catch (PPDB_DAL_SQL_Exception ex)
            {
                // Both SQL wrapper types get the same message prefix, so the SQL and unknown-SQL
                // cases look alike to the caller.
                throw new PPDB_DAL_Create_Broker_As_Vendor_Exception("SQL Exception Encountered. - " + ex.Message.ToString());
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception ex)
            {
                throw new PPDB_DAL_Create_Broker_As_Vendor_Exception("SQL Exception Encountered. - " + ex.Message.ToString());
            }
            catch (Exception ex)
            {
                throw new PPDB_DAL_Create_Broker_As_Vendor_Exception("General Exception Encountered. - " + ex.Message.ToString());
            }

            //Check the return identity for the insert
            if (VenID < 0)
            {
                Return_Message.Append("1"); //Return Point 1
                // A negative identity means the procedure reported failure. Nothing after this
                // point runs, so no folder and no inventory row are created.
                throw new PPDB_DAL_Create_Broker_As_Vendor_Exception("Unable to insert the broker as a vendor into the system. The Transaction was rolled back.");
            }


            //Create a server folder
            try
            {
                // The folder is created only after the vendor insert returned a valid ID, so a
                // failed vendor insert never leaves a folder behind. By this point the vendor row
                // is already written.
                CC.Construct_Server_Folder(Serv_Path.ToString(), Create_Folder_Types.Vendor);
            }
            catch (PPDB_DAL_Create_Directory_Exception ex)
            {
                throw new PPDB_DAL_Create_Broker_As_Vendor_Exception("Unable to Create this customers server folder. - " + ex.Message.ToString());
            }
            catch (Exception ex)
            {
                throw new PPDB_DAL_Create_Broker_As_Vendor_Exception("Unable to Create this customers server folder. - " + ex.Message.ToString()); 
            }
            //Now insert into the Inventory table
            try
            {
                // Needs VenID from the vendor insert above, so the order of the two inserts cannot
                // be swapped.
                InventoryID = insert_Inventory_1(MyConn,
                null,
                VenID,
                Broker_Shipping_Address);

                Result.Inventory_ID = InventoryID;
            }
            catch (PPDB_DAL_SQL_Exception ex)
            {
                throw new PPDB_DAL_Create_Inventory_Exception("SQL Exception Encountered. - " + ex.Message.ToString());
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception ex)
            {
                throw new PPDB_DAL_Create_Inventory_Exception("SQL Exception Encountered. - " + ex.Message.ToString());
            }
            catch (Exception ex)
            {
                throw new PPDB_DAL_Create_Inventory_Exception("General Exception Encountered. - " + ex.Message.ToString());
            }

            //Check the return identity for the insert
            if (InventoryID < 0)
            {
                Return_Message.Append("1"); //Return Point 1
                // A negative identity here is reported as an inventory failure, separate from the
                // vendor failure raised earlier.
                throw new PPDB_DAL_Create_Inventory_Exception("Unable to insert inventory into the system. The Transaction was rolled back.");
            }

            // Return_Message is appended to only just before a throw, so a message that actually
            // gets returned is always empty.
            Result.Return_Message = Return_Message.ToString();
            return Result;


        // Reached only by the goto statements above, never by falling through, because the success
        // path returns first. Any lookup failure lands here as the same assertion exception,
        // whether the ID is missing or the check itself threw. Callers therefore cannot tell the
        // two cases apart.
        SKIPPED_CONSTRUCT:
            throw new PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + MethodBase.GetCurrentMethod().ToString());
        }
        //THIS METHOD COMMENCES THE insert_Inventory_Item_1 - PPDB Insert Handler!
        public Create_Inventory_Item_Return_Structure Construct_Inventory_Item(int Inventory_ID,
            DateTime Date_In,
            DateTime Date_Out_By,
            int Quantity,
            Decimal Cost,
            Decimal Weight,
            int Product_Portion,
            string Reason)
        {
            int Inventory_Item = 0;

            Create_Inventory_Item_Return_Structure Result = new Create_Inventory_Item_Return_Structure();

            StringBuilder Return_Message = new StringBuilder();

            //Assert Integrity
            try
            {
                // Both the container and the portion are checked before the insert, so an unknown
                // ID never reaches the stored procedure.
                if (Data_Integrity_Checker.Exists_Inventory_ID(Inventory_ID) == Assertion_Check.DoesNotExist)
                    goto SKIPPED_CONSTRUCT;
            }
            catch (PPDB_DAL_Exists_Inventory_ID_Exception)
            {
                goto SKIPPED_CONSTRUCT;
            }
            catch (Exception)
            {
                goto SKIPPED_CONSTRUCT;
            }
            try
            {
                if (Data_Integrity_Checker.Exists_Product_Portion_ID(Product_Portion) == Assertion_Check.DoesNotExist)
                    goto SKIPPED_CONSTRUCT;
            }
            catch (PPDB_DAL_Exists_Product_Portion_ID_Exception)
            {
                goto SKIPPED_CONSTRUCT;
            }
            catch (Exception)
            {
                goto SKIPPED_CONSTRUCT;
            }
            

            try
            {
                // A null table selects the ExecuteNonQuery branch, where SQL errors become
                // PPDB_DAL_SQL_Exception and are rewrapped below.
                Inventory_Item = insert_Inventory_Item_1(MyConn,
                null,
                Inventory_ID,
                Date_In,
                Date_Out_By,
                Quantity,
                Cost,
                Weight,
                Product_Portion,
                Reason);

                // The ID is stored in the result before the < 0 check, but a negative ID is never
                // returned because that check throws.
                Result.Inventory_Item_ID = Inventory_Item;
            }
            catch (PPDB_DAL_SQL_Exception ex)
            {
                throw new PPDB_DAL_Create_Inventory_Item_Exception("SQL Exception Encountered. - " + ex.Message.ToString());
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception ex)
            {
                throw new PPDB_DAL_Create_Inventory_Item_Exception("SQL Exception Encountered. - " + ex.Message.ToString());
            }
            catch (Exception ex)
            {
                throw new PPDB_DAL_Create_Inventory_Item_Exception("General Exception Encountered. - " + ex.Message.ToString());
            }

            //Check the return identity for the insert
            if (Inventory_Item < 0)
            {
                Return_Message.Append("1"); //Return Point 1
                // Only negative results are treated as failure, so an identity of 0 would be
                // returned as a valid item ID.
                throw new PPDB_DAL_Create_Inventory_Item_Exception("Unable to insert inventory item into the system. The Transaction was rolled back.");
            }

            Result.Return_Message = Return_Message.ToString();
            return Result;




        // Reached only through goto, as in Construct_Inventory. A missing ID and a failed lookup
        // both produce the same assertion exception.
        SKIPPED_CONSTRUCT:

            throw new PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + MethodBase.GetCurrentMethod().ToString());
        }



        //THIS REGION CONTAINS ALL METHODS THAT THIS CLASS USES
        #region "SQL Execute Methods"

        /// <summary>This method calls the insert_Broker_As_Vendor_1 
        /// stored procedure inside the Vendor table according to the parameter settings provided below
        /// This method is meant to make upserting into tables versus upserting through ad-hoc query generation
        /// much easier. The return parameter from this method will be an integer: the stored procedure's
        /// return value. This method brings up exceptions.</summary>
        /// <returns>The stored procedure's return value</returns>
        private static int insert_Broker_As_Vendor_1(SqlConnection connection, DataTable table,
        Int32 Broker_ID_1,
        String Vendor_Name_2,
        String Vendor_File_System_Dir_3,
        Int32 As_Broker_Inventory_4)
        {
            //Step 1 - Declare Variables
            int retVal = 0;
            // Each helper owns the connection lifetime. It accepts only a closed connection, opens
            // it, and closes it again before returning. An already open connection is rejected
            // with ArgumentException, not reused.
            SqlCommand sqlComm = null;
            //Step 2 - Check Connection State
            if (connection == null)
                throw new ArgumentException("The connection object cannot be null");

            //Step 3 - Set the Connection and Command Object and Syhcronize the Values
            if (connection.State == ConnectionState.Closed)
            {
                //Step 4 - Open the Connection to the database
                connection.Open();
                try
                {
                //Step 5 - Build the SQL Command String
                sqlComm = new SqlCommand(String.Concat("insert_Broker_As_Vendor_1"), connection);
                sqlComm.CommandType = CommandType.StoredProcedure;
                //Step 6 - Set Command Object Parameters according to parameters passed into this method.
                //Return_Value parameter
                sqlComm.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                // The procedure's RETURN value is the new record's identity, or negative on
                // failure. Callers test it with < 0, so zero and positive values count as success.
                sqlComm.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                // A ReturnValue parameter's value is replaced by the server result. This initial 0
                // is only what would be read if nothing were returned.
                sqlComm.Parameters["@RETURN_VALUE"].Value = retVal;
                //Primary Key Fields!
                //1
                sqlComm.Parameters.Add("@Broker_ID_1", SqlDbType.Int, 0);
                sqlComm.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
                sqlComm.Parameters["@Broker_ID_1"].Value = Broker_ID_1;

                //Editable Fields!
                //Editable Field 1:
                sqlComm.Parameters.Add("@Vendor_Name_2", SqlDbType.NVarChar, 100);
                sqlComm.Parameters["@Vendor_Name_2"].Direction = ParameterDirection.Input;
                sqlComm.Parameters["@Vendor_Name_2"].Value = Vendor_Name_2;
                //Editable Field 2:
                sqlComm.Parameters.Add("@Vendor_File_System_Dir_3", SqlDbType.NVarChar, 250);
                sqlComm.Parameters["@Vendor_File_System_Dir_3"].Direction = ParameterDirection.Input;
                sqlComm.Parameters["@Vendor_File_System_Dir_3"].Value = Vendor_File_System_Dir_3;
                //Editable Field 3:
                sqlComm.Parameters.Add("@As_Broker_Inventory_4", SqlDbType.Int, 0);
                sqlComm.Parameters["@As_Broker_Inventory_4"].Direction = ParameterDirection.Input;
                sqlComm.Parameters["@As_Broker_Inventory_4"].Value = As_Broker_Inventory_4;

                //Clean Up & Return Values
                if (table != null)
                {
                    //Read the records into the table
                    sqlComm.ExecuteReader();
                }
                else
                {
                    try
                    {
                        //Execute The Insert and Capture The Return!
                        sqlComm.ExecuteNonQuery();
                    }
                    catch (SqlException ex)
                    {
                        // The connection is closed before rethrowing so that the shared MyConn is
                        // back in the Closed state. Otherwise the next helper call would hit the
                        // "must be closed" ArgumentException instead of running.
                        connection.Close();
                        throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + ex.Message.ToString());
                    }
                    catch (Exception ex)
                    {
                        connection.Close();
                        throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());
                    }
                }
                }
                finally
                {
                    //Close Connection
                    connection.Close();
                }

                //Recapture The Return Value
                retVal = (int)sqlComm.Parameters["@RETURN_VALUE"].Value;
                //Return The Result
                return retVal;
            }

            //Throw Exception Since Connection State is Wrong
            throw new ArgumentException("The connection must be closed when calling this method.");
        }

        /// <summary>This method calls the insert_Inventory_1 
        /// stored procedure inside the Inventory table according to the parameter settings provided below
        /// This method is meant to make upserting into tables versus upserting through ad-hoc query generation
        /// much easier. The return parameter from this method will be an integer: the stored procedure's
        /// return value. This method brings up exceptions.</summary>
        /// <returns>The stored procedure's return value</returns>
        private static int insert_Inventory_1(SqlConnection connection, DataTable table,
        Int32 Vendor_ID_1,
        Int32 Broker_Shipping_Address_ID_2)
        {
            //Step 1 - Declare Variables
            int retVal = 0;
            SqlCommand sqlComm = null;
            //Step 2 - Check Connection State
            if (connection == null)
                throw new ArgumentException("The connection object cannot be null");

            //Step 3 - Set the Connection and Command Object and Syhcronize the Values
            if (connection.State == ConnectionState.Closed)
            {
                //Step 4 - Open the Connection to the database
                connection.Open();
                try
                {
                //Step 5 - Build the SQL Command String
                sqlComm = new SqlCommand(String.Concat("insert_Inventory_1"), connection);
                sqlComm.CommandType = CommandType.StoredProcedure;
                //Step 6 - Set Command Object Parameters according to parameters passed into this method.
                //Return_Value parameter
                sqlComm.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                sqlComm.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                sqlComm.Parameters["@RETURN_VALUE"].Value = retVal;

                //Editable Fields!
                //Editable Field 1:
                sqlComm.Parameters.Add("@Vendor_ID_1", SqlDbType.Int, 0);
                sqlComm.Parameters["@Vendor_ID_1"].Direction = ParameterDirection.Input;
                sqlComm.Parameters["@Vendor_ID_1"].Value = Vendor_ID_1;
                //Editable Field 2:
                sqlComm.Parameters.Add("@Broker_Shipping_Address_ID_2", SqlDbType.Int, 0);
                sqlComm.Parameters["@Broker_Shipping_Address_ID_2"].Direction = ParameterDirection.Input;
                sqlComm.Parameters["@Broker_Shipping_Address_ID_2"].Value = Broker_Shipping_Address_ID_2;

                //Clean Up & Return Values
                if (table != null)
                {
                    //Read the records into the table
                    sqlComm.ExecuteReader();
                }
                else
                {
                    try
                    {
                        //Execute The Insert and Capture The Return!
                        sqlComm.ExecuteNonQuery();
                    }
                    catch (SqlException ex)
                    {
                        // Closing here returns the shared connection to Closed, which the next
                        // helper call requires.
                        connection.Close();
                        throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + ex.Message.ToString());
                    }
                    catch (Exception ex)
                    {
                        connection.Close();
                        throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());
                    }
                }
                }
                finally
                {
                    //Close Connection
                    connection.Close();
                }

                //Recapture The Return Value
                retVal = (int)sqlComm.Parameters["@RETURN_VALUE"].Value;
                //Return The Result
                return retVal;
            }

            //Throw Exception Since Connection State is Wrong
            throw new ArgumentException("The connection must be closed when calling this method.");
        }

        /// <summary>This method calls the insert_Inventory_Item_1 
        /// stored procedure inside the Inventory_Item table according to the parameter settings provided below
        /// This method is meant to make upserting into tables versus upserting through ad-hoc query generation
        /// much easier. The return parameter from this method will be an integer: the stored procedure's
        /// return value. This method brings up exceptions.</summary>
        /// <returns>The stored procedure's return value</returns>
        private static int insert_Inventory_Item_1(SqlConnection connection, DataTable table,
        Int32 Inventory_ID_1,
        DateTime Date_In_2,
        DateTime Date_Out_By_3,
        Int32 Quantity_4,
        Decimal Cost_5,
        Decimal Weight_6,
        Int32 Product_Portion_ID_7,
        String Inventory_Reason_8)
        {
            //Step 1 - Declare Variables
            int retVal = 0;
            SqlCommand sqlComm = null;
            //Step 2 - Check Connection State
            if (connection == null)
                throw new ArgumentException("The connection object cannot be null");

            //Step 3 - Set the Connection and Command Object and Syhcronize the Values
            if (connection.State == ConnectionState.Closed)
            {
                //Step 4 - Open the Connection to the database
                connection.Open();
                try
                {
                //Step 5 - Build the SQL Command String
                sqlComm = new SqlCommand(String.Concat("insert_Inventory_Item_1"), connection);
                // StoredProcedure makes the command text a procedure name. The values travel as
                // typed parameters and are never spliced into SQL.
                sqlComm.CommandType = CommandType.StoredProcedure;
                //Step 6 - Set Command Object Parameters according to parameters passed into this method.
                //Return_Value parameter
                sqlComm.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                sqlComm.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                sqlComm.Parameters["@RETURN_VALUE"].Value = retVal;
                //Primary Key Fields!
                //1
                sqlComm.Parameters.Add("@Inventory_ID_1", SqlDbType.Int, 0);
                sqlComm.Parameters["@Inventory_ID_1"].Direction = ParameterDirection.Input;
                sqlComm.Parameters["@Inventory_ID_1"].Value = Inventory_ID_1;

                //Editable Fields!
                //Editable Field 1:
                sqlComm.Parameters.Add("@Date_In_2", SqlDbType.DateTime, 0);
                sqlComm.Parameters["@Date_In_2"].Direction = ParameterDirection.Input;
                sqlComm.Parameters["@Date_In_2"].Value = Date_In_2;
                //Editable Field 2:
                sqlComm.Parameters.Add("@Date_Out_By_3", SqlDbType.DateTime, 0);
                sqlComm.Parameters["@Date_Out_By_3"].Direction = ParameterDirection.Input;
                sqlComm.Parameters["@Date_Out_By_3"].Value = Date_Out_By_3;
                //Editable Field 3:
                sqlComm.Parameters.Add("@Quantity_4", SqlDbType.Int, 0);
                sqlComm.Parameters["@Quantity_4"].Direction = ParameterDirection.Input;
                sqlComm.Parameters["@Quantity_4"].Value = Quantity_4;
                //Editable Field 4:
                sqlComm.Parameters.Add("@Cost_5", SqlDbType.Money, 0);
                sqlComm.Parameters["@Cost_5"].Direction = ParameterDirection.Input;
                sqlComm.Parameters["@Cost_5"].Value = Cost_5;
                //Editable Field 5:
                sqlComm.Parameters.Add("@Weight_6", SqlDbType.Money, 0);
                sqlComm.Parameters["@Weight_6"].Direction = ParameterDirection.Input;
                sqlComm.Parameters["@Weight_6"].Value = Weight_6;
                //Editable Field 6:
                sqlComm.Parameters.Add("@Product_Portion_ID_7", SqlDbType.Int, 0);
                sqlComm.Parameters["@Product_Portion_ID_7"].Direction = ParameterDirection.Input;
                sqlComm.Parameters["@Product_Portion_ID_7"].Value = Product_Portion_ID_7;
                //Editable Field 7:
                sqlComm.Parameters.Add("@Inventory_Reason_8", SqlDbType.NVarChar, 250);
                sqlComm.Parameters["@Inventory_Reason_8"].Direction = ParameterDirection.Input;
                sqlComm.Parameters["@Inventory_Reason_8"].Value = Inventory_Reason_8;

                //Clean Up & Return Values
                if (table != null)
                {
                    //Read the records into the table
                    sqlComm.ExecuteReader();
                }
                else
                {
                    try
                    {
                        //Execute The Insert and Capture The Return!
                        sqlComm.ExecuteNonQuery();
                    }
                    catch (SqlException ex)
                    {
                        // Closing here returns the shared connection to Closed, which the next
                        // helper call requires.
                        connection.Close();
                        throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + ex.Message.ToString());
                    }
                    catch (Exception ex)
                    {
                        connection.Close();
                        throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());
                    }
                }
                }
                finally
                {
                    //Close Connection
                    connection.Close();
                }

                //Recapture The Return Value
                retVal = (int)sqlComm.Parameters["@RETURN_VALUE"].Value;
                //Return The Result
                return retVal;
            }

            //Throw Exception Since Connection State is Wrong
            throw new ArgumentException("The connection must be closed when calling this method.");
        }

        #endregion
    }
}
