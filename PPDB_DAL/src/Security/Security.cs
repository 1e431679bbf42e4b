/*
 * Checks a login against the PPDB database through the Login stored procedure. Try_Login gives the
 * class's shared SqlConnection and DataTable to the static Login method. Login opens the
 * connection, sends domain, user ID, password and IP address as parameters, copies each returned
 * row into the table and writes that row's columns into the receipt passed by ref. Try_Login wraps
 * any error, and any receipt whose System_User_ID is below 1, in PPDB_DAL_Login_Failed_Exception.
 * Login needs the connection closed on entry and closes it on exit, so calls on one instance must
 * not overlap.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using PPDB_DAL.Exceptions.Select.Security;
using PPDB_DAL.Structs.Select_Return_Objects.Security;

namespace PPDB_DAL.Security
{
	/// <summary>
	/// Summary description for PPDB_DAL_SECURITY_FUNCTIONS.
	/// </summary>
		public class Security
		{
		//SQL Connection String 
		private SqlConnection MyConn = new SqlConnection("user id=<user>;password=<password>;" + 
														"initial catalog=PPDB;" + 
														"data source=127.0.0.1\\PPDB;" + 
														"Connect Timeout=30"); 

		/// <summary>
		/// Reused on every call; Login clears its rows and columns first, so it only ever holds the
		/// result of the latest login.
		/// </summary>
		private DataTable MyTable = new DataTable();

		public Security()
		{
		}

			public Select_System_Login_Return_Structure Try_Login(String Domain, 
									                               String User_ID, 
									                               String Password,
															       String IP_Address)
			{
			//Package Objects to Hold Return Values
			Select_System_Login_Return_Structure Login_Receipt = new Select_System_Login_Return_Structure();
		
				try
				{
					Login(this.MyConn, this.MyTable,
						  Domain, User_ID, Password, IP_Address, 
						  ref Login_Receipt);
				}
				catch(Exception e)
				{
					throw new PPDB_DAL_Login_Failed_Exception("Login Failed -- " + e.Message.ToString());
				}

					// The procedure's return value from Login is ignored; success rests only on a
					// positive System_User_ID, so a call returning no rows fails unless the new
					// receipt already holds an ID of 1 or more.
					if(Login_Receipt.System_User_ID < 1)
					{
						throw new PPDB_DAL_Login_Failed_Exception("Login Failed ");
					}
		


		return Login_Receipt;
		}

		
		/// Executes the Login stored procedure against the 
		/// supplied SqlConnection, and enables the fill of a 
		/// DataTable object with returned values. 

		/// <param name="connection">SqlConnection, supplies the 
		/// context for the stored procedure execution.</param> 

		/// <returns>Int</returns> 
		private static int Login(
								 SqlConnection connection, 
								 DataTable table,
								 String Domain_1,
								 String User_ID_2,
								 String Password_3, 
								 String IP_Address_4,
								 ref Select_System_Login_Return_Structure 
								     Login_Recipt
								 ) 
		{ 
			int returnValue = 0; 
			SqlCommand command = null; 
			SqlDataReader dataReader = null;

			if(connection == null)
			{ 
				throw new ArgumentException(
					"The connection object cannot be null");
			} 

			// Only a closed connection is accepted, because this method owns the open and close;
			// an already open one goes to the ArgumentException at the end.
			if(connection.State == ConnectionState.Closed)
			{ 
				connection.Open(); 
				try
				{
				command = new SqlCommand("Login", connection); 
				command.CommandType = CommandType.StoredProcedure;

				//Add Parameters
				command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int , 0);
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = returnValue; 
	
				//Add Parameters			
				command.Parameters.Add("@Domain_1", SqlDbType.VarChar, 100); 
				command.Parameters["@Domain_1"].Direction = ParameterDirection.Input;
				command.Parameters["@Domain_1"].Value = Domain_1; 
				
				command.Parameters.Add("@User_ID_2", SqlDbType.VarChar, 100);
				command.Parameters["@User_ID_2"].Direction = ParameterDirection.Input;
				command.Parameters["@User_ID_2"].Value = User_ID_2;
				
				command.Parameters.Add("@Password_3", SqlDbType.VarChar, 100);
				command.Parameters["@Password_3"].Direction = ParameterDirection.Input;
				command.Parameters["@Password_3"].Value = Password_3;

				command.Parameters.Add("@IP_Address_4", SqlDbType.VarChar, 15);
				command.Parameters["@IP_Address_4"].Direction = ParameterDirection.Input;
				command.Parameters["@IP_Address_4"].Value = IP_Address_4;

				// With no table the procedure runs without reading rows, so the receipt is left
				// untouched; Try_Login always passes its non-null table.
				if(table != null)
				{ 
					dataReader = command.ExecuteReader(); 
				} 
				else 
				{ 
					command.ExecuteNonQuery(); 
				} 

				if(table != null && dataReader != null)
				{ 
					table.Clear(); 
					table.Columns.Clear(); 

					//Setup the Data Table Columns
					for(int i = 0; i < dataReader.FieldCount; i++)
					{ 
						// Columns copy the reader's names and CLR types, so the table's shape
						// follows whatever the procedure returns.
						Type Type = dataReader.GetFieldType(i);
						string ColumnName = dataReader.GetName(i);
						table.Columns.Add(ColumnName, Type); 
					} 

					//Setup the Data Table 
					while(dataReader.Read())
					{ 
						DataRow tableRow = table.NewRow(); 
						object[] FieldValues = new object[dataReader.FieldCount]; 
						dataReader.GetValues(FieldValues); 
						tableRow.ItemArray = FieldValues; 
						table.Rows.Add(tableRow); 

						//Get Columns 
							Login_Recipt.Broker_ID = (int)FieldValues.GetValue(0);
							// Columns are taken by fixed position 0 to 6 and cast to int; a DBNull
							// or non-int value throws InvalidCastException, which Try_Login wraps.
							// With several rows, the last row's values remain in the receipt.
							Login_Recipt.System_User_ID = (int)FieldValues.GetValue(1);
							Login_Recipt.Add_Records = (int)FieldValues.GetValue(2);
							Login_Recipt.Delete_Records = (int)FieldValues.GetValue(3);
							Login_Recipt.Modify_Records = (int)FieldValues.GetValue(4);
							Login_Recipt.View_Reports = (int)FieldValues.GetValue(5);
							Login_Recipt.Execute_Bid_Process = (int)FieldValues.GetValue(6);
					} 

					// The reader is closed before the return parameter is read, since SqlClient
					// fills return and output parameters only after the reader closes.
					dataReader.Close(); 
				}

				connection.Close(); 
				returnValue = (int)command.Parameters["@RETURN_VALUE"].Value; 
				return returnValue; 
				}
				finally
				{
					// Runs on success too, repeating the closes already done; closing an already
					// closed reader or connection has no effect, and on failure it still releases
					// the connection so the next call finds it closed.
					if(dataReader != null)
					{
						dataReader.Close();
					}
					connection.Close();
				}
			} 
			else 
			{ 
				throw new ArgumentException(
					"The connection must be closed when calling " + 
					"this method."); 
			}  
		}
	}
}
