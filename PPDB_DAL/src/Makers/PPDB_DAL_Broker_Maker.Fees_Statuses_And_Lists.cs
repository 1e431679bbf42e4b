using System;
using System.Text;
using System.Reflection;
using PPDB_DAL.Enums;
using PPDB_DAL.Exceptions.Debug.Assertion;
using PPDB_DAL.Exceptions.Misc;
using PPDB_DAL.Structs.Insert_Return_Objects.Broker;
using PPDB_DAL.Debug.Assertion;


namespace PPDB_DAL.Makers
{
    public partial class PPDB_DAL_Broker_Maker
    {
        /// <summary>
        /// This method creates a floating fee for an existing broker and returns the new fee id in
        /// Broker_Fee. If the broker is missing or cannot be checked, it throws the general
        /// assertion exception. If the insert fails, it throws the floating-fee exception.
        /// </summary>
        public Create_Broker_Floating_Fee_Return_Structure Construct_Floating_Broker_Fee(Int32 Broker_ID, String Fee_Name, String Fee_Description, Decimal Rate)
        {
            //all data layer enumerated methods do not quite completely verify if the data layer code be compromised.. because the I used ref structures & such 
            //you may pass bad values by reference and the problem he could just temper with the structure prior to calling the data validation assertion
            //the proper way is not relying on the enumerated method to check BUT I do anyway inside of the try/catch
            Int32 new_fee_id = 0;
            // ret only ever receives text just before a throw, so on the returning path it is
            // always empty.
            StringBuilder ret = new StringBuilder();
            // The return structure starts with default values and is filled only after the insert
            // succeeds.
            Create_Broker_Floating_Fee_Return_Structure ebffees_rs = new Create_Broker_Floating_Fee_Return_Structure();


            try
            {
                // The broker must exist before anything is inserted. A DoesNotExist result sends
                // control to the label at the end of the method, so no insert is attempted for an
                // unknown Broker_ID.
                if (Data_Integrity_Checker.Exists_Broker_ID(Broker_ID) == Assertion_Check.DoesNotExist)
                {
                    goto Data_Assertion_Checks_Failed;
                }
            }
            catch (PPDB_DAL_Exists_Broker_ID_Exception)
            {
                // A failure inside the existence check is treated the same as a missing broker.
                // The caller then gets the general assertion exception, not the checker's own
                // exception type.
                goto Data_Assertion_Checks_Failed;
            }
            catch (Exception)
            {
                // This catch covers every other exception thrown by the checker, so any error in
                // the check also ends at the assertion label. The more specific catch must stay
                // above this one, because C# rejects a catch for a derived type placed after a
                // catch for Exception.
                goto Data_Assertion_Checks_Failed;
            }


            try
            {
                // null is passed as the transaction argument, and the open connection MyConn is
                // used for the insert.
                new_fee_id = insert_Floating_Broker_Fees_1(MyConn, null, Broker_ID,
                     Fee_Name, Fee_Description, Rate);

                // The identifier is stored in the return structure before it is checked for a
                // negative value. If the check below throws, the structure is never returned, so
                // the caller never sees a negative id.
                ebffees_rs.Broker_Fee = new_fee_id;

            }
            catch (PPDB_DAL_SQL_Exception xc)
            {
                // Both SQL exception types are rewrapped in the fee-specific exception with a "SQL
                // Exception Encountered." prefix. Only the inner message text is carried over into
                // the new exception.
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Floating_Broker_Fees_Exception("SQL Exception Encountered. - " + xc.Message.ToString());
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception xc2)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Floating_Broker_Fees_Exception("SQL Exception Encountered. - " + xc2.Message.ToString());
            }
            catch (Exception xc3)
            {
                // Any other exception gets the "General Exception Encountered." prefix. This catch
                // has to stay after the two SQL catches, or those catches would never be reached.
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Floating_Broker_Fees_Exception("General Exception Encountered. - " + xc3.Message.ToString());
            }
            // A negative identifier from the insert is treated as a failed insert, and this method
            // throws. Zero and every positive value pass through and are returned as the new id.
            if (new_fee_id < 0)
            {
                ret.Append("1");
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Floating_Broker_Fees_Exception("Unable to insert the floating broker fee into the system. The Transaction was rolled back.");
            }

            // ret is empty here, so the message returned to the caller is "".
            ebffees_rs.Return_Message = ret.ToString();
            return ebffees_rs;

        //put code at the bottom of all techniques in this maker
        //for creating data assertions checkers to verify that the parameters passed to the maker are
        //actually valid for use by the maker. This is a premeasure b/c ADO.Net if a garbage value
        //is passed will throw an attribute null type of exception
        Data_Assertion_Checks_Failed:
            throw new PPDB_DAL_General_Assertion_Failure_Exception(
                               "General Assertion Error. One or more of the parameters you passed " +
                               "to this method as database record identifiers is not valid. " +
                               "Assertion Failed in method:" + 
                               MethodBase.GetCurrentMethod().ToString());
        }



        /// <summary>
        /// Rate is a String here, while Construct_Floating_Broker_Fee takes a Decimal. The value is
        /// handed to insert_Tax_Centers_1 exactly as it is given, and this method does not parse
        /// it.
        /// </summary>
        public Create_Broker_Tax_Center_Return_Structure Construct_Tax_Center(Int32 Broker_ID, String Tax_Center_Name, String Tax_Center_Description, String Rate)
        {
            //all data layer enumerated methods do not quite completely verify if the data layer code be compromised.. because the I used ref structures & such 
            //you may pass bad values by reference and the problem he could just temper with the structure prior to calling the data validation assertion
            //the proper way is not relying on the enumerated method to check BUT I do anyway inside of the try/catch
            Int32 new_fee_id = 0;
            StringBuilder ret = new StringBuilder();
            Create_Broker_Tax_Center_Return_Structure ebffees_rs = new Create_Broker_Tax_Center_Return_Structure();


            try
            {
                // As in the fee method, an unknown broker or any failure in the check goes to the
                // assertion label, and nothing is inserted.
                if (Data_Integrity_Checker.Exists_Broker_ID(Broker_ID) == Assertion_Check.DoesNotExist)
                {
                    goto Data_Assertion_Checks_Failed;
                }
            }
            catch (PPDB_DAL_Exists_Broker_ID_Exception)
            {
                goto Data_Assertion_Checks_Failed;
            }
            catch (Exception)
            {
                goto Data_Assertion_Checks_Failed;
            }


            try
            {
                // As in the fee method, null is passed as the transaction argument and MyConn is
                // used for the insert. The returned identifier is reported in the Tax_Center
                // field.
                new_fee_id = insert_Tax_Centers_1(MyConn, null, Broker_ID,
                     Tax_Center_Name, Tax_Center_Description, Rate);

                ebffees_rs.Tax_Center = new_fee_id;

            }
            catch (PPDB_DAL_SQL_Exception xc)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Tax_Centers_Exception("SQL Exception Encountered. - " + xc.Message.ToString());
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception xc2)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Tax_Centers_Exception("SQL Exception Encountered. - " + xc2.Message.ToString());
            }
            catch (Exception xc3)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Tax_Centers_Exception("General Exception Encountered. - " + xc3.Message.ToString());
            }
            // A negative identifier means the insert failed, and the caller gets the tax-center
            // exception. Zero is not treated as a failure.
            if (new_fee_id < 0)
            {
                ret.Append("1");
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Tax_Centers_Exception("Unable to insert the tax center into the system. The Transaction was rolled back.");
            }

            ebffees_rs.Return_Message = ret.ToString();
            return ebffees_rs;

        //put code at the bottom of all techniques in this maker
        //for creating data assertions checkers to verify that the parameters passed to the maker are
        //actually valid for use by the maker. This is a premeasure b/c ADO.Net if a garbage value
        //is passed will throw an attribute null type of exception
        Data_Assertion_Checks_Failed:
            throw new PPDB_DAL_General_Assertion_Failure_Exception(
                               "General Assertion Error. One or more of the parameters you passed " +
                               "to this method as database record identifiers is not valid. " +
                               "Assertion Failed in method:" +
                               MethodBase.GetCurrentMethod().ToString());
        }


        //BROKER INSERT OPERATIONS INSERT
        public Create_Broker_Invoice_PO_Status_Return_Structure Construct_Invoice_PO_Status(Int32 Broker_ID, String Status_Name)
        {
            //all data layer enumerated methods do not quite completely verify if the data layer code be compromised.. because the I used ref structures & such 
            //you may pass bad values by reference and the problem he could just temper with the structure prior to calling the data validation assertion
            //the proper way is not relying on the enumerated method to check BUT I do anyway inside of the try/catch
            Int32 new_fee_id = 0;
            StringBuilder ret = new StringBuilder();
            Create_Broker_Invoice_PO_Status_Return_Structure ebffees_rs = new Create_Broker_Invoice_PO_Status_Return_Structure();

            try
            {
                // An unknown broker, or any exception from the check, ends at the assertion label
                // before the insert runs.
                if (Data_Integrity_Checker.Exists_Broker_ID(Broker_ID) == Assertion_Check.DoesNotExist)
                {
                    goto Data_Assertion_Checks_Failed;
                }
            }
            catch (PPDB_DAL_Exists_Broker_ID_Exception)
            {
                goto Data_Assertion_Checks_Failed;
            }
            catch (Exception)
            {
                goto Data_Assertion_Checks_Failed;
            }


            try
            {
                // Broker_ID is passed before Status_Name here. The new identifier goes into the
                // Invoice_Status field.
                new_fee_id = insert_Invoice_Status_1(MyConn, null, Broker_ID,
                     Status_Name);

                ebffees_rs.Invoice_Status = new_fee_id;

            }
            catch (PPDB_DAL_SQL_Exception xc)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Invoice_Status_Exception("SQL Exception Encountered. - " + xc.Message.ToString());
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception xc2)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Invoice_Status_Exception("SQL Exception Encountered. - " + xc2.Message.ToString());
            }
            catch (Exception xc3)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Invoice_Status_Exception("General Exception Encountered. - " + xc3.Message.ToString());
            }
            // A negative identifier raises the invoice status exception. Any other value is
            // returned to the caller.
            if (new_fee_id < 0)
            {
                ret.Append("1");
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Invoice_Status_Exception("Unable to insert the invoice/po into the system. The Transaction was rolled back.");
            }

            ebffees_rs.Return_Message = ret.ToString();
            return ebffees_rs;

        //put code at the bottom of all techniques in this maker
        //for creating data assertions checkers to verify that the parameters passed to the maker are
        //actually valid for use by the maker. This is a premeasure b/c ADO.Net if a garbage value
        //is passed will throw an attribute null type of exception
        Data_Assertion_Checks_Failed:
            throw new PPDB_DAL_General_Assertion_Failure_Exception(
                               "General Assertion Error. One or more of the parameters you passed " +
                               "to this method as database record identifiers is not valid. " +
                               "Assertion Failed in method:" +
                               MethodBase.GetCurrentMethod().ToString());
        }

        /// <summary>
        /// This method creates a credit memo status for an existing broker. Its failures follow the
        /// same rules as the other Construct_ methods in this maker.
        /// </summary>
        public Create_Broker_Credit_Memo_Status_Return_Structure Construct_Credit_Memo_Status(Int32 Broker_ID, String Status_Name)
        {
            //all data layer enumerated methods do not quite completely verify if the data layer code be compromised.. because the I used ref structures & such 
            //you may pass bad values by reference and the problem he could just temper with the structure prior to calling the data validation assertion
            //the proper way is not relying on the enumerated method to check BUT I do anyway inside of the try/catch
            Int32 new_fee_id = 0;
            StringBuilder ret = new StringBuilder();
            Create_Broker_Credit_Memo_Status_Return_Structure ebffees_rs = new Create_Broker_Credit_Memo_Status_Return_Structure();

            try
            {
                // An unknown broker, or any exception from the check, ends at the assertion label
                // before the insert runs.
                if (Data_Integrity_Checker.Exists_Broker_ID(Broker_ID) == Assertion_Check.DoesNotExist)
                {
                    goto Data_Assertion_Checks_Failed;
                }
            }
            catch (PPDB_DAL_Exists_Broker_ID_Exception)
            {
                goto Data_Assertion_Checks_Failed;
            }
            catch (Exception)
            {
                goto Data_Assertion_Checks_Failed;
            }


            try
            {
                // The new identifier from this insert is reported in the Credit_Memo field.
                new_fee_id = insert_Credit_Memo_Status_1(MyConn, null, Broker_ID,
                     Status_Name);

                ebffees_rs.Credit_Memo = new_fee_id;

            }
            catch (PPDB_DAL_SQL_Exception xc)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Credit_Memo_Status_Exception("SQL Exception Encountered. - " + xc.Message.ToString());
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception xc2)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Credit_Memo_Status_Exception("SQL Exception Encountered. - " + xc2.Message.ToString());
            }
            catch (Exception xc3)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Credit_Memo_Status_Exception("General Exception Encountered. - " + xc3.Message.ToString());
            }
            // A negative identifier raises the credit memo status exception. Any other value is
            // returned.
            if (new_fee_id < 0)
            {
                ret.Append("1");
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Credit_Memo_Status_Exception("Unable to insert the credit memo status into the system. The Transaction was rolled back.");
            }

            ebffees_rs.Return_Message = ret.ToString();
            return ebffees_rs;

        //put code at the bottom of all techniques in this maker
        //for creating data assertions checkers to verify that the parameters passed to the maker are
        //actually valid for use by the maker. This is a premeasure b/c ADO.Net if a garbage value
        //is passed will throw an attribute null type of exception
        Data_Assertion_Checks_Failed:
            throw new PPDB_DAL_General_Assertion_Failure_Exception(
                               "General Assertion Error. One or more of the parameters you passed " +
                               "to this method as database record identifiers is not valid. " +
                               "Assertion Failed in method:" +
                               MethodBase.GetCurrentMethod().ToString());
        }


        /// <summary>
        /// This method creates a pickup status for an existing broker. Its failures follow the same
        /// rules as the other Construct_ methods in this maker.
        /// </summary>
        public Create_Broker_Pickup_Status_Return_Structure Construct_Pickup_Status(Int32 Broker_ID, String Status_Name)
        {
            //all data layer enumerated methods do not quite completely verify if the data layer code be compromised.. because the I used ref structures & such 
            //you may pass bad values by reference and the problem he could just temper with the structure prior to calling the data validation assertion
            //the proper way is not relying on the enumerated method to check BUT I do anyway inside of the try/catch
            Int32 new_fee_id = 0;
            StringBuilder ret = new StringBuilder();
            Create_Broker_Pickup_Status_Return_Structure ebffees_rs = new Create_Broker_Pickup_Status_Return_Structure();

            try
            {
                // An unknown broker, or any exception from the check, ends at the assertion label
                // before the insert runs.
                if (Data_Integrity_Checker.Exists_Broker_ID(Broker_ID) == Assertion_Check.DoesNotExist)
                {
                    goto Data_Assertion_Checks_Failed;
                }
            }
            catch (PPDB_DAL_Exists_Broker_ID_Exception)
            {
                goto Data_Assertion_Checks_Failed;
            }
            catch (Exception)
            {
                goto Data_Assertion_Checks_Failed;
            }


            try
            {
                // The new identifier from this insert is reported in the Pickup field.
                new_fee_id = insert_Pickup_Status_1(MyConn, null, Broker_ID,
                     Status_Name);

                ebffees_rs.Pickup = new_fee_id;

            }
            catch (PPDB_DAL_SQL_Exception xc)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Pickup_Status_Exception("SQL Exception Encountered. - " + xc.Message.ToString());
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception xc2)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Pickup_Status_Exception("SQL Exception Encountered. - " + xc2.Message.ToString());
            }
            catch (Exception xc3)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Pickup_Status_Exception("General Exception Encountered. - " + xc3.Message.ToString());
            }
            // A negative identifier raises the pickup status exception. Any other value is
            // returned.
            if (new_fee_id < 0)
            {
                ret.Append("1");
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Pickup_Status_Exception("Unable to insert the pickup status into the system. The Transaction was rolled back.");
            }

            ebffees_rs.Return_Message = ret.ToString();
            return ebffees_rs;

        //put code at the bottom of all techniques in this maker
        //for creating data assertions checkers to verify that the parameters passed to the maker are
        //actually valid for use by the maker. This is a premeasure b/c ADO.Net if a garbage value
        //is passed will throw an attribute null type of exception
        Data_Assertion_Checks_Failed:
            throw new PPDB_DAL_General_Assertion_Failure_Exception(
                               "General Assertion Error. One or more of the parameters you passed " +
                               "to this method as database record identifiers is not valid. " +
                               "Assertion Failed in method:" +
                               MethodBase.GetCurrentMethod().ToString());
        }


        /// <summary>
        /// This method creates a vendor PO item status for an existing broker. The insert call
        /// below uses a different argument order from the other methods.
        /// </summary>
        public Create_Broker_PO_Item_Status_Return_Structure Construct_PO_Item_Status(Int32 Broker_ID, String Status_Name)
        {
            //all data layer enumerated methods do not quite completely verify if the data layer code be compromised.. because the I used ref structures & such 
            //you may pass bad values by reference and the problem he could just temper with the structure prior to calling the data validation assertion
            //the proper way is not relying on the enumerated method to check BUT I do anyway inside of the try/catch
            Int32 new_fee_id = 0;
            StringBuilder ret = new StringBuilder();
            Create_Broker_PO_Item_Status_Return_Structure ebffees_rs = new Create_Broker_PO_Item_Status_Return_Structure();

            try
            {
                // An unknown broker, or any exception from the check, ends at the assertion label
                // before the insert runs.
                if (Data_Integrity_Checker.Exists_Broker_ID(Broker_ID) == Assertion_Check.DoesNotExist)
                {
                    goto Data_Assertion_Checks_Failed;
                }
            }
            catch (PPDB_DAL_Exists_Broker_ID_Exception)
            {
                goto Data_Assertion_Checks_Failed;
            }
            catch (Exception)
            {
                goto Data_Assertion_Checks_Failed;
            }


            try
            {
                // Status_Name comes before Broker_ID here, unlike every other insert in this maker
                // where Broker_ID follows the transaction argument. Keep this order if the call is
                // edited, because swapping the two will not match the insert method's parameter
                // list.
                new_fee_id = insert_Vendor_PO_Item_Status_1(MyConn, null, Status_Name,
                     Broker_ID);

                // The new identifier from this insert is reported in the PO_Item field.
                ebffees_rs.PO_Item = new_fee_id;

            }
            catch (PPDB_DAL_SQL_Exception xc)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Vendor_PO_Item_Status_Exception("SQL Exception Encountered. - " + xc.Message.ToString());
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception xc2)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Vendor_PO_Item_Status_Exception("SQL Exception Encountered. - " + xc2.Message.ToString());
            }
            catch (Exception xc3)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Vendor_PO_Item_Status_Exception("General Exception Encountered. - " + xc3.Message.ToString());
            }
            // A negative identifier raises the vendor PO item status exception. Any other value is
            // returned.
            if (new_fee_id < 0)
            {
                ret.Append("1");
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Vendor_PO_Item_Status_Exception("Unable to insert the vendor po item into the system. The Transaction was rolled back.");
            }

            ebffees_rs.Return_Message = ret.ToString();
            return ebffees_rs;

        //put code at the bottom of all techniques in this maker
        //for creating data assertions checkers to verify that the parameters passed to the maker are
        //actually valid for use by the maker. This is a premeasure b/c ADO.Net if a garbage value
        //is passed will throw an attribute null type of exception
        Data_Assertion_Checks_Failed:
            throw new PPDB_DAL_General_Assertion_Failure_Exception(
                               "General Assertion Error. One or more of the parameters you passed " +
                               "to this method as database record identifiers is not valid. " +
                               "Assertion Failed in method:" +
                               MethodBase.GetCurrentMethod().ToString());
        }


        public Create_Broker_Terms_Return_Structure Construct_Terms(Int32 Days, Int32 Broker_ID, String Short_Name, String Description,
            Int32 Discount_Days, Int32 Discount_Percentage)
        {
            //all data layer enumerated methods do not quite completely verify if the data layer code be compromised.. because the I used ref structures & such 
            //you may pass bad values by reference and the problem he could just temper with the structure prior to calling the data validation assertion
            //the proper way is not relying on the enumerated method to check BUT I do anyway inside of the try/catch
            Int32 new_fee_id = 0;
            StringBuilder ret = new StringBuilder();
            Create_Broker_Terms_Return_Structure ebffees_rs = new Create_Broker_Terms_Return_Structure();

            try
            {
                // An unknown broker, or any exception from the check, ends at the assertion label
                // before the insert runs.
                if (Data_Integrity_Checker.Exists_Broker_ID(Broker_ID) == Assertion_Check.DoesNotExist)
                {
                    goto Data_Assertion_Checks_Failed;
                }
            }
            catch (PPDB_DAL_Exists_Broker_ID_Exception)
            {
                goto Data_Assertion_Checks_Failed;
            }
            catch (Exception)
            {
                goto Data_Assertion_Checks_Failed;
            }


            try
            {
                // Days comes before Broker_ID in both this method's signature and this insert
                // call. Callers and edits must keep Days, Broker_ID, Short_Name, Description,
                // Discount_Days and Discount_Percentage in exactly this order.
                new_fee_id = insert_Terms_1(MyConn, null, Days, Broker_ID, Short_Name, Description, Discount_Days, Discount_Percentage);

                // The new identifier from this insert is reported in the Term field.
                ebffees_rs.Term = new_fee_id;

            }
            catch (PPDB_DAL_SQL_Exception xc)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Terms_Exception("SQL Exception Encountered. - " + xc.Message.ToString());
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception xc2)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Terms_Exception("SQL Exception Encountered. - " + xc2.Message.ToString());
            }
            catch (Exception xc3)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Terms_Exception("General Exception Encountered. - " + xc3.Message.ToString());
            }
            // A negative identifier raises the terms exception. Any other value is returned.
            if (new_fee_id < 0)
            {
                ret.Append("1");
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Terms_Exception("Unable to insert the terms into the system. The Transaction was rolled back.");
            }

            ebffees_rs.Return_Message = ret.ToString();
            return ebffees_rs;

        //put code at the bottom of all techniques in this maker
        //for creating data assertions checkers to verify that the parameters passed to the maker are
        //actually valid for use by the maker. This is a premeasure b/c ADO.Net if a garbage value
        //is passed will throw an attribute null type of exception
        Data_Assertion_Checks_Failed:
            throw new PPDB_DAL_General_Assertion_Failure_Exception(
                               "General Assertion Error. One or more of the parameters you passed " +
                               "to this method as database record identifiers is not valid. " +
                               "Assertion Failed in method:" +
                               MethodBase.GetCurrentMethod().ToString());
        }


        /// <summary>
        /// This method creates a storage type for an existing broker. Its failures follow the same
        /// rules as the other Construct_ methods in this maker.
        /// </summary>
        public Create_Broker_Storage_Type_Return_Structure Construct_Storage_Type(Int32 Broker_ID, String Storage_Name)
        {

            //all data layer enumerated methods do not quite completely verify if the data layer code be compromised.. because the I used ref structures & such 
            //you may pass bad values by reference and the problem he could just temper with the structure prior to calling the data validation assertion
            //the proper way is not relying on the enumerated method to check BUT I do anyway inside of the try/catch
            Int32 new_fee_id = 0;
            StringBuilder ret = new StringBuilder();
            Create_Broker_Storage_Type_Return_Structure ebffees_rs = new Create_Broker_Storage_Type_Return_Structure();

            try
            {
                // An unknown broker, or any exception from the check, ends at the assertion label
                // before the insert runs.
                if (Data_Integrity_Checker.Exists_Broker_ID(Broker_ID) == Assertion_Check.DoesNotExist)
                {
                    goto Data_Assertion_Checks_Failed;
                }
            }
            catch (PPDB_DAL_Exists_Broker_ID_Exception)
            {
                goto Data_Assertion_Checks_Failed;
            }
            catch (Exception)
            {
                goto Data_Assertion_Checks_Failed;
            }

            try
            {
                // The new identifier from this insert is reported in the Storage_Type field.
                new_fee_id = insert_Storage_Types_1(MyConn, null, Broker_ID, Storage_Name);

                ebffees_rs.Storage_Type = new_fee_id;

            }
            catch (PPDB_DAL_SQL_Exception xc)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Storage_Types_Exception("SQL Exception Encountered. - " + xc.Message.ToString());
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception xc2)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Storage_Types_Exception("SQL Exception Encountered. - " + xc2.Message.ToString());
            }
            catch (Exception xc3)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Storage_Types_Exception("General Exception Encountered. - " + xc3.Message.ToString());
            }
            // A negative identifier raises the storage types exception. Any other value is
            // returned.
            if (new_fee_id < 0)
            {
                ret.Append("1");
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Storage_Types_Exception("Unable to insert the storage type into the system. The Transaction was rolled back.");
            }

            ebffees_rs.Return_Message = ret.ToString();
            return ebffees_rs;

        //put code at the bottom of all techniques in this maker
        //for creating data assertions checkers to verify that the parameters passed to the maker are
        //actually valid for use by the maker. This is a premeasure b/c ADO.Net if a garbage value
        //is passed will throw an attribute null type of exception
        Data_Assertion_Checks_Failed:
            throw new PPDB_DAL_General_Assertion_Failure_Exception(
                               "General Assertion Error. One or more of the parameters you passed " +
                               "to this method as database record identifiers is not valid. " +
                               "Assertion Failed in method:" +
                               MethodBase.GetCurrentMethod().ToString());
        }


        /// <summary>
        /// This method creates an accounting center for an existing broker, with a name and a
        /// description.
        /// </summary>
        public Create_Broker_Accounting_Center_Return_Structure Construct_Accounting_Center(Int32 Broker_ID, String Accounting_Center_Name, String Accounting_Center_Description)
        {
            //all data layer enumerated methods do not quite completely verify if the data layer code be compromised.. because the I used ref structures & such 
            //you may pass bad values by reference and the problem he could just temper with the structure prior to calling the data validation assertion
            //the proper way is not relying on the enumerated method to check BUT I do anyway inside of the try/catch
            Int32 new_fee_id = 0;
            StringBuilder ret = new StringBuilder();
            Create_Broker_Accounting_Center_Return_Structure ebffees_rs = new Create_Broker_Accounting_Center_Return_Structure();

            try
            {
                // An unknown broker, or any exception from the check, ends at the assertion label
                // before the insert runs.
                if (Data_Integrity_Checker.Exists_Broker_ID(Broker_ID) == Assertion_Check.DoesNotExist)
                {
                    goto Data_Assertion_Checks_Failed;
                }
            }
            catch (PPDB_DAL_Exists_Broker_ID_Exception)
            {
                goto Data_Assertion_Checks_Failed;
            }
            catch (Exception)
            {
                goto Data_Assertion_Checks_Failed;
            }

            try
            {
                // The new identifier from this insert is reported in the Accounting_Center field.
                new_fee_id = insert_Accounting_Centers_1(MyConn, null, Broker_ID,
                    Accounting_Center_Name, Accounting_Center_Description);

                ebffees_rs.Accounting_Center = new_fee_id;

            }
            catch (PPDB_DAL_SQL_Exception xc)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Accounting_Centers_Exception("SQL Exception Encountered. - " + xc.Message.ToString());
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception xc2)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Accounting_Centers_Exception("SQL Exception Encountered. - " + xc2.Message.ToString());
            }
            catch (Exception xc3)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Accounting_Centers_Exception("General Exception Encountered. - " + xc3.Message.ToString());
            }
            // A negative identifier raises the accounting centers exception. Any other value is
            // returned.
            if (new_fee_id < 0)
            {
                ret.Append("1");
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Accounting_Centers_Exception("Unable to insert the accounting center into the system. The Transaction was rolled back.");
            }

            ebffees_rs.Return_Message = ret.ToString();
            return ebffees_rs;

        //put code at the bottom of all techniques in this maker
        //for creating data assertions checkers to verify that the parameters passed to the maker are
        //actually valid for use by the maker. This is a premeasure b/c ADO.Net if a garbage value
        //is passed will throw an attribute null type of exception
        Data_Assertion_Checks_Failed:
            throw new PPDB_DAL_General_Assertion_Failure_Exception(
                               "General Assertion Error. One or more of the parameters you passed " +
                               "to this method as database record identifiers is not valid. " +
                               "Assertion Failed in method:" +
                               MethodBase.GetCurrentMethod().ToString());
        }


        /// <summary>
        /// This method creates a food/non-food item type for an existing broker.
        /// </summary>
        public Create_Broker_Food_Non_Food_Types_Return_Structure Construct_Food_Non_Food_Item(Int32 Broker_ID, String Food_Non_Food_Name)
        {
            //all data layer enumerated methods do not quite completely verify if the data layer code be compromised.. because the I used ref structures & such 
            //you may pass bad values by reference and the problem he could just temper with the structure prior to calling the data validation assertion
            //the proper way is not relying on the enumerated method to check BUT I do anyway inside of the try/catch
            Int32 new_fee_id = 0;
            StringBuilder ret = new StringBuilder();
            Create_Broker_Food_Non_Food_Types_Return_Structure ebffees_rs = new Create_Broker_Food_Non_Food_Types_Return_Structure();

            try
            {
                // An unknown broker, or any exception from the check, ends at the assertion label
                // before the insert runs.
                if (Data_Integrity_Checker.Exists_Broker_ID(Broker_ID) == Assertion_Check.DoesNotExist)
                {
                    goto Data_Assertion_Checks_Failed;
                }
            }
            catch (PPDB_DAL_Exists_Broker_ID_Exception)
            {
                goto Data_Assertion_Checks_Failed;
            }
            catch (Exception)
            {
                goto Data_Assertion_Checks_Failed;
            }

            try
            {
                // The new identifier from this insert is reported in the Food_Non_Food_ID field.
                new_fee_id = insert_Food_Non_Food_Item_Types_1(MyConn, null, Broker_ID, Food_Non_Food_Name);

                ebffees_rs.Food_Non_Food_ID = new_fee_id;

            }
            catch (PPDB_DAL_SQL_Exception xc)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Food_Non_Food_Types_Exception("SQL Exception Encountered. - " + xc.Message.ToString());
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception xc2)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Food_Non_Food_Types_Exception("SQL Exception Encountered. - " + xc2.Message.ToString());
            }
            catch (Exception xc3)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Food_Non_Food_Types_Exception("General Exception Encountered. - " + xc3.Message.ToString());
            }
            // A negative identifier raises the food/non-food types exception. Any other value is
            // returned.
            if (new_fee_id < 0)
            {
                ret.Append("1");
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Food_Non_Food_Types_Exception("Unable to insert the food/non-food type into the system. The Transaction was rolled back.");
            }

            ebffees_rs.Return_Message = ret.ToString();
            return ebffees_rs;

        //put code at the bottom of all techniques in this maker
        //for creating data assertions checkers to verify that the parameters passed to the maker are
        //actually valid for use by the maker. This is a premeasure b/c ADO.Net if a garbage value
        //is passed will throw an attribute null type of exception
        Data_Assertion_Checks_Failed:
            throw new PPDB_DAL_General_Assertion_Failure_Exception(
                               "General Assertion Error. One or more of the parameters you passed " +
                               "to this method as database record identifiers is not valid. " +
                               "Assertion Failed in method:" +
                               MethodBase.GetCurrentMethod().ToString());
        }


        /// <summary>
        /// This method creates a standard pack for an existing broker.
        /// </summary>
        public Create_Broker_Standard_Pack_Return_Structure Construct_Standard_Pack(Int32 Broker_ID, String Pack_Name)
        {

            //all data layer enumerated methods do not quite completely verify if the data layer code be compromised.. because the I used ref structures & such 
            //you may pass bad values by reference and the problem he could just temper with the structure prior to calling the data validation assertion
            //the proper way is not relying on the enumerated method to check BUT I do anyway inside of the try/catch
            Int32 new_fee_id = 0;
            StringBuilder ret = new StringBuilder();
            Create_Broker_Standard_Pack_Return_Structure ebffees_rs = new Create_Broker_Standard_Pack_Return_Structure();

            try
            {
                // An unknown broker, or any exception from the check, ends at the assertion label
                // before the insert runs.
                if (Data_Integrity_Checker.Exists_Broker_ID(Broker_ID) == Assertion_Check.DoesNotExist)
                {
                    goto Data_Assertion_Checks_Failed;
                }
            }
            catch (PPDB_DAL_Exists_Broker_ID_Exception)
            {
                goto Data_Assertion_Checks_Failed;
            }
            catch (Exception)
            {
                goto Data_Assertion_Checks_Failed;
            }

            try
            {
                // The new identifier from this insert is reported in the Standard_Pack_ID field.
                new_fee_id = insert_Standard_Packs_1(MyConn, null, Broker_ID, Pack_Name);

                ebffees_rs.Standard_Pack_ID = new_fee_id;

            }
            catch (PPDB_DAL_SQL_Exception xc)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Standard_Pack_Exception("SQL Exception Encountered. - " + xc.Message.ToString());
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception xc2)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Standard_Pack_Exception("SQL Exception Encountered. - " + xc2.Message.ToString());
            }
            catch (Exception xc3)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Standard_Pack_Exception("General Exception Encountered. - " + xc3.Message.ToString());
            }
            // A negative identifier raises the standard pack exception. Any other value is
            // returned.
            if (new_fee_id < 0)
            {
                ret.Append("1");
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Standard_Pack_Exception("Unable to insert the standard pack into the system. The Transaction was rolled back.");
            }

            ebffees_rs.Return_Message = ret.ToString();
            return ebffees_rs;

        //put code at the bottom of all techniques in this maker
        //for creating data assertions checkers to verify that the parameters passed to the maker are
        //actually valid for use by the maker. This is a premeasure b/c ADO.Net if a garbage value
        //is passed will throw an attribute null type of exception
        Data_Assertion_Checks_Failed:
            throw new PPDB_DAL_General_Assertion_Failure_Exception(
                               "General Assertion Error. One or more of the parameters you passed " +
                               "to this method as database record identifiers is not valid. " +
                               "Assertion Failed in method:" +
                               MethodBase.GetCurrentMethod().ToString());
        }


        /// <summary>
        /// This method creates a bid template for an existing broker.
        /// </summary>
        public Create_Bid_Template_Return_Structure Construct_Bid_Template(Int32 Broker_ID, String Template_Name)
        {
            //all data layer enumerated methods do not quite completely verify if the data layer code be compromised.. because the I used ref structures & such 
            //you may pass bad values by reference and the problem he could just temper with the structure prior to calling the data validation assertion
            //the proper way is not relying on the enumerated method to check BUT I do anyway inside of the try/catch
            Int32 new_fee_id = 0;
            StringBuilder ret = new StringBuilder();
            Create_Bid_Template_Return_Structure ebffees_rs = new Create_Bid_Template_Return_Structure();

            try
            {
                // An unknown broker, or any exception from the check, ends at the assertion label
                // before the insert runs.
                if (Data_Integrity_Checker.Exists_Broker_ID(Broker_ID) == Assertion_Check.DoesNotExist)
                {
                    goto Data_Assertion_Checks_Failed;
                }
            }
            catch (PPDB_DAL_Exists_Broker_ID_Exception)
            {
                goto Data_Assertion_Checks_Failed;
            }
            catch (Exception)
            {
                goto Data_Assertion_Checks_Failed;
            }

            try
            {
                // The new identifier from this insert is reported in the Bid_Template_ID field.
                new_fee_id = insert_Bid_Template_1(MyConn, null, Broker_ID, Template_Name);

                ebffees_rs.Bid_Template_ID = new_fee_id;

            }
            catch (PPDB_DAL_SQL_Exception xc)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Bid_Template_Exception("SQL Exception Encountered. - " + xc.Message.ToString());
            }
            catch (PPDB_DAL_UNKNOWN_SQL_Exception xc2)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Bid_Template_Exception("SQL Exception Encountered. - " + xc2.Message.ToString());
            }
            catch (Exception xc3)
            {
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Bid_Template_Exception("General Exception Encountered. - " + xc3.Message.ToString());
            }
            // A negative identifier raises the bid template exception. Any other value is
            // returned.
            if (new_fee_id < 0)
            {
                ret.Append("1");
                throw new Exceptions.Insert.Broker.PPDB_DAL_Insert_Bid_Template_Exception("Unable to insert the bid template into the system. The Transaction was rolled back.");
            }

            ebffees_rs.Return_Message = ret.ToString();
            return ebffees_rs;

        //put code at the bottom of all techniques in this maker
        //for creating data assertions checkers to verify that the parameters passed to the maker are
        //actually valid for use by the maker. This is a premeasure b/c ADO.Net if a garbage value
        //is passed will throw an attribute null type of exception
        Data_Assertion_Checks_Failed:
            throw new PPDB_DAL_General_Assertion_Failure_Exception(
                               "General Assertion Error. One or more of the parameters you passed " +
                               "to this method as database record identifiers is not valid. " +
                               "Assertion Failed in method:" +
                               MethodBase.GetCurrentMethod().ToString());
        }




    }
}
