/*
 * Inserts broker products, product portions, customer products and product portion comments into
 * the PPDB SQL Server database through stored procedures. Each public Construct_ method first asks
 * Data_Integrity_Checker whether every record ID it was given exists. A missing ID or any error
 * raised by the checker becomes a general assertion exception that names the method. Then the
 * method calls one or more private static insert helpers. Each helper opens the shared connection,
 * runs the stored procedure of the same name, closes the connection and returns the procedure's
 * integer return value as the new record's ID. The customer product methods chain three helpers
 * and pass the new customer product ID into the bid schedule and pack inserts. Because each helper
 * requires the shared connection to be closed when it starts, calls on one instance must not
 * overlap.
 */
using System;
using System.Reflection;
using System.Data;
using System.Text;
using System.Data.SqlClient;

using PPDB_DAL.Enums;

using PPDB_DAL.Debug.Assertion;

using PPDB_DAL.Exceptions.Misc;
using PPDB_DAL.Exceptions.Insert.Product;
using PPDB_DAL.Exceptions.Debug.Assertion;

using PPDB_DAL.Structs.Insert_Return_Objects.Product;

namespace PPDB_DAL.Makers
{
	/// <summary>
	/// Builds product-related records one logical entity at a time. Each public method returns a
	/// result structure that holds the new IDs and a Return_Message, and it throws on bad IDs or
	/// failed inserts instead of returning an error code.
	/// </summary>
	public class PPDB_DAL_Product_Maker
	{
		/// <summary>
		/// The single connection that every insert helper on this instance receives. Helpers open
		/// it on entry and close it before returning, so it sits closed between calls. A second
		/// call that starts while another is still running finds it open and gets an
		/// ArgumentException.
		/// </summary>
		private SqlConnection MyConn = new System.Data.SqlClient.SqlConnection("user id=sa;password=<password>;initial catalog=PPDB;data source=127.0.0.1\\PPDB;Connect Timeout=30");
		private DataTable MyTable = new System.Data.DataTable();
		
		public PPDB_DAL_Product_Maker() { }
		
		/// <summary>
		/// Validates the broker, storage type and food/non-food IDs, then inserts one broker
		/// product row. The new ID goes both into the returned structure and into the ref
		/// BrokerProductID argument. The ref argument is written only once the insert has
		/// succeeded, so the caller's variable keeps its old value whenever this method throws.
		/// </summary>
		public Create_Broker_Product_Return_Structure Construct_Broker_Product
			( Int32 Broker_ID,
				String Broker_Product_Description,
				Int32 Product_Storage_Type,
				Int32 Food_Non_Food_Item,
			ref Int32 BrokerProductID)
		{
			
			// Starts at 0, and that value remains only if the insert call throws, in which case
			// this method throws too.
			Int32 _BrokerProductID = 0;
			Create_Broker_Product_Return_Structure _create_broker_product_return_structure = new
				Create_Broker_Product_Return_Structure();
			// Collects the text that becomes Return_Message. On the success path nothing has been
			// appended yet, so Return_Message comes back empty.
			StringBuilder MyMessageBuilder = new System.Text.StringBuilder();
			
			// The throw inside this try is itself caught by the System.Exception handler below and
			// replaced by a new exception of the same type. So a missing broker, a checker
			// exception and any other error all reach the caller as
			// PPDB_DAL_General_Assertion_Failure_Exception.
			try {
				if (Data_Integrity_Checker.Exists_Broker_ID(Broker_ID) == Assertion_Check.DoesNotExist) {
					throw Assertion_Failure(MethodBase.GetCurrentMethod());
				}
			} catch (PPDB_DAL_Exists_Broker_ID_Exception _E20) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			} catch (System.Exception _E21) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			}
			
			// Same pattern for the storage type ID. It runs only after the broker check has
			// passed, so the first missing ID stops all later checks.
			try {
				if (Data_Integrity_Checker.Exists_Storage_ID(Product_Storage_Type) == Assertion_Check.DoesNotExist) {
					throw Assertion_Failure(MethodBase.GetCurrentMethod());
				}
			} catch (PPDB_DAL_Exists_Storage_ID_Exception _E22) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			} catch (System.Exception _E23) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			}
			
			// Same pattern for the food/non-food ID. This is the last check before any database
			// write happens.
			try {
				if (Data_Integrity_Checker.Exists_Food_Non_Food_ID(Food_Non_Food_Item) == Assertion_Check.DoesNotExist) {
					throw Assertion_Failure(MethodBase.GetCurrentMethod());
				}
			} catch (PPDB_DAL_Exists_Food_Non_Food_ID_Exception _E24) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			} catch (System.Exception _E25) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			}
			
			try {
				// Passing null for the table makes the helper take its ExecuteNonQuery path. The
				// helper returns the stored procedure's return value, which is used as the new
				// broker product ID.
				_BrokerProductID = insert_Broker_Product_1(MyConn, null, Broker_ID, Broker_Product_Description, Product_Storage_Type, Food_Non_Food_Item);
				_create_broker_product_return_structure.Broker_Product_ID = _BrokerProductID;
				
				BrokerProductID = _BrokerProductID;
				
			} catch (PPDB_DAL_SQL_Exception _SQLEex26) {
				// Helper-level SQL failures are rewrapped so the caller sees one broker-product
				// exception type. The original message is kept after the "SQL Exception
				// Encountered. - " prefix.
				throw new PPDB_DAL_Insert_Broker_Product_Exception("SQL Exception Encountered. - " + _SQLEex26.Message.ToString());
			} catch (PPDB_DAL_UNKNOWN_SQL_Exception _UKSQLex27) {
				throw new PPDB_DAL_Insert_Broker_Product_Exception("SQL Exception Encountered. - " + _UKSQLex27.Message.ToString());
			} catch (System.Exception _GEx28) {
				// Any other failure, including the helper's ArgumentException when the shared
				// connection is already open, ends up here as a "General Exception Encountered."
				// insert exception.
				throw new PPDB_DAL_Insert_Broker_Product_Exception("General Exception Encountered. - " + _GEx28.Message.ToString());
			}
			
			// A negative return value from the procedure means the insert did not happen. For
			// example, -1 throws here, while 0 or any positive value is accepted and returned as
			// the ID.
			if (_BrokerProductID < 0) {
				MyMessageBuilder.Append("1");
				throw new PPDB_DAL_Insert_Broker_Product_Exception("Unable to insert customer terms into the system. The Transaction was rolled back.");
			}
			
			_create_broker_product_return_structure.Return_Message = MyMessageBuilder.ToString();
			
			return _create_broker_product_return_structure;
			
		}
		
		/// <summary>
		/// Validates the broker product ID, then inserts one product portion linked to it. The new
		/// portion ID is returned in the result structure. No ref output is used here.
		/// </summary>
		public Create_Product_Portion_Return_Structure Construct_Product_Portion
			( Int32 Broker_Product_ID,
				DB_BOOLS Sold_Random_Weight,
				String Portion_Description)
		{
			
			Int32 _ProductPortionID = 0;
			Create_Product_Portion_Return_Structure _create_product_portion_return_structure = new
				Create_Product_Portion_Return_Structure();
			StringBuilder MyMessageBuilder = new System.Text.StringBuilder();
			
			// Only the broker product ID is checked. Sold_Random_Weight and Portion_Description
			// reach the procedure unvalidated.
			try {
				if (Data_Integrity_Checker.Exists_Broker_Product_ID(Broker_Product_ID) == Assertion_Check.DoesNotExist) {
					throw Assertion_Failure(MethodBase.GetCurrentMethod());
				}
			} catch (PPDB_DAL_Exists_Broker_Product_ID_Exception _E29) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			} catch (System.Exception _E30) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			}
			
			try {
				// The DB_BOOLS value is passed through to the helper, which sends it as an Int
				// parameter.
				_ProductPortionID = insert_Product_Portion_1(MyConn, null, Broker_Product_ID, Sold_Random_Weight, Portion_Description);
				
				_create_product_portion_return_structure.Product_Portion_ID = _ProductPortionID;
				
			} catch (PPDB_DAL_SQL_Exception _SQLEex31) {
				// Rewrapped as the portion-specific insert exception, with the original message
				// appended after the prefix.
				throw new PPDB_DAL_Insert_Product_Portion_Exception("SQL Exception Encountered. - " + _SQLEex31.Message.ToString());
			} catch (PPDB_DAL_UNKNOWN_SQL_Exception _UKSQLex32) {
				throw new PPDB_DAL_Insert_Product_Portion_Exception("SQL Exception Encountered. - " + _UKSQLex32.Message.ToString());
			} catch (System.Exception _GEx33) {
				throw new PPDB_DAL_Insert_Product_Portion_Exception("General Exception Encountered. - " + _GEx33.Message.ToString());
			}
			
			// A negative procedure return value is treated as a failed insert. Zero and positive
			// values pass.
			if (_ProductPortionID < 0) {
				MyMessageBuilder.Append("1");
				throw new PPDB_DAL_Insert_Product_Portion_Exception("Unable to insert customer terms into the system. The Transaction was rolled back.");
			}
			
			_create_product_portion_return_structure.Return_Message = MyMessageBuilder.ToString();
			return _create_product_portion_return_structure;
			
		}
		
		/// <summary>
		/// Validates customer, product portion, vendor and both pack IDs, then runs three inserts
		/// in order: the customer product, its bid schedule and its packs. The second and third
		/// inserts use the ID produced by the first. All three IDs are set on the returned
		/// structure as each step succeeds.
		/// </summary>
		public Create_Customer_Product_Return_Structure Construct_Customer_Product_With_Single_Vendor
			( Int32 Customer_ID,
				String Product_Obvirex_ID,
				Int32 Product_Portion_ID,
				String Vendor_Product_Identification,
				Decimal Product_Cost,
				Decimal Product_Price,
				Int32 Vendor_ID,
				DB_BOOLS Bid_Weekly,
				DB_BOOLS Bid_Monthly,
				Int32 Acqusition_Pack,
				Int32 Selling_Pack,
				String AP_VS_SP)
		{
			
			// The three IDs filled by the insert chain. Each one starts at 0 until its helper
			// returns.
			Int32 _CustomerProductID = 0;
			Int32 _CustomerProductBidScheduleID = 0;
			Int32 _CustomerProductPacksID = 0;
			
			Create_Customer_Product_Return_Structure _create_customer_product_return_structure = new
				Create_Customer_Product_Return_Structure();
			StringBuilder MyMessageBuilder = new System.Text.StringBuilder();
			
			// The checks run in a fixed order: customer, portion, vendor, acquisition pack,
			// selling pack. The first missing ID throws the general assertion exception and skips
			// the remaining checks and all inserts.
			try {
				if (Data_Integrity_Checker.Exists_Customer_ID(Customer_ID) == Assertion_Check.DoesNotExist) {
					throw Assertion_Failure(MethodBase.GetCurrentMethod());
				}
			} catch (PPDB_DAL_Exists_Customer_ID_Exception _E34) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			} catch (System.Exception _E35) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			}
			
			try {
				if (Data_Integrity_Checker.Exists_Product_Portion_ID(Product_Portion_ID) == Assertion_Check.DoesNotExist) {
					throw Assertion_Failure(MethodBase.GetCurrentMethod());
				}
			} catch (PPDB_DAL_Exists_Product_Portion_ID_Exception _E36) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			} catch (System.Exception _E37) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			}
			
			try {
				if (Data_Integrity_Checker.Exists_Vendor_ID(Vendor_ID) == Assertion_Check.DoesNotExist) {
					throw Assertion_Failure(MethodBase.GetCurrentMethod());
				}
			} catch (PPDB_DAL_Exists_Vendor_ID_Exception _E38) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			} catch (System.Exception _E39) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			}
			
			// The acquisition pack and the selling pack are both checked against the standard pack
			// IDs, using the same checker method.
			try {
				if (Data_Integrity_Checker.Exists_Standard_Pack_ID(Acqusition_Pack) == Assertion_Check.DoesNotExist) {
					throw Assertion_Failure(MethodBase.GetCurrentMethod());
				}
			} catch (PPDB_DAL_Exists_Standard_Pack_ID_Exception _E40) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			} catch (System.Exception _E41) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			}
			
			try {
				if (Data_Integrity_Checker.Exists_Standard_Pack_ID(Selling_Pack) == Assertion_Check.DoesNotExist) {
					throw Assertion_Failure(MethodBase.GetCurrentMethod());
				}
			} catch (PPDB_DAL_Exists_Standard_Pack_ID_Exception _E42) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			} catch (System.Exception _E43) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			}
			
			// The first insert creates the customer product row. Its return value is the parent ID
			// for the following two inserts.
			try {
				_CustomerProductID = insert_Customer_Product_1(MyConn, null, Customer_ID, Product_Obvirex_ID, Product_Portion_ID, 
					Vendor_Product_Identification, Product_Cost, Product_Price, Vendor_ID);
				_create_customer_product_return_structure.Customer_Product_ID = _CustomerProductID;
				
			} catch (PPDB_DAL_SQL_Exception _SQLEex44) {
				throw new PPDB_DAL_Insert_Customer_Product_Exception("SQL Exception Encountered. - " + _SQLEex44.Message.ToString());
			} catch (PPDB_DAL_UNKNOWN_SQL_Exception _UKSQLex45) {
				throw new PPDB_DAL_Insert_Customer_Product_Exception("SQL Exception Encountered. - " + _UKSQLex45.Message.ToString());
			} catch (System.Exception _GEx46) {
				throw new PPDB_DAL_Insert_Customer_Product_Exception("General Exception Encountered. - " + _GEx46.Message.ToString());
			}
			
			// This check must run before the bid schedule insert, so that a negative value is
			// never passed on as a customer product ID.
			if (_CustomerProductID < 0) {
				MyMessageBuilder.Append("1");
				throw new PPDB_DAL_Insert_Customer_Product_Exception("Unable to insert customer terms into the system. The Transaction was rolled back.");
			}
			
			// Each step is a separate stored procedure call on its own open and close of the
			// connection. This method opens no transaction across them, so a failure here does not
			// undo the customer product call from this code.
			try {
				_CustomerProductBidScheduleID = insert_Product_Bid_Schedule_1(MyConn, null, _CustomerProductID, 
					Bid_Weekly, Bid_Monthly);
				_create_customer_product_return_structure.Product_Bid_Schedule_ID = _CustomerProductBidScheduleID;
				
			} catch (PPDB_DAL_SQL_Exception _SQLEex47) {
				throw new PPDB_DAL_Insert_Product_Bid_Schedule_Exception("SQL Exception Encountered. - " + _SQLEex47.Message.ToString());
			} catch (PPDB_DAL_UNKNOWN_SQL_Exception _UKSQLex48) {
				throw new PPDB_DAL_Insert_Product_Bid_Schedule_Exception("SQL Exception Encountered. - " + _UKSQLex48.Message.ToString());
			} catch (System.Exception _GEx49) {
				throw new PPDB_DAL_Insert_Product_Bid_Schedule_Exception("General Exception Encountered. - " + _GEx49.Message.ToString());
			}
			
			// A negative bid schedule ID throws the bid-schedule exception. Customer_Product_ID
			// has already been set on the structure at this point, but the structure is never
			// returned.
			if (_CustomerProductBidScheduleID < 0) {
				MyMessageBuilder.Append("1");
				throw new PPDB_DAL_Insert_Product_Bid_Schedule_Exception("Unable to insert customer terms into the system. The Transaction was rolled back.");
			}
			
			// The last insert links the acquisition and selling packs, plus the AP_VS_SP text, to
			// the new customer product.
			try {
				_CustomerProductPacksID = insert_Customer_Product_Packs_1(MyConn, null, _CustomerProductID, 
					Acqusition_Pack, Selling_Pack, AP_VS_SP);
				_create_customer_product_return_structure.Product_Packs_ID = _CustomerProductPacksID;
				
			} catch (PPDB_DAL_SQL_Exception _SQLEex50) {
				throw new PPDB_DAL_Insert_Customer_Product_Packs_Product_Exception("SQL Exception Encountered. - " + _SQLEex50.Message.ToString());
			} catch (PPDB_DAL_UNKNOWN_SQL_Exception _UKSQLex51) {
				throw new PPDB_DAL_Insert_Customer_Product_Packs_Product_Exception("SQL Exception Encountered. - " + _UKSQLex51.Message.ToString());
			} catch (System.Exception _GEx52) {
				throw new PPDB_DAL_Insert_Customer_Product_Packs_Product_Exception("General Exception Encountered. - " + _GEx52.Message.ToString());
			}
			
			if (_CustomerProductPacksID < 0) {
				MyMessageBuilder.Append("1");
				throw new PPDB_DAL_Insert_Customer_Product_Packs_Product_Exception("Unable to insert customer terms into the system. The Transaction was rolled back.");
			}
			
			// This is reached only after all three IDs have come back non-negative.
			_create_customer_product_return_structure.Return_Message = MyMessageBuilder.ToString();
			return _create_customer_product_return_structure;
		}
		
		/// <summary>
		/// Works like the single-vendor method but also checks an alternate vendor ID. It uses the
		/// second customer product procedure, which also takes that vendor and its cost. The bid
		/// schedule and pack steps are identical.
		/// </summary>
		public Create_Customer_Product_Return_Structure Construct_Customer_Product_With_Double_Vendor
			( Int32 Customer_ID,
				String Product_Obvirex_ID,
				Int32 Product_Portion_ID,
				String Vendor_Product_Identification,
				Decimal Product_Cost,
				Decimal Product_Price,
				Int32 Vendor_ID,
				DB_BOOLS Bid_Weekly,
				DB_BOOLS Bid_Monthly,
				Int32 Acqusition_Pack,
				Int32 Selling_Pack,
				String AP_VS_SP,
				Int32 Alt_Vendor_ID,
				Decimal Alt_Cost)
		{
			
			Int32 _CustomerProductID = 0;
			Int32 _CustomerProductBidScheduleID = 0;
			Int32 _CustomerProductPacksID = 0;
			
			Create_Customer_Product_Return_Structure _create_customer_product_return_structure = new
				Create_Customer_Product_Return_Structure();
			StringBuilder MyMessageBuilder = new System.Text.StringBuilder();
			
			try {
				if (Data_Integrity_Checker.Exists_Customer_ID(Customer_ID) == Assertion_Check.DoesNotExist) {
					throw Assertion_Failure(MethodBase.GetCurrentMethod());
				}
			} catch (PPDB_DAL_Exists_Customer_ID_Exception _E53) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			} catch (System.Exception _E54) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			}
			
			try {
				if (Data_Integrity_Checker.Exists_Product_Portion_ID(Product_Portion_ID) == Assertion_Check.DoesNotExist) {
					throw Assertion_Failure(MethodBase.GetCurrentMethod());
				}
			} catch (PPDB_DAL_Exists_Product_Portion_ID_Exception _E55) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			} catch (System.Exception _E56) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			}
			
			try {
				if (Data_Integrity_Checker.Exists_Vendor_ID(Vendor_ID) == Assertion_Check.DoesNotExist) {
					throw Assertion_Failure(MethodBase.GetCurrentMethod());
				}
			} catch (PPDB_DAL_Exists_Vendor_ID_Exception _E57) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			} catch (System.Exception _E58) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			}
			
			// The alternate vendor goes through the same vendor check as the primary vendor.
			// Alt_Cost is not checked and goes straight into the procedure.
			try {
				if (Data_Integrity_Checker.Exists_Vendor_ID(Alt_Vendor_ID) == Assertion_Check.DoesNotExist) {
					throw Assertion_Failure(MethodBase.GetCurrentMethod());
				}
			} catch (PPDB_DAL_Exists_Vendor_ID_Exception _E59) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			} catch (System.Exception _E60) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			}
			
			try {
				if (Data_Integrity_Checker.Exists_Standard_Pack_ID(Acqusition_Pack) == Assertion_Check.DoesNotExist) {
					throw Assertion_Failure(MethodBase.GetCurrentMethod());
				}
			} catch (PPDB_DAL_Exists_Standard_Pack_ID_Exception _E61) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			} catch (System.Exception _E62) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			}
			
			try {
				if (Data_Integrity_Checker.Exists_Standard_Pack_ID(Selling_Pack) == Assertion_Check.DoesNotExist) {
					throw Assertion_Failure(MethodBase.GetCurrentMethod());
				}
			} catch (PPDB_DAL_Exists_Standard_Pack_ID_Exception _E63) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			} catch (System.Exception _E64) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			}
			
			// Uses the eleven-argument helper, which is the only difference in the insert chain
			// from the single-vendor method.
			try {
				_CustomerProductID = insert_Customer_Product_2(MyConn, null, Customer_ID,
					Product_Obvirex_ID, Product_Portion_ID, Vendor_Product_Identification,
					Product_Cost, Product_Price, Vendor_ID, Alt_Vendor_ID, Alt_Cost);
				
				 _create_customer_product_return_structure.Customer_Product_ID = _CustomerProductID;
				
			} catch (PPDB_DAL_SQL_Exception _SQLEex65) {
				throw new PPDB_DAL_Insert_Customer_Product_Exception("SQL Exception Encountered. - " + _SQLEex65.Message.ToString());
			} catch (PPDB_DAL_UNKNOWN_SQL_Exception _UKSQLex66) {
				throw new PPDB_DAL_Insert_Customer_Product_Exception("SQL Exception Encountered. - " + _UKSQLex66.Message.ToString());
			} catch (System.Exception _GEx67) {
				throw new PPDB_DAL_Insert_Customer_Product_Exception("General Exception Encountered. - " + _GEx67.Message.ToString());
			}
			
			if (_CustomerProductID < 0) {
				MyMessageBuilder.Append("1");
				throw new PPDB_DAL_Insert_Customer_Product_Exception("Unable to insert customer terms into the system. The Transaction was rolled back.");
			}
			
			// Like the single-vendor path, the bid schedule is keyed by the customer product ID
			// returned just above.
			try {
				_CustomerProductBidScheduleID = insert_Product_Bid_Schedule_1(MyConn, null, _CustomerProductID, 
					Bid_Weekly, Bid_Monthly);
				_create_customer_product_return_structure.Product_Bid_Schedule_ID = _CustomerProductBidScheduleID;
				
			} catch (PPDB_DAL_SQL_Exception _SQLEex68) {
				throw new PPDB_DAL_Insert_Product_Bid_Schedule_Exception("SQL Exception Encountered. - " + _SQLEex68.Message.ToString());
			} catch (PPDB_DAL_UNKNOWN_SQL_Exception _UKSQLex69) {
				throw new PPDB_DAL_Insert_Product_Bid_Schedule_Exception("SQL Exception Encountered. - " + _UKSQLex69.Message.ToString());
			} catch (System.Exception _GEx70) {
				throw new PPDB_DAL_Insert_Product_Bid_Schedule_Exception("General Exception Encountered. - " + _GEx70.Message.ToString());
			}
			
			if (_CustomerProductBidScheduleID < 0) {
				MyMessageBuilder.Append("1");
				throw new PPDB_DAL_Insert_Product_Bid_Schedule_Exception("Unable to insert customer terms into the system. The Transaction was rolled back.");
			}
			
			// Pack insert for the same customer product. A negative result throws after the first
			// two inserts have already run.
			try {
				_CustomerProductPacksID = insert_Customer_Product_Packs_1(MyConn, null, _CustomerProductID, 
					Acqusition_Pack, Selling_Pack, AP_VS_SP);
				_create_customer_product_return_structure.Product_Packs_ID = _CustomerProductPacksID;
				
			} catch (PPDB_DAL_SQL_Exception _SQLEex71) {
				throw new PPDB_DAL_Insert_Customer_Product_Packs_Product_Exception("SQL Exception Encountered. - " + _SQLEex71.Message.ToString());
			} catch (PPDB_DAL_UNKNOWN_SQL_Exception _UKSQLex72) {
				throw new PPDB_DAL_Insert_Customer_Product_Packs_Product_Exception("SQL Exception Encountered. - " + _UKSQLex72.Message.ToString());
			} catch (System.Exception _GEx73) {
				throw new PPDB_DAL_Insert_Customer_Product_Packs_Product_Exception("General Exception Encountered. - " + _GEx73.Message.ToString());
			}
			
			if (_CustomerProductPacksID < 0) {
				MyMessageBuilder.Append("1");
				throw new PPDB_DAL_Insert_Customer_Product_Packs_Product_Exception("Unable to insert customer terms into the system. The Transaction was rolled back.");
			}
			
			
			// The result has the same shape as the single-vendor result. The alternate vendor data
			// is not reflected in it.
			_create_customer_product_return_structure.Return_Message = MyMessageBuilder.ToString();
			return _create_customer_product_return_structure;
		}
		
		/// <summary>
		/// Validates the portion ID, then inserts one comment with its title and date for that
		/// portion. The new comment ID is returned in the result structure.
		/// </summary>
		public Create_Product_Portion_Comments_Return_Structure Construct_Product_Portion_Comment
			( Int32 Product_Portion,
				String Comment,
				String Title,
				DateTime CommentDate
			) {
			
			Int32 _ProductPortionCommentID = 0;
			Create_Product_Portion_Comments_Return_Structure _create_product_portion_comment_return_structure = new
				Create_Product_Portion_Comments_Return_Structure();
			StringBuilder MyMessageBuilder = new System.Text.StringBuilder();
			
			// Only the portion ID is checked. Comment, title and date go to the procedure as
			// given.
			try {
				if (Data_Integrity_Checker.Exists_Product_Portion_ID(Product_Portion) == Assertion_Check.DoesNotExist) {
					throw Assertion_Failure(MethodBase.GetCurrentMethod());
				}
			} catch (PPDB_DAL_Exists_Product_Portion_ID_Exception _E74) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			} catch (System.Exception _E75) {
				throw Assertion_Failure(MethodBase.GetCurrentMethod());
			}
			
			// This helper, unlike the others, does not rewrap SqlException. A database error
			// therefore skips the two SQL-specific handlers below and arrives at the
			// System.Exception handler instead.
			try {
				_ProductPortionCommentID = insert_Product_Portion_Comments_1(MyConn, null, Product_Portion, Comment, Title, CommentDate);
				_create_product_portion_comment_return_structure.Product_Portion_Comments_ID = _ProductPortionCommentID;
				
			} catch (PPDB_DAL_SQL_Exception _SQLEex76) {
				throw new PPDB_DAL_Insert_Product_Portion_Commants_Exception("SQL Exception Encountered. - " + _SQLEex76.Message.ToString());
			} catch (PPDB_DAL_UNKNOWN_SQL_Exception _UKSQLex77) {
				throw new PPDB_DAL_Insert_Product_Portion_Commants_Exception("SQL Exception Encountered. - " + _UKSQLex77.Message.ToString());
			} catch (System.Exception _GEx78) {
				// For example, a SqlException thrown by the comment procedure surfaces here as
				// "General Exception Encountered. - " followed by the database message.
				throw new PPDB_DAL_Insert_Product_Portion_Commants_Exception("General Exception Encountered. - " + _GEx78.Message.ToString());
			}
			
			// A negative procedure return value is treated as a failed insert. Zero and positive
			// values are returned as the comment ID.
			if (_ProductPortionCommentID < 0) {
				MyMessageBuilder.Append("1");
				throw new PPDB_DAL_Insert_Product_Portion_Commants_Exception("Unable to insert customer terms into the system. The Transaction was rolled back.");
			}
			
			_create_product_portion_comment_return_structure.Return_Message = MyMessageBuilder.ToString();
			return _create_product_portion_comment_return_structure;
			
		}
		
		/// <summary>
		/// Builds the exception that every ID check in this class throws. The calling method's
		/// MethodBase is appended, so the message shows which Construct_ method rejected its
		/// arguments.
		/// </summary>
		static private PPDB_DAL_General_Assertion_Failure_Exception Assertion_Failure(MethodBase Method)
		{
			// MethodBase.ToString gives the method's signature text, including its parameter
			// types. This is enough to tell the two customer product overloads apart.
			return new PPDB_DAL_General_Assertion_Failure_Exception(
				"General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:"
				+ Method.ToString());
		}
		
		/// <summary>
		/// Runs the broker product insert procedure on a closed connection and returns the
		/// procedure's return value. The connection must be non-null and closed on entry, and the
		/// helper leaves it closed on every path through the non-query branch.
		/// </summary>
		static private Int32 insert_Broker_Product_1
			( SqlConnection connection, DataTable table, Int32 Broker_ID_1, String Broker_Product_Description_2, Int32 Product_Storage_Type_3, Int32 Food_Non_Food_Item_4)
		{
			
			Int32 _RetValue = 0;
			SqlCommand cmd = null;
			// A null connection is rejected before any state check or open.
			if (connection == null)
			{
				throw new ArgumentException("The connection object cannot be null");
			}
			// Only a closed connection is accepted. An open or opening connection falls through to
			// the ArgumentException at the end of the method.
			if (connection.State == System.Data.ConnectionState.Closed)
			{
				connection.Open();
				// The command text is the procedure name, which is the same as this helper's name.
				cmd = new System.Data.SqlClient.SqlCommand("insert_Broker_Product_1", connection);
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				//-----add parameter to command, which will be passed to the stored procedure-------
				cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
				// The ReturnValue direction binds this parameter to the procedure's RETURN status.
				// That status is the value the callers treat as the new ID.
				cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
				// A ReturnValue parameter is not sent to the server, so this 0 is only the value
				// before execution.
				cmd.Parameters["@RETURN_VALUE"].Value = _RetValue;
				cmd.Parameters.Add("@Broker_ID_1", System.Data.SqlDbType.Int);
				cmd.Parameters["@Broker_ID_1"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Broker_ID_1"].Value = Broker_ID_1;
				// The description parameter is declared as VarChar with length 250.
				cmd.Parameters.Add("@Broker_Product_Description_2", System.Data.SqlDbType.VarChar, 250);
				cmd.Parameters["@Broker_Product_Description_2"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Broker_Product_Description_2"].Value = Broker_Product_Description_2;
				cmd.Parameters.Add("@Product_Storage_Type_3", System.Data.SqlDbType.Int);
				cmd.Parameters["@Product_Storage_Type_3"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Product_Storage_Type_3"].Value = Product_Storage_Type_3;
				cmd.Parameters.Add("@Food_Non_Food_Item_4", System.Data.SqlDbType.Int);
				cmd.Parameters["@Food_Non_Food_Item_4"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Food_Non_Food_Item_4"].Value = Food_Non_Food_Item_4;
				
				if (table != null) {
					cmd.ExecuteReader();
				} else {
					// SqlException and every other failure are turned into two distinct DAL
					// exception types. The callers catch those types by name.
					try {
						cmd.ExecuteNonQuery();
					} catch (SqlException p_e) {
						throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + p_e.Message.ToString());
					} catch (System.Exception p_e) {
						throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + p_e.Message.ToString());
					} finally {
						// The connection is closed whether the execute succeeds or throws.
						connection.Close();
					}
				}
				connection.Close();
				// Reading the return value after Close works because SqlClient fills the parameter
				// object when ExecuteNonQuery completes, and the value stays there.
				_RetValue = Convert.ToInt32(cmd.Parameters["@RETURN_VALUE"].Value);
				return _RetValue;
			}
			// Reached only when the connection was not closed on entry. Nothing has been executed
			// at that point.
			throw new ArgumentException("The connection must be closed when calling this method.");
		}
		
		/// <summary>
		/// Same open, execute, close and return-value sequence for a customer product with one
		/// vendor. It sends customer, portion, vendor identification, cost, price and vendor.
		/// </summary>
		static private Int32 insert_Customer_Product_1
			( SqlConnection connection, DataTable table, Int32 Customer_ID_1, String Product_Obvirex_ID_2, Int32 Product_Portion_ID_3, String Vendor_Product_Identification_4, Decimal Product_Cost_5, Decimal Product_Price_6, Int32 Vendor_ID_7)
		{
			
			Int32 _RetValue = 0;
			SqlCommand cmd = null;
			if (connection == null)
			{
				throw new ArgumentException("The connection object cannot be null");
			}
			if (connection.State == System.Data.ConnectionState.Closed)
			{
				connection.Open();
				cmd = new System.Data.SqlClient.SqlCommand("insert_Customer_Product_1", connection);
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				//-----add parameter to command, which will be passed to the stored procedure-------
				cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
				cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
				cmd.Parameters["@RETURN_VALUE"].Value = _RetValue;
				cmd.Parameters.Add("@Customer_ID_1", System.Data.SqlDbType.Int);
				cmd.Parameters["@Customer_ID_1"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Customer_ID_1"].Value = Customer_ID_1;
				// Both text identifiers in this helper are declared as VarChar with length 20.
				cmd.Parameters.Add("@Product_Obvirex_ID_2", System.Data.SqlDbType.VarChar, 20);
				cmd.Parameters["@Product_Obvirex_ID_2"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Product_Obvirex_ID_2"].Value = Product_Obvirex_ID_2;
				cmd.Parameters.Add("@Product_Portion_ID_3", System.Data.SqlDbType.Int);
				cmd.Parameters["@Product_Portion_ID_3"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Product_Portion_ID_3"].Value = Product_Portion_ID_3;
				cmd.Parameters.Add("@Vendor_Product_Identification_4", System.Data.SqlDbType.VarChar, 20);
				cmd.Parameters["@Vendor_Product_Identification_4"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Vendor_Product_Identification_4"].Value = Vendor_Product_Identification_4;
				// Cost and price decimals are sent as SQL Money parameters.
				cmd.Parameters.Add("@Product_Cost_5", System.Data.SqlDbType.Money);
				cmd.Parameters["@Product_Cost_5"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Product_Cost_5"].Value = Product_Cost_5;
				cmd.Parameters.Add("@Product_Price_6", System.Data.SqlDbType.Money);
				cmd.Parameters["@Product_Price_6"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Product_Price_6"].Value = Product_Price_6;
				cmd.Parameters.Add("@Vendor_ID_7", System.Data.SqlDbType.Int);
				cmd.Parameters["@Vendor_ID_7"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Vendor_ID_7"].Value = Vendor_ID_7;
				
				if (table != null) {
					cmd.ExecuteReader();
				} else {
					try {
						cmd.ExecuteNonQuery();
					} catch (SqlException p_e) {
						throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + p_e.Message.ToString());
					} catch (System.Exception p_e) {
						throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + p_e.Message.ToString());
					} finally {
						connection.Close();
					}
				}
				connection.Close();
				_RetValue = Convert.ToInt32(cmd.Parameters["@RETURN_VALUE"].Value);
				return _RetValue;
			}
			throw new ArgumentException("The connection must be closed when calling this method.");
		}
		
		/// <summary>
		/// Same pattern as the single-vendor helper, with two more inputs for the alternate vendor
		/// and its cost, sent to the second customer product procedure.
		/// </summary>
		static private Int32 insert_Customer_Product_2
			( SqlConnection connection, DataTable table, Int32 Customer_ID_1, String Product_Obvirex_ID_2, Int32 Product_Portion_ID_3, String Vendor_Product_Identification_4, Decimal Product_Cost_5, Decimal Product_Price_6, Int32 Vendor_ID_7, Int32 Alternate_Vendor_ID_8, Decimal Alternate_Vendor_Cost_9)
		{
			
			Int32 _RetValue = 0;
			SqlCommand cmd = null;
			if (connection == null)
			{
				throw new ArgumentException("The connection object cannot be null");
			}
			if (connection.State == System.Data.ConnectionState.Closed)
			{
				connection.Open();
				cmd = new System.Data.SqlClient.SqlCommand("insert_Customer_Product_2", connection);
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				//-----add parameter to command, which will be passed to the stored procedure-------
				cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
				cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
				cmd.Parameters["@RETURN_VALUE"].Value = _RetValue;
				cmd.Parameters.Add("@Customer_ID_1", System.Data.SqlDbType.Int);
				cmd.Parameters["@Customer_ID_1"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Customer_ID_1"].Value = Customer_ID_1;
				cmd.Parameters.Add("@Product_Obvirex_ID_2", System.Data.SqlDbType.VarChar, 20);
				cmd.Parameters["@Product_Obvirex_ID_2"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Product_Obvirex_ID_2"].Value = Product_Obvirex_ID_2;
				cmd.Parameters.Add("@Product_Portion_ID_3", System.Data.SqlDbType.Int);
				cmd.Parameters["@Product_Portion_ID_3"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Product_Portion_ID_3"].Value = Product_Portion_ID_3;
				cmd.Parameters.Add("@Vendor_Product_Identification_4", System.Data.SqlDbType.VarChar, 20);
				cmd.Parameters["@Vendor_Product_Identification_4"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Vendor_Product_Identification_4"].Value = Vendor_Product_Identification_4;
				cmd.Parameters.Add("@Product_Cost_5", System.Data.SqlDbType.Money);
				cmd.Parameters["@Product_Cost_5"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Product_Cost_5"].Value = Product_Cost_5;
				cmd.Parameters.Add("@Product_Price_6", System.Data.SqlDbType.Money);
				cmd.Parameters["@Product_Price_6"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Product_Price_6"].Value = Product_Price_6;
				cmd.Parameters.Add("@Vendor_ID_7", System.Data.SqlDbType.Int);
				cmd.Parameters["@Vendor_ID_7"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Vendor_ID_7"].Value = Vendor_ID_7;
				// The alternate vendor is an Int parameter. Its cost, just below, is Money like
				// the primary cost.
				cmd.Parameters.Add("@Alternate_Vendor_ID_8", System.Data.SqlDbType.Int);
				cmd.Parameters["@Alternate_Vendor_ID_8"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Alternate_Vendor_ID_8"].Value = Alternate_Vendor_ID_8;
				cmd.Parameters.Add("@Alternate_Vendor_Cost_9", System.Data.SqlDbType.Money);
				cmd.Parameters["@Alternate_Vendor_Cost_9"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Alternate_Vendor_Cost_9"].Value = Alternate_Vendor_Cost_9;
				
				if (table != null) {
					cmd.ExecuteReader();
				} else {
					try {
						cmd.ExecuteNonQuery();
					} catch (SqlException p_e) {
						throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + p_e.Message.ToString());
					} catch (System.Exception p_e) {
						throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + p_e.Message.ToString());
					}
				}
				// The connection is closed here after a successful execute, before the return
				// value is read.
				connection.Close();
				_RetValue = Convert.ToInt32(cmd.Parameters["@RETURN_VALUE"].Value);
				return _RetValue;
			}
			throw new ArgumentException("The connection must be closed when calling this method.");
		}
		
		/// <summary>
		/// Inserts the pack link for a customer product and returns the procedure's return value.
		/// Callers use it as the packs record ID.
		/// </summary>
		static private Int32 insert_Customer_Product_Packs_1
			( SqlConnection connection, DataTable table, Int32 Customer_Product_ID_1, Int32 Acqusition_Pack_ID_2, Int32 Selling_Pack_ID_3, String AP_To_SP_4)
		{
			
			Int32 _RetValue = 0;
			SqlCommand cmd = null;
			if (connection == null)
			{
				throw new ArgumentException("The connection object cannot be null");
			}
			if (connection.State == System.Data.ConnectionState.Closed)
			{
				connection.Open();
				cmd = new System.Data.SqlClient.SqlCommand("insert_Customer_Product_Packs_1", connection);
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				//-----add parameter to command, which will be passed to the stored procedure-------
				cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
				cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
				cmd.Parameters["@RETURN_VALUE"].Value = _RetValue;
				cmd.Parameters.Add("@Customer_Product_ID_1", System.Data.SqlDbType.Int);
				cmd.Parameters["@Customer_Product_ID_1"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Customer_Product_ID_1"].Value = Customer_Product_ID_1;
				cmd.Parameters.Add("@Acqusition_Pack_ID_2", System.Data.SqlDbType.Int);
				cmd.Parameters["@Acqusition_Pack_ID_2"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Acqusition_Pack_ID_2"].Value = Acqusition_Pack_ID_2;
				cmd.Parameters.Add("@Selling_Pack_ID_3", System.Data.SqlDbType.Int);
				cmd.Parameters["@Selling_Pack_ID_3"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Selling_Pack_ID_3"].Value = Selling_Pack_ID_3;
				// The AP_To_SP text is declared as VarChar with length 50.
				cmd.Parameters.Add("@AP_To_SP_4", System.Data.SqlDbType.VarChar, 50);
				cmd.Parameters["@AP_To_SP_4"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@AP_To_SP_4"].Value = AP_To_SP_4;
				
				if (table != null) {
					cmd.ExecuteReader();
				} else {
					try {
						cmd.ExecuteNonQuery();
					} catch (SqlException p_e) {
						throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + p_e.Message.ToString());
					} catch (System.Exception p_e) {
						throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + p_e.Message.ToString());
					} finally {
						connection.Close();
					}
				}
				connection.Close();
				_RetValue = Convert.ToInt32(cmd.Parameters["@RETURN_VALUE"].Value);
				return _RetValue;
			}
			throw new ArgumentException("The connection must be closed when calling this method.");
		}
		
		/// <summary>
		/// Inserts the weekly and monthly bid flags for a customer product and returns the
		/// procedure's return value as the bid schedule ID.
		/// </summary>
		static private Int32 insert_Product_Bid_Schedule_1
			( SqlConnection connection, DataTable table, Int32 Customer_Product_ID_1, DB_BOOLS Bid_Weekly_2, DB_BOOLS Bid_Monthly_3)
		{
			
			Int32 _RetValue = 0;
			SqlCommand cmd = null;
			if (connection == null)
			{
				throw new ArgumentException("The connection object cannot be null");
			}
			if (connection.State == System.Data.ConnectionState.Closed)
			{
				connection.Open();
				cmd = new System.Data.SqlClient.SqlCommand("insert_Product_Bid_Schedule_1", connection);
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				//-----add parameter to command, which will be passed to the stored procedure-------
				cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
				cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
				cmd.Parameters["@RETURN_VALUE"].Value = _RetValue;
				cmd.Parameters.Add("@Customer_Product_ID_1", System.Data.SqlDbType.Int);
				cmd.Parameters["@Customer_Product_ID_1"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Customer_Product_ID_1"].Value = Customer_Product_ID_1;
				// The DB_BOOLS enum values are assigned directly to Int parameters, so the server
				// receives the enum's underlying integer.
				cmd.Parameters.Add("@Bid_Weekly_2", System.Data.SqlDbType.Int);
				cmd.Parameters["@Bid_Weekly_2"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Bid_Weekly_2"].Value = Bid_Weekly_2;
				cmd.Parameters.Add("@Bid_Monthly_3", System.Data.SqlDbType.Int);
				cmd.Parameters["@Bid_Monthly_3"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Bid_Monthly_3"].Value = Bid_Monthly_3;
				
				if (table != null) {
					cmd.ExecuteReader();
				} else {
					try {
						cmd.ExecuteNonQuery();
					} catch (SqlException p_e) {
						throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + p_e.Message.ToString());
					} catch (System.Exception p_e) {
						throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + p_e.Message.ToString());
					}
				}
				connection.Close();
				_RetValue = Convert.ToInt32(cmd.Parameters["@RETURN_VALUE"].Value);
				return _RetValue;
			}
			throw new ArgumentException("The connection must be closed when calling this method.");
		}
		
		/// <summary>
		/// Inserts a product portion under a broker product and returns the procedure's return
		/// value as the portion ID.
		/// </summary>
		static private Int32 insert_Product_Portion_1
			( SqlConnection connection, DataTable table, Int32 Broker_Product_ID_3, DB_BOOLS Sold_Random_Weight_6, String Portion_Description_7)
		{
			
			Int32 _RetValue = 0;
			SqlCommand cmd = null;
			if (connection == null)
			{
				throw new ArgumentException("The connection object cannot be null");
			}
			if (connection.State == System.Data.ConnectionState.Closed)
			{
				connection.Open();
				cmd = new System.Data.SqlClient.SqlCommand("insert_Product_Portion_1", connection);
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				//-----add parameter to command, which will be passed to the stored procedure-------
				cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
				cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
				cmd.Parameters["@RETURN_VALUE"].Value = _RetValue;
				cmd.Parameters.Add("@Broker_Product_ID_3", System.Data.SqlDbType.Int);
				cmd.Parameters["@Broker_Product_ID_3"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Broker_Product_ID_3"].Value = Broker_Product_ID_3;
				cmd.Parameters.Add("@Sold_Random_Weight_6", System.Data.SqlDbType.Int);
				cmd.Parameters["@Sold_Random_Weight_6"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Sold_Random_Weight_6"].Value = Sold_Random_Weight_6;
				// The portion description is declared as VarChar with length 255.
				cmd.Parameters.Add("@Portion_Description_7", System.Data.SqlDbType.VarChar, 255);
				cmd.Parameters["@Portion_Description_7"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Portion_Description_7"].Value = Portion_Description_7;
				
				if (table != null) {
					cmd.ExecuteReader();
				} else {
					try {
						cmd.ExecuteNonQuery();
					} catch (SqlException p_e) {
						throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + p_e.Message.ToString());
					} catch (System.Exception p_e) {
						throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + p_e.Message.ToString());
					}
				}
				connection.Close();
				_RetValue = Convert.ToInt32(cmd.Parameters["@RETURN_VALUE"].Value);
				return _RetValue;
			}
			throw new ArgumentException("The connection must be closed when calling this method.");
		}
		
		/// <summary>
		/// Inserts a portion comment and returns the procedure's return value. When a DataTable is
		/// given, it also copies the procedure's result set into that table. Every caller in this
		/// class passes null, so only the non-query path runs from here.
		/// </summary>
		static private Int32 insert_Product_Portion_Comments_1
			( SqlConnection connection, DataTable table, Int32 Product_Portion_ID_1, String Comment_2, String Commant_Title_3, DateTime Commant_Date_4)
		{
			
			Int32 _RetValue = 0;
			Int32 counter = 0;
			object[] values;
			SqlCommand cmd = null;
			SqlDataReader rdr = null;
			if (connection == null)
			{
				throw new ArgumentException("The connection object cannot be null");
			}
			if (connection.State == System.Data.ConnectionState.Closed)
			{
				connection.Open();
				cmd = new System.Data.SqlClient.SqlCommand("insert_Product_Portion_Comments_1", connection);
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				//-----add parameter to command, which will be passed to the stored procedure-------
				cmd.Parameters.Add("@RETURN_VALUE", System.Data.SqlDbType.Int);
				cmd.Parameters["@RETURN_VALUE"].Direction = System.Data.ParameterDirection.ReturnValue;
				cmd.Parameters["@RETURN_VALUE"].Value = _RetValue;
				cmd.Parameters.Add("@Product_Portion_ID_1", System.Data.SqlDbType.Int);
				cmd.Parameters["@Product_Portion_ID_1"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Product_Portion_ID_1"].Value = Product_Portion_ID_1;
				cmd.Parameters.Add("@Comment_2", System.Data.SqlDbType.VarChar, 250);
				cmd.Parameters["@Comment_2"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Comment_2"].Value = Comment_2;
				cmd.Parameters.Add("@Commant_Title_3", System.Data.SqlDbType.VarChar, 50);
				cmd.Parameters["@Commant_Title_3"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Commant_Title_3"].Value = Commant_Title_3;
				// The comment date is sent as a SQL DateTime parameter.
				cmd.Parameters.Add("@Commant_Date_4", System.Data.SqlDbType.DateTime);
				cmd.Parameters["@Commant_Date_4"].Direction = System.Data.ParameterDirection.Input;
				cmd.Parameters["@Commant_Date_4"].Value = Commant_Date_4;
				
				// Database errors in this helper are not caught. The finally block only makes sure
				// the connection is closed before the exception propagates.
				try {
				if (table != null) {
					rdr = cmd.ExecuteReader();
				} else {
					cmd.ExecuteNonQuery();
				}
				
				if (table != null && rdr != null) {
					// The target table's existing rows and columns are both cleared, so its schema
					// is rebuilt from the reader on every call.
					table.Clear();
					table.Columns.Clear();
					
					// One column is created per reader field, with the same name and .NET type.
					// For example, a reader with 3 fields gives columns 0, 1 and 2.
					for (counter = 0; counter <= rdr.FieldCount - 1; counter++) {
						Type columnType = rdr.GetFieldType(counter);
						string columnName = rdr.GetName(counter);
						table.Columns.Add(columnName, columnType);
					}
					
					while (rdr.Read()) {
						DataRow myrow = table.NewRow();
						// A fresh array sized to FieldCount receives each row's values in column
						// order and becomes the new row's ItemArray.
						values = new object[rdr.FieldCount];
						rdr.GetValues(values);
						myrow.ItemArray = values;
						table.Rows.Add(myrow);
					}
					rdr.Close();
				}
				} finally {
					// The connection is closed whether the execute or the table copy succeeds or
					// throws.
					connection.Close();
				}
				
				connection.Close();
				// The return value is read from the command parameter after the connection has
				// been closed.
				_RetValue = Convert.ToInt32(cmd.Parameters["@RETURN_VALUE"].Value);
				return _RetValue;
			}
			// Reached only when the connection was not closed on entry.
			throw new ArgumentException("The connection must be closed when calling this method.");
		}
		
		
	}
}
