/*
 * Asks the database behind MyConn, one integer key at a time, whether a matching record exists. It
 * does this by running a stored procedure that has the same name as the private Assert_Exists_
 * helper, and reading that procedure's RETURN status. Each public Exists_ method passes its key
 * and MyConn to that helper. The helper opens the connection, binds @RETURN_VALUE and one Int
 * input parameter, runs ExecuteNonQuery, closes the connection and hands back the raw status. The
 * public method then maps a status of 1 or more to Assertion_Check.Exists and anything lower to
 * DoesNotExist. Failures are wrapped twice: the helper turns execution errors into
 * PPDB_DAL_SQL_Exception or PPDB_DAL_UNKNOWN_SQL_Exception, and the public method rewraps every
 * exception as the entity-specific PPDB_DAL_Exists_..._Exception, keeping only the combined
 * message text.
 */
using System;
using PPDB_DAL.Enums;
using PPDB_DAL.Exceptions.Debug.Assertion;

namespace PPDB_DAL.Debug.Assertion
{
    public class Data_Integrity_Checker
    {
        /// <summary>
        /// The constructor sets up no instance state. Every check is static and reads the static
        /// MyConn, so creating an object adds nothing to how the checks behave.
        /// </summary>
        public Data_Integrity_Checker() { }

        /// <summary>
        /// Caller-facing check for one Standard_Pack_ID. The key reaches the database unchanged, so
        /// 0 or a negative value is still sent and the procedure's answer decides. The method never
        /// returns null, and a failure from any source leaves as
        /// PPDB_DAL_Exists_Standard_Pack_ID_Exception.
        /// </summary>
        public static Assertion_Check Exists_Standard_Pack_ID(Int32 Standard_Pack_ID)
        {
            Int32 ret_val = 0;
            // Only the helper call is guarded. The mapping below runs after the try and is just a
            // comparison, so it cannot add a new failure.
            try
            {
                // Passing null for the table makes the helper take its ExecuteNonQuery branch, so
                // it returns the procedure's RETURN status rather than filling a result set.
                ret_val = Assert_Exists_Standard_Pack_ID(MyConn, null, Standard_Pack_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // Only the message text of the caught exception moves into the new one. The final
                // text is this prefix, then the helper's "PPDB_DAL SQL Exception Encountered - "
                // prefix, then the server's own message.
                throw new PPDB_DAL_Exists_Standard_Pack_ID_Exception("Assertion failed for object - Standard_Pack_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                // Reached when execution failed with a non-SqlException. The helper closed MyConn
                // before rethrowing, so the next check can open it again.
                throw new PPDB_DAL_Exists_Standard_Pack_ID_Exception("Assertion failed for object - Standard_Pack_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // The two PPDB_DAL catches are tested first, so this clause sees only other types.
                // One example is a SqlException thrown by connection.Open, which the helper does
                // not wrap.
                throw new PPDB_DAL_Exists_Standard_Pack_ID_Exception("Assertion failed for object - Standard_Pack_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // The threshold is 1, not 0. A status of 3 or 1 gives Exists; 0 gives DoesNotExist,
            // and so does -5. Negative statuses therefore read the same as a missing record.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Checks a single Pickup_Status_ID and reports the answer as an Assertion_Check. No error
        /// is swallowed: every exception leaves as PPDB_DAL_Exists_Pickup_Status_ID_Exception.
        /// </summary>
        public static Assertion_Check Exists_Pickup_Status_ID(Int32 Pickup_Status_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // The helper does the whole open-run-close cycle on MyConn, so this method holds
                // no connection of its own.
                ret_val = Assert_Exists_Pickup_Status_ID(MyConn, null, Pickup_Status_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // This is the server-side failure path. By the time it runs, the helper has
                // already closed MyConn, so a later check can open it again.
                throw new PPDB_DAL_Exists_Pickup_Status_ID_Exception("Assertion failed for object - Pickup_Status_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Pickup_Status_ID_Exception("Assertion failed for object - Pickup_Status_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Covers every type not matched above, including an exception raised while opening
                // the connection, and labels it an unknown exception for Pickup_Status_ID.
                throw new PPDB_DAL_Exists_Pickup_Status_ID_Exception("Assertion failed for object - Pickup_Status_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, a status of 1 returns Exists, while 0 returns DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Existence check for Address_ID. Exceptions never escape in their original type: all
        /// three catch paths end in PPDB_DAL_Exists_Address_ID_Exception, so callers need to catch
        /// only that one type.
        /// </summary>
        public static Assertion_Check Exists_Address_ID(Int32 Address_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // Uses MyConn as the only connection, and the null table argument selects the
                // helper's non-query branch.
                ret_val = Assert_Exists_Address_ID(MyConn, null, Address_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                throw new PPDB_DAL_Exists_Address_ID_Exception("Assertion failed for object - Address_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                // Reached when running the procedure failed with something other than a
                // SqlException. The helper closed MyConn before rethrowing.
                throw new PPDB_DAL_Exists_Address_ID_Exception("Assertion failed for object - Address_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                throw new PPDB_DAL_Exists_Address_ID_Exception("Assertion failed for object - Address_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // Any positive status counts. A status of 2 gives Exists just as 1 does, so the method
            // does not report how many matched.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Checks whether Archive_ID is present. The call blocks until the database answers or the
        /// connection attempt fails, and it makes no retry.
        /// </summary>
        public static Assertion_Check Exists_Archive_ID(Int32 Archive_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // Any Int32 is forwarded, including 0 and Int32.MinValue. What such values mean is
                // left to the procedure.
                ret_val = Assert_Exists_Archive_ID(MyConn, null, Archive_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // The combined message reads "Assertion failed for object - Archive_ID - due to a
                // sql exception...", then "PPDB_DAL SQL Exception Encountered - ", then the server
                // text.
                throw new PPDB_DAL_Exists_Archive_ID_Exception("Assertion failed for object - Archive_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Archive_ID_Exception("Assertion failed for object - Archive_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Catches everything the two typed catches above did not, including a SqlException
                // from opening the connection, which the helper lets through unwrapped.
                throw new PPDB_DAL_Exists_Archive_ID_Exception("Assertion failed for object - Archive_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // 0 is the only non-negative status that yields DoesNotExist. Every status from 1
            // upward yields Exists.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Reports whether Bid_Template_ID exists. The result is Exists or DoesNotExist. On error
        /// it is PPDB_DAL_Exists_Bid_Template_ID_Exception, whose message names Bid_Template_ID and
        /// the kind of failure.
        /// </summary>
        public static Assertion_Check Exists_Bid_Template_ID(Int32 Bid_Template_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // The helper receives the key unchanged and returns the procedure's status as an
                // int.
                ret_val = Assert_Exists_Bid_Template_ID(MyConn, null, Bid_Template_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // The caught exception is not attached. Its message text is the only part that
                // survives into this exception.
                throw new PPDB_DAL_Exists_Bid_Template_ID_Exception("Assertion failed for object - Bid_Template_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Bid_Template_ID_Exception("Assertion failed for object - Bid_Template_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Untyped failures, such as Open failing, end here with the "unknown exception"
                // wording.
                throw new PPDB_DAL_Exists_Bid_Template_ID_Exception("Assertion failed for object - Bid_Template_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 1 maps to Exists and status 0 maps to DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Asks the database about one Broker_Action_ID and converts its return status into an
        /// Assertion_Check value.
        /// </summary>
        public static Assertion_Check Exists_Broker_Action_ID(Int32 Broker_Action_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // With a null table argument, the helper skips the reader branch and runs the
                // procedure with ExecuteNonQuery.
                ret_val = Assert_Exists_Broker_Action_ID(MyConn, null, Broker_Action_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // Covers procedure errors reported by the server, which the helper has already
                // converted into PPDB_DAL_SQL_Exception.
                throw new PPDB_DAL_Exists_Broker_Action_ID_Exception("Assertion failed for object - Broker_Action_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Broker_Action_ID_Exception("Assertion failed for object - Broker_Action_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Also receives failures from opening the connection, since Open is outside the
                // helper's own try.
                throw new PPDB_DAL_Exists_Broker_Action_ID_Exception("Assertion failed for object - Broker_Action_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // Negative statuses fall here too: -1 returns DoesNotExist, the same as 0.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Checks whether a Broker_Default_Status_ID is known. Nothing is cached: every call makes
        /// a fresh round trip to the database.
        /// </summary>
        public static Assertion_Check Exists_Broker_Default_Status_ID(Int32 Broker_Default_Status_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // The helper opens and closes MyConn itself, so no connection handling is needed
                // here.
                ret_val = Assert_Exists_Broker_Default_Status_ID(MyConn, null, Broker_Default_Status_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // The message reads "Assertion failed for object - Broker_Default_Status_ID - due
                // to a sql exception...", followed by the helper's message.
                throw new PPDB_DAL_Exists_Broker_Default_Status_ID_Exception("Assertion failed for object - Broker_Default_Status_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Broker_Default_Status_ID_Exception("Assertion failed for object - Broker_Default_Status_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // The final catch wraps anything not already typed as a PPDB_DAL SQL exception, so
                // callers never see a raw SqlException from this method.
                throw new PPDB_DAL_Exists_Broker_Default_Status_ID_Exception("Assertion failed for object - Broker_Default_Status_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 4 gives Exists and status 0 gives DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Reports Exists or DoesNotExist for one Broker_Fee_ID, with one database call per
        /// invocation and no retry.
        /// </summary>
        public static Assertion_Check Exists_Broker_Fee_ID(Int32 Broker_Fee_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // The status comes back as an int. A value of 1 or more means the procedure
                // reported a match.
                ret_val = Assert_Exists_Broker_Fee_ID(MyConn, null, Broker_Fee_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // Rewraps the helper's SQL exception. The type becomes
                // PPDB_DAL_Exists_Broker_Fee_ID_Exception and the two messages are joined.
                throw new PPDB_DAL_Exists_Broker_Fee_ID_Exception("Assertion failed for object - Broker_Fee_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Broker_Fee_ID_Exception("Assertion failed for object - Broker_Fee_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Covers failures the helper did not wrap, such as the connection failing to open.
                throw new PPDB_DAL_Exists_Broker_Fee_ID_Exception("Assertion failed for object - Broker_Fee_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, a status of 10 still yields Exists. The count itself is not passed on.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Checks one Broker_ID against the database. Callers receive either an Assertion_Check or
        /// PPDB_DAL_Exists_Broker_ID_Exception.
        /// </summary>
        public static Assertion_Check Exists_Broker_ID(Int32 Broker_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // The status is whatever integer the procedure returns. The helper does not
                // interpret it.
                ret_val = Assert_Exists_Broker_ID(MyConn, null, Broker_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                throw new PPDB_DAL_Exists_Broker_ID_Exception("Assertion failed for object - Broker_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                // A non-SqlException failure during execution, already converted by the helper,
                // ends here with the Broker_ID label added.
                throw new PPDB_DAL_Exists_Broker_ID_Exception("Assertion failed for object - Broker_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                throw new PPDB_DAL_Exists_Broker_ID_Exception("Assertion failed for object - Broker_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, 1 gives Exists, while 0 or any negative number gives DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Existence check for Broker_Product_ID. It calls the helper, wraps any failure by kind,
        /// then maps the status.
        /// </summary>
        public static Assertion_Check Exists_Broker_Product_ID(Int32 Broker_Product_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // Returns the procedure status. Any exception raised inside leaves through one of
                // the three catches below.
                ret_val = Assert_Exists_Broker_Product_ID(MyConn, null, Broker_Product_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // Reached for server errors. MyConn is already closed at this point.
                throw new PPDB_DAL_Exists_Broker_Product_ID_Exception("Assertion failed for object - Broker_Product_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Broker_Product_ID_Exception("Assertion failed for object - Broker_Product_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Everything else, including a failure to open, is reported as an unknown
                // exception for Broker_Product_ID.
                throw new PPDB_DAL_Exists_Broker_Product_ID_Exception("Assertion failed for object - Broker_Product_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 2 maps to Exists and status 0 maps to DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Checks one Broker_Shipping_Address_ID and returns Exists or DoesNotExist, wrapping any
        /// failure in the matching exception type.
        /// </summary>
        public static Assertion_Check Exists_Broker_Shipping_Address_ID(Int32 Broker_Shipping_Address_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // A null table selects ExecuteNonQuery, and the int that comes back is the
                // procedure's return status.
                ret_val = Assert_Exists_Broker_Shipping_Address_ID(MyConn, null, Broker_Shipping_Address_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // The server text ends up two levels deep: inside the helper's message, which is
                // inside this one.
                throw new PPDB_DAL_Exists_Broker_Shipping_Address_ID_Exception("Assertion failed for object - Broker_Shipping_Address_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Broker_Shipping_Address_ID_Exception("Assertion failed for object - Broker_Shipping_Address_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Catches whatever neither typed catch matched, for example an exception thrown
                // while opening the connection.
                throw new PPDB_DAL_Exists_Broker_Shipping_Address_ID_Exception("Assertion failed for object - Broker_Shipping_Address_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // A status of exactly 0, or anything below it, reads as DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Reports whether Contact_ID exists. Every outcome is either an Assertion_Check value or
        /// PPDB_DAL_Exists_Contact_ID_Exception.
        /// </summary>
        public static Assertion_Check Exists_Contact_ID(Int32 Contact_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // Passes the key as it is. Neither this method nor the helper validates it.
                ret_val = Assert_Exists_Contact_ID(MyConn, null, Contact_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // The helper has already closed MyConn. This only relabels the failure with the
                // Contact_ID object name.
                throw new PPDB_DAL_Exists_Contact_ID_Exception("Assertion failed for object - Contact_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Contact_ID_Exception("Assertion failed for object - Contact_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Open failures and any other untyped exception get the "unknown exception"
                // wording for Contact_ID.
                throw new PPDB_DAL_Exists_Contact_ID_Exception("Assertion failed for object - Contact_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 1 gives Exists and status 0 gives DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Checks one Credit_Memo_Status_ID. Each invocation makes exactly one procedure call, and
        /// nothing is cached locally.
        /// </summary>
        public static Assertion_Check Exists_Credit_Memo_Status_ID(Int32 Credit_Memo_Status_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // Because the table is null, the helper runs the procedure as a non-query and
                // returns the status.
                ret_val = Assert_Exists_Credit_Memo_Status_ID(MyConn, null, Credit_Memo_Status_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // A server error reported by the procedure, rewrapped with the
                // Credit_Memo_Status_ID label.
                throw new PPDB_DAL_Exists_Credit_Memo_Status_ID_Exception("Assertion failed for object - Credit_Memo_Status_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Credit_Memo_Status_ID_Exception("Assertion failed for object - Credit_Memo_Status_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Catches the remaining types, including failures from Open that the helper lets
                // escape unwrapped.
                throw new PPDB_DAL_Exists_Credit_Memo_Status_ID_Exception("Assertion failed for object - Credit_Memo_Status_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 3 returns Exists and status -2 returns DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Checks one Customer_Billing_Address_ID. The value reaches the helper as its Address_ID
        /// argument and is sent under that parameter name.
        /// </summary>
        public static Assertion_Check Exists_Customer_Billing_Address_ID(Int32 Customer_Billing_Address_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // Although the procedure is the billing-address one, the helper binds the key as
                // @Address_ID, so that procedure has to declare that name.
                ret_val = Assert_Exists_Customer_Billing_Address_ID(MyConn, null, Customer_Billing_Address_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // A server error from the billing-address procedure, relabelled with
                // Customer_Billing_Address_ID.
                throw new PPDB_DAL_Exists_Customer_Billing_Address_ID_Exception("Assertion failed for object - Customer_Billing_Address_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Customer_Billing_Address_ID_Exception("Assertion failed for object - Customer_Billing_Address_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Untyped failures, such as Open failing, are reported here as unknown exceptions
                // for this object.
                throw new PPDB_DAL_Exists_Customer_Billing_Address_ID_Exception("Assertion failed for object - Customer_Billing_Address_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 1 gives Exists and status 0 gives DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Reports whether Customer_Group_ID exists, as an Assertion_Check.
        /// </summary>
        public static Assertion_Check Exists_Customer_Group_ID(Int32 Customer_Group_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // Returns the procedure's status through the helper, which opens and closes MyConn
                // inside.
                ret_val = Assert_Exists_Customer_Group_ID(MyConn, null, Customer_Group_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                throw new PPDB_DAL_Exists_Customer_Group_ID_Exception("Assertion failed for object - Customer_Group_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                // An unknown SQL failure during execution, relabelled for Customer_Group_ID.
                throw new PPDB_DAL_Exists_Customer_Group_ID_Exception("Assertion failed for object - Customer_Group_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                throw new PPDB_DAL_Exists_Customer_Group_ID_Exception("Assertion failed for object - Customer_Group_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // Status 1 or higher means Exists; for example, 6 gives Exists and 0 gives
            // DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Existence check for Customer_ID. Every exception is converted to
        /// PPDB_DAL_Exists_Customer_ID_Exception, and only the message text is kept.
        /// </summary>
        public static Assertion_Check Exists_Customer_ID(Int32 Customer_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // A single round trip. The helper owns the open-run-close cycle on MyConn.
                ret_val = Assert_Exists_Customer_ID(MyConn, null, Customer_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // Server-side failure. The message shows the Customer_ID label, the helper's
                // prefix and the server text, in that order.
                throw new PPDB_DAL_Exists_Customer_ID_Exception("Assertion failed for object - Customer_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Customer_ID_Exception("Assertion failed for object - Customer_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                throw new PPDB_DAL_Exists_Customer_ID_Exception("Assertion failed for object - Customer_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 1 returns Exists and status 0 returns DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Checks a single Customer_Invoice_Item_ID and returns Exists or DoesNotExist.
        /// </summary>
        public static Assertion_Check Exists_Customer_Invoice_Item_ID(Int32 Customer_Invoice_Item_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // The null table makes the helper run the procedure as a non-query.
                ret_val = Assert_Exists_Customer_Invoice_Item_ID(MyConn, null, Customer_Invoice_Item_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // The server error path for the invoice-item procedure. The connection is already
                // closed.
                throw new PPDB_DAL_Exists_Customer_Invoice_Item_ID_Exception("Assertion failed for object - Customer_Invoice_Item_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Customer_Invoice_Item_ID_Exception("Assertion failed for object - Customer_Invoice_Item_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Anything else, such as a failure to open, is labelled an unknown exception here.
                throw new PPDB_DAL_Exists_Customer_Invoice_Item_ID_Exception("Assertion failed for object - Customer_Invoice_Item_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, a status of 2 gives Exists and a status of 0 gives DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Checks one Customer_Invoice_Object_ID against its procedure and maps the returned
        /// status.
        /// </summary>
        public static Assertion_Check Exists_Customer_Invoice_Object_ID(Int32 Customer_Invoice_Object_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // The key is forwarded unchanged, so 0 and negative values are sent too.
                ret_val = Assert_Exists_Customer_Invoice_Object_ID(MyConn, null, Customer_Invoice_Object_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // The helper-wrapped server error is rewrapped with the Customer_Invoice_Object_ID
                // label.
                throw new PPDB_DAL_Exists_Customer_Invoice_Object_ID_Exception("Assertion failed for object - Customer_Invoice_Object_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Customer_Invoice_Object_ID_Exception("Assertion failed for object - Customer_Invoice_Object_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                throw new PPDB_DAL_Exists_Customer_Invoice_Object_ID_Exception("Assertion failed for object - Customer_Invoice_Object_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 0 returns DoesNotExist and status 1 returns Exists.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Reports whether Customer_Product_ID exists. It never returns any value other than Exists
        /// or DoesNotExist.
        /// </summary>
        public static Assertion_Check Exists_Customer_Product_ID(Int32 Customer_Product_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // Returns the helper's int status. Exceptions go to the catches below.
                ret_val = Assert_Exists_Customer_Product_ID(MyConn, null, Customer_Product_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // Server-side failure. The type changes to the Customer_Product_ID exception.
                throw new PPDB_DAL_Exists_Customer_Product_ID_Exception("Assertion failed for object - Customer_Product_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Customer_Product_ID_Exception("Assertion failed for object - Customer_Product_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Catches open failures and other untyped exceptions.
                throw new PPDB_DAL_Exists_Customer_Product_ID_Exception("Assertion failed for object - Customer_Product_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, 1 yields Exists and -1 yields DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Checks one Customer_Product_Packs_ID, with one database call per invocation.
        /// </summary>
        public static Assertion_Check Exists_Customer_Product_Packs_ID(Int32 Customer_Product_Packs_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // The helper returns the procedure's status, which is compared with 1 below.
                ret_val = Assert_Exists_Customer_Product_Packs_ID(MyConn, null, Customer_Product_Packs_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // The server error path. Its message is combined with the
                // Customer_Product_Packs_ID label.
                throw new PPDB_DAL_Exists_Customer_Product_Packs_ID_Exception("Assertion failed for object - Customer_Product_Packs_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Customer_Product_Packs_ID_Exception("Assertion failed for object - Customer_Product_Packs_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Untyped failures, for example from Open, get the "unknown exception" wording.
                throw new PPDB_DAL_Exists_Customer_Product_Packs_ID_Exception("Assertion failed for object - Customer_Product_Packs_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 3 gives Exists and status 0 gives DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        public static Assertion_Check Exists_Customer_Ship_To_Address_ID(Int32 Customer_Ship_To_Address_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // Goes through the helper's non-query path.
                ret_val = Assert_Exists_Customer_Ship_To_Address_ID(MyConn, null, Customer_Ship_To_Address_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // A server error, relabelled with this object's name.
                throw new PPDB_DAL_Exists_Customer_Ship_To_Address_ID_Exception("Assertion failed for object - Customer_Ship_To_Address_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Customer_Ship_To_Address_ID_Exception("Assertion failed for object - Customer_Ship_To_Address_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Untyped failures, such as errors from Open.
                throw new PPDB_DAL_Exists_Customer_Ship_To_Address_ID_Exception("Assertion failed for object - Customer_Ship_To_Address_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // Status 0 gives DoesNotExist and status 1 gives Exists.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Reports whether Customer_Type_ID exists. Every failure leaves as
        /// PPDB_DAL_Exists_Customer_Type_ID_Exception.
        /// </summary>
        public static Assertion_Check Exists_Customer_Type_ID(Int32 Customer_Type_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // The key is passed through unchanged, and the helper returns the procedure's
                // status.
                ret_val = Assert_Exists_Customer_Type_ID(MyConn, null, Customer_Type_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // The procedure failed on the server. MyConn was closed by the helper first.
                throw new PPDB_DAL_Exists_Customer_Type_ID_Exception("Assertion failed for object - Customer_Type_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Customer_Type_ID_Exception("Assertion failed for object - Customer_Type_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Catches errors from Open and anything else not typed above.
                throw new PPDB_DAL_Exists_Customer_Type_ID_Exception("Assertion failed for object - Customer_Type_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 1 gives Exists and status 0 gives DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Checks one Food_Non_Food_ID and reports Exists or DoesNotExist.
        /// </summary>
        public static Assertion_Check Exists_Food_Non_Food_ID(Int32 Food_Non_Food_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // Non-query path through the helper. The int returned is the procedure's status.
                ret_val = Assert_Exists_Food_Non_Food_ID(MyConn, null, Food_Non_Food_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // Server-side failure for Food_Non_Food_ID. Only message text is kept.
                throw new PPDB_DAL_Exists_Food_Non_Food_ID_Exception("Assertion failed for object - Food_Non_Food_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Food_Non_Food_ID_Exception("Assertion failed for object - Food_Non_Food_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Also covers a failure to open the connection, which arrives unwrapped.
                throw new PPDB_DAL_Exists_Food_Non_Food_ID_Exception("Assertion failed for object - Food_Non_Food_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 1 returns Exists and status -1 returns DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Reports whether Help_ID exists, with one procedure call per invocation.
        /// </summary>
        public static Assertion_Check Exists_Help_ID(Int32 Help_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // Forwards the key unchanged. 0 and negative IDs are sent as they are.
                ret_val = Assert_Exists_Help_ID(MyConn, null, Help_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // A server error, rewrapped with the Help_ID label.
                throw new PPDB_DAL_Exists_Help_ID_Exception("Assertion failed for object - Help_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Help_ID_Exception("Assertion failed for object - Help_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Untyped failures, such as the connection not opening, are reported as unknown.
                throw new PPDB_DAL_Exists_Help_ID_Exception("Assertion failed for object - Help_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 2 gives Exists and status 0 gives DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Reports whether Inventory_ID exists. A failure never comes back as DoesNotExist; it is
        /// thrown.
        /// </summary>
        public static Assertion_Check Exists_Inventory_ID(Int32 Inventory_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // Runs through MyConn as a non-query and returns the status.
                ret_val = Assert_Exists_Inventory_ID(MyConn, null, Inventory_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // The procedure failed on the server. This relabels the failure with Inventory_ID.
                throw new PPDB_DAL_Exists_Inventory_ID_Exception("Assertion failed for object - Inventory_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Inventory_ID_Exception("Assertion failed for object - Inventory_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Catches errors the helper did not wrap, such as a failure to open the
                // connection.
                throw new PPDB_DAL_Exists_Inventory_ID_Exception("Assertion failed for object - Inventory_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 5 returns Exists and status 0 returns DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Checks one Invoice_Note_ID and reports Exists or DoesNotExist.
        /// </summary>
        public static Assertion_Check Exists_Invoice_Note_ID(Int32 Invoice_Note_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // With a null table the helper uses ExecuteNonQuery.
                ret_val = Assert_Exists_Invoice_Note_ID(MyConn, null, Invoice_Note_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // The server error path for Invoice_Note_ID. The helper closed MyConn first.
                throw new PPDB_DAL_Exists_Invoice_Note_ID_Exception("Assertion failed for object - Invoice_Note_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Invoice_Note_ID_Exception("Assertion failed for object - Invoice_Note_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                throw new PPDB_DAL_Exists_Invoice_Note_ID_Exception("Assertion failed for object - Invoice_Note_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 1 gives Exists and status 0 gives DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Reports whether Invoice_Status_ID exists as an Assertion_Check.
        /// </summary>
        public static Assertion_Check Exists_Invoice_Status_ID(Int32 Invoice_Status_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // The key is forwarded as it is, and the helper hands back the return status.
                ret_val = Assert_Exists_Invoice_Status_ID(MyConn, null, Invoice_Status_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                throw new PPDB_DAL_Exists_Invoice_Status_ID_Exception("Assertion failed for object - Invoice_Status_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                // A non-SqlException during execution, relabelled for Invoice_Status_ID.
                throw new PPDB_DAL_Exists_Invoice_Status_ID_Exception("Assertion failed for object - Invoice_Status_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                throw new PPDB_DAL_Exists_Invoice_Status_ID_Exception("Assertion failed for object - Invoice_Status_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 1 gives Exists, while 0 and negative statuses give DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Reports whether Keyword_ID exists. Each call queries the database again, with no local
        /// cache.
        /// </summary>
        public static Assertion_Check Exists_Keyword_ID(Int32 Keyword_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // Returns the procedure's integer status through the helper.
                ret_val = Assert_Exists_Keyword_ID(MyConn, null, Keyword_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // A server error, rewrapped for Keyword_ID with only the message text kept.
                throw new PPDB_DAL_Exists_Keyword_ID_Exception("Assertion failed for object - Keyword_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Keyword_ID_Exception("Assertion failed for object - Keyword_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Anything untyped, including Open failures, is reported as unknown.
                throw new PPDB_DAL_Exists_Keyword_ID_Exception("Assertion failed for object - Keyword_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 1 returns Exists and status 0 returns DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Checks one Master_Bid_ID. The result comes from the procedure's return status.
        /// </summary>
        public static Assertion_Check Exists_Master_Bid_ID(Int32 Master_Bid_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // The helper opens and closes MyConn around one non-query call.
                ret_val = Assert_Exists_Master_Bid_ID(MyConn, null, Master_Bid_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // Server-side error for Master_Bid_ID. The connection is already closed.
                throw new PPDB_DAL_Exists_Master_Bid_ID_Exception("Assertion failed for object - Master_Bid_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Master_Bid_ID_Exception("Assertion failed for object - Master_Bid_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Open failures and other types end up here.
                throw new PPDB_DAL_Exists_Master_Bid_ID_Exception("Assertion failed for object - Master_Bid_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 1 gives Exists and status 0 gives DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Reports whether PO_Note_ID exists, one database call per invocation.
        /// </summary>
        public static Assertion_Check Exists_PO_Note_ID(Int32 PO_Note_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // Forwards the key and returns the status from the helper.
                ret_val = Assert_Exists_PO_Note_ID(MyConn, null, PO_Note_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // A server error path, labelled with PO_Note_ID.
                throw new PPDB_DAL_Exists_PO_Note_ID_Exception("Assertion failed for object - PO_Note_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_PO_Note_ID_Exception("Assertion failed for object - PO_Note_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Covers failures from Open and any other unexpected type.
                throw new PPDB_DAL_Exists_PO_Note_ID_Exception("Assertion failed for object - PO_Note_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 2 gives Exists and status 0 gives DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Checks one Product_Portion_ID and returns Exists or DoesNotExist.
        /// </summary>
        public static Assertion_Check Exists_Product_Portion_ID(Int32 Product_Portion_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // The null table selects the helper's ExecuteNonQuery branch.
                ret_val = Assert_Exists_Product_Portion_ID(MyConn, null, Product_Portion_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // The procedure failed on the server. The message is labelled with
                // Product_Portion_ID.
                throw new PPDB_DAL_Exists_Product_Portion_ID_Exception("Assertion failed for object - Product_Portion_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Product_Portion_ID_Exception("Assertion failed for object - Product_Portion_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                throw new PPDB_DAL_Exists_Product_Portion_ID_Exception("Assertion failed for object - Product_Portion_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 1 returns Exists and status -3 returns DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Reports whether Storage_ID exists. Every failure is thrown as
        /// PPDB_DAL_Exists_Storage_ID_Exception.
        /// </summary>
        public static Assertion_Check Exists_Storage_ID(Int32 Storage_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // Returns the procedure's status via the helper.
                ret_val = Assert_Exists_Storage_ID(MyConn, null, Storage_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // A server error with the Storage_ID label.
                throw new PPDB_DAL_Exists_Storage_ID_Exception("Assertion failed for object - Storage_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Storage_ID_Exception("Assertion failed for object - Storage_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Untyped failures, such as from Open, are reported as unknown.
                throw new PPDB_DAL_Exists_Storage_ID_Exception("Assertion failed for object - Storage_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 1 gives Exists and status 0 gives DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Reports whether System_Settings_ID exists.
        /// </summary>
        public static Assertion_Check Exists_System_Settings_ID(Int32 System_Settings_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // Forwards the key unchanged through MyConn.
                ret_val = Assert_Exists_System_Settings_ID(MyConn, null, System_Settings_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // The server error path for System_Settings_ID.
                throw new PPDB_DAL_Exists_System_Settings_ID_Exception("Assertion failed for object - System_Settings_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_System_Settings_ID_Exception("Assertion failed for object - System_Settings_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Catches Open failures and any other untyped exception.
                throw new PPDB_DAL_Exists_System_Settings_ID_Exception("Assertion failed for object - System_Settings_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 1 returns Exists and status 0 returns DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Reports whether System_User_Group_ID exists.
        /// </summary>
        public static Assertion_Check Exists_System_User_Group_ID(Int32 System_User_Group_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // A non-query call through the helper, returning the status.
                ret_val = Assert_Exists_System_User_Group_ID(MyConn, null, System_User_Group_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // A server error, relabelled for System_User_Group_ID.
                throw new PPDB_DAL_Exists_System_User_Group_ID_Exception("Assertion failed for object - System_User_Group_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_System_User_Group_ID_Exception("Assertion failed for object - System_User_Group_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Covers errors not wrapped by the helper, such as from Open.
                throw new PPDB_DAL_Exists_System_User_Group_ID_Exception("Assertion failed for object - System_User_Group_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 2 gives Exists and status 0 gives DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Reports whether System_User_ID exists.
        /// </summary>
        public static Assertion_Check Exists_System_User_ID(Int32 System_User_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // Forwards the key and returns the helper's status.
                ret_val = Assert_Exists_System_User_ID(MyConn, null, System_User_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // A server failure, labelled with System_User_ID.
                throw new PPDB_DAL_Exists_System_User_ID_Exception("Assertion failed for object - System_User_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_System_User_ID_Exception("Assertion failed for object - System_User_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                throw new PPDB_DAL_Exists_System_User_ID_Exception("Assertion failed for object - System_User_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 1 gives Exists and status 0 gives DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Reports whether Tax_Center_ID exists.
        /// </summary>
        public static Assertion_Check Exists_Tax_Center_ID(Int32 Tax_Center_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // Returns the procedure's status via MyConn.
                ret_val = Assert_Exists_Tax_Center_ID(MyConn, null, Tax_Center_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // The server error path for Tax_Center_ID.
                throw new PPDB_DAL_Exists_Tax_Center_ID_Exception("Assertion failed for object - Tax_Center_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Tax_Center_ID_Exception("Assertion failed for object - Tax_Center_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Open failures and other types land here.
                throw new PPDB_DAL_Exists_Tax_Center_ID_Exception("Assertion failed for object - Tax_Center_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 1 gives Exists and status -1 gives DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Reports whether Term_ID exists.
        /// </summary>
        public static Assertion_Check Exists_Term_ID(Int32 Term_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // Forwards the key unchanged and gets the status back.
                ret_val = Assert_Exists_Term_ID(MyConn, null, Term_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // A server error, rewrapped for Term_ID.
                throw new PPDB_DAL_Exists_Term_ID_Exception("Assertion failed for object - Term_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Term_ID_Exception("Assertion failed for object - Term_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Catches untyped failures, such as from Open.
                throw new PPDB_DAL_Exists_Term_ID_Exception("Assertion failed for object - Term_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 1 returns Exists and status 0 returns DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        public static Assertion_Check Exists_Vendor_Bid_Collection_ID(Int32 Vendor_Bid_Collection_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // The value arrives in the helper as w_Vendor_Bid_Collection_ID.
                ret_val = Assert_Exists_Vendor_Bid_Collection_ID(MyConn, null, Vendor_Bid_Collection_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // A server error, relabelled with Vendor_Bid_Collection_ID. If the procedure
                // declares a different parameter name, the failure shows up on this path.
                throw new PPDB_DAL_Exists_Vendor_Bid_Collection_ID_Exception("Assertion failed for object - Vendor_Bid_Collection_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Vendor_Bid_Collection_ID_Exception("Assertion failed for object - Vendor_Bid_Collection_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Catches Open failures and other untyped exceptions.
                throw new PPDB_DAL_Exists_Vendor_Bid_Collection_ID_Exception("Assertion failed for object - Vendor_Bid_Collection_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 1 gives Exists and status 0 gives DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }

        /// <summary>
        /// Reports whether Vendor_Group_ID exists.
        /// </summary>
        public static Assertion_Check Exists_Vendor_Group_ID(Int32 Vendor_Group_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // Non-query path through the helper.
                ret_val = Assert_Exists_Vendor_Group_ID(MyConn, null, Vendor_Group_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // A server error, with the Vendor_Group_ID label.
                throw new PPDB_DAL_Exists_Vendor_Group_ID_Exception("Assertion failed for object - Vendor_Group_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Vendor_Group_ID_Exception("Assertion failed for object - Vendor_Group_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                throw new PPDB_DAL_Exists_Vendor_Group_ID_Exception("Assertion failed for object - Vendor_Group_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 1 returns Exists and status 0 returns DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Reports whether Vendor_ID exists.
        /// </summary>
        public static Assertion_Check Exists_Vendor_ID(Int32 Vendor_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // Forwards the key unchanged.
                ret_val = Assert_Exists_Vendor_ID(MyConn, null, Vendor_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // Server-side failure for Vendor_ID. MyConn is already closed.
                throw new PPDB_DAL_Exists_Vendor_ID_Exception("Assertion failed for object - Vendor_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Vendor_ID_Exception("Assertion failed for object - Vendor_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Untyped failures, such as from Open.
                throw new PPDB_DAL_Exists_Vendor_ID_Exception("Assertion failed for object - Vendor_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 3 gives Exists and status 0 gives DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Reports whether Vendor_PO_ID exists.
        /// </summary>
        public static Assertion_Check Exists_Vendor_PO_ID(Int32 Vendor_PO_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // Returns the procedure's status via the helper.
                ret_val = Assert_Exists_Vendor_PO_ID(MyConn, null, Vendor_PO_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // A server error for Vendor_PO_ID.
                throw new PPDB_DAL_Exists_Vendor_PO_ID_Exception("Assertion failed for object - Vendor_PO_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Vendor_PO_ID_Exception("Assertion failed for object - Vendor_PO_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Catches Open failures and other types.
                throw new PPDB_DAL_Exists_Vendor_PO_ID_Exception("Assertion failed for object - Vendor_PO_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 1 gives Exists and status 0 gives DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Reports whether Vendor_PO_Item_Status_ID exists.
        /// </summary>
        public static Assertion_Check Exists_Vendor_PO_Item_Status_ID(Int32 Vendor_PO_Item_Status_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // Forwards the key unchanged and returns the status.
                ret_val = Assert_Exists_Vendor_PO_Item_Status_ID(MyConn, null, Vendor_PO_Item_Status_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // The server error path for Vendor_PO_Item_Status_ID.
                throw new PPDB_DAL_Exists_Vendor_PO_Item_Status_ID_Exception("Assertion failed for object - Vendor_PO_Item_Status_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Vendor_PO_Item_Status_ID_Exception("Assertion failed for object - Vendor_PO_Item_Status_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                throw new PPDB_DAL_Exists_Vendor_PO_Item_Status_ID_Exception("Assertion failed for object - Vendor_PO_Item_Status_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 1 returns Exists and status 0 returns DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Reports whether Vendor_Type_ID exists.
        /// </summary>
        public static Assertion_Check Exists_Vendor_Type_ID(Int32 Vendor_Type_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // A non-query call through MyConn.
                ret_val = Assert_Exists_Vendor_Type_ID(MyConn, null, Vendor_Type_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // A server error, relabelled for Vendor_Type_ID.
                throw new PPDB_DAL_Exists_Vendor_Type_ID_Exception("Assertion failed for object - Vendor_Type_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Vendor_Type_ID_Exception("Assertion failed for object - Vendor_Type_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Catches untyped failures such as from Open.
                throw new PPDB_DAL_Exists_Vendor_Type_ID_Exception("Assertion failed for object - Vendor_Type_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 1 gives Exists and status 0 gives DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Reports whether Web_Company_ID exists.
        /// </summary>
        public static Assertion_Check Exists_Web_Company_ID(Int32 Web_Company_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // Forwards the key and returns the helper's status.
                ret_val = Assert_Exists_Web_Company_ID(MyConn, null, Web_Company_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // A server-side failure for Web_Company_ID.
                throw new PPDB_DAL_Exists_Web_Company_ID_Exception("Assertion failed for object - Web_Company_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Web_Company_ID_Exception("Assertion failed for object - Web_Company_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                throw new PPDB_DAL_Exists_Web_Company_ID_Exception("Assertion failed for object - Web_Company_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 1 gives Exists and status 0 gives DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Reports whether Web_Credit_Card_ID exists. Only the ID is sent; no other data goes to
        /// the procedure.
        /// </summary>
        public static Assertion_Check Exists_Web_Credit_Card_ID(Int32 Web_Credit_Card_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // A non-query call through the helper.
                ret_val = Assert_Exists_Web_Credit_Card_ID(MyConn, null, Web_Credit_Card_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // A server error for Web_Credit_Card_ID.
                throw new PPDB_DAL_Exists_Web_Credit_Card_ID_Exception("Assertion failed for object - Web_Credit_Card_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Web_Credit_Card_ID_Exception("Assertion failed for object - Web_Credit_Card_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Open failures and other untyped exceptions.
                throw new PPDB_DAL_Exists_Web_Credit_Card_ID_Exception("Assertion failed for object - Web_Credit_Card_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 1 returns Exists and status 0 returns DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Reports whether Web_Sales_Company_ID exists.
        /// </summary>
        public static Assertion_Check Exists_Web_Sales_Company_ID(Int32 Web_Sales_Company_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // Forwards the key unchanged.
                ret_val = Assert_Exists_Web_Sales_Company_ID(MyConn, null, Web_Sales_Company_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // The server error path for Web_Sales_Company_ID.
                throw new PPDB_DAL_Exists_Web_Sales_Company_ID_Exception("Assertion failed for object - Web_Sales_Company_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Web_Sales_Company_ID_Exception("Assertion failed for object - Web_Sales_Company_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                throw new PPDB_DAL_Exists_Web_Sales_Company_ID_Exception("Assertion failed for object - Web_Sales_Company_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 1 gives Exists and status 0 gives DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Reports whether Web_Sales_Region_ID exists.
        /// </summary>
        public static Assertion_Check Exists_Web_Sales_Region_ID(Int32 Web_Sales_Region_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // Returns the procedure's status via MyConn.
                ret_val = Assert_Exists_Web_Sales_Region_ID(MyConn, null, Web_Sales_Region_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // A server error, relabelled for Web_Sales_Region_ID.
                throw new PPDB_DAL_Exists_Web_Sales_Region_ID_Exception("Assertion failed for object - Web_Sales_Region_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Web_Sales_Region_ID_Exception("Assertion failed for object - Web_Sales_Region_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Catches Open failures and other types.
                throw new PPDB_DAL_Exists_Web_Sales_Region_ID_Exception("Assertion failed for object - Web_Sales_Region_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 1 gives Exists and status -1 gives DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Reports whether Web_Sales_Rep_ID exists.
        /// </summary>
        public static Assertion_Check Exists_Web_Sales_Rep_ID(Int32 Web_Sales_Rep_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // A non-query call through the helper.
                ret_val = Assert_Exists_Web_Sales_Rep_ID(MyConn, null, Web_Sales_Rep_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // A server error for Web_Sales_Rep_ID.
                throw new PPDB_DAL_Exists_Web_Sales_Rep_ID_Exception("Assertion failed for object - Web_Sales_Rep_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Web_Sales_Rep_ID_Exception("Assertion failed for object - Web_Sales_Rep_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                throw new PPDB_DAL_Exists_Web_Sales_Rep_ID_Exception("Assertion failed for object - Web_Sales_Rep_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 1 returns Exists and status 0 returns DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Reports whether Web_Session_ID exists, using an Int32 key.
        /// </summary>
        public static Assertion_Check Exists_Web_Session_ID(Int32 Web_Session_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // Forwards the key unchanged.
                ret_val = Assert_Exists_Web_Session_ID(MyConn, null, Web_Session_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // The server error path for Web_Session_ID.
                throw new PPDB_DAL_Exists_Web_Session_ID_Exception("Assertion failed for object - Web_Session_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Web_Session_ID_Exception("Assertion failed for object - Web_Session_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Catches untyped failures such as from Open.
                throw new PPDB_DAL_Exists_Web_Session_ID_Exception("Assertion failed for object - Web_Session_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 1 gives Exists and status 0 gives DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Reports whether Web_Shopping_Cart_ID exists.
        /// </summary>
        public static Assertion_Check Exists_Web_Shopping_Cart_ID(Int32 Web_Shopping_Cart_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // Returns the helper's status.
                ret_val = Assert_Exists_Web_Shopping_Cart_ID(MyConn, null, Web_Shopping_Cart_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // A server error for Web_Shopping_Cart_ID.
                throw new PPDB_DAL_Exists_Web_Shopping_Cart_ID_Exception("Assertion failed for object - Web_Shopping_Cart_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Web_Shopping_Cart_ID_Exception("Assertion failed for object - Web_Shopping_Cart_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                throw new PPDB_DAL_Exists_Web_Shopping_Cart_ID_Exception("Assertion failed for object - Web_Shopping_Cart_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 1 returns Exists and status 0 returns DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// Reports whether Web_User_ID exists. Every failure leaves as
        /// PPDB_DAL_Exists_Web_User_ID_Exception.
        /// </summary>
        public static Assertion_Check Exists_Web_User_ID(Int32 Web_User_ID)
        {
            Int32 ret_val = 0;
            try
            {
                // A non-query call through MyConn.
                ret_val = Assert_Exists_Web_User_ID(MyConn, null, Web_User_ID);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception PPDB_DAL_SQL_E)
            {
                // A server error, relabelled for Web_User_ID.
                throw new PPDB_DAL_Exists_Web_User_ID_Exception("Assertion failed for object - Web_User_ID - due to a sql exception..." + PPDB_DAL_SQL_E.Message.ToString());
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception PPDB_DAL_UNKNOWN_SQL_E)
            {
                throw new PPDB_DAL_Exists_Web_User_ID_Exception("Assertion failed for object - Web_User_ID - due to an sql unknown exception..." + PPDB_DAL_UNKNOWN_SQL_E.Message.ToString());
            }
            catch (Exception UE)
            {
                // Catches Open failures and any other untyped exception.
                throw new PPDB_DAL_Exists_Web_User_ID_Exception("Assertion failed for object - Web_User_ID - due to an unknown exception..." + UE.Message.ToString());
            }

            // For example, status 1 gives Exists, while 0 and negative statuses give DoesNotExist.
            if (ret_val < 1)
                return Assertion_Check.DoesNotExist;
            else
                return Assertion_Check.Exists;

        }
        /// <summary>
        /// This one connection is shared by every check in the class. Each check opens it, runs its
        /// procedure and closes it again, and each refuses to start unless the connection is
        /// Closed, so checks run one at a time. A check that begins while another still holds the
        /// connection open gets an ArgumentException, which the public method then reports as an
        /// unknown exception. A check whose procedure fails closes the connection before it
        /// throws. Connect Timeout=30 limits the wait for Open to 30 seconds.
        /// </summary>
        static private System.Data.SqlClient.SqlConnection MyConn = new System.Data.SqlClient.SqlConnection("user id=sa;password=<password>;initial catalog=PPDB;data source=127.0.0.1\\PPDB;Connect Timeout=30");
        static private System.Data.DataTable MyTable = new System.Data.DataTable();
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Standard_Pack_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Standard_Pack_ID)
        {
            // Starts at 0 and is used twice: first as the value written into @RETURN_VALUE, then
            // to hold the status read back after execution.
            Int32 ret_val = 0;
            // Stays null unless the connection passes the Closed test. The else branch throws
            // before any command is built.
            System.Data.SqlClient.SqlCommand command = null;
            // This test comes before the State test, because reading State through a null
            // reference would raise NullReferenceException instead of this ArgumentException.
            if (connection == null)
            {
                // Each public check in this class passes MyConn, which is set when the class
                // loads, so from here this guard protects the helper contract rather than a normal
                // path.
                throw new ArgumentException("The connection object cannot be null");
            }
            // Any state other than Closed, whether Open, Connecting, Executing, Fetching or
            // Broken, goes to the else branch and throws without touching the connection.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // Open sits outside the inner try. A login or network failure here therefore
                // escapes as a raw exception, not as one of the PPDB_DAL wrappers, and the
                // caller's last catch reports it as unknown.
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Standard_Pack_ID", connection);
                // In StoredProcedure mode the command text is taken as a procedure name and
                // parameters are bound by name. Both the procedure name and @Standard_Pack_ID must
                // match the database's declaration.
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // With ReturnValue direction, the provider copies the integer passed to the
                // procedure's RETURN statement into this parameter. SQL Server return statuses are
                // always int, which matches SqlDbType.Int.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                // This 0 is never sent. A ReturnValue parameter carries data only from the server
                // back to the client, and execution overwrites it.
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Standard_Pack_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Standard_Pack_ID"].Direction = System.Data.ParameterDirection.Input;
                // The key is passed as it is, with no range check; for example, Standard_Pack_ID
                // 42 is sent as @Standard_Pack_ID = 42.
                command.Parameters["@Standard_Pack_ID"].Value = Standard_Pack_ID;
                // Every public check in this class passes null for table, so execution continues
                // in the else branch below.
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        // ExecuteNonQuery runs the procedure to completion and discards any rows
                        // it selects. Only the return status is used.
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        // Closing before the rethrow puts the shared connection back to Closed, so
                        // the next check is not refused by the State test above.
                        connection.Close();
                        // The PPDB_DAL_SQL_Exception type is what lets the public wrapper's first
                        // catch pick the "sql exception" wording.
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        // Handles failures other than SqlException during execution. It closes the
                        // connection first for the same reason as the catch above.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                // This is the success-path close. The provider has already filled @RETURN_VALUE
                // when ExecuteNonQuery returned, so the value can still be read on the command
                // after the connection closes.
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                // For example, a procedure ending with RETURN 1 makes this 1, which
                // Exists_Standard_Pack_ID maps to Exists.
                return ret_val;
            }
            else
            {
                // Nothing is closed here because this call never opened the connection. Whoever
                // holds it open keeps it in that state.
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Pickup_Status_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Pickup_Status_ID)
        {
            // Holds 0 until the command has run; after that it holds the procedure's return
            // status.
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            // Requiring Closed means this helper owns the connection for the whole call: it opens
            // it, runs the procedure and closes it itself.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Pickup_Status_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // The server writes the procedure's RETURN value into this parameter once the call
                // completes.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Pickup_Status_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Pickup_Status_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Pickup_Status_ID 7 is sent as @Pickup_Status_ID = 7. The name must
                // match the procedure's parameter because binding is by name.
                command.Parameters["@Pickup_Status_ID"].Value = Pickup_Status_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        // Blocks until the procedure finishes. An error the procedure raises
                        // arrives in the catch just below as SqlException.
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        // Close comes before the new exception, so the shared connection stays
                        // Closed for the next check even though this one failed.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                return ret_val;
            }
            else
            {
                // The connection is left exactly as it was found, since this call did not open it.
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Address_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Address_ID)
        {
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            // Runs before the State test, so a null argument fails with a clear ArgumentException
            // instead of a NullReferenceException.
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // If Open throws, nothing below runs and the exception propagates unwrapped. The
                // general catch in Exists_Address_ID then picks it up.
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Address_ID", connection);
                // The procedure name is the command text, so a procedure with exactly that name
                // must exist in the connected database, or execution raises SqlException.
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Address_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Address_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Address_ID 150 goes out as @Address_ID = 150, with no check on the
                // client side.
                command.Parameters["@Address_ID"].Value = Address_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        // Closes on this path too, so both catch blocks leave the shared
                        // connection reusable.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                // Returns the raw status. Turning it into Exists or DoesNotExist is left to
                // Exists_Address_ID.
                return ret_val;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Archive_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Archive_ID)
        {
            // Written into @RETURN_VALUE as a seed, then overwritten by the status read back after
            // the call.
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            // Only a fully Closed connection is accepted, so the helper always starts from a known
            // state and closes the connection again before it returns normally.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Archive_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // Setting the direction makes the provider read the procedure's RETURN status into
                // this parameter instead of sending a value.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Archive_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Archive_ID"].Direction = System.Data.ParameterDirection.Input;
                command.Parameters["@Archive_ID"].Value = Archive_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        // Runs as a non-query because the result is the return status alone. Rows
                        // the procedure selects, if any, are not read.
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        // Closes the connection for non-SqlException failures too, matching the
                        // SqlException catch above.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                return ret_val;
            }
            else
            {
                // Thrown without closing, because the connection belongs to whichever call already
                // opened it.
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Bid_Template_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Bid_Template_ID)
        {
            Int32 ret_val = 0;
            // Assigned only inside the Closed branch. The else branch throws before a command is
            // ever built.
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // Opening here rather than in the caller keeps the connection open only for the
                // span of one procedure call.
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Bid_Template_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                // Any value written to a ReturnValue parameter is replaced after execution, so the
                // 0 here has no effect on the server.
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Bid_Template_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Bid_Template_ID"].Direction = System.Data.ParameterDirection.Input;
                // Binds the caller's key by name to @Bid_Template_ID; for example, 12 is sent as
                // 12.
                command.Parameters["@Bid_Template_ID"].Value = Bid_Template_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        // An error raised by the procedure arrives here as SqlException and is
                        // handled in the first catch.
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                // This close and the two in the catch blocks cover the normal end and both failure
                // paths of ExecuteNonQuery.
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                return ret_val;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Broker_Action_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Broker_Action_ID)
        {
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            // Rejects a missing connection with ArgumentException. The public wrapper reports that
            // as an unknown exception.
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            // Requiring Closed means the helper decides when the connection opens and closes. It
            // never reuses an already open one.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Broker_Action_ID", connection);
                // The command text is a procedure name, not SQL text, and the server resolves it.
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Broker_Action_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Broker_Action_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Broker_Action_ID 3 is sent as @Broker_Action_ID = 3.
                command.Parameters["@Broker_Action_ID"].Value = Broker_Action_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        // Closes the connection first so the failure does not leave MyConn open
                        // and cause the following checks to be refused.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                // Handed back unchanged. Exists_Broker_Action_ID applies the threshold of 1.
                return ret_val;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Broker_Default_Status_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Broker_Default_Status_ID)
        {
            // Holds 0 until the command has run; after that it holds the procedure's return
            // status.
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            // The else branch is taken when the connection is anything but Closed. It throws
            // without changing the connection.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Broker_Default_Status_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // Marks this slot to receive the procedure's RETURN value after the call.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Broker_Default_Status_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Broker_Default_Status_ID"].Direction = System.Data.ParameterDirection.Input;
                // The key is bound by name. If the procedure's parameter had a different name, the
                // server would reject the call with a SqlException.
                command.Parameters["@Broker_Default_Status_ID"].Value = Broker_Default_Status_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        // Runs the procedure and waits for it. Errors come back as SqlException
                        // and are handled just below.
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                // Reached only after a successful execute. Both failure paths closed the
                // connection themselves and have already thrown.
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                return ret_val;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Broker_Fee_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Broker_Fee_ID)
        {
            Int32 ret_val = 0;
            // Built only after the connection is open. The command lives for this single call.
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // Open can wait up to the connection's timeout. A failure here propagates
                // unwrapped to the caller's general catch.
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Broker_Fee_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                // The provider overwrites this after execution, and the value set here is not
                // sent.
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Broker_Fee_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Broker_Fee_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Broker_Fee_ID 99 is sent as @Broker_Fee_ID = 99.
                command.Parameters["@Broker_Fee_ID"].Value = Broker_Fee_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        // Closing before throwing keeps the shared connection usable for the next
                        // check.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                return ret_val;
            }
            else
            {
                // Throws without closing, because this call did not open the connection it found
                // open.
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Broker_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Broker_ID)
        {
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            // Checked before State, since reading State on a null reference would fail with a less
            // helpful exception.
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // Each call opens MyConn afresh, and nothing stays open between checks.
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Broker_ID", connection);
                // This setting makes the command text be treated as a procedure name.
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Broker_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Broker_ID"].Direction = System.Data.ParameterDirection.Input;
                // Sends Broker_ID as @Broker_ID; for example, 5 becomes @Broker_ID = 5.
                command.Parameters["@Broker_ID"].Value = Broker_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        // Runs the procedure. Result rows, if the procedure produces any, are not
                        // read.
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                // Exists_Broker_ID, the caller, turns this raw status into Exists or DoesNotExist.
                return ret_val;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Broker_Product_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Broker_Product_ID)
        {
            // Used as the seed written into @RETURN_VALUE and as the value finally returned.
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            // Accepts only Closed. From then on the helper owns the connection until it closes it.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Broker_Product_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // Return statuses are int on SQL Server, so SqlDbType.Int covers the whole range.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Broker_Product_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Broker_Product_ID"].Direction = System.Data.ParameterDirection.Input;
                // Binds by name, so the procedure must declare @Broker_Product_ID.
                command.Parameters["@Broker_Product_ID"].Value = Broker_Product_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        // Closed first, then rethrown as PPDB_DAL_SQL_Exception with the server
                        // message appended.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                // After success the connection closes before the status is read. The value is
                // already on the parameter.
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                return ret_val;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Broker_Shipping_Address_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Broker_Shipping_Address_ID)
        {
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            // A null connection is rejected with ArgumentException before anything else happens.
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // Opened here and closed on each way out of ExecuteNonQuery below.
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Broker_Shipping_Address_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                // A placeholder only. ReturnValue parameters are filled by the server, not sent to
                // it.
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Broker_Shipping_Address_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Broker_Shipping_Address_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Broker_Shipping_Address_ID 8 is sent as @Broker_Shipping_Address_ID
                // = 8.
                command.Parameters["@Broker_Shipping_Address_ID"].Value = Broker_Shipping_Address_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        // For a non-SqlException during execution, this closes the connection and
                        // then rethrows as the unknown SQL type.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                return ret_val;
            }
            else
            {
                // Leaves the open connection alone, since only the call that opened it closes it.
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Contact_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Contact_ID)
        {
            Int32 ret_val = 0;
            // Null until the connection is confirmed Closed and then opened.
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            // The State test makes the helper refuse to run on a connection it did not open.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Contact_ID", connection);
                // The procedure name must match a procedure in the connected database, or
                // execution raises SqlException.
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Contact_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Contact_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Contact_ID 21 is sent as @Contact_ID = 21.
                command.Parameters["@Contact_ID"].Value = Contact_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        // Running as a non-query is enough because the answer travels in the
                        // return status.
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                // The raw status. Exists_Contact_ID compares it with 1.
                return ret_val;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Credit_Memo_Status_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Credit_Memo_Status_ID)
        {
            // Starts at 0, is written into the return parameter, then is replaced by the server's
            // status.
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            // Only a Closed connection passes, so the helper never runs inside another check's
            // open connection.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Credit_Memo_Status_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // With ReturnValue direction, the server writes the procedure's RETURN status
                // here.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Credit_Memo_Status_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Credit_Memo_Status_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Credit_Memo_Status_ID 2 is sent as @Credit_Memo_Status_ID = 2.
                command.Parameters["@Credit_Memo_Status_ID"].Value = Credit_Memo_Status_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        // Closing before the rethrow keeps the shared connection in the Closed
                        // state that later checks require.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                return ret_val;
            }
            else
            {
                // The connection found open is left as it is, since this call did not open it.
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Customer_Billing_Address_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Address_ID)
        {
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            // Only Closed passes. The helper then opens, runs and closes the connection itself.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Customer_Billing_Address_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                // The parameter name here is @Address_ID, not @Customer_Billing_Address_ID. It
                // must match what the Assert_Exists_Customer_Billing_Address_ID procedure
                // declares, because binding is by name.
                command.Parameters.Add("@Address_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Address_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, a billing address key of 40 is sent as @Address_ID = 40.
                command.Parameters["@Address_ID"].Value = Address_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        // Errors from the procedure, including one about an unknown parameter
                        // name, arrive here as SqlException.
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                // Closed on success, before the status is read from the parameter.
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                return ret_val;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Customer_Group_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Customer_Group_ID)
        {
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            // A null connection stops the call here with ArgumentException.
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // Open failures escape as they are, because Open sits outside the inner try.
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Customer_Group_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // The server fills this parameter with the procedure's RETURN value.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Customer_Group_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Customer_Group_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Customer_Group_ID 14 is sent as @Customer_Group_ID = 14.
                command.Parameters["@Customer_Group_ID"].Value = Customer_Group_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        // Also closes for any other exception, then throws the unknown SQL type.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                return ret_val;
            }
            else
            {
                // No close on this path, because the connection was already open when this call
                // arrived.
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Customer_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Customer_ID)
        {
            // Holds the seed for the return status and then the status itself.
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            // Rejects a connection in any state other than Closed.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Customer_ID", connection);
                // In stored-procedure mode the command text is a procedure name.
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Customer_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Customer_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Customer_ID 1001 is sent as @Customer_ID = 1001.
                command.Parameters["@Customer_ID"].Value = Customer_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        // Waits for the procedure to finish. Its return status is then on
                        // @RETURN_VALUE.
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                // Hands the raw status back to Exists_Customer_ID.
                return ret_val;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Customer_Invoice_Item_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Customer_Invoice_Item_ID)
        {
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            // The null guard comes first, so State is never read on null.
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // Outside the inner try, so an open failure propagates without the PPDB_DAL
                // wrappers.
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Customer_Invoice_Item_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                // The server ignores this value. The ReturnValue parameter is only filled on the
                // way back.
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Customer_Invoice_Item_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Customer_Invoice_Item_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Customer_Invoice_Item_ID 300 goes out as @Customer_Invoice_Item_ID
                // = 300.
                command.Parameters["@Customer_Invoice_Item_ID"].Value = Customer_Invoice_Item_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        // Closes first so the next check sees Closed.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                // The success-path close. The status is read after it.
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                return ret_val;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Customer_Invoice_Object_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Customer_Invoice_Object_ID)
        {
            Int32 ret_val = 0;
            // Remains null on the else path, where no command is needed.
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            // Requires Closed so that this call controls the whole time the connection is open.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Customer_Invoice_Object_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // The procedure's RETURN status lands here.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Customer_Invoice_Object_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Customer_Invoice_Object_ID"].Direction = System.Data.ParameterDirection.Input;
                // Bound by name as @Customer_Invoice_Object_ID.
                command.Parameters["@Customer_Invoice_Object_ID"].Value = Customer_Invoice_Object_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        // The non-SqlException path, which closes the connection before
                        // rethrowing.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                // The caller decides Exists at a status of 1 or more.
                return ret_val;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Customer_Product_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Customer_Product_ID)
        {
            // Stays 0 until execution completes.
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // The connection is opened for each call and closed on the paths below.
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Customer_Product_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                // A placeholder only, since the server supplies the value.
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Customer_Product_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Customer_Product_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Customer_Product_ID 55 is sent as @Customer_Product_ID = 55.
                command.Parameters["@Customer_Product_ID"].Value = Customer_Product_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        // Runs as a non-query because only the return status matters.
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                return ret_val;
            }
            else
            {
                // Leaves an open connection untouched.
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Customer_Product_Packs_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Customer_Product_Packs_ID)
        {
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            // Throws ArgumentException for a null connection.
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            // Closed is the only accepted state.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Customer_Product_Packs_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // ReturnValue direction makes this parameter receive the RETURN status.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Customer_Product_Packs_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Customer_Product_Packs_ID"].Direction = System.Data.ParameterDirection.Input;
                // Sent as @Customer_Product_Packs_ID, and binding is by name.
                command.Parameters["@Customer_Product_Packs_ID"].Value = Customer_Product_Packs_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        // The connection is closed before the SQL exception is rethrown.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                // Returns the raw status.
                return ret_val;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Customer_Ship_To_Address_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Customer_Ship_To_Address_ID)
        {
            Int32 ret_val = 0;
            // Created only in the Closed branch.
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // Open failures propagate unwrapped.
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Customer_Ship_To_Address_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                // The server ignores this value.
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Customer_Ship_To_Address_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Customer_Ship_To_Address_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, 17 is sent as @Customer_Ship_To_Address_ID = 17.
                command.Parameters["@Customer_Ship_To_Address_ID"].Value = Customer_Ship_To_Address_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        // Closes the connection, then rethrows as the unknown SQL type.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                return ret_val;
            }
            else
            {
                // Thrown without closing, since this call did not open the connection.
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Customer_Type_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Customer_Type_ID)
        {
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            // The null check comes first so the State property is never read on null.
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // Opens the shared connection for this one procedure call.
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Customer_Type_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // The procedure's RETURN status is copied into this parameter after execution.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Customer_Type_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Customer_Type_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Customer_Type_ID 2 is sent as @Customer_Type_ID = 2.
                command.Parameters["@Customer_Type_ID"].Value = Customer_Type_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        // Non-SqlException failures also close the connection before the rethrow.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                // Raw status. Exists_Customer_Type_ID maps 1 and above to Exists.
                return ret_val;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Food_Non_Food_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Food_Non_Food_ID)
        {
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            // Rejects a null connection with ArgumentException.
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            // Refuses to run unless the connection is Closed, so it never shares an open
            // connection with another check.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Food_Non_Food_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // The server fills this parameter with the RETURN value.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Food_Non_Food_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Food_Non_Food_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Food_Non_Food_ID 1 is sent as @Food_Non_Food_ID = 1.
                command.Parameters["@Food_Non_Food_ID"].Value = Food_Non_Food_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        // Closes before rethrowing so the shared connection can be opened by the
                        // next check.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                return ret_val;
            }
            else
            {
                // Leaves the connection's state as it was found.
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Help_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Help_ID)
        {
            Int32 ret_val = 0;
            // Stays null if the connection is not Closed.
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // Open is not inside the inner try, so its failure propagates without the PPDB_DAL
                // wrappers.
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Help_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                // A placeholder that the server overwrites.
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Help_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Help_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Help_ID 9 is sent as @Help_ID = 9.
                command.Parameters["@Help_ID"].Value = Help_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        // The connection is closed first, then the SQL exception is rethrown.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                // Returns the raw status to Exists_Help_ID.
                return ret_val;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Inventory_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Inventory_ID)
        {
            // Seed for the return parameter, later overwritten with the status.
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            // Only Closed passes, so the helper controls the open and the close.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Inventory_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // ReturnValue direction marks this as the slot for the procedure's RETURN status.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Inventory_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Inventory_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Inventory_ID 250 is sent as @Inventory_ID = 250.
                command.Parameters["@Inventory_ID"].Value = Inventory_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        // Closes the connection for any other execution failure as well.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                return ret_val;
            }
            else
            {
                // Thrown without closing, since another call holds the connection open.
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Invoice_Note_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Invoice_Note_ID)
        {
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                // A null connection yields ArgumentException.
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // Opened just before the command is built and closed again on each exit from
                // ExecuteNonQuery.
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Invoice_Note_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                // Not sent. The server provides this value.
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Invoice_Note_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Invoice_Note_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Invoice_Note_ID 33 is sent as @Invoice_Note_ID = 33.
                command.Parameters["@Invoice_Note_ID"].Value = Invoice_Note_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        // Executes the procedure and waits. A server error surfaces as
                        // SqlException.
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                // The normal close after a successful execute.
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                return ret_val;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Invoice_Status_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Invoice_Status_ID)
        {
            // Holds 0, then the returned status.
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            // Any state other than Closed leads to the else branch.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Invoice_Status_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // Receives the procedure's RETURN value after the call.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Invoice_Status_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Invoice_Status_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Invoice_Status_ID 4 is sent as @Invoice_Status_ID = 4.
                command.Parameters["@Invoice_Status_ID"].Value = Invoice_Status_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        // Closes before throwing the unknown SQL exception.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                return ret_val;
            }
            else
            {
                // Nothing is closed, since this call did not open the connection.
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Keyword_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Keyword_ID)
        {
            Int32 ret_val = 0;
            // Built only after the connection is open.
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            // A connection must be Closed before the helper will open it.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Keyword_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // With this direction, the parameter carries the procedure's RETURN status back.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Keyword_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Keyword_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Keyword_ID 70 is sent as @Keyword_ID = 70.
                command.Parameters["@Keyword_ID"].Value = Keyword_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        // Closes first so MyConn is usable for the next check.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                // The raw status, mapped by Exists_Keyword_ID.
                return ret_val;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Master_Bid_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Master_Bid_ID)
        {
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            // The null guard runs before the State read.
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            // Only Closed connections are used.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Master_Bid_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // Marks the parameter that receives the RETURN status.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Master_Bid_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Master_Bid_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Master_Bid_ID 12 is sent as @Master_Bid_ID = 12.
                command.Parameters["@Master_Bid_ID"].Value = Master_Bid_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        // The connection is closed before the wrapped SQL exception is thrown.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                return ret_val;
            }
            else
            {
                // Leaves an open connection alone.
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_PO_Note_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 PO_Note_ID)
        {
            // Seed, then the result holder.
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // The connection is opened here for this call only.
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_PO_Note_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                // A placeholder. The server writes the real value.
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@PO_Note_ID", System.Data.SqlDbType.Int);
                command.Parameters["@PO_Note_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, PO_Note_ID 6 is sent as @PO_Note_ID = 6.
                command.Parameters["@PO_Note_ID"].Value = PO_Note_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        // Also closes when execution fails with a non-SqlException.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                // Returns the status to Exists_PO_Note_ID.
                return ret_val;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Product_Portion_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Product_Portion_ID)
        {
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                // Rejects a null connection.
                throw new ArgumentException("The connection object cannot be null");
            }
            // Continues only if the connection is Closed.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Product_Portion_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // The procedure's RETURN value is read back into this parameter.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Product_Portion_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Product_Portion_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Product_Portion_ID 11 is sent as @Product_Portion_ID = 11.
                command.Parameters["@Product_Portion_ID"].Value = Product_Portion_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        // Closes before the SQL exception is rethrown.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                // The success-path close, before the status is read.
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                return ret_val;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Storage_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Storage_ID)
        {
            // Starts at 0 and ends as the returned status.
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // Open failures escape unwrapped because Open is outside the inner try.
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Storage_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // Marks the parameter that receives the RETURN status.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Storage_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Storage_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Storage_ID 3 is sent as @Storage_ID = 3.
                command.Parameters["@Storage_ID"].Value = Storage_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        // Closes on the non-SqlException path as well.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                return ret_val;
            }
            else
            {
                // The connection is not closed here, since this call never opened it.
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_System_Settings_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 System_Settings_ID)
        {
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            // ArgumentException is thrown when no connection is given.
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            // Only a Closed connection lets the helper proceed.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_System_Settings_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                // The server ignores this value.
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@System_Settings_ID", System.Data.SqlDbType.Int);
                command.Parameters["@System_Settings_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, System_Settings_ID 1 is sent as @System_Settings_ID = 1.
                command.Parameters["@System_Settings_ID"].Value = System_Settings_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        // Closes before rethrowing as PPDB_DAL_SQL_Exception.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                // The raw status goes to Exists_System_Settings_ID.
                return ret_val;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_System_User_Group_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 System_User_Group_ID)
        {
            Int32 ret_val = 0;
            // Null unless the connection is Closed and opened.
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // Opened for this single procedure call.
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_System_User_Group_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // Marks the parameter that receives the procedure's RETURN value.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@System_User_Group_ID", System.Data.SqlDbType.Int);
                command.Parameters["@System_User_Group_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, System_User_Group_ID 5 is sent as @System_User_Group_ID = 5.
                command.Parameters["@System_User_Group_ID"].Value = System_User_Group_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        // Closes before throwing the unknown SQL type.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                return ret_val;
            }
            else
            {
                // Thrown without touching the open connection.
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_System_User_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 System_User_ID)
        {
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            // The null check comes before the State read.
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            // Continues only for a Closed connection.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_System_User_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                // A placeholder only. The server supplies the return status.
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@System_User_ID", System.Data.SqlDbType.Int);
                command.Parameters["@System_User_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, System_User_ID 18 is sent as @System_User_ID = 18.
                command.Parameters["@System_User_ID"].Value = System_User_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        // Closes first, then wraps the SqlException.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                // The normal-path close. The status is read afterwards.
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                return ret_val;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Tax_Center_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Tax_Center_ID)
        {
            // The seed for the return parameter, then the result.
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            // Any state but Closed is refused.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Tax_Center_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // Receives the RETURN status after execution.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Tax_Center_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Tax_Center_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Tax_Center_ID 2 is sent as @Tax_Center_ID = 2.
                command.Parameters["@Tax_Center_ID"].Value = Tax_Center_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        // Closes on the non-SqlException path too.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                return ret_val;
            }
            else
            {
                // Leaves the connection as it was found.
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Term_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Term_ID)
        {
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            // Rejects a null connection.
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // Opened for this one call only.
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Term_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // This parameter carries the RETURN status back from the server.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Term_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Term_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Term_ID 30 is sent as @Term_ID = 30.
                command.Parameters["@Term_ID"].Value = Term_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        // Closes before rethrowing.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                // Returns the raw status to Exists_Term_ID.
                return ret_val;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Vendor_Bid_Collection_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 w_Vendor_Bid_Collection_ID)
        {
            // Seed, then the returned status.
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            // Only Closed is accepted.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Vendor_Bid_Collection_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // Marks the slot for the procedure's RETURN value.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                // The SQL name @Vendor_Bid_Coll_ID differs from the C# names and must match the
                // Assert_Exists_Vendor_Bid_Collection_ID procedure's declaration exactly, since
                // binding is by name.
                command.Parameters.Add("@Vendor_Bid_Coll_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Vendor_Bid_Coll_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, a w_Vendor_Bid_Collection_ID of 8 is sent as @Vendor_Bid_Coll_ID =
                // 8.
                command.Parameters["@Vendor_Bid_Coll_ID"].Value = w_Vendor_Bid_Collection_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        // Closes before rethrowing.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                return ret_val;
            }
            else
            {
                // Thrown without closing.
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Vendor_Group_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Vendor_Group_ID)
        {
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            // A null connection throws ArgumentException.
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // Open is outside the inner try, so its failures escape unwrapped.
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Vendor_Group_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // Receives the procedure's RETURN status.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Vendor_Group_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Vendor_Group_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Vendor_Group_ID 4 is sent as @Vendor_Group_ID = 4.
                command.Parameters["@Vendor_Group_ID"].Value = Vendor_Group_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        // Closes before the unknown SQL exception is thrown.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                // The raw status goes back to Exists_Vendor_Group_ID.
                return ret_val;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Vendor_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Vendor_ID)
        {
            Int32 ret_val = 0;
            // Stays null outside the Closed branch.
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            // A connection that is not Closed is refused.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Vendor_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                // A placeholder. The server provides the value.
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Vendor_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Vendor_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Vendor_ID 77 is sent as @Vendor_ID = 77.
                command.Parameters["@Vendor_ID"].Value = Vendor_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        // Closes first so the shared connection stays usable.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                return ret_val;
            }
            else
            {
                // Leaves the open connection untouched.
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Vendor_PO_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Vendor_PO_ID)
        {
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                // The null guard runs before the State read.
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // Opened for this call and closed on every exit from ExecuteNonQuery.
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Vendor_PO_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // This parameter brings back the RETURN status.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Vendor_PO_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Vendor_PO_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Vendor_PO_ID 500 is sent as @Vendor_PO_ID = 500.
                command.Parameters["@Vendor_PO_ID"].Value = Vendor_PO_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        // Runs as a non-query. Any rows the procedure selects are not read.
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                // Returns the raw status.
                return ret_val;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Vendor_PO_Item_Status_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Vendor_PO_Item_Status_ID)
        {
            // Seed, then the status.
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            // Only Closed passes.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Vendor_PO_Item_Status_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // Receives the procedure's RETURN value.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Vendor_PO_Item_Status_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Vendor_PO_Item_Status_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Vendor_PO_Item_Status_ID 2 is sent as @Vendor_PO_Item_Status_ID =
                // 2.
                command.Parameters["@Vendor_PO_Item_Status_ID"].Value = Vendor_PO_Item_Status_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        // Closes on the non-SqlException path too.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                return ret_val;
            }
            else
            {
                // Nothing is closed on this path.
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Vendor_Type_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Vendor_Type_ID)
        {
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            // Rejects a null connection.
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // Opened just before the command is built.
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Vendor_Type_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                // Not sent. The server fills it.
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Vendor_Type_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Vendor_Type_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Vendor_Type_ID 1 is sent as @Vendor_Type_ID = 1.
                command.Parameters["@Vendor_Type_ID"].Value = Vendor_Type_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        // Closes before rethrowing.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                // Returns the raw status to Exists_Vendor_Type_ID.
                return ret_val;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Web_Company_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Web_Company_ID)
        {
            Int32 ret_val = 0;
            // Built only in the Closed branch.
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            // Any state but Closed is refused.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Web_Company_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // Receives the RETURN status after execution.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Web_Company_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Web_Company_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Web_Company_ID 60 is sent as @Web_Company_ID = 60.
                command.Parameters["@Web_Company_ID"].Value = Web_Company_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        // Closes on the non-SqlException path.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                return ret_val;
            }
            else
            {
                // Thrown without closing.
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Web_Credit_Card_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Web_Credit_Card_ID)
        {
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            // Guards against a null connection.
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // Open failures escape unwrapped.
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Web_Credit_Card_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // Marks the return-status slot.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Web_Credit_Card_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Web_Credit_Card_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Web_Credit_Card_ID 4 is sent as @Web_Credit_Card_ID = 4.
                command.Parameters["@Web_Credit_Card_ID"].Value = Web_Credit_Card_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        // Closes before rethrowing.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                // Returns the raw status.
                return ret_val;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Web_Sales_Company_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Web_Sales_Company_ID)
        {
            // Seed, then the result.
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            // Only Closed passes.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Web_Sales_Company_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // Receives the procedure's RETURN value.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Web_Sales_Company_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Web_Sales_Company_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Web_Sales_Company_ID 3 is sent as @Web_Sales_Company_ID = 3.
                command.Parameters["@Web_Sales_Company_ID"].Value = Web_Sales_Company_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        // Closes on the unknown path too.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                return ret_val;
            }
            else
            {
                // Leaves the open connection alone.
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Web_Sales_Region_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Web_Sales_Region_ID)
        {
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            // Rejects a null connection.
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // Opened for this call only.
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Web_Sales_Region_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                // A placeholder that the server overwrites.
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Web_Sales_Region_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Web_Sales_Region_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Web_Sales_Region_ID 9 is sent as @Web_Sales_Region_ID = 9.
                command.Parameters["@Web_Sales_Region_ID"].Value = Web_Sales_Region_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        // Closes before rethrowing.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                // Returns the raw status.
                return ret_val;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Web_Sales_Rep_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Web_Sales_Rep_ID)
        {
            Int32 ret_val = 0;
            // Null outside the Closed branch.
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            // Only Closed is accepted.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Web_Sales_Rep_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // Receives the RETURN status.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Web_Sales_Rep_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Web_Sales_Rep_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Web_Sales_Rep_ID 12 is sent as @Web_Sales_Rep_ID = 12.
                command.Parameters["@Web_Sales_Rep_ID"].Value = Web_Sales_Rep_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        // Closes on the non-SqlException path.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                return ret_val;
            }
            else
            {
                // Thrown without closing.
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Web_Session_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Web_Session_ID)
        {
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            // Guards against a null connection.
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // Open failures propagate unwrapped.
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Web_Session_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // Marks the slot for the RETURN status.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Web_Session_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Web_Session_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Web_Session_ID 1000 is sent as @Web_Session_ID = 1000.
                command.Parameters["@Web_Session_ID"].Value = Web_Session_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        // Closes before rethrowing.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                // Returns the raw status.
                return ret_val;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Web_Shopping_Cart_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Web_Shopping_Cart_ID)
        {
            // Seed, then the status.
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            // Only Closed passes.
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Web_Shopping_Cart_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // Receives the procedure's RETURN value.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Web_Shopping_Cart_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Web_Shopping_Cart_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Web_Shopping_Cart_ID 42 is sent as @Web_Shopping_Cart_ID = 42.
                command.Parameters["@Web_Shopping_Cart_ID"].Value = Web_Shopping_Cart_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        // Closes on the unknown path too.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                return ret_val;
            }
            else
            {
                // Leaves the open connection untouched.
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
        /* Checks if Data Exists and returns the number of matches */
        static int Assert_Exists_Web_User_ID(System.Data.SqlClient.SqlConnection connection, System.Data.DataTable table, Int32 Web_User_ID)
        {
            Int32 ret_val = 0;
            System.Data.SqlClient.SqlCommand command = null;
            // Rejects a null connection before State is read.
            if (connection == null)
            {
                throw new ArgumentException("The connection object cannot be null");
            }
            if (connection.State == System.Data.ConnectionState.Closed)
            {
                // Opened for this one call and closed on each exit from ExecuteNonQuery.
                connection.Open();
                /* Execute DataSet */
                command = new System.Data.SqlClient.SqlCommand("Assert_Exists_Web_User_ID", connection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
                // Receives the RETURN status after execution.
                command.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
                command.Parameters["@RETURN_VALUE"].Value = ret_val;
                command.Parameters.Add("@Web_User_ID", System.Data.SqlDbType.Int);
                command.Parameters["@Web_User_ID"].Direction = System.Data.ParameterDirection.Input;
                // For example, Web_User_ID 5 is sent as @Web_User_ID = 5.
                command.Parameters["@Web_User_ID"].Value = Web_User_ID;
                if (table != null)
                {
                    command.ExecuteReader();
                }
                else
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException QLE)
                    {
                        // Closes first so the next check finds MyConn Closed.
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + QLE.Message.ToString());
                    }
                    catch (Exception UE)
                    {
                        connection.Close();
                        throw new PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + UE.Message.ToString());
                    }
                }
                connection.Close();
                /* retrieve OutPut Result if one is expected */
                ret_val = (Int32)command.Parameters["@RETURN_VALUE"].Value;
                // Hands the raw status to Exists_Web_User_ID, which compares it with 1.
                return ret_val;
            }
            else
            {
                throw new ArgumentException("The connection must be closed when calling this method.");
            }
        }
    }
}
