/*
 * Creates master bids, vendor bids, vendor bid items and product archives, and replaces a customer
 * product with a new row, by calling SQL Server stored procedures. Each public method first uses
 * Data_Integrity_Checker to confirm that every integer identifier argument names an existing
 * record, then calls one or more private helpers, then checks the procedure's return code. Each
 * helper takes the shared MyConn, requires it to be Closed, opens it, runs a single stored
 * procedure and closes it again. The public methods pass MyConn to every helper, so calls on one
 * instance must run one after another. Helpers turn execution errors into PPDB_DAL SQL exceptions,
 * and the public method rewraps whatever reaches it into an exception type specific to that
 * operation.
 */
using System;
using System.Reflection;
using System.Data.SqlClient;
using System.Data;
using System.Text;

namespace PPDB_DAL.Makers
{
    /// <summary>
    /// One connection and one result table belong to each instance. The public Construct_ and
    /// Update_ methods are the entry points, and the private region holds one helper per stored
    /// procedure. Every helper rejects a connection that is not Closed, so a call that arrives
    /// while another call on the same instance holds MyConn open fails with an ArgumentException.
    /// The public method then reports it as a General Exception.
    /// </summary>
    public class PPDB_DAL_Bid_Maker
    {
        /// <summary>
        /// Passed to every helper by every public method. Each helper opens it around a single
        /// procedure call and closes it before returning, so it is Closed between steps and between
        /// public calls.
        /// </summary>
        SqlConnection MyConn = new SqlConnection("user id=sa;password=<password>;initial catalog=PPDB;data source=127.0.0.1\\PPDB;Connect Timeout=30");
        /// <summary>
        /// Used only as the result buffer for the bid schedule lookup in Update_Customer_Product.
        /// That helper clears its rows and its columns and rebuilds the schema from the reader on
        /// each call, so the table reflects only the most recent lookup. Every other helper call
        /// passes null instead of this table.
        /// </summary>
        DataTable MyTable = new DataTable();

        /// <summary>
        /// Creates a master bid for an existing broker and returns the new identity in
        /// Master_Bid_ID. The broker check runs before anything is written. If the check fails, a
        /// general assertion exception naming this method is thrown and no insert is attempted.
        /// </summary>
        public Structs.Insert_Return_Objects.Bid.Create_Master_Bid_Collection_Return_Structure Construct_Master_Bid_Collection(int Broker_ID, DateTime Bid_Date, string Note)
        {
            // Receives the stored procedure's return value. That value is used both as the new
            // identity and, when it is negative, as the failure signal checked further down.
            int newId = 0;
            Structs.Insert_Return_Objects.Bid.Create_Master_Bid_Collection_Return_Structure create_Master_Bid_Collection_Return_Structure = default(Structs.Insert_Return_Objects.Bid.Create_Master_Bid_Collection_Return_Structure);
            // Only appended to right before an exception is thrown, so a structure that is
            // actually returned carries no codes in Return_Message.
            StringBuilder stringBuilder = new StringBuilder();
            // Starts true and is cleared by a DoesNotExist result or by any exception from the
            // existence check.
            bool exists = true;

            try
            {
                // Any exception from the checker, whether its own typed exception or anything
                // else, is treated exactly like a DoesNotExist answer. A failed lookup therefore
                // stops the method instead of letting the insert go ahead.
                if (Debug.Assertion.Data_Integrity_Checker.Exists_Broker_ID(Broker_ID) == Enums.Assertion_Check.DoesNotExist)
                {
                    exists = false;
                }
            }
            catch (Exceptions.Debug.Assertion.PPDB_DAL_Exists_Broker_ID_Exception)
            {
                exists = false;
            }
            catch (Exception)
            {
                exists = false;
            }
            if (!exists)
            {
                // The message appends MethodBase.GetCurrentMethod().ToString(), which is this
                // public method's signature, so the caller can tell which entry point rejected its
                // identifiers.
                throw General_Assertion_Failure(MethodBase.GetCurrentMethod());
            }

            try
            {
                // A null table makes the helper take its ExecuteNonQuery branch, which is the
                // branch where SqlException and other failures are wrapped. MyConn must be Closed
                // at this point or the helper throws an ArgumentException.
                newId = insert_Master_Bid_Collection_1(MyConn, null, Broker_ID, Bid_Date, Note);
                create_Master_Bid_Collection_Return_Structure.Master_Bid_ID = newId;
            }
            catch (Exceptions.Misc.PPDB_DAL_SQL_Exception ex)
            {
                // Both helper wrapper types produce the same "SQL Exception Encountered" text with
                // the inner message appended. Anything else reaching the last catch becomes
                // "General Exception Encountered". That includes the ArgumentException for a null
                // or open connection, and a failed cast of the return value.
                throw new Exceptions.Insert.Bid.PPDB_DAL_Create_Master_Bid_Exception("SQL Exception Encountered. - " + ex.Message.ToString());
            }
            catch (Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception ex)
            {
                throw new Exceptions.Insert.Bid.PPDB_DAL_Create_Master_Bid_Exception("SQL Exception Encountered. - " + ex.Message.ToString());
            }
            catch (Exception ex)
            {
                throw new Exceptions.Insert.Bid.PPDB_DAL_Create_Master_Bid_Exception("General Exception Encountered. - " + ex.Message.ToString());
            }
            // A negative return code marks a failed insert even when no exception was raised. Zero
            // and positive values are accepted as the identity. For example, a return of -1 throws
            // here, while a return of 42 is handed back as Master_Bid_ID.
            if (newId < 0)
            {
                stringBuilder.Append("1");
                throw new Exceptions.Insert.Bid.PPDB_DAL_Create_Master_Bid_Exception("Unable to insert master bid collection system. The Transaction was rolled back.");
            }

            create_Master_Bid_Collection_Return_Structure.Return_Message = stringBuilder.ToString();
            return create_Master_Bid_Collection_Return_Structure;
        }

        /// <summary>
        /// Create a new vendor bid
        /// </summary>
        /// <param name="Vendor_ID">The identity of the vendor</param>
        /// <param name="Master_Bid_ID">The idntity of the master bid being submitted to</param>
        /// <param name="Bid_Date">The date of the bid</param>
        /// <returns>The identity of the new vendor bid</returns>
        public Structs.Insert_Return_Objects.Bid.Create_Vendor_Bid_Return_Structure Construct_Vendor_Bid(int Vendor_ID, int Master_Bid_ID, DateTime Bid_Date)
        {
            // The vendor check runs before the master bid check, and the first identifier found
            // missing stops the method before any insert.
            int newId = 0;
            Structs.Insert_Return_Objects.Bid.Create_Vendor_Bid_Return_Structure create_Vendor_Bid_Return_Structure = default(Structs.Insert_Return_Objects.Bid.Create_Vendor_Bid_Return_Structure);
            StringBuilder stringBuilder = new StringBuilder();
            bool exists = true;

            try
            {
                // This check and the one below share the exists flag. Because a false result
                // throws at once, the flag is still true when the second check starts.
                if (Debug.Assertion.Data_Integrity_Checker.Exists_Vendor_ID(Vendor_ID) == Enums.Assertion_Check.DoesNotExist)
                {
                    exists = false;
                }
            }
            catch (Exceptions.Debug.Assertion.PPDB_DAL_Exists_Vendor_ID_Exception)
            {
                exists = false;
            }
            catch (Exception)
            {
                exists = false;
            }
            if (!exists)
            {
                throw General_Assertion_Failure(MethodBase.GetCurrentMethod());
            }

            try
            {
                // Confirms that the master bid exists, for example one created earlier by
                // Construct_Master_Bid_Collection, whose returned Master_Bid_ID is the value
                // expected here.
                if (Debug.Assertion.Data_Integrity_Checker.Exists_Master_Bid_ID(Master_Bid_ID) == Enums.Assertion_Check.DoesNotExist)
                {
                    exists = false;
                }
            }
            catch (Exceptions.Debug.Assertion.PPDB_DAL_Exists_Master_Bid_ID_Exception)
            {
                exists = false;
            }
            catch (Exception)
            {
                exists = false;
            }
            if (!exists)
            {
                throw General_Assertion_Failure(MethodBase.GetCurrentMethod());
            }

            try
            {
                // Bid_Date travels as SmallDateTime, so it is rounded to the minute. A date
                // outside that type's range, such as DateTime.MinValue, makes the call fail, and
                // that failure surfaces as a Create_Vendor_Bid exception.
                newId = insert_Vendor_Bid_Collection_1(MyConn, null, Vendor_ID, Master_Bid_ID, Bid_Date);
                create_Vendor_Bid_Return_Structure.Vendor_Bid_ID = newId;
            }
            catch (Exceptions.Misc.PPDB_DAL_SQL_Exception ex)
            {
                throw new Exceptions.Insert.Bid.PPDB_DAL_Create_Vendor_Bid_Exception("SQL Exception Encountered. - " + ex.Message.ToString());
            }
            catch (Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception ex)
            {
                throw new Exceptions.Insert.Bid.PPDB_DAL_Create_Vendor_Bid_Exception("SQL Exception Encountered. - " + ex.Message.ToString());
            }
            catch (Exception ex)
            {
                throw new Exceptions.Insert.Bid.PPDB_DAL_Create_Vendor_Bid_Exception("General Exception Encountered. - " + ex.Message.ToString());
            }
            // Same rule as the master bid: a negative procedure return code is a failure, and any
            // other value becomes Vendor_Bid_ID.
            if (newId < 0)
            {
                stringBuilder.Append("1");
                throw new Exceptions.Insert.Bid.PPDB_DAL_Create_Vendor_Bid_Exception("Unable to insert vendor bid system. The Transaction was rolled back.");
            }

            create_Vendor_Bid_Return_Structure.Return_Message = stringBuilder.ToString();
            return create_Vendor_Bid_Return_Structure;
        }

        /// <summary>
        /// Create a new vendor bid item
        /// </summary>
        /// <param name="Vendor_Bid_ID">The identity of the vendor bid being submitted to</param>
        /// <param name="Customer_Product_ID">The product identity</param>
        /// <param name="Price">The bid price</param>
        /// <param name="Last_Price">The last submitted price</param>
        /// <returns>The structure object containing the new identity</returns>
        public Structs.Insert_Return_Objects.Bid.Create_Vendor_Bid_Item_Return_Structure Construct_Vendor_Bid_Item(int Vendor_Bid_ID, int Customer_Product_ID, decimal Price, decimal Last_Price)
        {
            int newId = 0;
            Structs.Insert_Return_Objects.Bid.Create_Vendor_Bid_Item_Return_Structure create_Vendor_Bid_Item_Return_Structure = default(Structs.Insert_Return_Objects.Bid.Create_Vendor_Bid_Item_Return_Structure);
            StringBuilder stringBuilder = new StringBuilder();
            bool exists = true;

            try
            {
                // Vendor_Bid_ID is checked as a vendor bid collection identity.
                // Construct_Vendor_Bid returns that same kind of identity, since it inserts
                // through insert_Vendor_Bid_Collection_1.
                if (Debug.Assertion.Data_Integrity_Checker.Exists_Vendor_Bid_Collection_ID(Vendor_Bid_ID) == Enums.Assertion_Check.DoesNotExist)
                {
                    exists = false;
                }
            }
            catch (Exceptions.Debug.Assertion.PPDB_DAL_Exists_Vendor_Bid_Collection_ID_Exception)
            {
                exists = false;
            }
            catch (Exception)
            {
                exists = false;
            }
            if (!exists)
            {
                throw General_Assertion_Failure(MethodBase.GetCurrentMethod());
            }

            try
            {
                // The product must already exist as a customer product. For example,
                // New_Customer_Product_ID returned by Update_Customer_Product satisfies this
                // check.
                if (Debug.Assertion.Data_Integrity_Checker.Exists_Customer_Product_ID(Customer_Product_ID) == Enums.Assertion_Check.DoesNotExist)
                {
                    exists = false;
                }
            }
            catch (Exceptions.Debug.Assertion.PPDB_DAL_Exists_Customer_Product_ID_Exception)
            {
                exists = false;
            }
            catch (Exception)
            {
                exists = false;
            }
            if (!exists)
            {
                throw General_Assertion_Failure(MethodBase.GetCurrentMethod());
            }

            try
            {
                // Price and Last_Price are sent as Money, which keeps four decimal places, so
                // 1.23456 arrives as 1.2346. The procedure's return code becomes
                // Vendor_Bid_Item_ID unless it is negative.
                newId = insert_Bid_Item_1(MyConn, null, Vendor_Bid_ID, Customer_Product_ID, Price, Last_Price);
                create_Vendor_Bid_Item_Return_Structure.Vendor_Bid_Item_ID = newId;
            }
            catch (Exceptions.Misc.PPDB_DAL_SQL_Exception ex)
            {
                throw new Exceptions.Insert.Bid.PPDB_DAL_Create_Vendor_Bid_Item_Exception("SQL Exception Encountered. - " + ex.Message.ToString());
            }
            catch (Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception ex)
            {
                throw new Exceptions.Insert.Bid.PPDB_DAL_Create_Vendor_Bid_Item_Exception("SQL Exception Encountered. - " + ex.Message.ToString());
            }
            catch (Exception ex)
            {
                throw new Exceptions.Insert.Bid.PPDB_DAL_Create_Vendor_Bid_Item_Exception("General Exception Encountered. - " + ex.Message.ToString());
            }
            // A negative return code from insert_Bid_Item_1 is the only non-exception failure this
            // method recognises.
            if (newId < 0)
            {
                stringBuilder.Append("1");
                throw new Exceptions.Insert.Bid.PPDB_DAL_Create_Vendor_Bid_Item_Exception("Unable to insert vendor bid item system. The Transaction was rolled back.");
            }

            create_Vendor_Bid_Item_Return_Structure.Return_Message = stringBuilder.ToString();
            return create_Vendor_Bid_Item_Return_Structure;
        }

        /// <summary>
        /// Create a product archive
        /// </summary>
        /// <param name="Archive_Title">The title of the archive</param>
        /// <param name="Start_Date">The starting date for the archive</param>
        /// <param name="End_Date">The ending date for the archive</param>
        /// <param name="Broker_ID">The broker's database identity</param>
        /// <returns>Structure intance containing the new archive id</returns>
        public Structs.Insert_Return_Objects.Bid.Create_Product_Archive_Return_Structure Construct_Product_Archive(string Archive_Title, DateTime Start_Date, DateTime End_Date, int Broker_ID)
        {
            // Creates a product archive record for a broker and returns its identity as
            // Archive_ID. Update_Customer_Product later takes an Archive_ID and passes it to the
            // archive procedure as a Customer_Product_History_ID, which is the same kind of record
            // inserted here.
            int newId = 0;
            Structs.Insert_Return_Objects.Bid.Create_Product_Archive_Return_Structure create_Product_Archive_Return_Structure = default(Structs.Insert_Return_Objects.Bid.Create_Product_Archive_Return_Structure);
            StringBuilder stringBuilder = new StringBuilder();
            bool exists = true;

            try
            {
                // Broker_ID is the only identifier checked. The title and dates are passed through
                // unvalidated apart from the parameter types in the helper.
                if (Debug.Assertion.Data_Integrity_Checker.Exists_Broker_ID(Broker_ID) == Enums.Assertion_Check.DoesNotExist)
                {
                    exists = false;
                }
            }
            catch (Exceptions.Debug.Assertion.PPDB_DAL_Exists_Broker_ID_Exception)
            {
                exists = false;
            }
            catch (Exception)
            {
                exists = false;
            }
            if (!exists)
            {
                throw General_Assertion_Failure(MethodBase.GetCurrentMethod());
            }

            try
            {
                // The title is cut to 100 characters by the parameter size. Both dates become
                // SmallDateTime values rounded to the minute.
                newId = insert_Customer_Product_History_1(MyConn, null, Archive_Title, Start_Date, End_Date, Broker_ID);
                create_Product_Archive_Return_Structure.Archive_ID = newId;
            }
            catch (Exceptions.Misc.PPDB_DAL_SQL_Exception ex)
            {
                throw new Exceptions.Insert.Bid.PPDB_DAL_Create_Product_Archive_Exception("SQL Exception Encountered. - " + ex.Message.ToString());
            }
            catch (Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception ex)
            {
                throw new Exceptions.Insert.Bid.PPDB_DAL_Create_Product_Archive_Exception("SQL Exception Encountered. - " + ex.Message.ToString());
            }
            catch (Exception ex)
            {
                throw new Exceptions.Insert.Bid.PPDB_DAL_Create_Product_Archive_Exception("General Exception Encountered. - " + ex.Message.ToString());
            }
            // A negative return code from insert_Customer_Product_History_1 is rejected, and any
            // other value is returned as Archive_ID.
            if (newId < 0)
            {
                stringBuilder.Append("1");
                throw new Exceptions.Insert.Bid.PPDB_DAL_Create_Product_Archive_Exception("Unable to insert product archive item system. The Transaction was rolled back.");
            }

            create_Product_Archive_Return_Structure.Return_Message = stringBuilder.ToString();
            return create_Product_Archive_Return_Structure;
        }

        /// <summary>
        /// Updates the customer product table, archives the current product entry, and creates a new customer product entry
        /// </summary>
        public Structs.Insert_Return_Objects.Bid.Update_Customer_Product_Return_Structure Update_Customer_Product(int Customer_Product_ID, int Archive_ID, int Customer_ID, string Product_Obvirex_ID, int Product_Portion_ID, string Vendor_Product_Identification, decimal Product_Cost, decimal Product_Price, int Vendor_ID, int Alt_Vendor_ID, decimal Alt_Cost, int Product_Packs_ID)
        {
            // newId becomes the identity of the replacement row that inserts return. bidScheduleId
            // becomes the identity of the schedule row written for it.
            int newId = 0;
            int bidScheduleId = 0;
            // Defaults to None, which is also what the lookup yields when the procedure returns no
            // rows.
            Enums.Customer_Product_Bid_Schedule currentCustomerProductBidSchedule = Enums.Customer_Product_Bid_Schedule.None;
            Structs.Insert_Return_Objects.Bid.Update_Customer_Product_Return_Structure Customer_Product_Return_Structure = default(Structs.Insert_Return_Objects.Bid.Update_Customer_Product_Return_Structure);
            // Like the builders in the other methods, it is appended to only just before a throw.
            StringBuilder errCodes = new StringBuilder();
            bool exists = true;

            // Seven identifiers are checked in parameter order before any database access beyond
            // the checks: customer product, archive, customer, portion, vendor, alternate vendor
            // and packs. The first one missing stops the method with a general assertion
            // exception.
            try
            {
                if (Debug.Assertion.Data_Integrity_Checker.Exists_Customer_Product_ID(Customer_Product_ID) == Enums.Assertion_Check.DoesNotExist)
                {
                    exists = false;
                }
            }
            catch (Exceptions.Debug.Assertion.PPDB_DAL_Exists_Customer_Product_ID_Exception)
            {
                exists = false;
            }
            catch (Exception)
            {
                exists = false;
            }
            if (!exists)
            {
                throw General_Assertion_Failure(MethodBase.GetCurrentMethod());
            }

            try
            {
                if (Debug.Assertion.Data_Integrity_Checker.Exists_Archive_ID(Archive_ID) == Enums.Assertion_Check.DoesNotExist)
                {
                    exists = false;
                }
            }
            catch (Exceptions.Debug.Assertion.PPDB_DAL_Exists_Archive_ID_Exception)
            {
                exists = false;
            }
            catch (Exception)
            {
                exists = false;
            }
            if (!exists)
            {
                throw General_Assertion_Failure(MethodBase.GetCurrentMethod());
            }

            try
            {
                if (Debug.Assertion.Data_Integrity_Checker.Exists_Customer_ID(Customer_ID) == Enums.Assertion_Check.DoesNotExist)
                {
                    exists = false;
                }
            }
            catch (Exceptions.Debug.Assertion.PPDB_DAL_Exists_Customer_ID_Exception)
            {
                exists = false;
            }
            catch (Exception)
            {
                exists = false;
            }
            if (!exists)
            {
                throw General_Assertion_Failure(MethodBase.GetCurrentMethod());
            }

            try
            {
                if (Debug.Assertion.Data_Integrity_Checker.Exists_Product_Portion_ID(Product_Portion_ID) == Enums.Assertion_Check.DoesNotExist)
                {
                    exists = false;
                }
            }
            catch (Exceptions.Debug.Assertion.PPDB_DAL_Exists_Product_Portion_ID_Exception)
            {
                exists = false;
            }
            catch (Exception)
            {
                exists = false;
            }
            if (!exists)
            {
                throw General_Assertion_Failure(MethodBase.GetCurrentMethod());
            }

            try
            {
                if (Debug.Assertion.Data_Integrity_Checker.Exists_Vendor_ID(Vendor_ID) == Enums.Assertion_Check.DoesNotExist)
                {
                    exists = false;
                }
            }
            catch (Exceptions.Debug.Assertion.PPDB_DAL_Exists_Vendor_ID_Exception)
            {
                exists = false;
            }
            catch (Exception)
            {
                exists = false;
            }
            if (!exists)
            {
                throw General_Assertion_Failure(MethodBase.GetCurrentMethod());
            }

            try
            {
                // The alternate vendor goes through the same Exists_Vendor_ID check as the main
                // vendor, so Alt_Vendor_ID must also name an existing vendor.
                if (Debug.Assertion.Data_Integrity_Checker.Exists_Vendor_ID(Alt_Vendor_ID) == Enums.Assertion_Check.DoesNotExist)
                {
                    exists = false;
                }
            }
            catch (Exceptions.Debug.Assertion.PPDB_DAL_Exists_Vendor_ID_Exception)
            {
                exists = false;
            }
            catch (Exception)
            {
                exists = false;
            }
            if (!exists)
            {
                throw General_Assertion_Failure(MethodBase.GetCurrentMethod());
            }

            try
            {
                // Product_Packs_ID is checked here because the last step re-links that packs
                // record to the new row.
                if (Debug.Assertion.Data_Integrity_Checker.Exists_Customer_Product_Packs_ID(Product_Packs_ID) == Enums.Assertion_Check.DoesNotExist)
                {
                    exists = false;
                }
            }
            catch (Exceptions.Debug.Assertion.PPDB_DAL_Exists_Customer_Product_Packs_ID_Exception)
            {
                exists = false;
            }
            catch (Exception)
            {
                exists = false;
            }
            if (!exists)
            {
                throw General_Assertion_Failure(MethodBase.GetCurrentMethod());
            }

            try
            {
                // Reads the schedule of the current row first so it can be copied onto the
                // replacement row after the archive and insert steps. MyTable is passed, so the
                // helper uses its reader branch, where errors are not wrapped. A SqlException from
                // the lookup therefore lands in the general catch and carries "General Exception
                // Encountered".
                currentCustomerProductBidSchedule = Get_Customer_Product_Bid_Schedule(MyConn, MyTable, Customer_Product_ID);
            }
            catch (Exceptions.Misc.PPDB_DAL_SQL_Exception ex)
            {
                throw new Exceptions.Insert.Bid.PPDB_DAL_Get_Product_Bid_Schedule_Exception("SQL Exception Encountered. - " + ex.Message.ToString());
            }
            catch (Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception ex)
            {
                throw new Exceptions.Insert.Bid.PPDB_DAL_Get_Product_Bid_Schedule_Exception("SQL Exception Encountered. - " + ex.Message.ToString());
            }
            catch (Exception ex)
            {
                throw new Exceptions.Insert.Bid.PPDB_DAL_Get_Product_Bid_Schedule_Exception("General Exception Encountered. - " + ex.Message.ToString());
            }

            try
            {
                // Archives the existing customer product under Archive_ID. Only an exception from
                // this step stops the method, and the procedure's return code plays no part in the
                // outcome.
                Archive_Customer_Product_1(MyConn, null, Customer_Product_ID, Archive_ID);
            }
            catch (Exceptions.Misc.PPDB_DAL_SQL_Exception ex)
            {
                throw new Exceptions.Insert.Bid.PPDB_DAL_Archive_Customer_Product_Exception("SQL Exception Encountered. - " + ex.Message.ToString());
            }
            catch (Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception ex)
            {
                throw new Exceptions.Insert.Bid.PPDB_DAL_Archive_Customer_Product_Exception("SQL Exception Encountered. - " + ex.Message.ToString());
            }
            catch (Exception ex)
            {
                throw new Exceptions.Insert.Bid.PPDB_DAL_Archive_Customer_Product_Exception("General Exception Encountered. - " + ex.Message.ToString());
            }

            try
            {
                // The new row's identity (newId) replaces Customer_Product_ID for the schedule and
                // pack steps that follow. Product_Obvirex_ID and Vendor_Product_Identification
                // are sent with a size of 20 and are truncated beyond that.
                newId = insert_Customer_Product_2(MyConn, null, Customer_ID, Product_Obvirex_ID, Product_Portion_ID, Vendor_Product_Identification, Product_Cost, Product_Price, Vendor_ID, Alt_Vendor_ID, Alt_Cost);
                // From here on, newId rather than Customer_Product_ID identifies the product for
                // the schedule and packs steps.
                Customer_Product_Return_Structure.New_Customer_Product_ID = newId;
            }
            catch (Exceptions.Misc.PPDB_DAL_SQL_Exception ex)
            {
                throw new Exceptions.Insert.Product.PPDB_DAL_Insert_Customer_Product_Exception("SQL Exception Encountered. - " + ex.Message.ToString());
            }
            catch (Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception ex)
            {
                throw new Exceptions.Insert.Product.PPDB_DAL_Insert_Customer_Product_Exception("SQL Exception Encountered. - " + ex.Message.ToString());
            }
            catch (Exception ex)
            {
                throw new Exceptions.Insert.Product.PPDB_DAL_Insert_Customer_Product_Exception("General Exception Encountered. - " + ex.Message.ToString());
            }
            // A negative return code stops the method before a schedule or packs change is made
            // for a row that was not created.
            if (newId < 0)
            {
                errCodes.Append("1");
                throw new Exceptions.Insert.Product.PPDB_DAL_Insert_Customer_Product_Exception("Unable to insert customer terms into the system. The Transaction was rolled back.");
            }

            try
            {
                // Turns the schedule read earlier back into two integer flags for the new row: -1
                // where a schedule is on and 0 where it is off. For example, a stored pair of -1
                // and 0 was read as Weekly_Only and is written again as -1 and 0. A stored pair of
                // -3 and 5 also reads as Weekly_Only and is written as -1 and 0, so any negative
                // flag comes out as -1.
                switch (currentCustomerProductBidSchedule)
                {
                    case Enums.Customer_Product_Bid_Schedule.None:
                        bidScheduleId = insert_Product_Bid_Schedule_1(MyConn, null, newId, 0, 0);
                        break;
                    case Enums.Customer_Product_Bid_Schedule.Weekly_Only:
                        bidScheduleId = insert_Product_Bid_Schedule_1(MyConn, null, newId, -1, 0);
                        break;
                    case Enums.Customer_Product_Bid_Schedule.Monthly_Only:
                        bidScheduleId = insert_Product_Bid_Schedule_1(MyConn, null, newId, 0, -1);
                        break;
                    case Enums.Customer_Product_Bid_Schedule.Weekly_And_Monthly:
                        bidScheduleId = insert_Product_Bid_Schedule_1(MyConn, null, newId, -1, -1);
                        break;
                }

                // If the schedule value matched none of the four cases, bidScheduleId keeps its
                // initial 0.
                Customer_Product_Return_Structure.Product_Bid_Schedule_ID = bidScheduleId;
            }
            catch (Exceptions.Misc.PPDB_DAL_SQL_Exception ex)
            {
                throw new Exceptions.Insert.Product.PPDB_DAL_Insert_Product_Bid_Schedule_Exception("SQL Exception Encountered. - " + ex.Message.ToString());
            }
            catch (Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception ex)
            {
                throw new Exceptions.Insert.Product.PPDB_DAL_Insert_Product_Bid_Schedule_Exception("SQL Exception Encountered. - " + ex.Message.ToString());
            }
            catch (Exception ex)
            {
                throw new Exceptions.Insert.Product.PPDB_DAL_Insert_Product_Bid_Schedule_Exception("General Exception Encountered. - " + ex.Message.ToString());
            }
            // A negative schedule identity throws. The archive and product insert have already run
            // by this point and are not reversed by this method.
            if (bidScheduleId < 0)
            {
                errCodes.Append("1");
                throw new Exceptions.Insert.Product.PPDB_DAL_Insert_Product_Bid_Schedule_Exception("Unable to insert customer terms into the system. The Transaction was rolled back.");
            }

            try
            {
                // Passes the packs identity together with newId, tying the packs record to the
                // replacement row rather than to the archived one. Errors here are reported with
                // the Update_Customer_Product_Packs_Product exception type.
                update_Customer_Product_Packs_1(MyConn, null, Product_Packs_ID, newId);
            }
            catch (Exceptions.Misc.PPDB_DAL_SQL_Exception ex)
            {
                throw new Exceptions.Insert.Bid.PPDB_DAL_Update_Customer_Product_Packs_Product_Exception("SQL Exception Encountered. - " + ex.Message.ToString());
            }
            catch (Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception ex)
            {
                throw new Exceptions.Insert.Bid.PPDB_DAL_Update_Customer_Product_Packs_Product_Exception("SQL Exception Encountered. - " + ex.Message.ToString());
            }
            catch (Exception ex)
            {
                throw new Exceptions.Insert.Bid.PPDB_DAL_Update_Customer_Product_Packs_Product_Exception("General Exception Encountered. - " + ex.Message.ToString());
            }

            // Reaching this line means every step succeeded. The structure then holds the new
            // product identity, its schedule identity and an empty code list.
            Customer_Product_Return_Structure.Return_Message = errCodes.ToString();
            return Customer_Product_Return_Structure;
        }


        #region Maker Private Methods

        /// <summary>
        /// Builds the exception rather than throwing it. Call sites write a throw around the call,
        /// so the compiler treats each of those paths as ending there.
        /// </summary>
        private static Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception General_Assertion_Failure(MethodBase method)
        {
            return new Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + method.ToString());
        }

        /// <summary>
        /// Runs Archive_Customer_Product_1 for one product and one history record and returns the
        /// procedure's return code. Like every helper here, it rejects a null connection and any
        /// state other than Closed, opens the connection itself and closes it before returning.
        /// </summary>
        private static int Archive_Customer_Product_1(SqlConnection connection, DataTable table
                                                ,int Customer_Product_ID, int Customer_Product_History_ID)
        {
            int returnValue = 0;
            SqlCommand sqlCommand = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            // Only ConnectionState.Closed is accepted. Open, Connecting, Executing, Fetching and
            // Broken all fall through to the ArgumentException at the end of the method.
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                sqlCommand = new SqlCommand("Archive_Customer_Product_1", connection);
                sqlCommand.CommandType = CommandType.StoredProcedure;
                // Declares @RETURN_VALUE with ReturnValue direction. The 0 assigned to it is
                // replaced by the procedure's RETURN code once execution completes, and the size
                // of 0 has no effect on an Int parameter.
                sqlCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                sqlCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                sqlCommand.Parameters["@RETURN_VALUE"].Value = returnValue;
                sqlCommand.Parameters.Add("@Customer_Product_ID_1", SqlDbType.Int, 0);
                sqlCommand.Parameters["@Customer_Product_ID_1"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Customer_Product_ID_1"].Value = Customer_Product_ID;
                sqlCommand.Parameters.Add("@Customer_Product_History_ID_2", SqlDbType.Int, 0);
                sqlCommand.Parameters["@Customer_Product_History_ID_2"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Customer_Product_History_ID_2"].Value = Customer_Product_History_ID;
                // A non-null table selects ExecuteReader. The only call in this class passes null,
                // so the ExecuteNonQuery branch below is the one that runs.
                if (table != null)
                {
                    sqlCommand.ExecuteReader();
                }
                else
                {
                    try
                    {
                        sqlCommand.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        // A SqlException becomes PPDB_DAL_SQL_Exception, and any other failure
                        // becomes PPDB_DAL_UNKNOWN_SQL_Exception. Only the original message text
                        // is kept.
                        throw new Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + ex.Message.ToString());
                    }
                    catch (Exception ex)
                    {
                        throw new Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());

                    }
                    finally
                    {
                        // Closes the connection whether execution succeeded or failed, so the next
                        // helper call finds it Closed.
                        connection.Close();
                    }
                }

                // Closing a second time is harmless, because SqlConnection.Close on an already
                // closed connection does nothing.
                connection.Close();
                // Read after ExecuteNonQuery has completed, when the procedure's return code is
                // available. The cast requires an int to be present.
                returnValue = (int)sqlCommand.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Fetches the schedule rows for one customer product into the supplied table. It reduces
        /// the first two columns to a Customer_Product_Bid_Schedule value, where a negative number
        /// in a column means that schedule is on.
        /// </summary>
        private static Enums.Customer_Product_Bid_Schedule Get_Customer_Product_Bid_Schedule(SqlConnection connection, DataTable table, int Customer_Product_ID)
        {
            int returnValue = 0;
            Enums.Customer_Product_Bid_Schedule result = Enums.Customer_Product_Bid_Schedule.None;
            SqlCommand sqlCommand = null;
            SqlDataReader reader = null;
            // Both stay 0 when no row comes back, and that maps to None.
            int bidWeekly = 0;
            int bidMonthly = 0;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }

            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                sqlCommand = new SqlCommand("Get_Customer_Product_Bid_Schedule", connection);
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                sqlCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                sqlCommand.Parameters["@RETURN_VALUE"].Value = returnValue;
                sqlCommand.Parameters.Add("@Customer_Product_ID_1", SqlDbType.Int, 0);
                sqlCommand.Parameters["@Customer_Product_ID_1"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Customer_Product_ID_1"].Value = Customer_Product_ID;

                // Unlike the insert helpers, this helper does not wrap exceptions. A SqlException
                // from execution or reading propagates unchanged after the finally closes the
                // reader and the connection.
                try
                {
                // With a null table, ExecuteNonQuery runs and no rows are read, so both flags stay
                // 0 and the result is None.
                if (table != null)
                {
                    reader = sqlCommand.ExecuteReader();
                }
                else
                {
                    sqlCommand.ExecuteNonQuery();
                }

                if (table != null && reader != null)
                {
                    // The rows and the columns are both cleared because the same table is reused
                    // across calls. The schema is rebuilt from the reader's field names and types
                    // each time.
                    table.Clear();
                    table.Columns.Clear();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        Type fieldType = reader.GetFieldType(i);
                        string name = reader.GetName(i);
                        table.Columns.Add(name, fieldType);
                    }
                    // Every row is copied into the table, but the flags are overwritten for each
                    // row, so with several rows the last one read decides the result.
                    while (reader.Read())
                    {
                        DataRow dataRow = table.NewRow();
                        object[] values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        dataRow.ItemArray = values;
                        table.Rows.Add(dataRow);
                        // Columns 0 and 1 are unboxed directly as int, so the procedure must
                        // return at least two int columns, weekly first and monthly second.
                        bidWeekly = (int)values.GetValue(0);
                        bidMonthly = (int)values.GetValue(1);
                    }
                    // The reader is closed here and again in the finally block, and calling Close
                    // on an already closed SqlDataReader has no effect.
                    reader.Close();
                }

                connection.Close();
                }
                finally
                {
                    // Runs even when reading throws, so the reader and the connection are released
                    // and MyConn is Closed for the next step.
                    if (reader != null)
                    {
                        reader.Close();
                    }
                    connection.Close();
                }

                // Negative weekly and negative monthly gives Weekly_And_Monthly. Only weekly
                // negative gives Weekly_Only, and only monthly negative gives Monthly_Only. Zero
                // or positive in both gives None. For example, weekly 0 and monthly -1 yields
                // Monthly_Only.
                if (bidWeekly < 0)
                {
                    if (bidMonthly < 0)
                    {
                        result = Enums.Customer_Product_Bid_Schedule.Weekly_And_Monthly;
                    }
                    else
                    {
                        result = Enums.Customer_Product_Bid_Schedule.Weekly_Only;
                    }
                }
                else
                {
                    if (bidMonthly < 0)
                    {
                        result = Enums.Customer_Product_Bid_Schedule.Monthly_Only;
                    }
                    else
                    {
                        result = Enums.Customer_Product_Bid_Schedule.None;
                    }
                }

                return result;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Looks up customer products by customer and Obvirex_ID and copies any rows into the
        /// table. It returns the procedure's return code.
        /// </summary>
        private static int Get_Customer_Product_By_Obvirex(SqlConnection connection, DataTable table, 
                                                            int Customer_ID, string Obvirex_ID)
        {
            int returnValue = 0;
            SqlCommand sqlCommand = null;
            SqlDataReader result = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                // The try begins right after Open, so the finally closes the connection even if
                // building the command or running it fails.
                try
                {
                sqlCommand = new SqlCommand("Get_Customer_Product_By_Obvirex", connection);
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                sqlCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                sqlCommand.Parameters["@RETURN_VALUE"].Value = returnValue;
                sqlCommand.Parameters.Add("@Customer_ID_1", SqlDbType.Int, 0);
                sqlCommand.Parameters["@Customer_ID_1"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Customer_ID_1"].Value = Customer_ID;
                // Obvirex_ID is sent with a size of 20, so a longer identifier is truncated
                // before matching.
                sqlCommand.Parameters.Add("@Obvirex_ID_2", SqlDbType.NVarChar, 20);
                sqlCommand.Parameters["@Obvirex_ID_2"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Obvirex_ID_2"].Value = Obvirex_ID;

                if (table != null)
                {
                    result = sqlCommand.ExecuteReader();
                }
                else
                {
                    sqlCommand.ExecuteNonQuery();
                }

                // Rows are copied the same way as in the schedule lookup: clear the table, rebuild
                // the columns from the reader, then add one DataRow per record.
                if (table != null && result != null)
                {
                    table.Clear();
                    table.Columns.Clear();
                    for (int i = 0; i < result.FieldCount; i++)
                    {
                        Type fieldType = result.GetFieldType(i);
                        string name = result.GetName(i);
                        table.Columns.Add(name, fieldType);
                    }
                    while (result.Read())
                    {
                        DataRow dataRow = table.NewRow();
                        object[] values = new object[result.FieldCount];
                        result.GetValues(values);
                        dataRow.ItemArray = values;
                        table.Rows.Add(dataRow);
                    }
                    // The reader is closed before the return value is read below. When a reader is
                    // used, SqlClient fills return and output parameters only after the reader is
                    // closed.
                    result.Close();
                }

                }
                finally
                {
                    connection.Close();
                }
                // Reached only when no exception escaped the try block, so sqlCommand has been
                // built and executed.
                returnValue = (int)sqlCommand.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Adds one bid item under a vendor bid collection with its current and last price. It
        /// returns the procedure's return code, which Construct_Vendor_Bid_Item treats as the new
        /// identity when it is not negative.
        /// </summary>
        private static int insert_Bid_Item_1(SqlConnection connection, DataTable table, int Vendor_Bid_Coll_ID_1, 
                                                     int Customer_Product_ID_2, decimal Bid_Price_3, decimal Last_Bid_Price_4)
        {
            int returnValue = 0;
            SqlCommand sqlCommand = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                // The try encloses command construction and execution, so the finally closes the
                // connection on every path out of it.
                try
                {
                sqlCommand = new SqlCommand("insert_Bid_Item_1", connection);
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                sqlCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                sqlCommand.Parameters["@RETURN_VALUE"].Value = returnValue;
                sqlCommand.Parameters.Add("@Vendor_Bid_Coll_ID_1", SqlDbType.Int, 0);
                sqlCommand.Parameters["@Vendor_Bid_Coll_ID_1"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Vendor_Bid_Coll_ID_1"].Value = Vendor_Bid_Coll_ID_1;
                sqlCommand.Parameters.Add("@Customer_Product_ID_2", SqlDbType.Int, 0);
                sqlCommand.Parameters["@Customer_Product_ID_2"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Customer_Product_ID_2"].Value = Customer_Product_ID_2;
                // Both prices are sent as Money, which keeps four decimal places.
                sqlCommand.Parameters.Add("@Bid_Price_3", SqlDbType.Money, 0);
                sqlCommand.Parameters["@Bid_Price_3"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Bid_Price_3"].Value = Bid_Price_3;
                sqlCommand.Parameters.Add("@Last_Bid_Price_4", SqlDbType.Money, 0);
                sqlCommand.Parameters["@Last_Bid_Price_4"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Last_Bid_Price_4"].Value = Last_Bid_Price_4;

                // The caller passes null, so execution takes the ExecuteNonQuery branch with its
                // exception wrapping.
                if (table != null)
                {
                    sqlCommand.ExecuteReader();
                }
                else
                {
                    try
                    {
                        sqlCommand.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        throw new Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + ex.Message.ToString());
                    }
                    catch (Exception ex)
                    {
                        throw new Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());

                    }
                }

                }
                finally
                {
                    connection.Close();
                }
                // Reached only when execution returned normally, at which point the procedure's
                // return code is available.
                returnValue = (int)sqlCommand.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Performs the same insert as insert_Customer_Product_2 without the alternate vendor and
        /// alternate cost parameters. It returns the procedure's return code.
        /// </summary>
        private static int insert_Customer_Product_1(SqlConnection connection, DataTable table, 
                                                            int Customer_ID_1, string Product_Obvirex_ID_2, 
                                                            int Product_Portion_ID_3,string Vendor_Product_Identification_4, 
                                                            decimal Product_Cost_5, decimal Product_Price_6,
                                                            int Vendor_ID_7)
        {

                    int returnValue = 0;
                    SqlCommand sqlCommand = null;
                    if (connection == null)
                    {
                        throw new ArgumentException("The connection object cannot be null");
                    }
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                        try
                        {
                        sqlCommand = new SqlCommand("insert_Customer_Product_1", connection);
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                        sqlCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                        sqlCommand.Parameters["@RETURN_VALUE"].Value = returnValue;
                        sqlCommand.Parameters.Add("@Customer_ID_1", SqlDbType.Int, 0);
                        sqlCommand.Parameters["@Customer_ID_1"].Direction = ParameterDirection.Input;
                        sqlCommand.Parameters["@Customer_ID_1"].Value = Customer_ID_1;
                        // Both text identifiers are sized 20, matching insert_Customer_Product_2,
                        // so longer values are cut to 20 characters.
                        sqlCommand.Parameters.Add("@Product_Obvirex_ID_2", SqlDbType.NVarChar, 20);
                        sqlCommand.Parameters["@Product_Obvirex_ID_2"].Direction = ParameterDirection.Input;
                        sqlCommand.Parameters["@Product_Obvirex_ID_2"].Value = Product_Obvirex_ID_2;
                        sqlCommand.Parameters.Add("@Product_Portion_ID_3", SqlDbType.Int, 0);
                        sqlCommand.Parameters["@Product_Portion_ID_3"].Direction = ParameterDirection.Input;
                        sqlCommand.Parameters["@Product_Portion_ID_3"].Value = Product_Portion_ID_3;
                        sqlCommand.Parameters.Add("@Vendor_Product_Identification_4", SqlDbType.NVarChar, 20);
                        sqlCommand.Parameters["@Vendor_Product_Identification_4"].Direction = ParameterDirection.Input;
                        sqlCommand.Parameters["@Vendor_Product_Identification_4"].Value = Vendor_Product_Identification_4;
                        sqlCommand.Parameters.Add("@Product_Cost_5", SqlDbType.Money, 0);
                        sqlCommand.Parameters["@Product_Cost_5"].Direction = ParameterDirection.Input;
                        sqlCommand.Parameters["@Product_Cost_5"].Value = Product_Cost_5;
                        sqlCommand.Parameters.Add("@Product_Price_6", SqlDbType.Money, 0);
                        sqlCommand.Parameters["@Product_Price_6"].Direction = ParameterDirection.Input;
                        sqlCommand.Parameters["@Product_Price_6"].Value = Product_Price_6;
                        sqlCommand.Parameters.Add("@Vendor_ID_7", SqlDbType.Int, 0);
                        sqlCommand.Parameters["@Vendor_ID_7"].Direction = ParameterDirection.Input;
                        sqlCommand.Parameters["@Vendor_ID_7"].Value = Vendor_ID_7;

                        if (table != null)
                        {
                            sqlCommand.ExecuteReader();
                        }
                        else
                        {
                            try
                            {
                                sqlCommand.ExecuteNonQuery();
                            }
                            catch (System.Data.SqlClient.SqlException ex)
                            {
                                throw new Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + ex.Message.ToString());
                            }
                            catch (Exception ex)
                            {
                                throw new Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());

                            }
                    }
                        
                        }
                        finally
                        {
                            // Closes the connection on success and on a wrapped or unwrapped
                            // exception alike.
                            connection.Close();
                        }
                        returnValue = (int)sqlCommand.Parameters["@RETURN_VALUE"].Value;
                        return returnValue;
                    }
                    else
                    {
                        throw new ArgumentException("The connection must be closed when calling this method.");
                    }

        }

        /// <summary>
        /// Inserts the replacement customer product for Update_Customer_Product, with an alternate
        /// vendor and its cost alongside the main vendor. It returns the procedure's return code,
        /// which the caller uses as New_Customer_Product_ID.
        /// </summary>
        private static int insert_Customer_Product_2(SqlConnection connection, DataTable table, int Customer_ID_1, string Product_Obvirex_ID_2, int Product_Portion_ID_3, 
                                                     string Vendor_Product_Identification_4, decimal Product_Cost_5, decimal Product_Price_6,
                                                     int Vendor_ID_7, int Alternate_Vendor_ID_8, decimal Alternate_Vendor_Cost_9)
        {
            int returnValue = 0;
            SqlCommand sqlCommand = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == ConnectionState.Closed)
            {
                // Parameters are built after Open with no enclosing try. On the non-query path the
                // connection is closed by the inner finally and again just after it.
                connection.Open();
                sqlCommand = new SqlCommand("insert_Customer_Product_2", connection);
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                sqlCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                sqlCommand.Parameters["@RETURN_VALUE"].Value = returnValue;
                sqlCommand.Parameters.Add("@Customer_ID_1", SqlDbType.Int, 0);
                sqlCommand.Parameters["@Customer_ID_1"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Customer_ID_1"].Value = Customer_ID_1;
                sqlCommand.Parameters.Add("@Product_Obvirex_ID_2", SqlDbType.NVarChar, 20);
                sqlCommand.Parameters["@Product_Obvirex_ID_2"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Product_Obvirex_ID_2"].Value = Product_Obvirex_ID_2;
                sqlCommand.Parameters.Add("@Product_Portion_ID_3", SqlDbType.Int, 0);
                sqlCommand.Parameters["@Product_Portion_ID_3"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Product_Portion_ID_3"].Value = Product_Portion_ID_3;
                sqlCommand.Parameters.Add("@Vendor_Product_Identification_4", SqlDbType.NVarChar, 20);
                sqlCommand.Parameters["@Vendor_Product_Identification_4"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Vendor_Product_Identification_4"].Value = Vendor_Product_Identification_4;
                sqlCommand.Parameters.Add("@Product_Cost_5", SqlDbType.Money, 0);
                sqlCommand.Parameters["@Product_Cost_5"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Product_Cost_5"].Value = Product_Cost_5;
                sqlCommand.Parameters.Add("@Product_Price_6", SqlDbType.Money, 0);
                sqlCommand.Parameters["@Product_Price_6"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Product_Price_6"].Value = Product_Price_6;
                sqlCommand.Parameters.Add("@Vendor_ID_7", SqlDbType.Int, 0);
                sqlCommand.Parameters["@Vendor_ID_7"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Vendor_ID_7"].Value = Vendor_ID_7;
                // Alt_Vendor_ID and Alt_Cost from Update_Customer_Product arrive here. The
                // alternate vendor has already passed the vendor existence check there.
                sqlCommand.Parameters.Add("@Alternate_Vendor_ID_8", SqlDbType.Int, 0);
                sqlCommand.Parameters["@Alternate_Vendor_ID_8"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Alternate_Vendor_ID_8"].Value = Alternate_Vendor_ID_8;
                sqlCommand.Parameters.Add("@Alternate_Vendor_Cost_9", SqlDbType.Money, 0);
                sqlCommand.Parameters["@Alternate_Vendor_Cost_9"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Alternate_Vendor_Cost_9"].Value = Alternate_Vendor_Cost_9;
                
                // Update_Customer_Product passes null, so the ExecuteNonQuery branch runs.
                if (table != null)
                {
                    sqlCommand.ExecuteReader();
                }
                else
                {
                    try
                    {
                        sqlCommand.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        throw new Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + ex.Message.ToString());
                    }
                    catch (Exception ex)
                    {
                        throw new Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());

                    }
                    finally
                    {
                        connection.Close();
                    }
                }

                // A repeated Close on the already closed connection is harmless.
                connection.Close();
                returnValue = (int)sqlCommand.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Creates the history record that Construct_Product_Archive returns as Archive_ID, from a
        /// title, a start and end date, and a broker.
        /// </summary>
        private static int insert_Customer_Product_History_1(SqlConnection connection, DataTable table, string History_Title_1, DateTime Started_2, DateTime Ended_3, int Broker_ID_4)
        {
            int returnValue = 0;
            SqlCommand sqlCommand = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                // The try begins before the command is built, so the finally closes the connection
                // even if construction throws.
                try
                {
                sqlCommand = new SqlCommand("insert_Customer_Product_History_1", connection);
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                sqlCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                sqlCommand.Parameters["@RETURN_VALUE"].Value = returnValue;
                // A title longer than 100 characters is truncated to 100 by the parameter size.
                sqlCommand.Parameters.Add("@History_Title_1", SqlDbType.NVarChar, 100);
                sqlCommand.Parameters["@History_Title_1"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@History_Title_1"].Value = History_Title_1;
                // Both dates are SmallDateTime, rounded to the minute and limited to that type's
                // range.
                sqlCommand.Parameters.Add("@Started_2", SqlDbType.SmallDateTime, 0);
                sqlCommand.Parameters["@Started_2"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Started_2"].Value = Started_2;
                sqlCommand.Parameters.Add("@Ended_3", SqlDbType.SmallDateTime, 0);
                sqlCommand.Parameters["@Ended_3"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Ended_3"].Value = Ended_3;
                sqlCommand.Parameters.Add("@Broker_ID_4", SqlDbType.Int, 0);
                sqlCommand.Parameters["@Broker_ID_4"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Broker_ID_4"].Value = Broker_ID_4;
                if (table != null)
                {
                    sqlCommand.ExecuteReader();
                }
                else
                {
                    try
                    {
                        sqlCommand.ExecuteNonQuery();
                    }

                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        throw new Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + ex.Message.ToString());
                    }
                    catch (Exception ex)
                    {
                        throw new Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());

                    }
                }

                }
                finally
                {
                    connection.Close();
                }

                // Read only after a normal return from the try, when the procedure's RETURN code
                // is in place.
                returnValue = (int)sqlCommand.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Inserts a master bid for a broker with a date and a note. It returns the procedure's
        /// return code, which Construct_Master_Bid_Collection uses as Master_Bid_ID.
        /// </summary>
        private static int insert_Master_Bid_Collection_1(SqlConnection connection, DataTable table, int Broker_ID_0, 
                                                            DateTime Master_Bid_Date_1, string Master_Bid_Note_2)
        {

                int returnValue = 0;
                SqlCommand sqlCommand = null;
                if(connection == null)
                {
                    throw new ArgumentException("The connection object cannot be null");
                }
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                    try
                    {
                    sqlCommand = new SqlCommand("insert_Master_Bid_Collection_1", connection);
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    sqlCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                    sqlCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                    sqlCommand.Parameters["@RETURN_VALUE"].Value = returnValue;
                    sqlCommand.Parameters.Add("@Broker_ID_0", SqlDbType.Int, 0);
                    sqlCommand.Parameters["@Broker_ID_0"].Direction = ParameterDirection.Input;
                    sqlCommand.Parameters["@Broker_ID_0"].Value = Broker_ID_0;
                    // The bid date is SmallDateTime, so the seconds are rounded away.
                    sqlCommand.Parameters.Add("@Master_Bid_Date_1", SqlDbType.SmallDateTime, 0);
                    sqlCommand.Parameters["@Master_Bid_Date_1"].Direction = ParameterDirection.Input;
                    sqlCommand.Parameters["@Master_Bid_Date_1"].Value = Master_Bid_Date_1;
                    // A note longer than 250 characters is cut to 250 by the parameter size.
                    sqlCommand.Parameters.Add("@Master_Bid_Note_2", SqlDbType.NVarChar, 250);
                    sqlCommand.Parameters["@Master_Bid_Note_2"].Direction = ParameterDirection.Input;
                    sqlCommand.Parameters["@Master_Bid_Note_2"].Value = Master_Bid_Note_2;
                    if (table != null)
                    {
                        sqlCommand.ExecuteReader();
                    }
                    else
                    {
                        try
                        {
                            sqlCommand.ExecuteNonQuery();
                        }
                        catch (System.Data.SqlClient.SqlException ex)
                        {
                            throw new Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + ex.Message.ToString());
                        }
                        catch (Exception ex)
                        {
                            throw new Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());

                        }
                }

                    }
                    finally
                    {
                        // Closes the connection whichever way the try exits, leaving MyConn ready
                        // for the next call.
                        connection.Close();
                    }

                returnValue = (int)sqlCommand.Parameters["@RETURN_VALUE"].Value;
                    return returnValue;
                }
                else
                {
                    throw new ArgumentException("The connection must be closed when calling this method.");
                }

        }

        /// <summary>
        /// Writes the weekly and monthly flags for a customer product. Update_Customer_Product
        /// sends -1 for a schedule that is on and 0 for one that is off, which matches the negative
        /// test applied when the schedule is read back.
        /// </summary>
        private static int insert_Product_Bid_Schedule_1(SqlConnection connection, DataTable table, int Customer_Product_ID_1, 
                                                            int Bid_Weekly_2, int Bid_Monthly_3)
        {
            int returnValue = 0;
            SqlCommand sqlCommand = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                sqlCommand = new SqlCommand("insert_Product_Bid_Schedule_1", connection);
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                sqlCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                sqlCommand.Parameters["@RETURN_VALUE"].Value = returnValue;
                sqlCommand.Parameters.Add("@Customer_Product_ID_1", SqlDbType.Int, 0);
                sqlCommand.Parameters["@Customer_Product_ID_1"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Customer_Product_ID_1"].Value = Customer_Product_ID_1;
                // Both flags are plain ints. Any negative value reads back as on through
                // Get_Customer_Product_Bid_Schedule.
                sqlCommand.Parameters.Add("@Bid_Weekly_2", SqlDbType.Int, 0);
                sqlCommand.Parameters["@Bid_Weekly_2"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Bid_Weekly_2"].Value = Bid_Weekly_2;
                sqlCommand.Parameters.Add("@Bid_Monthly_3", SqlDbType.Int, 0);
                sqlCommand.Parameters["@Bid_Monthly_3"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Bid_Monthly_3"].Value = Bid_Monthly_3;

                // Update_Customer_Product passes null, so the ExecuteNonQuery branch runs and
                // SqlException is wrapped.
                if (table != null)
                {
                    sqlCommand.ExecuteReader();
                }
                else
                {
                    try
                    {
                        sqlCommand.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        throw new Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + ex.Message.ToString());
                    }
                    catch (Exception ex)
                    {
                        throw new Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());

                    }
                }

                }
                finally
                {
                    connection.Close();
                }

                // The returned identity becomes Product_Bid_Schedule_ID, and a negative value
                // makes the caller throw.
                returnValue = (int)sqlCommand.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Inserts a vendor bid collection for a vendor under a master bid. It returns the
        /// procedure's return code, which Construct_Vendor_Bid uses as Vendor_Bid_ID.
        /// </summary>
        private static int insert_Vendor_Bid_Collection_1(SqlConnection connection, DataTable table, int Vendor_ID_1, 
                                                            int Master_Bid_ID_2, DateTime Vendor_Bid_Date_3)
        {
            int returnValue = 0;
            SqlCommand sqlCommand = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                sqlCommand = new SqlCommand("insert_Vendor_Bid_Collection_1", connection);
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                sqlCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                sqlCommand.Parameters["@RETURN_VALUE"].Value = returnValue;
                sqlCommand.Parameters.Add("@Vendor_ID_1", SqlDbType.Int, 0);
                sqlCommand.Parameters["@Vendor_ID_1"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Vendor_ID_1"].Value = Vendor_ID_1;
                sqlCommand.Parameters.Add("@Master_Bid_ID_2", SqlDbType.Int, 0);
                sqlCommand.Parameters["@Master_Bid_ID_2"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Master_Bid_ID_2"].Value = Master_Bid_ID_2;
                // The vendor bid date is SmallDateTime and is rounded to the minute.
                sqlCommand.Parameters.Add("@Vendor_Bid_Date_3", SqlDbType.SmallDateTime, 0);
                sqlCommand.Parameters["@Vendor_Bid_Date_3"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Vendor_Bid_Date_3"].Value = Vendor_Bid_Date_3;

                if (table != null)
                {
                    sqlCommand.ExecuteReader();
                }
                else
                {
                    try
                    {
                        sqlCommand.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        throw new Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + ex.Message.ToString());
                    }
                    catch (Exception ex)
                    {
                        throw new Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());

                    }
                }

                }
                finally
                {
                    // The connection is closed on every exit from the try, so the next helper
                    // finds it Closed.
                    connection.Close();
                }

                returnValue = (int)sqlCommand.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Records a new item proposed within a vendor bid collection for a broker, with a name, a
        /// pack description, a price, a product identifier and an integer catch-weight flag. It
        /// returns the procedure's return code.
        /// </summary>
        private static int insert_Vendor_New_Items_1(SqlConnection connection, DataTable table, int Broker_ID_1, int Vendor_Bid_Collection_ID_2, 
                                                       string Vendor_New_Item_Name_3, string Vendor_New_Item_Pack_Description_4, decimal Vendor_New_Item_Price_5, 
                                                       string Vendor_New_Item_Product_Identifier_6, int Vendor_New_Item_Is_Catchweight_7)
        {
            int returnValue = 0;
            SqlCommand sqlCommand = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                sqlCommand = new SqlCommand("insert_Vendor_New_Items_1", connection);
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                sqlCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                sqlCommand.Parameters["@RETURN_VALUE"].Value = returnValue;
                sqlCommand.Parameters.Add("@Broker_ID_1", SqlDbType.Int, 0);
                sqlCommand.Parameters["@Broker_ID_1"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Broker_ID_1"].Value = Broker_ID_1;
                sqlCommand.Parameters.Add("@Vendor_Bid_Collection_ID_2", SqlDbType.Int, 0);
                sqlCommand.Parameters["@Vendor_Bid_Collection_ID_2"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Vendor_Bid_Collection_ID_2"].Value = Vendor_Bid_Collection_ID_2;
                // The name and the pack description are each cut to 250 characters. The product
                // identifier below is cut to 50.
                sqlCommand.Parameters.Add("@Vendor_New_Item_Name_3", SqlDbType.NVarChar, 250);
                sqlCommand.Parameters["@Vendor_New_Item_Name_3"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Vendor_New_Item_Name_3"].Value = Vendor_New_Item_Name_3;
                sqlCommand.Parameters.Add("@Vendor_New_Item_Pack_Description_4", SqlDbType.NVarChar, 250);
                sqlCommand.Parameters["@Vendor_New_Item_Pack_Description_4"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Vendor_New_Item_Pack_Description_4"].Value = Vendor_New_Item_Pack_Description_4;
                // The price is sent as Money, keeping four decimal places.
                sqlCommand.Parameters.Add("@Vendor_New_Item_Price_5", SqlDbType.Money, 0);
                sqlCommand.Parameters["@Vendor_New_Item_Price_5"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Vendor_New_Item_Price_5"].Value = Vendor_New_Item_Price_5;
                sqlCommand.Parameters.Add("@Vendor_New_Item_Product_Identifier_6", SqlDbType.NVarChar, 50);
                sqlCommand.Parameters["@Vendor_New_Item_Product_Identifier_6"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Vendor_New_Item_Product_Identifier_6"].Value = Vendor_New_Item_Product_Identifier_6;
                sqlCommand.Parameters.Add("@Vendor_New_Item_Is_Catchweight_7", SqlDbType.Int, 0);
                sqlCommand.Parameters["@Vendor_New_Item_Is_Catchweight_7"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Vendor_New_Item_Is_Catchweight_7"].Value = Vendor_New_Item_Is_Catchweight_7;

                if (table != null)
                {
                    sqlCommand.ExecuteReader();
                }
                else
                {
                    try
                    {
                        sqlCommand.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        throw new Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + ex.Message.ToString());
                    }
                    catch (Exception ex)
                    {
                        throw new Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());

                    }
                }

                }
                finally
                {
                    connection.Close();
                }

                // Read after the try completes normally, giving the procedure's RETURN code.
                returnValue = (int)sqlCommand.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }

        /// <summary>
        /// Links a packs record to a customer product by identity. Update_Customer_Product calls it
        /// with the identity of the row it has just inserted.
        /// </summary>
        private static int update_Customer_Product_Packs_1(SqlConnection connection, DataTable table, int Customer_Product_Packs_ID, int Customer_Product_ID)
        {
            int returnValue = 0;
            SqlCommand sqlCommand = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                try
                {
                sqlCommand = new SqlCommand("update_Customer_Product_Packs_1", connection);
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@RETURN_VALUE", SqlDbType.Int, 0);
                sqlCommand.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
                sqlCommand.Parameters["@RETURN_VALUE"].Value = returnValue;
                // The packs identity and the customer product identity are sent in that order as
                // the first and second procedure arguments.
                sqlCommand.Parameters.Add("@Customer_Product_Packs_ID_1", SqlDbType.Int, 0);
                sqlCommand.Parameters["@Customer_Product_Packs_ID_1"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Customer_Product_Packs_ID_1"].Value = Customer_Product_Packs_ID;
                sqlCommand.Parameters.Add("@Customer_Product_ID_2", SqlDbType.Int, 0);
                sqlCommand.Parameters["@Customer_Product_ID_2"].Direction = ParameterDirection.Input;
                sqlCommand.Parameters["@Customer_Product_ID_2"].Value = Customer_Product_ID;

                if (table != null)
                {
                    sqlCommand.ExecuteReader();
                }
                else
                {
                    try
                    {
                        sqlCommand.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        throw new Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + ex.Message.ToString());
                    }
                    catch (Exception ex)
                    {
                        throw new Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString());

                    }
                }

                }
                finally
                {
                    // Closes the connection whichever way the try exits.
                    connection.Close();
                }

                // The return code is handed back to the caller, which does not examine it.
                returnValue = (int)sqlCommand.Parameters["@RETURN_VALUE"].Value;
                return returnValue;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        #endregion


    }
}
