/*
 * Inserts help topics, child help topics, help keywords and topic-to-keyword links into the
 * database through stored procedures, and hands back each new row identifier in a return
 * structure. Each public method may first confirm referenced identifiers through
 * Data_Integrity_Checker, then calls one private static helper with the shared MyConn connection
 * and a null table. The helper requires that connection to be closed on entry. It opens it, runs
 * the procedure, closes it again and returns the procedure's return value. The public method wraps
 * helper errors, and any negative return value, in its own exception type.
 */
namespace PPDB_DAL.Makers {

    /// <summary>
    ///PPDB_DAL_Help_Sub_System is the sub class for PPDB_DAL that contins specific method invokations for the suspended help subsystem.
    ///See Section 4.5.7 of the system documentation for prototype speciffications.
    ///</summary>
    public class PPDB_DAL_Help_Sub_System {
        /// <summary>
        /// One connection instance serves every public method. Each helper opens and closes it
        /// within a single call, so it must be back in the Closed state before the next call. A
        /// call made while another call on the same instance still holds it open is rejected by the
        /// helper's state check with an ArgumentException.
        /// </summary>
        private System.Data.SqlClient.SqlConnection MyConn = new System.Data.SqlClient.SqlConnection("user id=sa;password=<password>;initial catalog=PPDB;data source=127.0.0.1\\PPDB;Connect Timeout=30");
        private System.Data.DataTable MyTable = new System.Data.DataTable();
        
        /// <summary>
        ///PPDB_DAL_Help_Sub_System is the sub class for PPDB_DAL that contins specific method invokations for the suspended help subsystem.
        ///See Section 4.5.7 of the system documentation for prototype speciffications.
        ///</summary>
        public PPDB_DAL_Help_Sub_System() {
        }
        
        ///<summary >
        ///Construct_Help_Topic allows a user to construct a help topic from a call.
        ///</summary>
        ///<remarks >
        ///The object-oriented equialency of this call is
        ///Help_Manager.Construct_Help_Topic( PPDB_DAL_Foundation_Help_Topic_Object_Prototype_2_1 )
        ///</remarks>
        public PPDB_DAL.Structs.Insert_Return_Objects.Help.Create_Help_Topic_Return_Structure Construct_Help_Topic(string Title, string Description) {
            // A holds the stored procedure's return value. It is only inspected after the helper
            // returns normally, because every helper failure leaves this method through one of the
            // catch blocks below.
            int A = 0;
            PPDB_DAL.Structs.Insert_Return_Objects.Help.Create_Help_Topic_Return_Structure Return_Struct;
            Return_Struct = new PPDB_DAL.Structs.Insert_Return_Objects.Help.Create_Help_Topic_Return_Structure();
            System.Text.StringBuilder Return_Message = new System.Text.StringBuilder();
            try {
                // Passing null for the table sends insert_Help_2 down its ExecuteNonQuery branch.
                // There SQL failures are converted into PPDB_DAL_SQL_Exception or
                // PPDB_DAL_UNKNOWN_SQL_Exception before they reach this method.
                A = insert_Help_2(this.MyConn, null, Title, Description);
                Return_Struct.Help_Topic_ID = A;
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception As) {
                throw new PPDB_DAL.Exceptions.Insert.Help.PPDB_DAL_Create_Help_Topic_Exception(("SQL Exception Encountered. - " + As.Message.ToString()));
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception Usx) {
                throw new PPDB_DAL.Exceptions.Insert.Help.PPDB_DAL_Create_Help_Topic_Exception(("SQL Exception Encountered. - " + Usx.Message.ToString()));
            }
            catch (System.Exception Ex) {
                throw new PPDB_DAL.Exceptions.Insert.Help.PPDB_DAL_Create_Help_Topic_Exception(("General Exception Encountered. - " + Ex.Message.ToString()));
            }
            // A negative return value counts as a failed insert. For example, a procedure
            // returning -1 raises the exception below, while 0 or any positive value is kept as
            // Help_Topic_ID.
            if ((A < 0)) {
                Return_Message.Append("1");
                throw new PPDB_DAL.Exceptions.Insert.Help.PPDB_DAL_Create_Help_Topic_Exception("Unable to insert help topic into the system. The Transaction was rolled back.");
            }
            // On the success path nothing has been appended, so Return_Message ends up as the
            // StringBuilder's empty content.
            Return_Struct.Return_Message = Return_Message.ToString();
            return Return_Struct;
        }
        
        ///<summary >
        ///Construct_Help_Topic_With_Parent allows a user to construct a help topic that is linked to a parent topic.
        ///</summary>
        ///<remarks >
        ///This method first executes an implicite 'pseudo-assertion'. In an effort to save time, a simple
        ///try catch statement with a general exception block is used to catch any errors if system calls fail. This may or may not be a dodgey
        ///implementation. The OOP equialency of this call is:
        ///Help_Manager.Construct_Help_Topic_With_Parent( PPDB_DAL_Foundation_Help_Topic_Object_Prototype_2_2 )
        ///</remarks>
        public PPDB_DAL.Structs.Insert_Return_Objects.Help.Create_Help_Topic_Return_Structure Construct_Help_Topic_With_Parent(string Title, string Description, int Parent_Topic) {
            // The flow matches Construct_Help_Topic, with an existence check on Parent_Topic
            // before any database insert is attempted.
            int A = 0;
            PPDB_DAL.Structs.Insert_Return_Objects.Help.Create_Help_Topic_Return_Structure Return_Struct;
            Return_Struct = new PPDB_DAL.Structs.Insert_Return_Objects.Help.Create_Help_Topic_Return_Structure();
            System.Text.StringBuilder Return_Message = new System.Text.StringBuilder();
            
            // The following block was included due to time constraints in completeing this method. The proper method would alert
            // the user that there is an error, and throw an error
            bool Parent_Exists = false;
            // Any result other than DoesNotExist counts as the parent existing. Both catch blocks
            // swallow lookup failures and leave Parent_Exists false, so a failed lookup and a
            // missing parent end in the same assertion exception.
            try {
                if ((PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Help_ID(Parent_Topic) != PPDB_DAL.Enums.Assertion_Check.DoesNotExist)) {
                    Parent_Exists = true;
                }
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Help_ID_Exception) {
            }
            catch (System.Exception) {
            }
            // This throw happens before MyConn is opened, so an invalid parent never reaches the
            // insert procedure. GetCurrentMethod().ToString() puts this method's signature into
            // the message.
            if (!Parent_Exists) {
                throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception(("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString()));
            }
            try {
                // insert_Help_1 takes the parent identifier as its third procedure parameter.
                // Otherwise it matches the insert_Help_2 call used for topics without a parent.
                A = insert_Help_1(this.MyConn, null, Title, Description, Parent_Topic);
                Return_Struct.Help_Topic_ID = A;
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception As) {
                throw new PPDB_DAL.Exceptions.Insert.Help.PPDB_DAL_Create_Help_Topic_With_Parent_Exception(("SQL Exception Encountered. - " + As.Message.ToString()));
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception Usx) {
                throw new PPDB_DAL.Exceptions.Insert.Help.PPDB_DAL_Create_Help_Topic_With_Parent_Exception(("SQL Exception Encountered. - " + Usx.Message.ToString()));
            }
            catch (System.Exception Ex) {
                throw new PPDB_DAL.Exceptions.Insert.Help.PPDB_DAL_Create_Help_Topic_With_Parent_Exception(("General Exception Encountered. - " + Ex.Message.ToString()));
            }
            // The check matches the one for plain topics: a negative return such as -1 raises the
            // child-topic exception, and any other value is kept as the identifier.
            if ((A < 0)) {
                Return_Message.Append("1");
                throw new PPDB_DAL.Exceptions.Insert.Help.PPDB_DAL_Create_Help_Topic_With_Parent_Exception("Unable to insert child help topic into the system. The Transaction was rolled back.");
            }
            Return_Struct.Return_Message = Return_Message.ToString();
            return Return_Struct;
        }
        
        ///<summary >
        ///Construct_Help_Keyword allows a user to construct a special typed
        ///help topic called help keyword that is used to assist in help text searching.  
        ///</summary>
        ///<remarks >
        ///There are no assertions used in this method.
        ///The OOP equialency of this call is:
        ///Help_Manager.Construct_Help_Keyword( PPDB_DAL_Foundation_Help_Topic_Object_Prototype_2_3 )
        ///</remarks>
        public PPDB_DAL.Structs.Insert_Return_Objects.Help.Create_Help_Keyword_Return_Structure Construct_Help_Keyword(string Keyword) {
            // Unlike the other public methods, no identifier is checked here. The keyword text
            // goes straight to the insert procedure.
            int A = 0;
            PPDB_DAL.Structs.Insert_Return_Objects.Help.Create_Help_Keyword_Return_Structure Return_Struct;
            Return_Struct = new PPDB_DAL.Structs.Insert_Return_Objects.Help.Create_Help_Keyword_Return_Structure();
            System.Text.StringBuilder Return_Message = new System.Text.StringBuilder();
            try {
                // The return value of insert_Help_Keywords_1 becomes Help_Keyword_ID, and the null
                // table again selects the ExecuteNonQuery branch.
                A = insert_Help_Keywords_1(this.MyConn, null, Keyword);
                Return_Struct.Help_Keyword_ID = A;
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception As) {
                throw new PPDB_DAL.Exceptions.Insert.Help.PPDB_DAL_Create_Help_Keyword_Exception(("SQL Exception Encountered. - " + As.Message.ToString()));
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception Usx) {
                throw new PPDB_DAL.Exceptions.Insert.Help.PPDB_DAL_Create_Help_Keyword_Exception(("SQL Exception Encountered. - " + Usx.Message.ToString()));
            }
            catch (System.Exception Ex) {
                throw new PPDB_DAL.Exceptions.Insert.Help.PPDB_DAL_Create_Help_Keyword_Exception(("General Exception Encountered. - " + Ex.Message.ToString()));
            }
            // A negative return such as -1 is reported as a failed keyword insert. Zero and
            // positive values are returned to the caller.
            if ((A < 0)) {
                Return_Message.Append("1");
                throw new PPDB_DAL.Exceptions.Insert.Help.PPDB_DAL_Create_Help_Keyword_Exception("Unable to insert help keyword into the system. The Transaction was rolled back.");
            }
            Return_Struct.Return_Message = Return_Message.ToString();
            return Return_Struct;
        }
        
        ///<summary >
        ///The method Bind_Help_Keyword_To_Topic allows the user to create a rudimentary link between a special keyword topic and a standard topic.
        ///</summary>
        ///<remarks >
        ///This method first executes an implicite 'pseudo-assertion' on both identifiers. In an effort to save time, a simple
        ///try catch statement with a general exception block is used to catch any errors if system calls fail. This may or may not be a dodgey
        ///implementation. The OOP equialency of this call is:
        ///Help_Manager.Bind_Help_Keyword_To_Topic( PPDB_DAL_Foundation_Help_Topic_Object_Assertion_2_1, arg_1_help_ref:Help_Keyword.Help_ID, arg_2_keyword_ref:Help_Keyword.Keyword_Identifier )
        ///</remarks>
        public PPDB_DAL.Structs.Insert_Return_Objects.Help.Create_Help_Topic_To_Keyword_Return_Structure Bind_Help_Keyword_To_Topic(int Keyword, int Topic) {
            // Both identifiers must pass their existence checks before the link row is inserted.
            int A = 0;
            PPDB_DAL.Structs.Insert_Return_Objects.Help.Create_Help_Topic_To_Keyword_Return_Structure Return_Struct;
            Return_Struct = new PPDB_DAL.Structs.Insert_Return_Objects.Help.Create_Help_Topic_To_Keyword_Return_Structure();
            System.Text.StringBuilder Return_Message = new System.Text.StringBuilder();
            bool Keyword_Exists = false;
            bool Topic_Exists = false;
            // Failures of the keyword lookup are swallowed and leave Keyword_Exists false.
            try {
                if ((PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Keyword_ID(Keyword) != PPDB_DAL.Enums.Assertion_Check.DoesNotExist)) {
                    Keyword_Exists = true;
                }
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Keyword_ID_Exception) {
            }
            catch (System.Exception) {
            }
            // The topic lookup runs only when the keyword was found, so an unknown keyword skips
            // the second database check. Topic_Exists stays false in that case.
            if (Keyword_Exists) {
                try {
                    if ((PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Help_ID(Topic) != PPDB_DAL.Enums.Assertion_Check.DoesNotExist)) {
                        Topic_Exists = true;
                    }
                }
                catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Help_ID_Exception) {
                }
                catch (System.Exception) {
                }
            }
            // The exception does not say which identifier failed. For example, Keyword 5 found and
            // Topic 9 missing gives Keyword_Exists true and Topic_Exists false, and the same
            // exception is thrown as when the keyword is missing.
            if (!Keyword_Exists || !Topic_Exists) {
                throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception(("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString()));
            }
            try {
                // The argument order is reversed here. The helper takes the topic as Help_ID_1
                // first and the keyword as Keyword_ID_2 second, while this method receives Keyword
                // before Topic.
                A = insert_Help_Help_Keywords_1(this.MyConn, null, Topic, Keyword);
                Return_Struct.Keyword_To_Topic_ID = A;
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception As) {
                throw new PPDB_DAL.Exceptions.Insert.Help.PPDB_DAL_Bind_Help_Topic_To_Keyword_Exception(("SQL Exception Encountered. - " + As.Message.ToString()));
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception Usx) {
                throw new PPDB_DAL.Exceptions.Insert.Help.PPDB_DAL_Bind_Help_Topic_To_Keyword_Exception(("SQL Exception Encountered. - " + Usx.Message.ToString()));
            }
            catch (System.Exception Ex) {
                throw new PPDB_DAL.Exceptions.Insert.Help.PPDB_DAL_Bind_Help_Topic_To_Keyword_Exception(("General Exception Encountered. - " + Ex.Message.ToString()));
            }
            // A negative return from the link procedure, for example -1, raises the bind
            // exception. Otherwise the value becomes Keyword_To_Topic_ID.
            if ((A < 0)) {
                Return_Message.Append("1");
                throw new PPDB_DAL.Exceptions.Insert.Help.PPDB_DAL_Bind_Help_Topic_To_Keyword_Exception("Unable to bind keyword to topic. The Transaction was rolled back.");
            }
            Return_Struct.Return_Message = Return_Message.ToString();
            return Return_Struct;
        }
        
        /// <summary>
        /// The helper runs the insert_Help_1 stored procedure with a title, a description and a
        /// parent topic, and returns the procedure's integer return value. The caller must pass a
        /// non-null connection in the Closed state. The helper opens the connection itself and
        /// closes it again before returning or throwing from the ExecuteNonQuery branch.
        /// </summary>
        private static int insert_Help_1(System.Data.SqlClient.SqlConnection ppdb_server, System.Data.DataTable table, string Help_Title_1, string Help_Description_2, int Help_Parent_3) {
            int result = 0;
            System.Data.SqlClient.SqlCommand cmd = null;
            if ((ppdb_server == null)) {
                throw new System.ArgumentException("The connection object cannot be null");
            }
            // Only a Closed connection is accepted. Open, Connecting or Broken states skip this
            // block and reach the ArgumentException at the end, so the helper never runs a command
            // on a connection someone else opened.
            if ((ppdb_server.State == System.Data.ConnectionState.Closed)) {
                ppdb_server.Open();
                cmd = new System.Data.SqlClient.SqlCommand("insert_Help_1", ppdb_server);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // The ReturnValue direction makes the parameter receive the procedure's RETURN
                // status, which is read back as the result after execution. The preset 0 is
                // replaced once the command runs.
                cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.Parameters["@RETURN_VALUE"].Value = 0;
                // The title is sent as VarChar with Size 100 and the description as VarChar with
                // Size 2000. The Size bounds how much of each string is transmitted.
                cmd.Parameters.Add("@Help_Title_1", System.Data.SqlDbType.VarChar, 100);
                cmd.Parameters["@Help_Title_1"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Help_Title_1"].Value = Help_Title_1;
                cmd.Parameters.Add("@Help_Description_2", System.Data.SqlDbType.VarChar, 2000);
                cmd.Parameters["@Help_Description_2"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Help_Description_2"].Value = Help_Description_2;
                // The parent identifier is passed as an Int input, so the same value that passed
                // the existence check in the public method reaches the procedure.
                cmd.Parameters.Add("@Help_Parent_3", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Help_Parent_3"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Help_Parent_3"].Value = Help_Parent_3;
                // Every public method in this class passes null for the table, so the
                // ExecuteNonQuery branch is the one those calls take.
                if ((table != null)) {
                    cmd.ExecuteReader();
                }
                else {
                    // SQL errors become PPDB_DAL_SQL_Exception and everything else becomes
                    // PPDB_DAL_UNKNOWN_SQL_Exception. The public methods depend on these two types
                    // for their specific catch blocks.
                    try {
                        cmd.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException e) {
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + e.Message.ToString());
                    }
                    catch (System.Exception ex) {
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());
                    }
                    finally {
                        ppdb_server.Close();
                    }
                }
                // This close also covers the ExecuteReader branch, which has no finally block of
                // its own.
                ppdb_server.Close();
                // The return parameter is filled once ExecuteNonQuery completes, so it can still
                // be read after the connection is closed. A procedure ending in RETURN 42 gives a
                // result of 42.
                result = ((int)(cmd.Parameters["@RETURN_VALUE"].Value));
                return result;
            }
            // This line is reached only when the connection was not Closed on entry. The public
            // caller's general catch turns it into its own exception type.
            throw new System.ArgumentException("The connection must be closed when calling this method.");
        }
        
        /// <summary>
        /// The helper matches insert_Help_1 but calls insert_Help_2 with only a title and a
        /// description, for topics without a parent. It has the same closed-connection precondition
        /// and the same open, execute, close and return sequence.
        /// </summary>
        private static int insert_Help_2(System.Data.SqlClient.SqlConnection ppdb_server, System.Data.DataTable table, string Help_Title_1, string Help_Description_2) {
            int result = 0;
            System.Data.SqlClient.SqlCommand cmd = null;
            if ((ppdb_server == null)) {
                throw new System.ArgumentException("The connection object cannot be null");
            }
            if ((ppdb_server.State == System.Data.ConnectionState.Closed)) {
                ppdb_server.Open();
                cmd = new System.Data.SqlClient.SqlCommand("insert_Help_2", ppdb_server);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // The return parameter is read after execution and becomes the new topic
                // identifier in Construct_Help_Topic.
                cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.Parameters["@RETURN_VALUE"].Value = 0;
                cmd.Parameters.Add("@Help_Title_1", System.Data.SqlDbType.VarChar, 100);
                cmd.Parameters["@Help_Title_1"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Help_Title_1"].Value = Help_Title_1;
                cmd.Parameters.Add("@Help_Description_2", System.Data.SqlDbType.VarChar, 2000);
                cmd.Parameters["@Help_Description_2"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Help_Description_2"].Value = Help_Description_2;
                // Construct_Help_Topic passes null here, so the ExecuteNonQuery branch with its
                // exception conversion is used.
                if ((table != null)) {
                    cmd.ExecuteReader();
                }
                else {
                    try {
                        cmd.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException e) {
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + e.Message.ToString());
                    }
                    catch (System.Exception ex) {
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());
                    }
                    finally {
                        ppdb_server.Close();
                    }
                }
                ppdb_server.Close();
                // The procedure's RETURN status is unboxed to int and handed back unchanged. Its
                // sign is what the caller tests.
                result = ((int)(cmd.Parameters["@RETURN_VALUE"].Value));
                return result;
            }
            throw new System.ArgumentException("The connection must be closed when calling this method.");
        }
        
        /// <summary>
        /// The helper calls insert_Help_Help_Keywords_1 with two integer identifiers, the help
        /// topic first and the keyword second, and returns the procedure's return value. The
        /// connection must be passed in Closed and is closed again before the helper returns.
        /// </summary>
        private static int insert_Help_Help_Keywords_1(System.Data.SqlClient.SqlConnection ppdb_server, System.Data.DataTable table, int Help_ID_1, int Keyword_ID_2) {
            int result = 0;
            System.Data.SqlClient.SqlCommand cmd = null;
            if ((ppdb_server == null)) {
                throw new System.ArgumentException("The connection object cannot be null");
            }
            if ((ppdb_server.State == System.Data.ConnectionState.Closed)) {
                ppdb_server.Open();
                cmd = new System.Data.SqlClient.SqlCommand("insert_Help_Help_Keywords_1", ppdb_server);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.Parameters["@RETURN_VALUE"].Value = 0;
                // Both identifiers go in as Int inputs with no size limit needed. Their order,
                // help identifier then keyword identifier, must match the procedure's parameter
                // names.
                cmd.Parameters.Add("@Help_ID_1", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Help_ID_1"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Help_ID_1"].Value = Help_ID_1;
                cmd.Parameters.Add("@Keyword_ID_2", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Keyword_ID_2"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Keyword_ID_2"].Value = Keyword_ID_2;
                // Bind_Help_Keyword_To_Topic passes null here, so execution goes through
                // ExecuteNonQuery.
                if ((table != null)) {
                    cmd.ExecuteReader();
                }
                else {
                    try {
                        cmd.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException e) {
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + e.Message.ToString());
                    }
                    catch (System.Exception ex) {
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());
                    }
                    finally {
                        ppdb_server.Close();
                    }
                }
                ppdb_server.Close();
                // The RETURN status becomes Keyword_To_Topic_ID in the caller when it is not
                // negative.
                result = ((int)(cmd.Parameters["@RETURN_VALUE"].Value));
                return result;
            }
            throw new System.ArgumentException("The connection must be closed when calling this method.");
        }
        
        /// <summary>
        /// The helper calls insert_Help_Keywords_1 with a single keyword string and returns the
        /// procedure's return value. It follows the same closed-connection precondition and open,
        /// execute, close sequence as the other helpers.
        /// </summary>
        private static int insert_Help_Keywords_1(System.Data.SqlClient.SqlConnection ppdb_server, System.Data.DataTable table, string Keyword_1) {
            int result = 0;
            System.Data.SqlClient.SqlCommand cmd = null;
            if ((ppdb_server == null)) {
                throw new System.ArgumentException("The connection object cannot be null");
            }
            if ((ppdb_server.State == System.Data.ConnectionState.Closed)) {
                ppdb_server.Open();
                cmd = new System.Data.SqlClient.SqlCommand("insert_Help_Keywords_1", ppdb_server);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.Parameters["@RETURN_VALUE"].Value = 0;
                // The keyword is sent as VarChar with Size 50, a smaller bound than the topic
                // title's 100.
                cmd.Parameters.Add("@Keyword_1", System.Data.SqlDbType.VarChar, 50);
                cmd.Parameters["@Keyword_1"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Keyword_1"].Value = Keyword_1;
                // Construct_Help_Keyword passes null here, so only the ExecuteNonQuery branch
                // runs.
                if ((table != null)) {
                    cmd.ExecuteReader();
                }
                else {
                    try {
                        cmd.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException e) {
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + e.Message.ToString());
                    }
                    catch (System.Exception ex) {
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());
                    }
                    finally {
                        ppdb_server.Close();
                    }
                }
                ppdb_server.Close();
                // The returned value becomes Help_Keyword_ID in the caller, or triggers its
                // exception when negative.
                result = ((int)(cmd.Parameters["@RETURN_VALUE"].Value));
                return result;
            }
            // This line is reached only when the connection was not Closed on entry.
            throw new System.ArgumentException("The connection must be closed when calling this method.");
        }
    }
}
