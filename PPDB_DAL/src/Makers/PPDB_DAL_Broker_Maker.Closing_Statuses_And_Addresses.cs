/*
 * Checks the IDs it is given and then writes broker records through the class's database helper
 * methods. Two methods set a received-PO-item status or a closed status on a broker default-status
 * record. The other two insert an address and then link it to a broker as a shipping or remittance
 * address. Every method follows the same steps: check each passed ID with Data_Integrity_Checker,
 * call the insert or update helpers on MyConn with null as the second argument, and turn failures
 * into broker-specific exceptions. The address methods must insert the address before the link,
 * because the link helper needs the new Address_ID.
 */
using System;
using System.Text;


using PPDB_DAL.Exceptions.Insert.Broker;

namespace PPDB_DAL.Makers
{
    /// <summary>
    /// Summary description for PPDB_DAL_Broker_Maker.
    /// </summary>
    public partial class PPDB_DAL_Broker_Maker
    {
        #region Public_Methods

        /// <summary>
        /// Sets the received PO item status on one broker default-status record after confirming
        /// that both IDs exist. It then returns a structure whose Return_Message is taken from
        /// my_build. Bad IDs surface as PPDB_DAL_General_Assertion_Failure_Exception. Failures in
        /// the update itself surface as PPDB_DAL_Update_Broker_Default_Status_Exception.
        /// </summary>
        public Structs.Insert_Return_Objects.Broker.Update_Broker_Default_Status_PO_Item_Received_Status_Return_Structure Update_Broker_Default_Status_PO_Item_Reveived(Int32 Broker_Default_Status_ID,
                                                                                                                                                                                      Int32 Received_PO_Item_Status_ID)
        {
            PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Default_Status_PO_Item_Received_Status_Return_Structure My_struct = new PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Default_Status_PO_Item_Received_Status_Return_Structure();
            StringBuilder my_build = new StringBuilder();

            // Each ID gets its own try block, so a checker that throws for this ID is treated the
            // same as the ID being absent. Both catch clauses, like the DoesNotExist test, jump to
            // Assertion_Failure.
            try
            {
                // Only DoesNotExist fails the check; any other Assertion_Check value lets
                // execution go on to the next check.
                if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Broker_Default_Status_ID(Broker_Default_Status_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
                { goto Assertion_Failure; }
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Broker_Default_Status_ID_Exception EEDS)
            { goto Assertion_Failure; }
            catch (System.Exception E)
            { goto Assertion_Failure; }

            try
            {
                // The received status ID must exist as a vendor PO item status ID. A bad broker
                // default-status ID has already left the method by this point, so this check never
                // runs in that case.
                if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Vendor_PO_Item_Status_ID(Received_PO_Item_Status_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
                { goto Assertion_Failure; }
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Vendor_PO_Item_Status_ID_Exception EEVPIS)
            { goto Assertion_Failure; }
            catch (System.Exception E)
            { goto Assertion_Failure; }


            // Runs only after both checks pass. The catches below go from the DAL's own SQL
            // exception types to System.Exception because C# rejects a catch clause that an
            // earlier, broader clause already covers.
            try
            {
                // Passes the class's MyConn connection and null as the second argument. The two
                // IDs name the record to change and the new received status.
                PPDB_DAL_update_Broker_Default_Status_PO_Items_Received_1(MyConn, null,
                                                                          Broker_Default_Status_ID,
                                                                          Received_PO_Item_Status_ID);



            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception SQL_E)
            {
                // The wrapper is built from the message string alone, so callers see the prefix
                // followed by the underlying error text, and the caught exception is not attached
                // to it.
                string ExceptionMessage = "SQL Exception Encountered. - " + SQL_E.Message.ToString();
                throw new PPDB_DAL_Update_Broker_Default_Status_Exception(ExceptionMessage);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception SQL_U_E)
            {
                // Unknown SQL errors get the same prefix as known ones, so the wrapper's message
                // does not tell the two apart.
                string ExceptionMessage = "SQL Exception Encountered. - " + SQL_U_E.Message.ToString();
                throw new PPDB_DAL_Update_Broker_Default_Status_Exception(ExceptionMessage);
            }
            catch (System.Exception E)
            {
                // Any other failure becomes the same wrapper type, with a "General Exception
                // Encountered." prefix instead.
                string ExceptionMessage = "General Exception Encountered. - " + E.Message.ToString();
                throw new PPDB_DAL_Update_Broker_Default_Status_Exception(ExceptionMessage);
            }


            // Reached only when the update helper returned without throwing.
            My_struct.Return_Message = my_build.ToString();
            return My_struct;
            // The label sits after the return, so it is entered only by a goto from the check
            // blocks. GetCurrentMethod supplies this method's signature text, including its Int32
            // parameter types, to name it in the message.
            Assertion_Failure:
            throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());

        }

        /// <summary>
        /// Follows the same check, update and wrap steps as the received-status method, but stores
        /// a closed status ID on the broker default-status record through the closed-status helper.
        /// </summary>
        public Structs.Insert_Return_Objects.Broker.Update_Broker_Default_Status_Closed_Status_Return_Structure Update_Broker_Default_Status_Closed(Int32 Broker_Default_Status_ID,
                                                                                                                                                     Int32 Closed_Status_ID)
        {
            PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Default_Status_Closed_Status_Return_Structure My_struct = new PPDB_DAL.Structs.Insert_Return_Objects.Broker.Update_Broker_Default_Status_Closed_Status_Return_Structure();
            StringBuilder my_build = new StringBuilder();

            try
            {
                if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Broker_Default_Status_ID(Broker_Default_Status_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
                { goto Assertion_Failure; }
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Broker_Default_Status_ID_Exception EEDS)
            { goto Assertion_Failure; }
            catch (System.Exception E)
            { goto Assertion_Failure; }

            try
            {
                // The closed status must exist as an invoice status ID, whereas the
                // received-status method checks against vendor PO item status IDs.
                if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Invoice_Status_ID(Closed_Status_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
                { goto Assertion_Failure; }
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Invoice_Status_ID_Exception EEIS)
            { goto Assertion_Failure; }
            catch (System.Exception E)
            { goto Assertion_Failure; }


            try
            {
                // Same connection and null second argument as the received-status update; only the
                // helper and the second ID differ.
                PPDB_DAL_update_Broker_Default_Status_Closed_Status_1(MyConn, null,
                                                                          Broker_Default_Status_ID,
                                                                          Closed_Status_ID);



            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception SQL_E)
            {
                string ExceptionMessage = "SQL Exception Encountered. - " + SQL_E.Message.ToString();
                // Both update methods throw PPDB_DAL_Update_Broker_Default_Status_Exception, so
                // the exception type alone does not show which of the two failed; only the message
                // carries the underlying error.
                throw new PPDB_DAL_Update_Broker_Default_Status_Exception(ExceptionMessage);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception SQL_U_E)
            {
                string ExceptionMessage = "SQL Exception Encountered. - " + SQL_U_E.Message.ToString();
                throw new PPDB_DAL_Update_Broker_Default_Status_Exception(ExceptionMessage);
            }
            catch (System.Exception E)
            {
                string ExceptionMessage = "General Exception Encountered. - " + E.Message.ToString();
                throw new PPDB_DAL_Update_Broker_Default_Status_Exception(ExceptionMessage);
            }


            // Reached only when the closed-status update returned without throwing.
            My_struct.Return_Message = my_build.ToString();
            return My_struct;
            // Entered only by a goto from the two check blocks above.
            Assertion_Failure:
            throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());

        }

        /// <summary>
        /// Inserts an address and then a broker shipping address row that ties Broker_ID to it.
        /// Both new IDs are returned in the structure. Only Broker_ID is checked; the address
        /// fields go to insert_Address_1 exactly as passed, with no checks in this method.
        /// </summary>
        public Structs.Insert_Return_Objects.Broker.Create_Broker_Shipping_Address_Return_Structure Construct_Broker_Shipping_Address(Int32 Broker_ID,
                                                                                                                                    Int32 Street_Number,
                                                                                                                                    String Street_Name,
                                                                                                                                    String Sub_Address,
                                                                                                                                    String City,
                                                                                                                                    String State,
                                                                                                                                    Int32 Postal_Code,
                                                                                                                                    Int32 Sub_Postal_Code,
                                                                                                                                    String Country,
                                                                                                                                    String Notes,
                                                                                                                                    String Title)
        {

            // Both start at zero, and each is overwritten by its insert helper's return value
            // before any test reads it.
            Int32 Address_ID = 0;
            Int32 Broker_Shipping_Address_ID = 0;

            PPDB_DAL.Structs.Insert_Return_Objects.Broker.Create_Broker_Shipping_Address_Return_Structure My_struct = new PPDB_DAL.Structs.Insert_Return_Objects.Broker.Create_Broker_Shipping_Address_Return_Structure();


            StringBuilder my_build = new StringBuilder();

            try
            {
                // Broker_ID is the only existing record to confirm, since the address does not
                // exist until the next step creates it.
                if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Broker_ID(Broker_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
                { goto Assertion_Failure; }
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Broker_ID_Exception ECRS)
            { goto Assertion_Failure; }
            catch (System.Exception E)
            { goto Assertion_Failure; }


            try
            {
                // Returns the new address ID. It is copied into My_struct straight away, so the
                // structure holds it before the link insert runs.
                Address_ID = insert_Address_1(MyConn, null,
                                                                        Street_Number,
                                                                        Street_Name,
                                                                        Sub_Address,
                                                                        City,
                                                                        State,
                                                                        Postal_Code,
                                                                        Sub_Postal_Code,
                                                                        Country,
                                                                        Notes,
                                                                        Title);

                My_struct.Address_ID = Address_ID;
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception SQL_E)
            {
                string ExceptionMessage = "SQL Exception Encountered. - " + SQL_E.Message.ToString();
                throw new PPDB_DAL_Insert_Address_Exception(ExceptionMessage);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception SQL_U_E)
            {
                string ExceptionMessage = "SQL Exception Encountered. - " + SQL_U_E.Message.ToString();
                throw new PPDB_DAL_Insert_Address_Exception(ExceptionMessage);
            }
            catch (System.Exception E)
            {
                string ExceptionMessage = "General Exception Encountered. - " + E.Message.ToString();
                throw new PPDB_DAL_Insert_Address_Exception(ExceptionMessage);
            }
            // A negative ID is the helper's failure signal; zero and positive IDs pass. For
            // example, a return of -1 throws here, while 0 goes on to the link insert. This throw
            // sits outside the try, so it reaches the caller as thrown rather than being wrapped
            // again.
            if (Address_ID < 0)
            {
                my_build.Append("1");
                throw new PPDB_DAL.Exceptions.Insert.Broker.PPDB_DAL_Insert_Address_Exception("Unable to insert address into the system. The Transaction was rolled back.");
            }


            try
            {
                // Uses the Address_ID from the step above. If the address insert threw or returned
                // a negative ID, execution never gets here.
                Broker_Shipping_Address_ID = insert_Broker_Shipping_Address_1(MyConn, null,
                                                                      Broker_ID,
                                                                      Address_ID);
                My_struct.Broker_Ship_Address = Broker_Shipping_Address_ID;

            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception SQL_E)
            {
                string ExceptionMessage = "SQL Exception Encountered. - " + SQL_E.Message.ToString();
                throw new PPDB_DAL_Insert_Broker_Shipping_Address_Exception(ExceptionMessage);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception SQL_U_E)
            {
                string ExceptionMessage = "SQL Exception Encountered. - " + SQL_U_E.Message.ToString();
                throw new PPDB_DAL_Insert_Broker_Shipping_Address_Exception(ExceptionMessage);
            }
            catch (System.Exception E)
            {
                string ExceptionMessage = "General Exception Encountered. - " + E.Message.ToString();
                throw new PPDB_DAL_Insert_Broker_Shipping_Address_Exception(ExceptionMessage);
            }
            // Same negative-ID rule as the address step, but with its own exception type, so a
            // caller can tell which of the two inserts failed.
            if (Broker_Shipping_Address_ID < 0)
            {
                my_build.Append("|3");
                throw new PPDB_DAL.Exceptions.Insert.Broker.PPDB_DAL_Insert_Broker_Shipping_Address_Exception("Unable to insert the  broker shipping address into the system. The Transaction was rolled back.");
            }


            // On success the structure holds both Address_ID and Broker_Ship_Address.
            My_struct.Return_Message = my_build.ToString();
            return My_struct;
            // Entered only from the Broker_ID check, since the later failures throw directly.
            Assertion_Failure:
            throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
        }

        /// <summary>
        /// Matches the shipping-address method step for step, but links the new address through
        /// insert_Broker_Remittance_Address_1 and reports the link ID in Broker_Remmitance_Address.
        /// </summary>
        public Structs.Insert_Return_Objects.Broker.Create_Broker_Remittance_Address_Return_Structure Construct_Broker_Remittance_Address(Int32 Broker_ID,
                                                                                                                         Int32 Street_Number,
                                                                                                                         String Street_Name,
                                                                                                                         String Sub_Address,
                                                                                                                         String City,
                                                                                                                         String State,
                                                                                                                         Int32 Postal_Code,
                                                                                                                         Int32 Sub_Postal_Code,
                                                                                                                         String Country,
                                                                                                                         String Notes,
                                                                                                                         String Title)
        {

            // As in the shipping method, both values are assigned from helper results before any
            // test reads them.
            Int32 Address_ID = 0;
            Int32 Broker_Remmitance_Address = 0;

            PPDB_DAL.Structs.Insert_Return_Objects.Broker.Create_Broker_Remittance_Address_Return_Structure My_struct = new PPDB_DAL.Structs.Insert_Return_Objects.Broker.Create_Broker_Remittance_Address_Return_Structure();


            StringBuilder my_build = new StringBuilder();

            try
            {
                // Broker_ID must exist before an address is created for it; otherwise no insert
                // runs at all.
                if (PPDB_DAL.Debug.Assertion.Data_Integrity_Checker.Exists_Broker_ID(Broker_ID) == PPDB_DAL.Enums.Assertion_Check.DoesNotExist)
                { goto Assertion_Failure; }
            }
            catch (PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_Exists_Broker_ID_Exception ECRS)
            { goto Assertion_Failure; }
            catch (System.Exception E)
            { goto Assertion_Failure; }


            try
            {
                // Same address insert call as the shipping method; only the link step that follows
                // differs.
                Address_ID = insert_Address_1(MyConn, null,
                                                                        Street_Number,
                                                                        Street_Name,
                                                                        Sub_Address,
                                                                        City,
                                                                        State,
                                                                        Postal_Code,
                                                                        Sub_Postal_Code,
                                                                        Country,
                                                                        Notes,
                                                                        Title);

                My_struct.Address_ID = Address_ID;
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception SQL_E)
            {
                string ExceptionMessage = "SQL Exception Encountered. - " + SQL_E.Message.ToString();
                throw new PPDB_DAL_Insert_Address_Exception(ExceptionMessage);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception SQL_U_E)
            {
                string ExceptionMessage = "SQL Exception Encountered. - " + SQL_U_E.Message.ToString();
                throw new PPDB_DAL_Insert_Address_Exception(ExceptionMessage);
            }
            catch (System.Exception E)
            {
                string ExceptionMessage = "General Exception Encountered. - " + E.Message.ToString();
                throw new PPDB_DAL_Insert_Address_Exception(ExceptionMessage);
            }
            // A negative Address_ID stops the method before any remittance link is attempted, and
            // the throw is not wrapped again because it is outside the try.
            if (Address_ID < 0)
            {
                my_build.Append("1");
                throw new PPDB_DAL.Exceptions.Insert.Broker.PPDB_DAL_Insert_Address_Exception("Unable to insert the address into the system. The Transaction was rolled back.");
            }


            try
            {
                // Needs the Address_ID just created. Failures here use the remittance exception
                // type, which keeps them apart from address insert failures.
                Broker_Remmitance_Address = insert_Broker_Remittance_Address_1(MyConn, null,
                                                                                               Broker_ID,
                                                                                               Address_ID);
                My_struct.Broker_Remmitance_Address = Broker_Remmitance_Address;

            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_SQL_Exception SQL_E)
            {
                string ExceptionMessage = "SQL Exception Encountered. - " + SQL_E.Message.ToString();
                throw new PPDB_DAL_Insert_Broker_Remittance_Address_Exception(ExceptionMessage);
            }
            catch (PPDB_DAL.Exceptions.Misc.PPDB_DAL_UNKNOWN_SQL_Exception SQL_U_E)
            {
                string ExceptionMessage = "SQL Exception Encountered. - " + SQL_U_E.Message.ToString();
                throw new PPDB_DAL_Insert_Broker_Remittance_Address_Exception(ExceptionMessage);
            }
            catch (System.Exception E)
            {
                string ExceptionMessage = "General Exception Encountered. - " + E.Message.ToString();
                throw new PPDB_DAL_Insert_Broker_Remittance_Address_Exception(ExceptionMessage);
            }
            // A negative link ID is treated as failure, just as with the address; zero passes.
            if (Broker_Remmitance_Address < 0)
            {
                my_build.Append("|3");
                throw new PPDB_DAL.Exceptions.Insert.Broker.PPDB_DAL_Insert_Broker_Remittance_Address_Exception("Unable to insert the broker remittance into the system. The Transaction was rolled back.");
            }


            // On success the structure holds Address_ID and Broker_Remmitance_Address.
            My_struct.Return_Message = my_build.ToString();
            return My_struct;
            // Reached only from the Broker_ID check at the top of the method.
            Assertion_Failure:
            throw new PPDB_DAL.Exceptions.Debug.Assertion.PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + System.Reflection.MethodBase.GetCurrentMethod().ToString());
        }


        #endregion
    }
}
