using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using PPDB_DAL.Structs.Insert_Return_Objects.Misc;
using PPDB_DAL.Enums;
using PPDB_DAL.Exceptions.Debug.Assertion;
using PPDB_DAL.Debug.Assertion;
using PPDB_DAL.Exceptions.Misc;
using PPDB_DAL.Exceptions.Insert.Misc;
namespace PPDB_DAL.Makers
{
    /// <summary>
    /// Update methods for addresses, phone numbers, contacts and people. Each public method hands
    /// the one shared connection field to a static wrapper that opens it, runs a stored procedure
    /// and closes it again, so calls on one instance must not overlap.
    /// </summary>
    public class PPDB_DAL_Misc_System_Maker
    {
        //sql connection
        private SqlConnection MyConn = new SqlConnection("user id=sa;password=YOUR_PASSWORD;initial catalog=PPDB;data source=127.0.0.1\\PPDB;Connect Timeout=30");
        //output table variable
        private DataTable MyTable = new System.Data.DataTable();
        public PPDB_DAL_Misc_System_Maker()
		{
		}
		#region !--Misc Methods / Functions--!
		/// <summary>
		/// Checks that Address_ID exists before running the update. Every failure of that check,
		/// including any exception it throws, becomes one general assertion exception, so callers
		/// cannot tell a missing record from a failed lookup.
		/// </summary>
		public Update_Address_Return_Structure Update_Address(Int32 Address_ID, Int32 Address_Street_Number, string Address_Street_Name, string Address_Street_Sub_Number, string Address_City, string Address_State, int Address_Post_Code, int Address_Post_Sub_Code, string Address_Note, string Address_Title)
		{
			Update_Address_Return_Structure returnStruct = new Update_Address_Return_Structure();
			StringBuilder returnMessage = new StringBuilder();
			bool assertionFailed = false;


		    try
		    {

                // Only an explicit DoesNotExist counts as a failure here. Any other result from
                // the checker lets the update go ahead.
                if (Data_Integrity_Checker.Exists_Address_ID(Address_ID) == Assertion_Check.DoesNotExist)
                {
                    assertionFailed = true;
                }  
            }
		    catch (PPDB_DAL_Exists_Address_ID_Exception)
		    {
                // Named separately, but it leads to the same result as the general catch below.
                assertionFailed = true;
		    }
		    catch (Exception)
		    {
                assertionFailed = true;
		    }

            if (assertionFailed)
            {
                // The message carries the method signature from reflection, so it names this
                // method even though it is thrown from inside it.
                throw new PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
            }
			//Attempt to update the address
			try	
			{	
				
				// Passing null for the table runs ExecuteNonQuery, so no rows are read back. The
				// stored procedure's return value is discarded here.
				PPDB_DAL_update_Address_1(MyConn, null, Address_ID, Address_Street_Number, Address_Street_Name, Address_Street_Sub_Number, Address_City, Address_State, Address_Post_Code, Address_Post_Sub_Code, Address_Note, Address_Title);
				
			}
			//catch SQL exceptions
			catch (PPDB_DAL_SQL_Exception myEx)
			{
				// Both SQL exception types and any other failure are rewrapped as
				// PPDB_DAL_Update_Address_Exception. Only the message text is kept, so the inner
				// exception and its stack trace are lost.
				throw new PPDB_DAL_Update_Address_Exception("SQL Exception Encountered. - " + myEx.Message.ToString());
			}
			catch (PPDB_DAL_UNKNOWN_SQL_Exception myEx)
			{
				throw new PPDB_DAL_Update_Address_Exception("SQL Exception Encountered. - " + myEx.Message.ToString());
			}
			//catch non-sql exceptions
			catch (Exception ex)
			{
				throw new PPDB_DAL_Update_Address_Exception("General Exception Encountered. - " + ex.Message.ToString());
			}
			
			// The message builder is never appended to, so a successful call always returns an
			// empty Return_Message.
			returnStruct.Return_Message = returnMessage.ToString();

            return returnStruct;

		}
        /// <summary>
        /// Unlike Update_Address, this performs no existence check and no exception wrapping.
        /// Whatever the wrapper throws, including ArgumentException or SqlException, reaches the
        /// caller unchanged.
        /// </summary>
        public Update_Phone_Number_Return_Structure Update_Phone_Number(Int32 Phone_Number_ID, string Area_Code, string Number_In)
        {
            Update_Phone_Number_Return_Structure returnStruct = new Update_Phone_Number_Return_Structure();

            PPDB_DAL_update_Phone_Number_1(this.MyConn, null, Phone_Number_ID, Area_Code, Number_In);
            
            returnStruct.Return_Message = "";

            return returnStruct;

        }    
        
        /// <summary>
        /// Reuses the phone-number return structure and always returns an empty message. Exceptions
        /// from the wrapper are not wrapped.
        /// </summary>
        public Update_Phone_Number_Return_Structure Update_Contact(Int32 Contact_ID, string Position, string Email, string Notes_In)
        {
            Update_Phone_Number_Return_Structure returnStruct = new Update_Phone_Number_Return_Structure();

            // Position and Email are passed in a different order from the stored procedure's
            // parameters. The wrapper binds each value by parameter name, so the order here does
            // not matter.
            PPDB_DAL_update_Contact_1(this.MyConn, null, Contact_ID, Position, Email, Notes_In);

            returnStruct.Return_Message = "";

            return returnStruct;

        }
        
        /// <summary>
        /// Reuses the phone-number return structure. There is no existence check, and the empty
        /// message is the same whether or not a row was matched.
        /// </summary>
        public Update_Phone_Number_Return_Structure Update_Person(Int32 Person_ID, string First_Name, string Last_Name)
        {
            Update_Phone_Number_Return_Structure returnStruct = new Update_Phone_Number_Return_Structure();

            PPDB_DAL_update_Person_1(this.MyConn, null, Person_ID, First_Name, Last_Name);

            returnStruct.Return_Message = "";

            return returnStruct;
        }
        
        
        
		#endregion !--Misc Methods / Functions--!


        #region !--SQL Wrapper Methods--!

        /// <summary>
        /// Runs the stored procedure PPDB_DAL_update_Address_1. The connection must be passed in
        /// Closed: it is opened and closed inside this method, and a connection in any other state
        /// is rejected with ArgumentException. A non-null table is cleared and refilled with the
        /// procedure's result set.
        /// </summary>
        static private Int32 PPDB_DAL_update_Address_1(SqlConnection connection, DataTable table, Int32 Address_ID_1, Int32 Address_Street_Number_2, String Address_Street_Name_3, String Address_Street_Sub_Number_4, String Address_City_5, String Address_State_6, Int32 Address_Post_Code_7, Int32 Address_Post_Sub_Code_8, String Address_Note_9, String Address_Title_10)
		{
			//process out variables storage
			Int32 myReturn = 0;		
			//Sql Command Objects
			SqlCommand myCommand = null;		
			//SQL READER instance to hold returned data row, if applicable
			SqlDataReader myReader = null;
			//validate
			if (connection == null)
			{
				// A null connection is rejected before its State property is read.
				throw new System.ArgumentException("The connection object cannot be null");
			}
			//check if connection is closed, then open
			if (connection.State == System.Data.ConnectionState.Closed)
			{
				// The finally block below closes the connection even if an exception is thrown
				// after Open, so later calls on this instance still find it Closed.
				connection.Open();
				try
				{
				//setting sql command object to be stored procedure
				myCommand = new SqlCommand("PPDB_DAL_update_Address_1", connection);
				myCommand.CommandType = CommandType.StoredProcedure;
				//return value and parameter placement and type mapping
				myCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
				// The return value has to be read after the reader is closed and the connection
				// shut down. Until then ADO.NET has not filled it in.
				myCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				myCommand.Parameters["@RETURN_VALUE"].Value = myReturn;
				// Each parameter name and SQL type has to match the stored procedure's
				// declaration, because values are bound by name, not by position.
				myCommand.Parameters.Add("@Address_ID_1", SqlDbType.Int, 0);
				myCommand.Parameters["@Address_ID_1"].Direction = ParameterDirection.Input;
				myCommand.Parameters["@Address_ID_1"].Value = Address_ID_1;
				myCommand.Parameters.Add("@Address_Street_Number_2", SqlDbType.Int, 0);
				myCommand.Parameters["@Address_Street_Number_2"].Direction = ParameterDirection.Input;
				myCommand.Parameters["@Address_Street_Number_2"].Value = Address_Street_Number_2;
				// The VarChar sizes set here are the parameter sizes sent to the server. Longer
				// strings are cut down to that size by the client before they are sent.
				myCommand.Parameters.Add("@Address_Street_Name_3", SqlDbType.VarChar, 100);
				myCommand.Parameters["@Address_Street_Name_3"].Direction = ParameterDirection.Input;
				myCommand.Parameters["@Address_Street_Name_3"].Value = Address_Street_Name_3;
				myCommand.Parameters.Add("@Address_Street_Sub_Number_4", SqlDbType.VarChar, 50);
				myCommand.Parameters["@Address_Street_Sub_Number_4"].Direction = ParameterDirection.Input;
				myCommand.Parameters["@Address_Street_Sub_Number_4"].Value = Address_Street_Sub_Number_4;
				myCommand.Parameters.Add("@Address_City_5", SqlDbType.VarChar, 100);
				myCommand.Parameters["@Address_City_5"].Direction = ParameterDirection.Input;
				myCommand.Parameters["@Address_City_5"].Value = Address_City_5;
				myCommand.Parameters.Add("@Address_State_6", SqlDbType.VarChar, 100);
				myCommand.Parameters["@Address_State_6"].Direction = ParameterDirection.Input;
				myCommand.Parameters["@Address_State_6"].Value = Address_State_6;
				myCommand.Parameters.Add("@Address_Post_Code_7", SqlDbType.Int, 0);
				myCommand.Parameters["@Address_Post_Code_7"].Direction = ParameterDirection.Input;
				myCommand.Parameters["@Address_Post_Code_7"].Value = Address_Post_Code_7;
				myCommand.Parameters.Add("@Address_Post_Sub_Code_8", SqlDbType.Int, 0);
				myCommand.Parameters["@Address_Post_Sub_Code_8"].Direction = ParameterDirection.Input;
				myCommand.Parameters["@Address_Post_Sub_Code_8"].Value = Address_Post_Sub_Code_8;
				myCommand.Parameters.Add("@Address_Note_9", SqlDbType.VarChar, 255);
				myCommand.Parameters["@Address_Note_9"].Direction = ParameterDirection.Input;
				myCommand.Parameters["@Address_Note_9"].Value = Address_Note_9;
				myCommand.Parameters.Add("@Address_Title_10", SqlDbType.VarChar, 100);
				myCommand.Parameters["@Address_Title_10"].Direction = ParameterDirection.Input;
				myCommand.Parameters["@Address_Title_10"].Value = Address_Title_10;
				//if we need to return a recordset then use the DataReader object
				if (table != null)
				{
					// ExecuteReader is used only when the caller wants rows, and the reader is
					// then copied into the table.
					myReader = myCommand.ExecuteReader();				
				}
				else
				{
					myCommand.ExecuteNonQuery();
				}
				//if enabled above, retrieve records and populate DataTable
				if (table != null && myReader != null)
				{
					//clear existing datatable
					table.Clear();
					//clear existing columns
					table.Columns.Clear();
					//create table columns
					for(int mySchemaIndex = 0; mySchemaIndex < myReader.FieldCount; mySchemaIndex++)
					{
						//store this column's infor in temp variables
						Type CurrType = myReader.GetFieldType(mySchemaIndex);
						// The columns are rebuilt from the reader's schema each time, so the table
						// takes the shape of whatever the procedure returns.
						string myColName = myReader.GetName(mySchemaIndex);
						//add column object to datatable
						table.Columns.Add(myColName, CurrType);
					}
					//create table rows
					while (myReader.Read())
					{
						//create a row
						DataRow row = table.NewRow();
						//add data to row
						object[] values = new object[myReader.FieldCount];
						//add data to local values[]
						myReader.GetValues(values);
						//add data to row object
						row.ItemArray = values;
						//add row to datatable
						table.Rows.Add(row);
					}
					//close myReader if open
					myReader.Close();
				}//end myTable populating process
				//close connection
				connection.Close();		
				//store return value
				myReturn = (int)myCommand.Parameters["@RETURN_VALUE"].Value;
				//return to caller
				return myReturn;			
				}
				finally
				{
					connection.Close();
				}
			}//end connection open process
			else
			{
				//raise exception
				throw new System.ArgumentException("The connection must be closed when calling this method.");
			}			
		}
        /// <summary>
        /// Same open, execute, close contract as the address wrapper, run against the procedure
        /// update_Phone_Number_1.
        /// </summary>
        static private Int32 PPDB_DAL_update_Phone_Number_1(SqlConnection connection, DataTable table, Int32 Phone_Number_ID, String Area_Code, String Number_In)
        {
            //process out variables storage
            Int32 myReturn = 0;		
            //Sql Command Objects
            SqlCommand myCommand = null;		
            //SQL READER instance to hold returned data row, if applicable
            SqlDataReader myReader = null;
            //validate
            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }
            //check if connection is closed, then open
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                //setting sql command object to be stored procedure
                myCommand = new SqlCommand("update_Phone_Number_1", connection);
                myCommand.CommandType = CommandType.StoredProcedure;
                //return value and parameter placement and type mapping
                myCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                myCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                myCommand.Parameters["@RETURN_VALUE"].Value = myReturn;
                myCommand.Parameters.Add("@Phone_Number_ID_1", SqlDbType.Int, 0);
                myCommand.Parameters["@Phone_Number_ID_1"].Direction = ParameterDirection.Input;
                myCommand.Parameters["@Phone_Number_ID_1"].Value = Phone_Number_ID;
                // Area codes are limited to 5 characters and numbers to 10.
                myCommand.Parameters.Add("@Phone_Area_Code_2", SqlDbType.VarChar, 5);
                myCommand.Parameters["@Phone_Area_Code_2"].Direction = ParameterDirection.Input;
                myCommand.Parameters["@Phone_Area_Code_2"].Value = Area_Code;
                myCommand.Parameters.Add("@Phone_Number_3", SqlDbType.VarChar, 10);
                myCommand.Parameters["@Phone_Number_3"].Direction = ParameterDirection.Input;
                myCommand.Parameters["@Phone_Number_3"].Value = Number_In;
                //if we need to return a recordset then use the DataReader object
                if (table != null)
                {
                    myReader = myCommand.ExecuteReader();				
                }
                else
                {
                    myCommand.ExecuteNonQuery();
                }
                //if enabled above, retrieve records and populate DataTable
                if (table != null && myReader != null)
                {
                    //clear existing datatable
                    table.Clear();
                    //clear existing columns
                    table.Columns.Clear();
                    //create table columns
                    for(int mySchemaIndex = 0; mySchemaIndex < myReader.FieldCount; mySchemaIndex++)
                    {
                        //store this column's infor in temp variables
                        Type CurrType = myReader.GetFieldType(mySchemaIndex);
                        string myColName = myReader.GetName(mySchemaIndex);
                        //add column object to datatable
                        table.Columns.Add(myColName, CurrType);
                    }
                    //create table rows
                    while (myReader.Read())
                    {
                        //create a row
                        DataRow row = table.NewRow();
                        //add data to row
                        object[] values = new object[myReader.FieldCount];
                        //add data to local values[]
                        myReader.GetValues(values);
                        //add data to row object
                        row.ItemArray = values;
                        //add row to datatable
                        table.Rows.Add(row);
                    }
                    //close myReader if open
                    myReader.Close();
                }//end myTable populating process
                //close connection
                connection.Close();		
                //store return value
                myReturn = (int)myCommand.Parameters["@RETURN_VALUE"].Value;
                //return to caller
                return myReturn;			
                }
                finally
                {
                    connection.Close();
                }
            }//end connection open process
            else
            {
                //raise exception
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }			
        }
        /// <summary>
        /// Same contract as the other wrappers, run against the procedure update_Contact_1.
        /// </summary>
        static private Int32 PPDB_DAL_update_Contact_1(SqlConnection connection, DataTable table, Int32 Contact_ID, String Position, String Email, String Notes_In)
        {
            //process out variables storage
            Int32 myReturn = 0;		
            //Sql Command Objects
            SqlCommand myCommand = null;		
            //SQL READER instance to hold returned data row, if applicable
            SqlDataReader myReader = null;
            //validate
            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }
            //check if connection is closed, then open
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                //setting sql command object to be stored procedure
                myCommand = new SqlCommand("update_Contact_1", connection);
                myCommand.CommandType = CommandType.StoredProcedure;
                //return value and parameter placement and type mapping
                myCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                myCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                myCommand.Parameters["@RETURN_VALUE"].Value = myReturn;
                myCommand.Parameters.Add("@Contact_ID_1", SqlDbType.Int, 0);
                myCommand.Parameters["@Contact_ID_1"].Direction = ParameterDirection.Input;
                myCommand.Parameters["@Contact_ID_1"].Value = Contact_ID;
                myCommand.Parameters.Add("@Contact_Email_Address_2", SqlDbType.VarChar, 100);
                myCommand.Parameters["@Contact_Email_Address_2"].Direction = ParameterDirection.Input;
                myCommand.Parameters["@Contact_Email_Address_2"].Value = Email;
                myCommand.Parameters.Add("@Contact_Position_3", SqlDbType.VarChar, 100);
                myCommand.Parameters["@Contact_Position_3"].Direction = ParameterDirection.Input;
                myCommand.Parameters["@Contact_Position_3"].Value = Position;
                // 8000 is the largest size a non-max VarChar can have in SQL Server.
                myCommand.Parameters.Add("@Contact_Notes_4", SqlDbType.VarChar, 8000);
                myCommand.Parameters["@Contact_Notes_4"].Direction = ParameterDirection.Input;
                myCommand.Parameters["@Contact_Notes_4"].Value = Notes_In;
                //if we need to return a recordset then use the DataReader object
                if (table != null)
                {
                    myReader = myCommand.ExecuteReader();				
                }
                else
                {
                    myCommand.ExecuteNonQuery();
                }
                //if enabled above, retrieve records and populate DataTable
                if (table != null && myReader != null)
                {
                    //clear existing datatable
                    table.Clear();
                    //clear existing columns
                    table.Columns.Clear();
                    //create table columns
                    for(int mySchemaIndex = 0; mySchemaIndex < myReader.FieldCount; mySchemaIndex++)
                    {
                        //store this column's infor in temp variables
                        Type CurrType = myReader.GetFieldType(mySchemaIndex);
                        string myColName = myReader.GetName(mySchemaIndex);
                        //add column object to datatable
                        table.Columns.Add(myColName, CurrType);
                    }
                    //create table rows
                    while (myReader.Read())
                    {
                        //create a row
                        DataRow row = table.NewRow();
                        //add data to row
                        object[] values = new object[myReader.FieldCount];
                        //add data to local values[]
                        myReader.GetValues(values);
                        //add data to row object
                        row.ItemArray = values;
                        //add row to datatable
                        table.Rows.Add(row);
                    }
                    //close myReader if open
                    myReader.Close();
                }//end myTable populating process
                //close connection
                connection.Close();		
                //store return value
                myReturn = (int)myCommand.Parameters["@RETURN_VALUE"].Value;
                //return to caller
                return myReturn;			
                }
                finally
                {
                    connection.Close();
                }
            }//end connection open process
            else
            {
                //raise exception
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }			
        }
        /// <summary>
        /// Same contract as the other wrappers, run against the procedure update_Person_1.
        /// </summary>
        static private Int32 PPDB_DAL_update_Person_1(SqlConnection connection, DataTable table, Int32 Person_ID, String First_Name, String Last_Name)
        {
            //process out variables storage
            Int32 myReturn = 0;		
            //Sql Command Objects
            SqlCommand myCommand = null;		
            //SQL READER instance to hold returned data row, if applicable
            SqlDataReader myReader = null;
            //validate
            if (connection == null)
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }
            //check if connection is closed, then open
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                //setting sql command object to be stored procedure
                myCommand = new SqlCommand("update_Person_1", connection);
                myCommand.CommandType = CommandType.StoredProcedure;
                //return value and parameter placement and type mapping
                myCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                myCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                myCommand.Parameters["@RETURN_VALUE"].Value = myReturn;
                myCommand.Parameters.Add("@Person_ID_1", SqlDbType.Int, 0);
                myCommand.Parameters["@Person_ID_1"].Direction = ParameterDirection.Input;
                myCommand.Parameters["@Person_ID_1"].Value = Person_ID;
                myCommand.Parameters.Add("@Person_First_Name_2", SqlDbType.VarChar, 50);
                myCommand.Parameters["@Person_First_Name_2"].Direction = ParameterDirection.Input;
                myCommand.Parameters["@Person_First_Name_2"].Value = First_Name;
                myCommand.Parameters.Add("@Person_Last_Name_3", SqlDbType.VarChar, 100);
                myCommand.Parameters["@Person_Last_Name_3"].Direction = ParameterDirection.Input;
                myCommand.Parameters["@Person_Last_Name_3"].Value = Last_Name;
                //if we need to return a recordset then use the DataReader object
                if (table != null)
                {
                    myReader = myCommand.ExecuteReader();				
                }
                else
                {
                    myCommand.ExecuteNonQuery();
                }
                //if enabled above, retrieve records and populate DataTable
                if (table != null && myReader != null)
                {
                    //clear existing datatable
                    table.Clear();
                    //clear existing columns
                    table.Columns.Clear();
                    //create table columns
                    for(int mySchemaIndex = 0; mySchemaIndex < myReader.FieldCount; mySchemaIndex++)
                    {
                        //store this column's infor in temp variables
                        Type CurrType = myReader.GetFieldType(mySchemaIndex);
                        string myColName = myReader.GetName(mySchemaIndex);
                        //add column object to datatable
                        table.Columns.Add(myColName, CurrType);
                    }
                    //create table rows
                    while (myReader.Read())
                    {
                        //create a row
                        DataRow row = table.NewRow();
                        //add data to row
                        object[] values = new object[myReader.FieldCount];
                        //add data to local values[]
                        myReader.GetValues(values);
                        //add data to row object
                        row.ItemArray = values;
                        //add row to datatable
                        table.Rows.Add(row);
                    }
                    //close myReader if open
                    myReader.Close();
                }//end myTable populating process
                //close connection
                connection.Close();		
                //store return value
                myReturn = (int)myCommand.Parameters["@RETURN_VALUE"].Value;
                //return to caller
                return myReturn;			
                }
                finally
                {
                    connection.Close();
                }
            }//end connection open process
            else
            {
                //raise exception
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }			
        }
        #endregion !--SQL Wrapper Methods--!
    }
}
