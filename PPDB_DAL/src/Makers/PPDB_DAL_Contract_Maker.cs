/*
 * Creates a contract and its linked rows in the PPDB database by calling stored procedures in a
 * fixed order. Each public Construct method first checks that the party (a customer or a vendor)
 * and the product portion exist. It then inserts a base contract, then a time or volume based row
 * keyed on the new contract ID, and then a customer or vendor link row keyed on that second ID
 * plus the party and product portion IDs. The private static insert helpers each open the shared
 * MyConn, run one stored procedure, close it and return the procedure's integer return value,
 * which callers use as the new ID and reject when negative. A failure surfaces as an exception
 * typed by the step that failed, and the gathered IDs reach the caller only when all three steps
 * succeed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using PPDB_DAL.Enums;
using PPDB_DAL.Exceptions.Debug.Assertion;
using PPDB_DAL.Exceptions.Misc;
using System.Reflection;
using PPDB_DAL.Debug.Assertion;
using PPDB_DAL.Structs.Insert_Return_Objects.Contract;
using PPDB_DAL.Exceptions.Insert.Contract;

namespace PPDB_DAL.Makers
{
    /// <summary>
    /// Every public method here follows the same sequence of check, contract insert, typed contract
    /// insert and link insert. Each step depends on the ID the step before it produced.
    /// </summary>
    public class PPDB_DAL_Contract_Maker
    {
        /// <summary>
        /// This one connection is shared by every Construct method on the instance. Each helper
        /// demands it be closed on entry and closes it on its success path, so calls on one
        /// instance must run one at a time. An overlapping call would find the connection open and
        /// fail with ArgumentException.
        /// </summary>
        SqlConnection MyConn = new SqlConnection("user id=sa;password=YOUR_PASSWORD;initial catalog=PPDB;data source=127.0.0.1\\PPDB;Connect Timeout=30");
        DataTable MyTable = new DataTable();

        /// <summary>
        /// There is nothing to set up here. The field initializers create the connection object,
        /// which stays closed until an insert helper opens it.
        /// </summary>
        public PPDB_DAL_Contract_Maker()
        {
        }

        /// <summary>
        /// Constructs a contract with the Specified values.  This method inserts an entry for a contract, a time based contract, and a customer time based contract.
        ///  </summary>
        /// <param name="Customer_ID">This parameter represents the unique number associated with the customer (Customer_ID_0)</param>
        /// <param name="Product_Portion">This parameter represents the unique number associated with the product (Product_Portion_ID_0)</param>
        /// <param name="Start_Date">This parameter represents the date that the contract begins</param>
        /// <param name="End_Date">This parameter represents the date that the contract ends</param>
        /// <param name="Note">A note that describes the contract</param>
        /// <param name="Contract_Number">A unique contract number to distinguish this from all other contracts (should match the real world contract number, 
        ///                               or be a subscription number, or some other number that makes sense)</param>
        /// <param name="Notify_Days">The number of days prior to the end date that the contact should start notificaitons</param>
        /// <param name="Price">The contract price for the contract.</param>
        /// <returns>Returns an object that contains the return values (unique ID's) of all entries inserted during this transaction</returns>
        public Create_Customer_Time_Contract_Return_Structure Construct_Customer_Time_Based_Contract(
                                    int Customer_ID,
                                    int Product_Portion,
                                    DateTime Start_Date,
                                    DateTime End_Date,
                                    String Note,
                                    String Contract_Number,
                                    int Notify_Days,
                                    decimal Price
                                    )
        {
            // Each ID starts at 0 and is replaced by the value its insert returns. A later step
            // only runs after the earlier ID has passed its negative check, so none of these zeros
            // is ever sent to a procedure.
            int Contract_ID          = 0;
            int Time_Based_Contract  = 0;
            int Customer_Time_Based_ = 0;

            // The structure is filled field by field as each insert returns. It goes back to the
            // caller only when all three steps succeed, and any throw discards it together with
            // whatever IDs it already holds.
            Create_Customer_Time_Contract_Return_Structure r =
                new Create_Customer_Time_Contract_Return_Structure();

            // This builder is the source of Return_Message. Text is appended to it only just
            // before a throw, so on the path that reaches the return it is always empty.
            StringBuilder sb = new StringBuilder();

            // Either existence check, or an exception from either one, sets this flag. It is
            // tested once after both checks, so a single exception reports both kinds of
            // rejection.
            bool Assertion_Failed = false;

            #region Assertions

            //Data integrity assertion check.  This Check ensures that the foreign keys passed
            //are valid keys for this database.
            try
            {
                // The result is compared only with Assertion_Check.DoesNotExist, so every other
                // value the checker returns lets the customer ID pass.
                if (Data_Integrity_Checker.Exists_Customer_ID(Customer_ID) == Assertion_Check.DoesNotExist)
                {
                    Assertion_Failed = true;
                }
            }
            catch (PPDB_DAL_Exists_Customer_ID_Exception) { Assertion_Failed = true; }
            catch (System.Exception) { Assertion_Failed = true; }


            //Data integrity assertion check.  This Check ensures that the foreign keys passed
            //are valid keys for this database.
            if (!Assertion_Failed)
            {
                // The product portion lookup runs only if the customer check passed. Once the flag
                // is set, the outcome is already a throw, so a second lookup would change nothing.
                try
                {
                    if (Data_Integrity_Checker.Exists_Product_Portion_ID(Product_Portion) == Assertion_Check.DoesNotExist)
                    {
                        Assertion_Failed = true;
                    }
                }
                catch (PPDB_DAL_Exists_Product_Portion_ID_Exception) { Assertion_Failed = true; }
                catch (System.Exception) { Assertion_Failed = true; }
            }

            // Both checks fold into one exception type, so the caller cannot tell which ID was
            // rejected. The message ends with MethodInfo.GetCurrentMethod().ToString(), which is
            // the signature of this method.
            if (Assertion_Failed)
            {
                throw new PPDB_DAL_General_Assertion_Failure_Exception
                    ("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" +
                    MethodInfo.GetCurrentMethod().ToString());
            }

            #endregion

            #region Insert Contract Entry

            //We attempt to insert a contract
            try
            {
                // Passing null for the table sends insert_Contract_1 down its ExecuteNonQuery
                // branch. MyConn must be closed at this point, because the helper opens and closes
                // it itself and refuses a connection in any other state.
                Contract_ID = insert_Contract_1
                    (
                    MyConn,
                    null,
                    Start_Date,
                    End_Date,
                    Note,
                    Contract_Number,
                    Notify_Days
                    );
                // The ID is stored in r before the negative check below. That is harmless because
                // r is only returned after every check in the method has passed.
                r.Contract_ID = Contract_ID;
            }
            catch (PPDB_DAL_SQL_Exception SQLE)
            {
                // The two DAL exception types are the helper's own rewrapping of SqlException and
                // of other execution errors. They must stay above the System.Exception catch,
                // because C# rejects a specific catch placed after one that already catches
                // everything.
                throw new PPDB_DAL_Create_Contract_Exception("SQL Exception Encountered. - " + SQLE.Message.ToString());
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception SQLUE)
            {
                throw new PPDB_DAL_Create_Contract_Exception("SQL Exception Encountered. - " + SQLUE.Message.ToString());
            }
            catch (System.Exception E)
            {
                // This catch takes what the helper throws outside its execute block. That includes
                // the ArgumentException for a null or already open connection and any failure from
                // connection.Open, and the message is marked as a general rather than an SQL
                // error.
                throw new PPDB_DAL_Create_Contract_Exception("General Exception Encountered. - " + E.Message.ToString());
            }
            // The stored procedure's return value doubles as the new ID. Zero or any positive
            // value is accepted, and a negative one ends the method. For example, a return of 42
            // becomes r.Contract_ID = 42 and is passed on as Contract_ID_2, while -1 throws here.
            if (Contract_ID < 0)
            {
                sb.Append("1");
                throw new PPDB_DAL_Create_Contract_Exception("Unable to insert contract into the system. The Transaction was rolled back.");
            }

            #endregion

            #region Insert Time Based Contract Entry

            //We attempt to insert a time based contract
            try
            {
                // The contract ID from the step above is this insert's foreign key, so this step
                // cannot be moved ahead of the contract insert. Price is the only contract term it
                // adds.
                Time_Based_Contract = insert_Time_Based_Contract_1
                (
                MyConn,
                null,
                Price,
                Contract_ID
                );
                r.Time_Based_Contract_ID = Time_Based_Contract;
            }
            catch (PPDB_DAL_SQL_Exception SQLE)
            {
                throw new PPDB_DAL_Create_Time_Contract_Exception("SQL Exception Encountered. - " + SQLE.Message.ToString());
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception SQLUE)
            {
                throw new PPDB_DAL_Create_Time_Contract_Exception("SQL Exception Encountered. - " + SQLUE.Message.ToString());
            }
            catch (System.Exception E)
            {
                throw new PPDB_DAL_Create_Time_Contract_Exception("General Exception Encountered. - " + E.Message.ToString());
            }
            // The same negative-return rule applies as for the contract step. A failure here comes
            // after the contract insert has already run, and this method does not undo it. Each
            // step opens and closes MyConn on its own, and no SqlTransaction is used here.
            if (Time_Based_Contract < 0)
            {
                sb.Append("1");
                throw new PPDB_DAL_Create_Time_Contract_Exception("Unable to insert time based contract into the system. The Transaction was rolled back.");
            }
            #endregion

            #region Insert Customer Time Based Contract

            //We attempt to insert a customer time based contract
            try
            {
                // The link row ties together the customer, the product portion and the time based
                // row, so it needs Time_Based_Contract from the previous step. The base contract
                // ID reaches it only through that row.
                Customer_Time_Based_ = insert_Customer_Time_Based_Contract_1
                (
                MyConn,
                null,
                Customer_ID,
                Time_Based_Contract,
                Product_Portion
                );
                r.Customer_Time_Based_Contract_ID = Customer_Time_Based_;
            }
            catch (PPDB_DAL_SQL_Exception SQLE)
            {
                throw new PPDB_DAL_Create_Customer_Time_Contract_Exception("SQL Exception Encountered. - " + SQLE.Message.ToString());
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception SQLUE)
            {
                throw new PPDB_DAL_Create_Customer_Time_Contract_Exception("SQL Exception Encountered. - " + SQLUE.Message.ToString());
            }
            catch (System.Exception E)
            {
                throw new PPDB_DAL_Create_Customer_Time_Contract_Exception("General Exception Encountered. - " + E.Message.ToString());
            }
            // A negative ID from the link procedure ends the method with the customer time
            // exception. By this point both earlier inserts have already executed.
            if (Customer_Time_Based_ < 0)
            {
                sb.Append("1");
                throw new PPDB_DAL_Create_Customer_Time_Contract_Exception("Unable to insert customer time based contract into the system. The Transaction was rolled back.");
            }

            #endregion

            // No step failed on this path, so the builder is still empty and Return_Message is set
            // to the empty string.
            r.Return_Message = sb.ToString();

            // The caller receives all three IDs, and each has passed its check, so none of them is
            // negative.
            return r;
        }

        /// <summary>
        /// Constructs a contract with the Specified values.  This method inserts an entry for a contract, a volume based contract, and a customer volume based contract.
        ///  </summary>
        /// <param name="Customer_ID">This parameter represents the unique number associated with the customer (Customer_ID_0)</param>
        /// <param name="Product_Portion">This parameter represents the unique number associated with the product (Product_Portion_ID_0)</param>
        /// <param name="Start_Date">This parameter represents the date that the contract begins</param>
        /// <param name="End_Date">This parameter represents the date that the contract ends</param>
        /// <param name="Note">A note that describes the contract</param>
        /// <param name="Contract_Number">A unique contract number to distinguish this from all other contracts (should match the real world contract number, 
        ///                               or be a subscription number, or some other number that makes sense)</param>
        /// <param name="Notify_Days">The number of days prior to the end date that the contact should start notificaitons</param>
        /// <param name="Volume">This parameter is the volume of units over the contract period that the contract covers</param>
        /// <param name="Discount">The discount amount (represented as a decimal).  EX.  .25 is 25% off.</param>
        /// <returns>Returns an object that contains the return values (unique ID's) of all entries inserted during this transaction</returns>
        public Create_Customer_Volume_Contract_Return_Structure Construct_Customer_Volume_Based_Contract(
                                    int Customer_ID,
                                    int Product_Portion,
                                    DateTime Start_Date,
                                    DateTime End_Date,
                                    String Note,
                                    String Contract_Number,
                                    int Notify_Days,
                                    int Volume,
                                    decimal Discount
                                    )
        {
            // The layout is the same three IDs as in the time based method, with the middle ID now
            // coming from the volume based insert.
            int Contract_ID = 0;
            int Volume_Based_Contract = 0;
            int Customer_Volume_Based_ = 0;

            // The volume variant of the return structure carries Volume_Based_Contract_ID where
            // the time variant has Time_Based_Contract_ID.
            Create_Customer_Volume_Contract_Return_Structure r =
                new Create_Customer_Volume_Contract_Return_Structure();

            StringBuilder sb = new StringBuilder();

            // As before, one flag covers both existence checks and is read once, after both have
            // had their chance to run.
            bool Assertion_Failed = false;

            #region Assertions

            //Data integrity assertion check.  This Check ensures that the foreign keys passed
            //are valid keys for this database.
            try
            {
                // Any result other than DoesNotExist passes. A thrown exception counts as a
                // failure, so a lookup that cannot run at all also rejects the call.
                if (Data_Integrity_Checker.Exists_Customer_ID(Customer_ID) == Assertion_Check.DoesNotExist)
                {
                    Assertion_Failed = true;
                }
            }
            catch (PPDB_DAL_Exists_Customer_ID_Exception) { Assertion_Failed = true; }
            catch (System.Exception) { Assertion_Failed = true; }


            //Data integrity assertion check.  This Check ensures that the foreign keys passed
            //are valid keys for this database.
            if (!Assertion_Failed)
            {
                // This block is reached only when the customer ID passed, so at most one of the
                // two checks can trip the flag.
                try
                {
                    if (Data_Integrity_Checker.Exists_Product_Portion_ID(Product_Portion) == Assertion_Check.DoesNotExist)
                    {
                        Assertion_Failed = true;
                    }
                }
                catch (PPDB_DAL_Exists_Product_Portion_ID_Exception) { Assertion_Failed = true; }
                catch (System.Exception) { Assertion_Failed = true; }
            }

            // The throw happens before any insert runs, so a rejected ID means this method has not
            // called a single stored procedure.
            if (Assertion_Failed)
            {
                throw new PPDB_DAL_General_Assertion_Failure_Exception
                    ("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" +
                    MethodInfo.GetCurrentMethod().ToString());
            }

            #endregion

            #region Insert Contract Entry

            //We attempt to insert a contract
            try
            {
                // This is the same base contract call as in the time based method. Volume and
                // Discount are not part of the contract row and wait for the next step.
                Contract_ID = insert_Contract_1
                    (
                    MyConn,
                    null,
                    Start_Date,
                    End_Date,
                    Note,
                    Contract_Number,
                    Notify_Days
                    );
                r.Contract_ID = Contract_ID;
            }
            catch (PPDB_DAL_SQL_Exception SQLE)
            {
                // The SQL-wrapped exceptions from the helper are rewrapped once more, this time as
                // a contract creation failure, and the inner message is kept as text.
                throw new PPDB_DAL_Create_Contract_Exception("SQL Exception Encountered. - " + SQLE.Message.ToString());
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception SQLUE)
            {
                throw new PPDB_DAL_Create_Contract_Exception("SQL Exception Encountered. - " + SQLUE.Message.ToString());
            }
            catch (System.Exception E)
            {
                // Errors raised before execution, such as the closed-connection check, end up here
                // as a general exception.
                throw new PPDB_DAL_Create_Contract_Exception("General Exception Encountered. - " + E.Message.ToString());
            }
            // A negative return means no usable contract ID, and the volume step must not run
            // without one.
            if (Contract_ID < 0)
            {
                sb.Append("1");
                throw new PPDB_DAL_Create_Contract_Exception("Unable to insert contract into the system. The Transaction was rolled back.");
            }

            #endregion

            #region Insert Volume Based Contract Entry

            //We attempt to insert a volume based contract
            try
            {
                // Volume and Discount are sent to insert_Volume_Based_Contract_1 with the new
                // contract ID. Discount travels as SQL money, so 0.25, meaning 25% off, arrives as
                // 0.2500.
                Volume_Based_Contract = insert_Volume_Based_Contract_1
                (
                MyConn,
                null,
                Volume,
                Discount,
                Contract_ID
                );
                r.Volume_Based_Contract_ID = Volume_Based_Contract;
            }
            catch (PPDB_DAL_SQL_Exception SQLE)
            {
                throw new PPDB_DAL_Create_Volume_Contract_Exception("SQL Exception Encountered. - " + SQLE.Message.ToString());
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception SQLUE)
            {
                throw new PPDB_DAL_Create_Volume_Contract_Exception("SQL Exception Encountered. - " + SQLUE.Message.ToString());
            }
            catch (System.Exception E)
            {
                throw new PPDB_DAL_Create_Volume_Contract_Exception("General Exception Encountered. - " + E.Message.ToString());
            }
            // The same negative check applies to the volume based ID. By the time it runs, the
            // contract insert has already completed.
            if (Volume_Based_Contract < 0)
            {
                sb.Append("1");
                throw new PPDB_DAL_Create_Volume_Contract_Exception("Unable to insert volume based contract into the system. The Transaction was rolled back.");
            }

            #endregion

            #region Insert Customer Volume Based Contract

            //We attempt to insert a customer volume based contract
            try
            {
                // The customer and product portion IDs checked at the top are reused here together
                // with the volume based ID just returned.
                Customer_Volume_Based_ = insert_Customer_Volume_Based_Contract_1
                (
                MyConn,
                null,
                Customer_ID,
                Volume_Based_Contract,
                Product_Portion
                );
                r.Customer_Volume_Based_Contract_ID = Customer_Volume_Based_;
            }
            catch (PPDB_DAL_SQL_Exception SQLE)
            {
                throw new PPDB_DAL_Create_Customer_Volume_Contract_Exception("SQL Exception Encountered. - " + SQLE.Message.ToString());
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception SQLUE)
            {
                throw new PPDB_DAL_Create_Customer_Volume_Contract_Exception("SQL Exception Encountered. - " + SQLUE.Message.ToString());
            }
            catch (System.Exception E)
            {
                throw new PPDB_DAL_Create_Customer_Volume_Contract_Exception("General Exception Encountered. - " + E.Message.ToString());
            }
            // A negative link ID throws the customer volume exception after both earlier inserts
            // have run.
            if (Customer_Volume_Based_ < 0)
            {
                sb.Append("1");
                throw new PPDB_DAL_Create_Customer_Volume_Contract_Exception("Unable to insert customer volume based contract into the system. The Transaction was rolled back.");
            }

            #endregion

            // Nothing was appended on the way here, so the message is empty.
            r.Return_Message = sb.ToString();

            // All three IDs in r have passed their checks when this line runs.
            return r;
        }

        /// <summary>
        /// Constructs a contract with the Specified values.  This method inserts an entry for a contract, a time based contract, and a vendor time based contract.
        ///  </summary>
        /// <param name="Vendor_ID">This parameter represents the unique number associated with the vendor (Vendor_ID_0)</param>
        /// <param name="Product_Portion">This parameter represents the unique number associated with the product (Product_Portion_ID_0)</param>
        /// <param name="Start_Date">This parameter represents the date that the contract begins</param>
        /// <param name="End_Date">This parameter represents the date that the contract ends</param>
        /// <param name="Note">A note that describes the contract</param>
        /// <param name="Contract_Number">A unique contract number to distinguish this from all other contracts (should match the real world contract number, 
        ///                               or be a subscription number, or some other number that makes sense)</param>
        /// <param name="Notify_Days">The number of days prior to the end date that the contact should start notificaitons</param>
        /// <param name="Price">The contract price for the contract.</param>
        /// <returns>Returns an object that contains the return values (unique ID's) of all entries inserted during this transaction</returns>
        public Create_Vendor_Time_Contract_Return_Structure Construct_Vendor_Time_Based_Contract(
                                    int Vendor_ID,
                                    int Product_Portion,
                                    DateTime Start_Date,
                                    DateTime End_Date,
                                    String Note,
                                    String Contract_Number,
                                    int Notify_Days,
                                    decimal Price
                                    )
        {
            // The vendor time method mirrors the customer time method step for step, except for
            // the party ID and the final link procedure.
            int Contract_ID = 0;
            int Time_Based_Contract = 0;
            int Vendor_Time_Based_ = 0;

            Create_Vendor_Time_Contract_Return_Structure r =
                new Create_Vendor_Time_Contract_Return_Structure();

            StringBuilder sb = new StringBuilder();

            // One flag again gathers the result of the vendor check and the product portion check.
            bool Assertion_Failed = false;

            #region Assertions

            //Data integrity assertion check.  This Check ensures that the foreign keys passed
            //are valid keys for this database.
            try
            {
                // The existence check runs against the vendor rather than the customer. Both
                // catches below set the same flag, so any exception raised by the lookup counts as
                // a failed check.
                if (Data_Integrity_Checker.Exists_Vendor_ID(Vendor_ID) == Assertion_Check.DoesNotExist)
                {
                    Assertion_Failed = true;
                }
            }
            catch (PPDB_DAL_Exists_Customer_ID_Exception) { Assertion_Failed = true; }
            catch (System.Exception) { Assertion_Failed = true; }


            //Data integrity assertion check.  This Check ensures that the foreign keys passed
            //are valid keys for this database.
            if (!Assertion_Failed)
            {
                // The product portion is looked up only if the vendor ID passed.
                try
                {
                    if (Data_Integrity_Checker.Exists_Product_Portion_ID(Product_Portion) == Assertion_Check.DoesNotExist)
                    {
                        Assertion_Failed = true;
                    }
                }
                catch (PPDB_DAL_Exists_Product_Portion_ID_Exception) { Assertion_Failed = true; }
                catch (System.Exception) { Assertion_Failed = true; }
            }

            // The method signature in the message names this vendor method, so callers can see
            // which Construct method rejected the IDs.
            if (Assertion_Failed)
            {
                throw new PPDB_DAL_General_Assertion_Failure_Exception
                    ("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" +
                    MethodInfo.GetCurrentMethod().ToString());
            }

            #endregion

            #region Insert Contract Entry

            //We attempt to insert a contract
            try
            {
                // The base contract insert is shared with the customer methods, so the contract
                // row has no column for the vendor at all. The vendor link is made in the last
                // step.
                Contract_ID = insert_Contract_1
                    (
                    MyConn,
                    null,
                    Start_Date,
                    End_Date,
                    Note,
                    Contract_Number,
                    Notify_Days
                    );
                r.Contract_ID = Contract_ID;
            }
            catch (PPDB_DAL_SQL_Exception SQLE)
            {
                throw new PPDB_DAL_Create_Contract_Exception("SQL Exception Encountered. - " + SQLE.Message.ToString());
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception SQLUE)
            {
                throw new PPDB_DAL_Create_Contract_Exception("SQL Exception Encountered. - " + SQLUE.Message.ToString());
            }
            catch (System.Exception E)
            {
                throw new PPDB_DAL_Create_Contract_Exception("General Exception Encountered. - " + E.Message.ToString());
            }
            // A negative contract ID ends the method before any time based row is attempted.
            if (Contract_ID < 0)
            {
                sb.Append("1");
                throw new PPDB_DAL_Create_Contract_Exception("Unable to insert contract into the system. The Transaction was rolled back.");
            }

            #endregion

            #region Insert Time Based Contract Entry

            //We attempt to insert a time based contract
            try
            {
                // This time based insert is identical to the customer version: the price plus the
                // contract ID just returned.
                Time_Based_Contract = insert_Time_Based_Contract_1
                (
                MyConn,
                null,
                Price,
                Contract_ID
                );
                r.Time_Based_Contract_ID = Time_Based_Contract;
            }
            catch (PPDB_DAL_SQL_Exception SQLE)
            {
                throw new PPDB_DAL_Create_Time_Contract_Exception("SQL Exception Encountered. - " + SQLE.Message.ToString());
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception SQLUE)
            {
                throw new PPDB_DAL_Create_Time_Contract_Exception("SQL Exception Encountered. - " + SQLUE.Message.ToString());
            }
            catch (System.Exception E)
            {
                throw new PPDB_DAL_Create_Time_Contract_Exception("General Exception Encountered. - " + E.Message.ToString());
            }
            // The negative check stops the vendor link from being attempted without a valid time
            // based ID.
            if (Time_Based_Contract < 0)
            {
                sb.Append("1");
                throw new PPDB_DAL_Create_Time_Contract_Exception("Unable to insert time based contract into the system. The Transaction was rolled back.");
            }
            #endregion

            #region Insert Vendor Time Based Contract

            //We attempt to insert a vendor time based contract
            try
            {
                // The vendor link uses the same time based ID and product portion as the customer
                // version, but calls insert_Vendor_Time_Based_Contract_1 with Vendor_ID.
                Vendor_Time_Based_ = insert_Vendor_Time_Based_Contract_1
                (
                MyConn,
                null,
                Vendor_ID,
                Time_Based_Contract,
                Product_Portion
                );
                r.Vendor_Time_Based_Contract_ID = Vendor_Time_Based_;
            }
            catch (PPDB_DAL_SQL_Exception SQLE)
            {
                throw new PPDB_DAL_Create_Vendor_Time_Contract_Exception("SQL Exception Encountered. - " + SQLE.Message.ToString());
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception SQLUE)
            {
                throw new PPDB_DAL_Create_Vendor_Time_Contract_Exception("SQL Exception Encountered. - " + SQLUE.Message.ToString());
            }
            catch (System.Exception E)
            {
                throw new PPDB_DAL_Create_Vendor_Time_Contract_Exception("General Exception Encountered. - " + E.Message.ToString());
            }
            // A negative return from the vendor link throws after both earlier inserts have
            // executed.
            if (Vendor_Time_Based_ < 0)
            {
                sb.Append("1");
                throw new PPDB_DAL_Create_Vendor_Time_Contract_Exception("Unable to insert vendor time based contract into the system. The Transaction was rolled back.");
            }

            #endregion

            // On this path the builder is empty, so Return_Message is empty.
            r.Return_Message = sb.ToString();

            // Contract, time based and vendor time based IDs are all set and none is negative.
            return r;
        }

        /// <summary>
        /// Constructs a contract with the Specified values.  This method inserts an entry for a contract, a volume based contract, and a vendor volume based contract.
        ///  </summary>
        /// <param name="Vendor_ID">This parameter represents the unique number associated with the vendor (Vendor_ID_0)</param>
        /// <param name="Product_Portion">This parameter represents the unique number associated with the product (Product_Portion_ID_0)</param>
        /// <param name="Start_Date">This parameter represents the date that the contract begins</param>
        /// <param name="End_Date">This parameter represents the date that the contract ends</param>
        /// <param name="Note">A note that describes the contract</param>
        /// <param name="Contract_Number">A unique contract number to distinguish this from all other contracts (should match the real world contract number, 
        ///                               or be a subscription number, or some other number that makes sense)</param>
        /// <param name="Notify_Days">The number of days prior to the end date that the contact should start notificaitons</param>
        /// <param name="Volume">This parameter is the volume of units over the contract period that the contract covers</param>
        /// <param name="Discount">The discount amount (represented as a decimal).  EX.  .25 is 25% off.</param>
        /// <returns>Returns an object that contains the return values (unique ID's) of all entries inserted during this transaction</returns>
        public Create_Vendor_Volume_Contract_Return_Structure Construct_Vendor_Volume_Based_Contract(
                                    int Vendor_ID,
                                    int Product_Portion,
                                    DateTime Start_Date,
                                    DateTime End_Date,
                                    String Note,
                                    String Contract_Number,
                                    int Notify_Days,
                                    int Volume,
                                    decimal Discount
                                    )
        {
            // The vendor volume method combines the vendor check and vendor link with the volume
            // based middle step.
            int Contract_ID = 0;
            int Volume_Based_Contract = 0;
            int Vendor_Volume_Based_ = 0;

            Create_Vendor_Volume_Contract_Return_Structure r =
                new Create_Vendor_Volume_Contract_Return_Structure();

            StringBuilder sb = new StringBuilder();

            // The same single-flag pattern covers the vendor and product portion checks.
            bool Assertion_Failed = false;

            #region Assertions

            //Data integrity assertion check.  This Check ensures that the foreign keys passed
            //are valid keys for this database.
            try
            {
                // The vendor lookup works exactly as in the vendor time method: DoesNotExist or
                // any exception sets the flag.
                if (Data_Integrity_Checker.Exists_Vendor_ID(Vendor_ID) == Assertion_Check.DoesNotExist)
                {
                    Assertion_Failed = true;
                }
            }
            catch (PPDB_DAL_Exists_Customer_ID_Exception) { Assertion_Failed = true; }
            catch (System.Exception) { Assertion_Failed = true; }


            //Data integrity assertion check.  This Check ensures that the foreign keys passed
            //are valid keys for this database.
            if (!Assertion_Failed)
            {
                // This check is skipped when the vendor ID already failed.
                try
                {
                    if (Data_Integrity_Checker.Exists_Product_Portion_ID(Product_Portion) == Assertion_Check.DoesNotExist)
                    {
                        Assertion_Failed = true;
                    }
                }
                catch (PPDB_DAL_Exists_Product_Portion_ID_Exception) { Assertion_Failed = true; }
                catch (System.Exception) { Assertion_Failed = true; }
            }

            // The throw happens before any stored procedure runs, so a rejected ID leads to no
            // insert call from this method.
            if (Assertion_Failed)
            {
                throw new PPDB_DAL_General_Assertion_Failure_Exception
                    ("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" +
                    MethodInfo.GetCurrentMethod().ToString());
            }

            #endregion

            #region Insert Contract Entry

            //We attempt to insert a contract
            try
            {
                // This is the shared base contract insert, and its ID becomes the foreign key for
                // the volume row.
                Contract_ID = insert_Contract_1
                    (
                    MyConn,
                    null,
                    Start_Date,
                    End_Date,
                    Note,
                    Contract_Number,
                    Notify_Days
                    );
                r.Contract_ID = Contract_ID;
            }
            catch (PPDB_DAL_SQL_Exception SQLE)
            {
                throw new PPDB_DAL_Create_Contract_Exception("SQL Exception Encountered. - " + SQLE.Message.ToString());
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception SQLUE)
            {
                throw new PPDB_DAL_Create_Contract_Exception("SQL Exception Encountered. - " + SQLUE.Message.ToString());
            }
            catch (System.Exception E)
            {
                throw new PPDB_DAL_Create_Contract_Exception("General Exception Encountered. - " + E.Message.ToString());
            }
            // A negative contract ID ends the method here.
            if (Contract_ID < 0)
            {
                sb.Append("1");
                throw new PPDB_DAL_Create_Contract_Exception("Unable to insert contract into the system. The Transaction was rolled back.");
            }

            #endregion

            #region Insert Volume Based Contract Entry

            //We attempt to insert a volume based contract
            try
            {
                // Volume and Discount go in with the contract ID. The helper sends Discount as
                // money and Volume as int.
                Volume_Based_Contract = insert_Volume_Based_Contract_1
                (
                MyConn,
                null,
                Volume,
                Discount,
                Contract_ID
                );
                r.Volume_Based_Contract_ID = Volume_Based_Contract;
            }
            catch (PPDB_DAL_SQL_Exception SQLE)
            {
                throw new PPDB_DAL_Create_Volume_Contract_Exception("SQL Exception Encountered. - " + SQLE.Message.ToString());
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception SQLUE)
            {
                throw new PPDB_DAL_Create_Volume_Contract_Exception("SQL Exception Encountered. - " + SQLUE.Message.ToString());
            }
            catch (System.Exception E)
            {
                throw new PPDB_DAL_Create_Volume_Contract_Exception("General Exception Encountered. - " + E.Message.ToString());
            }
            // The vendor link must not run without a valid volume based ID.
            if (Volume_Based_Contract < 0)
            {
                sb.Append("1");
                throw new PPDB_DAL_Create_Volume_Contract_Exception("Unable to insert volume based contract into the system. The Transaction was rolled back.");
            }
            #endregion

            #region Insert Vendor Volume Based Contract

            //We attempt to insert a vendor volume based contract
            try
            {
                // The vendor ID, the volume based ID and the product portion form the link row.
                Vendor_Volume_Based_ = insert_Vendor_Volume_Based_Contract_1
                (
                MyConn,
                null,
                Vendor_ID,
                Volume_Based_Contract,
                Product_Portion
                );
                r.Vendor_Volume_Based_Contract_ID = Vendor_Volume_Based_;
            }
            catch (PPDB_DAL_SQL_Exception SQLE)
            {
                throw new PPDB_DAL_Create_Vendor_Volume_Contract_Exception("SQL Exception Encountered. - " + SQLE.Message.ToString());
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception SQLUE)
            {
                throw new PPDB_DAL_Create_Vendor_Volume_Contract_Exception("SQL Exception Encountered. - " + SQLUE.Message.ToString());
            }
            catch (System.Exception E)
            {
                throw new PPDB_DAL_Create_Vendor_Volume_Contract_Exception("General Exception Encountered. - " + E.Message.ToString());
            }
            // A negative return from the vendor volume link ends the method after the contract and
            // volume inserts have already run.
            if (Vendor_Volume_Based_ < 0)
            {
                sb.Append("1");
                throw new PPDB_DAL_Create_Vendor_Volume_Contract_Exception("Unable to insert vendor volume based contract into the system. The Transaction was rolled back.");
            }

            #endregion

            // Because every failure path threw before reaching here, the message is empty.
            r.Return_Message = sb.ToString();

            // The structure returns the contract, volume based and vendor volume based IDs.
            return r;
        }

        /// <summary>
        /// Runs the insert_Contract_1 stored procedure once and returns its return value. The
        /// connection must be non-null and closed: the method opens it, builds a fresh SqlCommand
        /// with one return parameter and five inputs, executes, closes it, then reads the return
        /// value. Execute errors come out as PPDB_DAL_SQL_Exception for SqlException and
        /// PPDB_DAL_UNKNOWN_SQL_Exception for anything else.
        /// </summary>
        private static int insert_Contract_1
            (
            SqlConnection connection,
            DataTable table,
            System.DateTime Contract_Start_Date_1,
            System.DateTime Contract_End_Date_2,
            string Contract_Note_3,
            string Contract_Number_4,
            int Contract_Reminder_Days_5
            )
        {
            // This value is put into the return parameter before execution, but a ReturnValue
            // parameter ignores its input. The method returns 0 only if the procedure itself
            // returns 0.
            int returnValue = 0;
            SqlCommand cmd = null;
            // The null check comes before the State read, so a null connection raises
            // ArgumentException instead of NullReferenceException.
            if ((connection == null))
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }
            // Requiring Closed lets this method own the whole open and close cycle. A connection
            // that is Open, Connecting, Executing or Broken goes to the else branch.
            if ((connection.State == System.Data.ConnectionState.Closed))
            {
                connection.Open();
                // With CommandType.StoredProcedure the command text is the procedure name. Each
                // parameter name added below must match one that the procedure declares.
                cmd = new SqlCommand("insert_Contract_1", connection);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // A size of 0 on a fixed-length type such as Int leaves the size to the type.
                cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.Parameters["@RETURN_VALUE"].Value = returnValue;
                // SqlDbType.DateTime only holds years 1753 through 9999. A value such as
                // DateTime.MinValue fails when the command runs and comes out through the
                // non-SqlException catch as PPDB_DAL_UNKNOWN_SQL_Exception.
                cmd.Parameters.Add("@Contract_Start_Date_1", System.Data.SqlDbType.DateTime, 0);
                cmd.Parameters["@Contract_Start_Date_1"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Contract_Start_Date_1"].Value = Contract_Start_Date_1;
                cmd.Parameters.Add("@Contract_End_Date_2", System.Data.SqlDbType.DateTime, 0);
                cmd.Parameters["@Contract_End_Date_2"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Contract_End_Date_2"].Value = Contract_End_Date_2;
                // A size of 250 caps the note, and SqlClient cuts a longer string to that length.
                // A null Note leaves Value null rather than DBNull.Value, which SqlClient treats
                // as the parameter not being supplied.
                cmd.Parameters.Add("@Contract_Note_3", System.Data.SqlDbType.VarChar, 250);
                cmd.Parameters["@Contract_Note_3"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Contract_Note_3"].Value = Contract_Note_3;
                // The contract number is capped at 30 characters in the same way. A null number is
                // likewise sent as not supplied.
                cmd.Parameters.Add("@Contract_Number_4", System.Data.SqlDbType.VarChar, 30);
                cmd.Parameters["@Contract_Number_4"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Contract_Number_4"].Value = Contract_Number_4;
                // The caller's Notify_Days arrives here and is sent as the reminder days input.
                cmd.Parameters.Add("@Contract_Reminder_Days_5", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Contract_Reminder_Days_5"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Contract_Reminder_Days_5"].Value = Contract_Reminder_Days_5;
                // Every caller in this class passes null for the table, so the ExecuteNonQuery
                // branch below is the one in use.
                if ((table != null))
                {
                    cmd.ExecuteReader();
                }
                else
                {
                    try
                    {
                        // Once ExecuteNonQuery completes, the return parameter holds the
                        // procedure's value. The affected row count it returns is not used.
                        cmd
                            .ExecuteNonQuery();
                    }
                    catch (SqlException sqle)
                    {
                        // The SqlException is reduced to its message, so its number and severity
                        // do not travel further up. The callers wrap this type again.
                        throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + sqle.Message.ToString());
                    }
                    catch (System.Exception e)
                    {
                        // Any other execution error gets the unknown type, which callers catch
                        // separately but wrap with the same wording.
                        throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + e.Message.ToString());
                    }
                    finally
                    {
                        // The finally closes the connection whether the execute call succeeded or
                        // threw, so MyConn is left closed for the next helper the caller runs.
                        connection.Close();
                    }
                }
                // Closing an already closed SqlConnection has no effect, so this Close after the
                // finally changes nothing on this path.
                connection.Close();
                // The return value is still readable after Close because it was set on the
                // parameter when execution finished. The int cast matches the SqlDbType.Int return
                // parameter.
                returnValue = ((int)(cmd.Parameters["@RETURN_VALUE"].Value));
                return returnValue;
            }
            else
            {
                // This else branch is reached for any state other than Closed. The Construct
                // methods turn this ArgumentException into a general failure of the step being
                // run.
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Runs insert_Customer_Time_Based_Contract_1 with three Int inputs: customer, time based
        /// contract and product portion. It follows the same open, execute and close cycle as
        /// insert_Contract_1 and returns the procedure's return value as the new link ID.
        /// </summary>
        private static int insert_Customer_Time_Based_Contract_1
            (
            SqlConnection connection,
            DataTable table,
            int Customer_ID_1,
            int Time_Based_Contract_ID_2,
            int Product_Portion_ID_3
            )
        {
            // As in the other helpers, this starting 0 only fills the return parameter before
            // execution.
            int returnValue = 0;
            SqlCommand cmd = null;
            // A null connection is refused before the State property is touched.
            if ((connection == null))
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }
            // The connection must arrive closed, because this helper opens it itself.
            if ((connection.State == System.Data.ConnectionState.Closed))
            {
                connection.Open();
                // A new command is built on every call, so no parameters are carried over from an
                // earlier insert.
                cmd = new SqlCommand("insert_Customer_Time_Based_Contract_1", connection);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.Parameters["@RETURN_VALUE"].Value = returnValue;
                // The customer ID here is the one the Construct method checked with
                // Data_Integrity_Checker before any insert ran.
                cmd.Parameters.Add("@Customer_ID_1", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Customer_ID_1"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Customer_ID_1"].Value = Customer_ID_1;
                // This value is the ID returned by insert_Time_Based_Contract_1 in the same
                // Construct call.
                cmd.Parameters.Add("@Time_Based_Contract_ID_2", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Time_Based_Contract_ID_2"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Time_Based_Contract_ID_2"].Value = Time_Based_Contract_ID_2;
                // The product portion is linked here instead of on the contract row.
                cmd.Parameters.Add("@Product_Portion_ID_3", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Product_Portion_ID_3"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Product_Portion_ID_3"].Value = Product_Portion_ID_3;
                // This branch is for a non-null table, which no caller in this class passes.
                if ((table != null))
                {
                    cmd.ExecuteReader();
                }
                else
                {
                    try
                    {
                        // The link insert runs here, and its result arrives through the return
                        // parameter.
                        cmd
                            .ExecuteNonQuery();
                    }
                    catch (SqlException sqle)
                    {
                        // Database errors come out as PPDB_DAL_SQL_Exception, which the caller
                        // rewraps as a customer time contract failure.
                        throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + sqle.Message.ToString());
                    }
                    catch (System.Exception e)
                    {
                        throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + e.Message.ToString());
                    }
                    finally
                    {
                        // Closing here covers the failure path as well, so a thrown SQL error does
                        // not leave MyConn open.
                        connection.Close();
                    }
                }
                connection.Close();
                // The procedure's return value becomes the link ID, which the caller checks for a
                // negative value.
                returnValue = ((int)(cmd.Parameters["@RETURN_VALUE"].Value));
                return returnValue;
            }
            else
            {
                // An open or otherwise non-closed connection is refused with ArgumentException.
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Runs insert_Customer_Volume_Based_Contract_1 with the customer, volume based contract
        /// and product portion IDs. It uses the same open, execute and close sequence and returns
        /// the procedure's return value.
        /// </summary>
        private static int insert_Customer_Volume_Based_Contract_1
            (
            SqlConnection connection,
            DataTable table,
            int Customer_ID_1,
            int Volume_Based_Contract_ID_2,
            int Product_Portion_ID_3
            )
        {
            // This 0 seeds the return parameter and is overwritten once the procedure runs.
            int returnValue = 0;
            SqlCommand cmd = null;
            if ((connection == null))
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }
            // The connection must be closed on entry, so MyConn has to be closed again after the
            // previous step.
            if ((connection.State == System.Data.ConnectionState.Closed))
            {
                connection.Open();
                // The procedure name and parameter names must match the database definition
                // exactly.
                cmd = new SqlCommand("insert_Customer_Volume_Based_Contract_1", connection);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.Parameters["@RETURN_VALUE"].Value = returnValue;
                cmd.Parameters.Add("@Customer_ID_1", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Customer_ID_1"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Customer_ID_1"].Value = Customer_ID_1;
                // This value is the ID returned by insert_Volume_Based_Contract_1 for the same
                // contract.
                cmd.Parameters.Add("@Volume_Based_Contract_ID_2", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Volume_Based_Contract_ID_2"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Volume_Based_Contract_ID_2"].Value = Volume_Based_Contract_ID_2;
                cmd.Parameters.Add("@Product_Portion_ID_3", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Product_Portion_ID_3"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Product_Portion_ID_3"].Value = Product_Portion_ID_3;
                // Callers pass null here, so only the ExecuteNonQuery path runs.
                if ((table != null))
                {
                    cmd.ExecuteReader();
                }
                else
                {
                    try
                    {
                        // This execute call creates the customer volume link row.
                        cmd
                            .ExecuteNonQuery();
                    }
                    catch (SqlException sqle)
                    {
                        // SqlException is mapped to the SQL wrapper type, and everything else is
                        // mapped to the unknown wrapper below.
                        throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + sqle.Message.ToString());
                    }
                    catch (System.Exception e)
                    {
                        throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + e.Message.ToString());
                    }
                }
                // On success the connection is closed before the return value is read.
                connection.Close();
                // The return value is read from the parameter, and the caller treats a negative
                // value as failure.
                returnValue = ((int)(cmd.Parameters["@RETURN_VALUE"].Value));
                return returnValue;
            }
            else
            {
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Runs insert_Time_Based_Contract_1 with the price and the parent contract ID and returns
        /// the new time based ID. Like the other helpers, it expects a closed connection and closes
        /// it again when done.
        /// </summary>
        private static int insert_Time_Based_Contract_1
            (
            SqlConnection connection,
            DataTable table,
            decimal Contract_Fixed_Price_1,
            int Contract_ID_2
            )
        {
            // This 0 only seeds the return parameter before the procedure runs.
            int returnValue = 0;
            SqlCommand cmd = null;
            if ((connection == null))
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }
            // The closed-state requirement makes the connection's open and close happen entirely
            // inside this call.
            if ((connection.State == System.Data.ConnectionState.Closed))
            {
                connection.Open();
                cmd = new SqlCommand("insert_Time_Based_Contract_1", connection);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.Parameters["@RETURN_VALUE"].Value = returnValue;
                // The price is sent as SQL money, which keeps four decimal places, so a price such
                // as 19.99 arrives as 19.9900.
                cmd.Parameters.Add("@Contract_Fixed_Price_1", System.Data.SqlDbType.Money, 0);
                cmd.Parameters["@Contract_Fixed_Price_1"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Contract_Fixed_Price_1"].Value = Contract_Fixed_Price_1;
                // The parent contract ID is the value insert_Contract_1 returned moments earlier.
                cmd.Parameters.Add("@Contract_ID_2", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Contract_ID_2"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Contract_ID_2"].Value = Contract_ID_2;
                // The table path is never taken by callers in this class.
                if ((table != null))
                {
                    cmd.ExecuteReader();
                }
                else
                {
                    try
                    {
                        // Executing the procedure fills in the return parameter read below.
                        cmd
                            .ExecuteNonQuery();
                    }
                    catch (SqlException sqle)
                    {
                        // The message of the SqlException is kept, and the caller wraps it as a
                        // time contract failure.
                        throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + sqle.Message.ToString());
                    }
                    catch (System.Exception e)
                    {
                        throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + e.Message.ToString());
                    }
                    finally
                    {
                        // The finally closes the connection even when the execute call throws.
                        connection.Close();
                    }
                }
                // The connection is already closed by the finally, so this call has no further
                // effect.
                connection.Close();
                // The new time based ID is read from the return parameter after execution.
                returnValue = ((int)(cmd.Parameters["@RETURN_VALUE"].Value));
                return returnValue;
            }
            else
            {
                // A connection in any state other than Closed is refused.
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Runs insert_Vendor_Time_Based_Contract_1 with the vendor, time based contract and
        /// product portion IDs. It follows the same open, execute and close cycle and returns the
        /// procedure's return value as the vendor link ID.
        /// </summary>
        private static int insert_Vendor_Time_Based_Contract_1
            (
            SqlConnection connection,
            DataTable table,
            int Vendor_ID_1,
            int Time_Based_Contract_ID_2,
            int Product_Portion_ID_3
            )
        {
            // The starting 0 is replaced by the procedure's return value.
            int returnValue = 0;
            SqlCommand cmd = null;
            if ((connection == null))
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }
            // The connection must be closed when this helper is entered.
            if ((connection.State == System.Data.ConnectionState.Closed))
            {
                connection.Open();
                cmd = new SqlCommand("insert_Vendor_Time_Based_Contract_1", connection);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.Parameters["@RETURN_VALUE"].Value = returnValue;
                // The vendor ID here was confirmed by Data_Integrity_Checker.Exists_Vendor_ID in
                // the calling method.
                cmd.Parameters.Add("@Vendor_ID_1", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Vendor_ID_1"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Vendor_ID_1"].Value = Vendor_ID_1;
                // This is the time based ID from the step just before, in the same Construct call.
                cmd.Parameters.Add("@Time_Based_Contract_ID_2", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Time_Based_Contract_ID_2"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Time_Based_Contract_ID_2"].Value = Time_Based_Contract_ID_2;
                cmd.Parameters.Add("@Product_Portion_ID_3", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Product_Portion_ID_3"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Product_Portion_ID_3"].Value = Product_Portion_ID_3;
                // Only the ExecuteNonQuery branch is used by this class.
                if ((table != null))
                {
                    cmd.ExecuteReader();
                }
                else
                {
                    try
                    {
                        // This execute call creates the vendor time link row.
                        cmd
                            .ExecuteNonQuery();
                    }
                    catch (SqlException sqle)
                    {
                        // SQL errors are rewrapped as PPDB_DAL_SQL_Exception for the caller to map
                        // to the vendor time exception.
                        throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + sqle.Message.ToString());
                    }
                    catch (System.Exception e)
                    {
                        throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + e.Message.ToString());
                    }
                }
                // The connection is closed before the return value is read.
                connection.Close();
                // The vendor time link ID comes from the return parameter.
                returnValue = ((int)(cmd.Parameters["@RETURN_VALUE"].Value));
                return returnValue;
            }
            else
            {
                // A connection that is not closed is rejected with ArgumentException.
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Runs insert_Vendor_Volume_Based_Contract_1 with the vendor, volume based contract and
        /// product portion IDs and returns the procedure's return value as the vendor volume link
        /// ID.
        /// </summary>
        private static int insert_Vendor_Volume_Based_Contract_1
            (
            SqlConnection connection,
            DataTable table,
            int Vendor_ID_1,
            int Volume_Based_Contract_ID_2,
            int Product_Portion_ID_3
            )
        {
            // This 0 seeds the return parameter only.
            int returnValue = 0;
            SqlCommand cmd = null;
            if ((connection == null))
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }
            // The open and close of the connection both happen inside this helper, so it must
            // receive a closed connection.
            if ((connection.State == System.Data.ConnectionState.Closed))
            {
                connection.Open();
                cmd = new SqlCommand("insert_Vendor_Volume_Based_Contract_1", connection);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.Parameters["@RETURN_VALUE"].Value = returnValue;
                // The vendor ID was checked for existence before any insert in the calling method
                // ran.
                cmd.Parameters.Add("@Vendor_ID_1", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Vendor_ID_1"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Vendor_ID_1"].Value = Vendor_ID_1;
                // This is the ID insert_Volume_Based_Contract_1 returned for the same contract.
                cmd.Parameters.Add("@Volume_Based_Contract_ID_2", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Volume_Based_Contract_ID_2"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Volume_Based_Contract_ID_2"].Value = Volume_Based_Contract_ID_2;
                cmd.Parameters.Add("@Product_Portion_ID_3", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Product_Portion_ID_3"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Product_Portion_ID_3"].Value = Product_Portion_ID_3;
                // Callers pass a null table, so execution goes through ExecuteNonQuery.
                if ((table != null))
                {
                    cmd.ExecuteReader();
                }
                else
                {
                    try
                    {
                        // This execute call creates the vendor volume link row.
                        cmd
                            .ExecuteNonQuery();
                    }
                    catch (SqlException sqle)
                    {
                        // Database errors keep only their message in the DAL exception.
                        throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + sqle.Message.ToString());
                    }
                    catch (System.Exception e)
                    {
                        throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + e.Message.ToString());
                    }
                }
                // On success the connection is closed, leaving MyConn ready for the next Construct
                // call.
                connection.Close();
                // The new link ID is read after execution, and the caller rejects it when
                // negative.
                returnValue = ((int)(cmd.Parameters["@RETURN_VALUE"].Value));
                return returnValue;
            }
            else
            {
                // An already open connection ends this call with ArgumentException.
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Runs insert_Volume_Based_Contract_1 with the volume, the discount and the parent
        /// contract ID and returns the new volume based ID. It opens, executes and closes the
        /// connection in the same way as the other helpers.
        /// </summary>
        private static int insert_Volume_Based_Contract_1
            (
            SqlConnection connection,
            DataTable table,
            int Volume_1,
            decimal Discount_2,
            int Contract_ID_3
            )
        {
            // This 0 is replaced by the value the procedure returns.
            int returnValue = 0;
            SqlCommand cmd = null;
            if ((connection == null))
            {
                throw new System.ArgumentException("The connection object cannot be null");
            }
            // The connection has to be closed on entry, and the previous contract insert leaves it
            // that way when it succeeds.
            if ((connection.State == System.Data.ConnectionState.Closed))
            {
                connection.Open();
                cmd = new SqlCommand("insert_Volume_Based_Contract_1", connection);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                cmd.Parameters["@RETURN_VALUE"].Value = returnValue;
                // Volume is a whole number of units sent as Int.
                cmd.Parameters.Add("@Volume_1", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Volume_1"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Volume_1"].Value = Volume_1;
                // Discount is sent as money with four decimal places. For example, 0.25 for 25%
                // off arrives as 0.2500, and a value with more decimal places is rounded by SQL
                // Server.
                cmd.Parameters.Add("@Discount_2", System.Data.SqlDbType.Money, 0);
                cmd.Parameters["@Discount_2"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Discount_2"].Value = Discount_2;
                // The parent contract ID returned by insert_Contract_1 links this row to its
                // contract.
                cmd.Parameters.Add("@Contract_ID_3", System.Data.SqlDbType.Int, 0);
                cmd.Parameters["@Contract_ID_3"].Direction = System.Data.ParameterDirection.Input;
                cmd.Parameters["@Contract_ID_3"].Value = Contract_ID_3;
                // No caller in this class passes a table, so this branch stays unused here.
                if ((table != null))
                {
                    cmd.ExecuteReader();
                }
                else
                {
                    try
                    {
                        // Executing the procedure creates the volume based row and sets the return
                        // parameter.
                        cmd
                            .ExecuteNonQuery();
                    }
                    catch (SqlException sqle)
                    {
                        // SqlException becomes PPDB_DAL_SQL_Exception, and the caller turns it
                        // into a volume contract failure.
                        throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + sqle.Message.ToString());
                    }
                    catch (System.Exception e)
                    {
                        throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + e.Message.ToString());
                    }
                }
                // After a successful execute the connection is closed, so the link step that
                // follows can open it again.
                connection.Close();
                // The return value becomes the volume based ID, which the link insert uses next.
                returnValue = ((int)(cmd.Parameters["@RETURN_VALUE"].Value));
                return returnValue;
            }
            else
            {
                // Any connection that is not closed is refused here with ArgumentException.
                throw new System.ArgumentException("The connection must be closed when calling this method.");
            }
        }
    }
}
