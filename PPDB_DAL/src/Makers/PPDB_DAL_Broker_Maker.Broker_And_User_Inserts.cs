/*
 * Inserts records into a SQL Server database through stored procedures and returns each
 * procedure's integer return code. Construct_Bid_Template_Item checks two identifiers with
 * Data_Integrity_Checker, passes this.MyConn to an insert helper, and turns the returned code into
 * a return structure. It converts failures into one of two exception types. Each private static
 * insert_*_1 helper takes a non-null connection that must be Closed, opens it, and calls the
 * stored procedure of the same name with typed input parameters plus @RETURN_VALUE. The helper
 * runs the command as a non-query when the table argument is null and as a reader otherwise, then
 * closes the connection. Because each helper needs a Closed connection, calls that share one
 * connection must run one after another.
 */
namespace PPDB_DAL.Makers
{
    public partial class PPDB_DAL_Broker_Maker
    {
        /// <summary>
        /// Creates a bid template item for Bid_Template_ID and Customer_Product_ID and returns the
        /// new identifier in the return structure. Both IDs are checked before anything is written,
        /// and the insert runs only when both checks pass. For example, if the insert returns 57,
        /// Bid_Template_Item_ID becomes 57 and Return_Message is an empty string. A return of -1
        /// raises PPDB_DAL_Insert_Bid_Template_Item_Exception instead.
        /// </summary>
        public PPDB_DAL.Structs.Insert_Return_Objects.Broker.Create_Bid_Template_Item_Return_Structure Construct_Bid_Template_Item(
            System.Int32 Bid_Template_ID, 
            System.Int32 Customer_Product_ID) 
        {
            // Holds the insert's return code. It starts at 0 so the sign test further down always
            // reads an assigned value, because the insert block either sets it or throws.
            System.Int32 returnValue = 0;
            // Supplies the text of Return_Message. Nothing is appended on the success path, so a
            // successful call returns an empty message.
            System.Text.StringBuilder returnMessageBuilder = new System.Text.StringBuilder();

            PPDB_DAL.Structs.Insert_Return_Objects.Broker.Create_Bid_Template_Item_Return_Structure returnStructure = new PPDB_DAL.Structs.Insert_Return_Objects.Broker.Create_Bid_Template_Item_Return_Structure();

            try
            {
                // The checker's result is compared only with DoesNotExist, so any other
                // Assertion_Check value lets the method continue to the next step.
                if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Bid_Template_ID(Bid_Template_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
                {
                    // This throw happens inside the try, so the catch (System.Exception) below
                    // catches it and throws a new exception with the same message. Callers see the
                    // same type and text either way.
                    throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodInfo.GetCurrentMethod().ToString());
                }
            }
                
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Bid_Template_ID_Exception p_exception)
            {
                // A failure inside the checker itself is reported with the same message as a
                // missing ID. Callers therefore cannot tell a lookup error from a bad identifier
                // by type or text.
                throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodInfo.GetCurrentMethod().ToString());
            }
            catch (System.Exception p_exception)
            {
                // Catches everything else, including the exception thrown a few lines above.
                // GetCurrentMethod().ToString() appends this method's signature to the message.
                throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodInfo.GetCurrentMethod().ToString());
            }

            // The second guard has the same shape as the first, for Customer_Product_ID. It runs
            // only after the template ID has passed, so a call with two bad IDs fails at the first
            // one.
            try
            {
                if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Customer_Product_ID(Customer_Product_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
                {
                    throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodInfo.GetCurrentMethod().ToString());

                }
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Customer_Product_ID_Exception p_exception)
            {
                throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodInfo.GetCurrentMethod().ToString());
            }
            catch (System.Exception p_exception)
            {
                // The message is identical to the template-ID failure, so it does not say which of
                // the two identifiers was rejected.
                throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodInfo.GetCurrentMethod().ToString());
            }
            
            // The insert uses this.MyConn. The helpers in this file throw ArgumentException unless
            // the connection is Closed, so MyConn must not be left open by an earlier call.
            try
            {
                // Null is passed for the table argument. In this file's helpers, a null table
                // selects the ExecuteNonQuery path, which wraps SQL errors into the two exception
                // types caught below.
                returnValue = insert_Bid_Template_Item_1(this.MyConn, null, 
                    Bid_Template_ID, 
                    Customer_Product_ID);

                // The raw return code is stored as the new item's identifier before its sign is
                // tested. A negative code still causes an exception below, so the caller never
                // receives it.
                returnStructure.Bid_Template_Item_ID = returnValue;                    
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception p_exception)
            {
                // Keeps the wrapped message after a fixed prefix, so the caller's text reads "SQL
                // Exception Encountered. - PPDB_DAL SQL Exception Encountered - " followed by the
                // server's message.
                throw new PPDB_DAL.Exceptions.Insert.Broker.PPDB_DAL_Insert_Bid_Template_Item_Exception("SQL Exception Encountered. - " + p_exception.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception p_exception)
            {
                // The unknown-SQL wrapper gets the same "SQL Exception Encountered" prefix as a
                // known SQL error, so only the inner text tells the two apart.
                throw new PPDB_DAL.Exceptions.Insert.Broker.PPDB_DAL_Insert_Bid_Template_Item_Exception("SQL Exception Encountered. - " + p_exception.Message.ToString());
            }
            catch (System.Exception p_exception)
            {
                // Any other failure gets the "General Exception Encountered" prefix, but every
                // path out of this block throws the same exception type.
                throw new PPDB_DAL.Exceptions.Insert.Broker.PPDB_DAL_Insert_Bid_Template_Item_Exception("General Exception Encountered. - " + p_exception.Message.ToString());
            }

            // Only negative codes count as failure. A code of 0 or higher passes through
            // unchanged, so a return of 0 yields Bid_Template_Item_ID 0.
            if (returnValue < 0)
            {
                returnMessageBuilder.Append("1");
                throw new PPDB_DAL.Exceptions.Insert.Broker.PPDB_DAL_Insert_Bid_Template_Item_Exception("Unable to insert the bid template item into the system. The Transaction was rolled back.");
            }

            returnStructure.Return_Message = returnMessageBuilder.ToString();

            return returnStructure;
        }

        /// <summary>
        /// Runs insert_Account_Status_1 with a broker ID and a status value, and returns the
        /// procedure's integer return code. The caller must pass a non-null, Closed connection; the
        /// method opens it and closes it again. The table argument is only tested for null to
        /// choose how the command runs, and nothing is loaded into it.
        /// </summary>
        private static System.Int32 insert_Account_Status_1(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, System.Int32 Broker_ID_1, System.Int32 Account_Status_2)
        {
            // Seeds @RETURN_VALUE before execution. The server overwrites it with the procedure's
            // return code, which is read back at the end.
            System.Int32 myReturnVal = 0;
            // Stays null until the connection is confirmed Closed, so a command exists only on the
            // path that runs it.
            System.Data.SqlClient.SqlCommand myCommand = null;

            // A null connection is rejected here, before its State property is read below.
            if (connection == null)
                throw new System.ArgumentException("The connection object cannot be null");

            // Only a Closed connection is accepted. Open, Connecting, Executing, Fetching and
            // Broken states all fall to the else branch and raise ArgumentException without
            // running anything.
            if (connection.State == System.Data.ConnectionState.Closed)
            {

                connection.Open();
                // The command text is the procedure name. With CommandType.StoredProcedure,
                // SqlClient binds the parameters below by name, so their order in the collection
                // does not matter.
                myCommand = new System.Data.SqlClient.SqlCommand("insert_Account_Status_1", connection);
                myCommand.CommandType = System.Data.CommandType.StoredProcedure;
                // The ReturnValue direction captures the integer the procedure returns with
                // RETURN, not a row count or a selected value.
                myCommand.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                myCommand.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                myCommand.Parameters["@RETURN_VALUE"].Value = myReturnVal;
                // Both inputs use SqlDbType.Int to match the Int32 arguments they carry.
                myCommand.Parameters.Add("@Broker_ID_1", System.Data.SqlDbType.Int);
                myCommand.Parameters["@Broker_ID_1"].Direction = System.Data.ParameterDirection.Input;
                myCommand.Parameters["@Broker_ID_1"].Value = Broker_ID_1;
                myCommand.Parameters.Add("@Account_Status_2", System.Data.SqlDbType.Int);
                myCommand.Parameters["@Account_Status_2"].Direction = System.Data.ParameterDirection.Input;
                myCommand.Parameters["@Account_Status_2"].Value = Account_Status_2;

                // A non-null table sends the command through ExecuteReader. The returned reader is
                // not kept and the table is not filled. In this helper that branch has no catch,
                // so its exceptions reach the caller without being wrapped.
                if (table != null)
                    myCommand.ExecuteReader();
                else
                {
                    try
                    {
                        // The rows-affected count from ExecuteNonQuery is discarded, because the
                        // result comes from @RETURN_VALUE.
                        myCommand.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException e)
                    {
                        // Turns a SqlException into PPDB_DAL_SQL_Exception, keeping the server's
                        // message after a fixed prefix. Only the text is carried over; the
                        // original exception object is not passed on.
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + e.Message.ToString());
                    }
                    catch (System.Exception e)
                    {
                        // Any non-SQL failure during execution becomes
                        // PPDB_DAL_UNKNOWN_SQL_Exception. Construct_Bid_Template_Item catches the
                        // two types in separate clauses.
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + e.Message.ToString());
                    }
                    finally
                    {
                        // Closes the connection whether the non-query succeeds or throws, so a
                        // failed insert leaves it Closed for the next helper call.
                        connection.Close();
                    }
                }

            // Close is repeated here because the reader branch above has no finally of its own. On
            // the non-query path the connection is already Closed at this point.
            connection.Close();
            // The cast expects an Int32 in the return parameter after execution. A procedure that
            // ends with a bare RETURN yields 0 here.
            myReturnVal = (System.Int32)myCommand.Parameters["@RETURN_VALUE"].Value;
            return myReturnVal;
        }
            else
                throw new System.ArgumentException("The connection must be closed when calling this method.");
        }


        /// <summary>
        /// Runs insert_Broker_1 with a broker name and returns the procedure's return code. Unlike
        /// insert_Account_Status_1, everything after Open sits inside try/finally, including
        /// command setup and both execution branches. The connection is therefore closed on any
        /// exception raised once it is open.
        /// </summary>
        private static System.Int32 insert_Broker_1(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, System.String Broker_Name_1)
        {
            System.Int32 myReturnVal = 0;
            System.Data.SqlClient.SqlCommand myCommand = null;

            if (connection == null)
                throw new System.ArgumentException("The connection object cannot be null");

            if (connection.State == System.Data.ConnectionState.Closed)
            {

                // Opening happens before the try, so a failure to open skips the finally and
                // leaves no close to run.
                connection.Open();
                try
                {
                myCommand = new System.Data.SqlClient.SqlCommand("insert_Broker_1", connection);
                myCommand.CommandType = System.Data.CommandType.StoredProcedure;
                myCommand.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                myCommand.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                myCommand.Parameters["@RETURN_VALUE"].Value = myReturnVal;
                // The parameter is VarChar with size 100, so at most 100 characters are sent. A
                // 120-character name reaches the procedure as its first 100.
                myCommand.Parameters.Add("@Broker_Name_1", System.Data.SqlDbType.VarChar, 100);
                myCommand.Parameters["@Broker_Name_1"].Direction = System.Data.ParameterDirection.Input;
                // A null Broker_Name_1 is stored as a plain null, not DBNull.Value. SqlClient
                // treats such a parameter as not supplied, so the procedure's default for it
                // applies if it has one; otherwise the call fails.
                myCommand.Parameters["@Broker_Name_1"].Value = Broker_Name_1;

                // The reader branch is not wrapped in a catch here either, but the outer finally
                // still closes the connection if it throws.
                if (table != null)
                    myCommand.ExecuteReader();
                else
                {
                    try
                    {
                        myCommand.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException e)
                    {
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + e.Message.ToString());
                    }
                    catch (System.Exception e)
                    {
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + e.Message.ToString());
                    }
                }

                }
                finally
                {
                    // Closing in finally keeps the rule that the connection comes back Closed,
                    // which the next helper's state check depends on.
                    connection.Close();
                }
            // Read after the connection is closed; the return value stays on the command's
            // parameter object.
            myReturnVal = (System.Int32)myCommand.Parameters["@RETURN_VALUE"].Value;
            return myReturnVal;
        }
            else
                throw new System.ArgumentException("The connection must be closed when calling this method.");
        }


        /// <summary>
        /// Runs insert_Broker_Actions_1 with a single broker ID and returns the procedure's return
        /// code. Apart from the one Int parameter, the structure matches insert_Broker_1.
        /// </summary>
        private static System.Int32 insert_Broker_Actions_1(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, System.Int32 Broker_ID_1)
        {
            System.Int32 myReturnVal = 0;
            System.Data.SqlClient.SqlCommand myCommand = null;

            if (connection == null)
                throw new System.ArgumentException("The connection object cannot be null");

            // A connection left Open by an earlier caller makes this helper throw
            // ArgumentException without reaching the procedure.
            if (connection.State == System.Data.ConnectionState.Closed)
            {

                connection.Open();
                try
                {
                // The literal name must match a stored procedure in the database. On the non-query
                // path, a name the server does not know surfaces as a SqlException wrapped into
                // PPDB_DAL_SQL_Exception.
                myCommand = new System.Data.SqlClient.SqlCommand("insert_Broker_Actions_1", connection);
                myCommand.CommandType = System.Data.CommandType.StoredProcedure;
                myCommand.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                myCommand.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                myCommand.Parameters["@RETURN_VALUE"].Value = myReturnVal;
                myCommand.Parameters.Add("@Broker_ID_1", System.Data.SqlDbType.Int);
                myCommand.Parameters["@Broker_ID_1"].Direction = System.Data.ParameterDirection.Input;
                myCommand.Parameters["@Broker_ID_1"].Value = Broker_ID_1;

                if (table != null)
                    myCommand.ExecuteReader();
                else
                {
                    try
                    {
                        // Runs inside the outer try, so the finally below closes the connection
                        // even after one of these catch clauses throws.
                        myCommand.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException e)
                    {
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + e.Message.ToString());
                    }
                    catch (System.Exception e)
                    {
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + e.Message.ToString());
                    }
                }

                }
                finally
                {
                    connection.Close();
                }
            // The code is returned as received. For example, a procedure returning 12 makes this
            // method return 12, and the caller decides what the code means.
            myReturnVal = (System.Int32)myCommand.Parameters["@RETURN_VALUE"].Value;
            return myReturnVal;
        }
            else
                throw new System.ArgumentException("The connection must be closed when calling this method.");
        }


        /// <summary>
        /// Runs insert_Broker_Default_Status_1 with a broker ID and returns the procedure's return
        /// code, following the same open, try/finally and close pattern as insert_Broker_Actions_1.
        /// </summary>
        private static System.Int32 insert_Broker_Default_Status_1(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, System.Int32 Broker_ID_1)
        {
            System.Int32 myReturnVal = 0;
            System.Data.SqlClient.SqlCommand myCommand = null;

            if (connection == null)
                throw new System.ArgumentException("The connection object cannot be null");

            if (connection.State == System.Data.ConnectionState.Closed)
            {

                connection.Open();
                try
                {
                myCommand = new System.Data.SqlClient.SqlCommand("insert_Broker_Default_Status_1", connection);
                myCommand.CommandType = System.Data.CommandType.StoredProcedure;
                myCommand.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                myCommand.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                // Setting Value on a ReturnValue parameter does not send anything to the server;
                // it only holds 0 until execution replaces it.
                myCommand.Parameters["@RETURN_VALUE"].Value = myReturnVal;
                myCommand.Parameters.Add("@Broker_ID_1", System.Data.SqlDbType.Int);
                myCommand.Parameters["@Broker_ID_1"].Direction = System.Data.ParameterDirection.Input;
                myCommand.Parameters["@Broker_ID_1"].Value = Broker_ID_1;

                if (table != null)
                    myCommand.ExecuteReader();
                else
                {
                    try
                    {
                        // The non-query path is the one Construct_Bid_Template_Item-style callers
                        // select by passing a null table.
                        myCommand.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException e)
                    {
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + e.Message.ToString());
                    }
                    catch (System.Exception e)
                    {
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + e.Message.ToString());
                    }
                }

                }
                finally
                {
                    connection.Close();
                }
            myReturnVal = (System.Int32)myCommand.Parameters["@RETURN_VALUE"].Value;
            return myReturnVal;
        }
            else
                throw new System.ArgumentException("The connection must be closed when calling this method.");
        }


        /// <summary>
        /// Runs insert_Broker_Invoice_Sequence_1 with a broker ID and returns the procedure's
        /// return code. The connection handling is the same as in the other broker helpers.
        /// </summary>
        private static System.Int32 insert_Broker_Invoice_Sequence_1(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, System.Int32 Broker_ID_1)
        {
            System.Int32 myReturnVal = 0;
            System.Data.SqlClient.SqlCommand myCommand = null;

            if (connection == null)
                throw new System.ArgumentException("The connection object cannot be null");

            if (connection.State == System.Data.ConnectionState.Closed)
            {

                connection.Open();
                try
                {
                myCommand = new System.Data.SqlClient.SqlCommand("insert_Broker_Invoice_Sequence_1", connection);
                myCommand.CommandType = System.Data.CommandType.StoredProcedure;
                myCommand.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                myCommand.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                myCommand.Parameters["@RETURN_VALUE"].Value = myReturnVal;
                myCommand.Parameters.Add("@Broker_ID_1", System.Data.SqlDbType.Int);
                myCommand.Parameters["@Broker_ID_1"].Direction = System.Data.ParameterDirection.Input;
                // The broker ID is the only input. Its Int32 value is sent unchanged, so 0 and
                // negative IDs reach the procedure without any check here.
                myCommand.Parameters["@Broker_ID_1"].Value = Broker_ID_1;

                if (table != null)
                    myCommand.ExecuteReader();
                else
                {
                    try
                    {
                        myCommand.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException e)
                    {
                        // The wrapped message keeps the server's text, for example "PPDB_DAL SQL
                        // Exception Encountered - " followed by that text.
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + e.Message.ToString());
                    }
                    catch (System.Exception e)
                    {
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + e.Message.ToString());
                    }
                }

                }
                finally
                {
                    connection.Close();
                }
            myReturnVal = (System.Int32)myCommand.Parameters["@RETURN_VALUE"].Value;
            return myReturnVal;
        }
            else
                throw new System.ArgumentException("The connection must be closed when calling this method.");
        }


        /// <summary>
        /// Passes a broker ID and a system settings ID to insert_Broker_System_Settings_1 and
        /// returns the procedure's return code.
        /// </summary>
        private static System.Int32 insert_Broker_System_Settings_1(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, System.Int32 Broker_ID_1, System.Int32 System_Settings_ID_2)
        {
            System.Int32 myReturnVal = 0;
            System.Data.SqlClient.SqlCommand myCommand = null;

            if (connection == null)
                throw new System.ArgumentException("The connection object cannot be null");

            if (connection.State == System.Data.ConnectionState.Closed)
            {

                connection.Open();
                try
                {
                myCommand = new System.Data.SqlClient.SqlCommand("insert_Broker_System_Settings_1", connection);
                myCommand.CommandType = System.Data.CommandType.StoredProcedure;
                myCommand.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                myCommand.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                myCommand.Parameters["@RETURN_VALUE"].Value = myReturnVal;
                myCommand.Parameters.Add("@Broker_ID_1", System.Data.SqlDbType.Int);
                myCommand.Parameters["@Broker_ID_1"].Direction = System.Data.ParameterDirection.Input;
                myCommand.Parameters["@Broker_ID_1"].Value = Broker_ID_1;
                // Parameters bind by name, so swapping the two Add calls would not change what the
                // procedure receives. Swapping the two method arguments at a call site would.
                myCommand.Parameters.Add("@System_Settings_ID_2", System.Data.SqlDbType.Int);
                myCommand.Parameters["@System_Settings_ID_2"].Direction = System.Data.ParameterDirection.Input;
                myCommand.Parameters["@System_Settings_ID_2"].Value = System_Settings_ID_2;

                if (table != null)
                    myCommand.ExecuteReader();
                else
                {
                    try
                    {
                        myCommand.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException e)
                    {
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + e.Message.ToString());
                    }
                    catch (System.Exception e)
                    {
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + e.Message.ToString());
                    }
                }

                }
                finally
                {
                    // The connection ends Closed on every path through the try, whether the
                    // non-query succeeds or throws.
                    connection.Close();
                }
            myReturnVal = (System.Int32)myCommand.Parameters["@RETURN_VALUE"].Value;
            return myReturnVal;
        }
            else
                throw new System.ArgumentException("The connection must be closed when calling this method.");
        }


        /// <summary>
        /// Runs insert_Credentials_1 with user ID, password, question, failed-login count and
        /// answer, and returns the procedure's return code. Here the command is built right after
        /// Open, outside any try. Only execution is covered by try/finally, and a second Close
        /// follows it.
        /// </summary>
        private static System.Int32 insert_Credentials_1(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, System.String User_ID_1, System.String User_Password_2, System.String User_Question_3, System.Int32 Failed_Login_Attempts_4, System.String User_Answer_5)
        {
            System.Int32 myReturnVal = 0;
            System.Data.SqlClient.SqlCommand myCommand = null;

            if (connection == null)
                throw new System.ArgumentException("The connection object cannot be null");

            if (connection.State == System.Data.ConnectionState.Closed)
            {

                connection.Open();
                // Command construction runs with the connection already open and before the try
                // below. An exception in these setup lines therefore skips the finally.
                myCommand = new System.Data.SqlClient.SqlCommand("insert_Credentials_1", connection);
                myCommand.CommandType = System.Data.CommandType.StoredProcedure;
                myCommand.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                myCommand.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                myCommand.Parameters["@RETURN_VALUE"].Value = myReturnVal;
                // The user ID is VarChar 20, so at most 20 characters are sent. A 25-character
                // value reaches the procedure as its first 20.
                myCommand.Parameters.Add("@User_ID_1", System.Data.SqlDbType.VarChar, 20);
                myCommand.Parameters["@User_ID_1"].Direction = System.Data.ParameterDirection.Input;
                myCommand.Parameters["@User_ID_1"].Value = User_ID_1;
                // The password parameter has the same 20-character size as the user ID.
                myCommand.Parameters.Add("@User_Password_2", System.Data.SqlDbType.VarChar, 20);
                myCommand.Parameters["@User_Password_2"].Direction = System.Data.ParameterDirection.Input;
                myCommand.Parameters["@User_Password_2"].Value = User_Password_2;
                // The question and the answer below are each VarChar 250.
                myCommand.Parameters.Add("@User_Question_3", System.Data.SqlDbType.VarChar, 250);
                myCommand.Parameters["@User_Question_3"].Direction = System.Data.ParameterDirection.Input;
                myCommand.Parameters["@User_Question_3"].Value = User_Question_3;
                // Failed_Login_Attempts_4 is the only numeric input and is sent as Int exactly as
                // given.
                myCommand.Parameters.Add("@Failed_Login_Attempts_4", System.Data.SqlDbType.Int);
                myCommand.Parameters["@Failed_Login_Attempts_4"].Direction = System.Data.ParameterDirection.Input;
                myCommand.Parameters["@Failed_Login_Attempts_4"].Value = Failed_Login_Attempts_4;
                myCommand.Parameters.Add("@User_Answer_5", System.Data.SqlDbType.VarChar, 250);
                myCommand.Parameters["@User_Answer_5"].Direction = System.Data.ParameterDirection.Input;
                myCommand.Parameters["@User_Answer_5"].Value = User_Answer_5;

                try
                {
                    // A non-null table runs ExecuteReader without a catch. Its exceptions pass
                    // through unwrapped, but the outer finally still closes the connection.
                    if (table != null)
                        myCommand.ExecuteReader();
                    else
                    {
                        try
                        {
                            myCommand.ExecuteNonQuery();
                        }
                        catch (System.Data.SqlClient.SqlException e)
                        {
                            throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + e.Message.ToString());
                        }
                        catch (System.Exception e)
                        {
                            throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + e.Message.ToString());
                        }
                    }
                }
                finally
                {
                    // The finally covers both execution branches, so the connection is Closed
                    // before the return parameter is read below.
                    connection.Close();
                }

            connection.Close();
            // The return code is read from the parameter after both closes, since the value
            // remains on the command.
            myReturnVal = (System.Int32)myCommand.Parameters["@RETURN_VALUE"].Value;
            return myReturnVal;
        }
            else
                throw new System.ArgumentException("The connection must be closed when calling this method.");
        }


        /// <summary>
        /// Runs insert_Permissions_1 with five Int32 values and returns the procedure's return
        /// code. All five are sent without range checks, so any Int32, including negatives, reaches
        /// the procedure.
        /// </summary>
        private static System.Int32 insert_Permissions_1(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, System.Int32 Add_Records_1, System.Int32 Delete_Records_2, System.Int32 Modify_Records_3, System.Int32 View_Reports_4, System.Int32 Execute_Bid_Process_5)
        {
            System.Int32 myReturnVal = 0;
            System.Data.SqlClient.SqlCommand myCommand = null;

            if (connection == null)
                throw new System.ArgumentException("The connection object cannot be null");

            if (connection.State == System.Data.ConnectionState.Closed)
            {

                connection.Open();
                try
                {
                myCommand = new System.Data.SqlClient.SqlCommand("insert_Permissions_1", connection);
                myCommand.CommandType = System.Data.CommandType.StoredProcedure;
                myCommand.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                myCommand.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                myCommand.Parameters["@RETURN_VALUE"].Value = myReturnVal;
                // The five values are added in numbered order only for readability. The procedure
                // matches them by the names @Add_Records_1 through @Execute_Bid_Process_5.
                myCommand.Parameters.Add("@Add_Records_1", System.Data.SqlDbType.Int);
                myCommand.Parameters["@Add_Records_1"].Direction = System.Data.ParameterDirection.Input;
                myCommand.Parameters["@Add_Records_1"].Value = Add_Records_1;
                myCommand.Parameters.Add("@Delete_Records_2", System.Data.SqlDbType.Int);
                myCommand.Parameters["@Delete_Records_2"].Direction = System.Data.ParameterDirection.Input;
                myCommand.Parameters["@Delete_Records_2"].Value = Delete_Records_2;
                myCommand.Parameters.Add("@Modify_Records_3", System.Data.SqlDbType.Int);
                myCommand.Parameters["@Modify_Records_3"].Direction = System.Data.ParameterDirection.Input;
                myCommand.Parameters["@Modify_Records_3"].Value = Modify_Records_3;
                myCommand.Parameters.Add("@View_Reports_4", System.Data.SqlDbType.Int);
                myCommand.Parameters["@View_Reports_4"].Direction = System.Data.ParameterDirection.Input;
                myCommand.Parameters["@View_Reports_4"].Value = View_Reports_4;
                myCommand.Parameters.Add("@Execute_Bid_Process_5", System.Data.SqlDbType.Int);
                myCommand.Parameters["@Execute_Bid_Process_5"].Direction = System.Data.ParameterDirection.Input;
                // @Execute_Bid_Process_5 is the last input; @RETURN_VALUE remains the only
                // non-input parameter.
                myCommand.Parameters["@Execute_Bid_Process_5"].Value = Execute_Bid_Process_5;

                if (table != null)
                    myCommand.ExecuteReader();
                else
                {
                    try
                    {
                        myCommand.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException e)
                    {
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + e.Message.ToString());
                    }
                    catch (System.Exception e)
                    {
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + e.Message.ToString());
                    }
                }

                }
                finally
                {
                    // Closing here covers exceptions from parameter setup as well as from
                    // execution, because both sit inside this try.
                    connection.Close();
                }
            myReturnVal = (System.Int32)myCommand.Parameters["@RETURN_VALUE"].Value;
            return myReturnVal;
        }
            else
                throw new System.ArgumentException("The connection must be closed when calling this method.");
        }


        /// <summary>
        /// Runs insert_Person_1 with title, first, middle and last name, and suffix, and returns
        /// the procedure's return code. The string sizes are 10, 100, 100, 100 and 10.
        /// </summary>
        private static System.Int32 insert_Person_1(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, System.String Person_Title_1, System.String Person_First_Name_2, System.String Person_Middle_Name_3, System.String Person_Last_Name_4, System.String Person_Suffix_5)
        {
            System.Int32 myReturnVal = 0;
            System.Data.SqlClient.SqlCommand myCommand = null;

            if (connection == null)
                throw new System.ArgumentException("The connection object cannot be null");

            if (connection.State == System.Data.ConnectionState.Closed)
            {

                connection.Open();
                try
                {
                myCommand = new System.Data.SqlClient.SqlCommand("insert_Person_1", connection);
                myCommand.CommandType = System.Data.CommandType.StoredProcedure;
                myCommand.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                myCommand.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                myCommand.Parameters["@RETURN_VALUE"].Value = myReturnVal;
                // The title is limited to 10 characters sent, so a longer value arrives shortened
                // to its first 10.
                myCommand.Parameters.Add("@Person_Title_1", System.Data.SqlDbType.VarChar, 10);
                myCommand.Parameters["@Person_Title_1"].Direction = System.Data.ParameterDirection.Input;
                myCommand.Parameters["@Person_Title_1"].Value = Person_Title_1;
                myCommand.Parameters.Add("@Person_First_Name_2", System.Data.SqlDbType.VarChar, 100);
                myCommand.Parameters["@Person_First_Name_2"].Direction = System.Data.ParameterDirection.Input;
                myCommand.Parameters["@Person_First_Name_2"].Value = Person_First_Name_2;
                myCommand.Parameters.Add("@Person_Middle_Name_3", System.Data.SqlDbType.VarChar, 100);
                myCommand.Parameters["@Person_Middle_Name_3"].Direction = System.Data.ParameterDirection.Input;
                // A null middle name is sent as an unsupplied parameter rather than DBNull.Value.
                // The procedure's own default decides what happens to it.
                myCommand.Parameters["@Person_Middle_Name_3"].Value = Person_Middle_Name_3;
                myCommand.Parameters.Add("@Person_Last_Name_4", System.Data.SqlDbType.VarChar, 100);
                myCommand.Parameters["@Person_Last_Name_4"].Direction = System.Data.ParameterDirection.Input;
                myCommand.Parameters["@Person_Last_Name_4"].Value = Person_Last_Name_4;
                // The suffix shares the 10-character size of the title.
                myCommand.Parameters.Add("@Person_Suffix_5", System.Data.SqlDbType.VarChar, 10);
                myCommand.Parameters["@Person_Suffix_5"].Direction = System.Data.ParameterDirection.Input;
                myCommand.Parameters["@Person_Suffix_5"].Value = Person_Suffix_5;

                if (table != null)
                    myCommand.ExecuteReader();
                else
                {
                    try
                    {
                        myCommand.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException e)
                    {
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + e.Message.ToString());
                    }
                    catch (System.Exception e)
                    {
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + e.Message.ToString());
                    }
                }

                }
                finally
                {
                    connection.Close();
                }
            myReturnVal = (System.Int32)myCommand.Parameters["@RETURN_VALUE"].Value;
            // The procedure's return code is returned unchanged; this method does not interpret
            // its sign.
            return myReturnVal;
        }
            else
                throw new System.ArgumentException("The connection must be closed when calling this method.");
        }


        /// <summary>
        /// Runs insert_System_Settings_1 with a decimal percentage and a maximum failed-login
        /// count, and returns the procedure's return code.
        /// </summary>
        private static System.Int32 insert_System_Settings_1(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, System.Decimal Minority_Purchaseing_Percentage_1, System.Int32 Max_Failed_Logins_2)
        {
            System.Int32 myReturnVal = 0;
            System.Data.SqlClient.SqlCommand myCommand = null;

            if (connection == null)
                throw new System.ArgumentException("The connection object cannot be null");

            if (connection.State == System.Data.ConnectionState.Closed)
            {

                connection.Open();
                try
                {
                myCommand = new System.Data.SqlClient.SqlCommand("insert_System_Settings_1", connection);
                myCommand.CommandType = System.Data.CommandType.StoredProcedure;
                myCommand.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                myCommand.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                myCommand.Parameters["@RETURN_VALUE"].Value = myReturnVal;
                // Declared as SqlDbType.Decimal without setting Precision or Scale on the
                // parameter.
                myCommand.Parameters.Add("@Minority_Purchaseing_Percentage_1", System.Data.SqlDbType.Decimal);
                myCommand.Parameters["@Minority_Purchaseing_Percentage_1"].Direction = System.Data.ParameterDirection.Input;
                myCommand.Parameters["@Minority_Purchaseing_Percentage_1"].Value = Minority_Purchaseing_Percentage_1;
                // Max_Failed_Logins_2 is sent as Int with no bounds check, so 0 and negative
                // values pass through as given.
                myCommand.Parameters.Add("@Max_Failed_Logins_2", System.Data.SqlDbType.Int);
                myCommand.Parameters["@Max_Failed_Logins_2"].Direction = System.Data.ParameterDirection.Input;
                myCommand.Parameters["@Max_Failed_Logins_2"].Value = Max_Failed_Logins_2;

                if (table != null)
                    myCommand.ExecuteReader();
                else
                {
                    try
                    {
                        myCommand.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException e)
                    {
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + e.Message.ToString());
                    }
                    catch (System.Exception e)
                    {
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + e.Message.ToString());
                    }
                }

                }
                finally
                {
                    // The connection is closed before the return code is read, matching the other
                    // helpers that use the outer try/finally.
                    connection.Close();
                }
            myReturnVal = (System.Int32)myCommand.Parameters["@RETURN_VALUE"].Value;
            return myReturnVal;
        }
            else
                throw new System.ArgumentException("The connection must be closed when calling this method.");
        }


        /// <summary>
        /// Runs insert_System_User_1 with credential, person and broker IDs, login address text,
        /// email address and permissions ID, and returns the procedure's return code. In the reader
        /// branch, every exception is written to the console and swallowed. With a non-null table,
        /// a failed execution therefore still continues to the Close and the return-value read
        /// below.
        /// </summary>
        private static System.Int32 insert_System_User_1(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, System.Int32 Credential_ID_1, System.Int32 Person_ID_2, System.Int32 Broker_ID_4, System.String Login_IP_Address_5, System.String User_Email_Address_6, System.Int32 User_Permissions_ID_7)
        {
            System.Int32 myReturnVal = 0;
            System.Data.SqlClient.SqlCommand myCommand = null;

            if (connection == null)
                throw new System.ArgumentException("The connection object cannot be null");

            if (connection.State == System.Data.ConnectionState.Closed)
            {

                connection.Open();
                // Like insert_Credentials_1, the command is built after Open without an enclosing
                // try, so setup failures leave through no finally.
                myCommand = new System.Data.SqlClient.SqlCommand("insert_System_User_1", connection);
                myCommand.CommandType = System.Data.CommandType.StoredProcedure;
                myCommand.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                myCommand.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                myCommand.Parameters["@RETURN_VALUE"].Value = myReturnVal;
                // The parameter names skip _3 (@Credential_ID_1, @Person_ID_2, @Broker_ID_4).
                // Binding by name means the gap has no effect on which value goes where.
                myCommand.Parameters.Add("@Credential_ID_1", System.Data.SqlDbType.Int);
                myCommand.Parameters["@Credential_ID_1"].Direction = System.Data.ParameterDirection.Input;
                myCommand.Parameters["@Credential_ID_1"].Value = Credential_ID_1;
                myCommand.Parameters.Add("@Person_ID_2", System.Data.SqlDbType.Int);
                myCommand.Parameters["@Person_ID_2"].Direction = System.Data.ParameterDirection.Input;
                myCommand.Parameters["@Person_ID_2"].Value = Person_ID_2;
                myCommand.Parameters.Add("@Broker_ID_4", System.Data.SqlDbType.Int);
                myCommand.Parameters["@Broker_ID_4"].Direction = System.Data.ParameterDirection.Input;
                myCommand.Parameters["@Broker_ID_4"].Value = Broker_ID_4;
                myCommand.Parameters.Add("@Login_IP_Address_5", System.Data.SqlDbType.VarChar, 15);
                myCommand.Parameters["@Login_IP_Address_5"].Direction = System.Data.ParameterDirection.Input;
                myCommand.Parameters["@Login_IP_Address_5"].Value = Login_IP_Address_5;
                // The email address is VarChar 100, the same size as the name fields in
                // insert_Person_1.
                myCommand.Parameters.Add("@User_Email_Address_6", System.Data.SqlDbType.VarChar, 100);
                myCommand.Parameters["@User_Email_Address_6"].Direction = System.Data.ParameterDirection.Input;
                myCommand.Parameters["@User_Email_Address_6"].Value = User_Email_Address_6;
                myCommand.Parameters.Add("@User_Permissions_ID_7", System.Data.SqlDbType.Int);
                myCommand.Parameters["@User_Permissions_ID_7"].Direction = System.Data.ParameterDirection.Input;
                myCommand.Parameters["@User_Permissions_ID_7"].Value = User_Permissions_ID_7;

                if (table != null)
                {
                    try
                    {
                        // The returned reader is not kept and the table is not filled; only the
                        // execution itself matters on this path.
                        myCommand.ExecuteReader();
                    }
                    catch (System.Exception e)
                    {
                        // Only the message text goes to standard output. The exception does not
                        // reach the caller, and no PPDB_DAL exception is raised on this branch.
                        System.Console.WriteLine(e.Message);
                    }
                }
                else
                {
                    try
                    {
                        myCommand.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException e)
                    {
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + e.Message.ToString());
                    }
                    catch (System.Exception e)
                    {
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + e.Message.ToString());
                    }
                    finally
                    {
                        // This finally closes the connection only on the non-query branch. The
                        // reader branch relies on the Close that follows.
                        connection.Close();
                    }
                }

            // Closes the connection after the reader branch, which has no finally of its own. On
            // the non-query path the connection is already Closed here.
            connection.Close();
            // The cast reads whatever @RETURN_VALUE holds on the command at this point and returns
            // it unchanged.
            myReturnVal = (System.Int32)myCommand.Parameters["@RETURN_VALUE"].Value;
            return myReturnVal;
        }
            else
                throw new System.ArgumentException("The connection must be closed when calling this method.");
        }


    }
}
