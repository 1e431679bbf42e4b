/*
 * Turns a customer order request into database rows through a fixed chain of stored procedures.
 * Each procedure is reached by a small static helper that fills an SqlCommand with Add_Input and
 * hands it to Run_Procedure. Construct_Customer_Order validates its IDs, rejects a repeated PO
 * number, takes the broker's next order number and inserts the order.
 * Construct_Customer_Order_Item adds or merges items, and Construct_Vendor_POs splits those items
 * into one purchase order per vendor. Every step treats a negative procedure return value as
 * failure and throws a step-specific exception, wrapping whatever the helper raised as text in its
 * message. All helpers share the instance's one connection, opening and closing it per call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

using PPDB_DAL.Enums;
using PPDB_DAL.Debug.Assertion;
using PPDB_DAL.Exceptions.Misc;
using PPDB_DAL.Exceptions.Debug.Assertion;
using PPDB_DAL.Exceptions.Insert.Order;
using PPDB_DAL.Structs.Insert_Return_Objects.Order;

namespace PPDB_DAL.Makers
{
	/// <summary>
	/// Builds customer orders: the order itself with the broker's next order number, its items,
	/// and then one purchase order per vendor made from those items.
	/// </summary>
	public class PPDB_DAL_Order_Maker
		{
		/// <summary>
		/// One connection per instance, shared by every helper. Each helper opens and closes it,
		/// so calls on one instance must not overlap.
		/// </summary>
		SqlConnection MyConn = new SqlConnection("user id=sa;password=YOUR_PASSWORD;initial catalog=PPDB;data source=127.0.0.1\\PPDB;Connect Timeout=30");
		DataTable MyTable = new DataTable();


		public PPDB_DAL_Order_Maker()
			{
			}



		/// <summary>
		/// Refuses a customer PO number the customer has already ordered under ("000", the
		/// number sent when there is none, may repeat), takes the broker's next order number,
		/// inserts the order and then moves the broker's sequence on to that number.
		/// </summary>
		public Create_Customer_Order_Return_Structure Construct_Customer_Order(Int32 Broker_ID, Int32 Customer_ID, Int32 Bill_To_Address_ID, Int32 Ship_To_Address_ID, String Customer_PO_Number, DateTime Order_Date, DateTime Delivery_Date, Int32 Status, Int32 System_User_ID)
			{
			Int32 _Order_Count = 0;
			Int32 _Invoice_Sequence = 0;
			Int32 _Customer_Order_ID = 0;
			Int32 _Updated = 0;

			// Filled step by step: Broker_Order_Out is set before the insert and Customer_Order_ID
			// right after it. A later failure throws instead of returning, so the caller only ever
			// receives a fully filled structure.
			Create_Customer_Order_Return_Structure rs = new Create_Customer_Order_Return_Structure();
			System.Text.StringBuilder Return_Message = new System.Text.StringBuilder();

			#region TRY ASSERTS
				// Each check is wrapped so that any failure of the check itself, not only a
				// missing record, surfaces as the same general assertion exception. The throw
				// inside the try is caught by the broad catch and replaced by an identical one.
				// The checks run in order, and the first one that fails stops the rest.
				try
					{
					if (Data_Integrity_Checker.Exists_Broker_ID(Broker_ID) == Assertion_Check.DoesNotExist) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
					}
				catch (PPDB_DAL_Exists_Broker_ID_Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				catch (Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }

				try
					{
					if (Data_Integrity_Checker.Exists_Customer_ID(Customer_ID) == Assertion_Check.DoesNotExist) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
					}
				catch (PPDB_DAL_Exists_Customer_ID_Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				catch (Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }

				try
					{
					if (Data_Integrity_Checker.Exists_Customer_Billing_Address_ID(Bill_To_Address_ID) == Assertion_Check.DoesNotExist) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
					}
				catch (PPDB_DAL_Exists_Customer_Billing_Address_ID_Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				catch (Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }

				try
					{
					if (Data_Integrity_Checker.Exists_Customer_Ship_To_Address_ID(Ship_To_Address_ID) == Assertion_Check.DoesNotExist) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
					}
				catch (PPDB_DAL_Exists_Customer_Ship_To_Address_ID_Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				catch (Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }

				try
					{
					if (Data_Integrity_Checker.Exists_Invoice_Status_ID(Status) == Assertion_Check.DoesNotExist) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
					}
				catch (PPDB_DAL_Exists_Invoice_Status_ID_Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				catch (Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }

				try
					{
					if (Data_Integrity_Checker.Exists_System_User_ID(System_User_ID) == Assertion_Check.DoesNotExist) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
					}
				catch (PPDB_DAL_Exists_System_User_ID_Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				catch (Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
			#endregion


			// The table argument is null, so Run_Procedure runs the count with ExecuteNonQuery and
			// only the procedure's return value comes back.
			try
				{
				_Order_Count = Count_Customer_Orders_By_PO_Number_1(this.MyConn, null, Customer_ID, Customer_PO_Number); // Count Orders Under This PO Number
				}
			catch (PPDB_DAL_SQL_Exception sqlex) { throw new PPDB_DAL_Count_Customer_Orders_By_PO_Number_Exception("SQL Exception Encountered. - " + sqlex.Message.ToString()); }
			catch (PPDB_DAL_UNKNOWN_SQL_Exception sqlugex) { throw new PPDB_DAL_Count_Customer_Orders_By_PO_Number_Exception("SQL Exception Encountered. - " + sqlugex.Message.ToString()); }
			catch (Exception ex) { throw new PPDB_DAL_Count_Customer_Orders_By_PO_Number_Exception("General Exception Encountered. - " + ex.Message.ToString()); }

			// A negative count is the procedure's failure signal, which is distinct from zero
			// matches.
			if (_Order_Count < 0)
				{
				Return_Message.Append("1");
				// A failed count and a duplicate PO number throw the same exception type, so
				// callers can tell them apart only by the message.
				throw new PPDB_DAL_Count_Customer_Orders_By_PO_Number_Exception("Unable to count the customer's orders by PO number.");
				}
			// Example: a count of 2 with PO "A-17" throws, a count of 2 with "000" passes, and a
			// count of 0 passes for any PO number.
			if (_Order_Count > 0 && Customer_PO_Number != "000")
				{
				Return_Message.Append("1");
				throw new PPDB_DAL_Count_Customer_Orders_By_PO_Number_Exception("The customer already has an order with the PO number " + Customer_PO_Number + ".");
				}

			// The sequence holds the last number issued; this order takes the next one.
			try
				{
				_Invoice_Sequence = Get_Broker_Invoice_Sequence_1(this.MyConn, null, Broker_ID); // Get The Broker's Last Order Number
				}
			catch (PPDB_DAL_SQL_Exception sqlex) { throw new PPDB_DAL_Get_Broker_Invoice_Sequence_Exception("SQL Exception Encountered. - " + sqlex.Message.ToString()); }
			catch (PPDB_DAL_UNKNOWN_SQL_Exception sqlugex) { throw new PPDB_DAL_Get_Broker_Invoice_Sequence_Exception("SQL Exception Encountered. - " + sqlugex.Message.ToString()); }
			catch (Exception ex) { throw new PPDB_DAL_Get_Broker_Invoice_Sequence_Exception("General Exception Encountered. - " + ex.Message.ToString()); }

			// A negative value stops the method before the order insert is called.
			if (_Invoice_Sequence < 0)
				{
				Return_Message.Append("1");
				throw new PPDB_DAL_Get_Broker_Invoice_Sequence_Exception("The broker has no invoice sequence.");
				}
			// Example: a stored sequence of 1233 gives this order the number 1234, which is sent
			// as the string "1234".
			_Invoice_Sequence = _Invoice_Sequence + 1;
			// Set before the insert, so the same string goes into the order row and back to the
			// caller.
			rs.Broker_Order_Out = _Invoice_Sequence.ToString();

			try
				{
				_Customer_Order_ID = insert_Customer_Order_1(this.MyConn, null, Broker_ID, Customer_ID, Bill_To_Address_ID, Ship_To_Address_ID, Customer_PO_Number, rs.Broker_Order_Out, Order_Date, Delivery_Date, Status, System_User_ID); // Create A Customer Order
				rs.Customer_Order_ID = _Customer_Order_ID;
				}
			catch (PPDB_DAL_SQL_Exception sqlex) { throw new PPDB_DAL_Create_Customer_Order_Exception("SQL Exception Encountered. - " + sqlex.Message.ToString()); }
			catch (PPDB_DAL_UNKNOWN_SQL_Exception sqlugex) { throw new PPDB_DAL_Create_Customer_Order_Exception("SQL Exception Encountered. - " + sqlugex.Message.ToString()); }
			catch (Exception ex) { throw new PPDB_DAL_Create_Customer_Order_Exception("General Exception Encountered. - " + ex.Message.ToString()); }

			if (_Customer_Order_ID < 0)
				{
				Return_Message.Append("1");
				throw new PPDB_DAL_Create_Customer_Order_Exception("Unable to insert customer order into the system.");
				}

			// The sequence is written only after the insert succeeded, and with the number just
			// used. If the insert throws, this call never happens and the broker's sequence stays
			// where it was.
			try
				{
				_Updated = update_Broker_Invoice_Sequence_1(this.MyConn, null, Broker_ID, _Invoice_Sequence); // Move The Broker's Sequence On
				}
			catch (PPDB_DAL_SQL_Exception sqlex) { throw new PPDB_DAL_Update_Broker_Invoice_Sequence_Exception("SQL Exception Encountered. - " + sqlex.Message.ToString()); }
			catch (PPDB_DAL_UNKNOWN_SQL_Exception sqlugex) { throw new PPDB_DAL_Update_Broker_Invoice_Sequence_Exception("SQL Exception Encountered. - " + sqlugex.Message.ToString()); }
			catch (Exception ex) { throw new PPDB_DAL_Update_Broker_Invoice_Sequence_Exception("General Exception Encountered. - " + ex.Message.ToString()); }

			if (_Updated < 0)
				{
				Return_Message.Append("1");
				throw new PPDB_DAL_Update_Broker_Invoice_Sequence_Exception("Unable to update the broker's invoice sequence.");
				}

			rs.Return_Message = Return_Message.ToString();

			return rs;
			}



		/// <summary>
		/// An item without a quantity is made with a quantity of 0.
		/// </summary>
		public Create_Customer_Order_Item_Return_Structure Construct_Customer_Order_Item(Int32 Customer_Order_ID, Int32 Customer_Product_ID, Int32 Cost_Center_ID)
			{
			// Goes through the four-argument overload, so the same insert-or-update choice applies
			// with a quantity of 0.
			return Construct_Customer_Order_Item(Customer_Order_ID, Customer_Product_ID, Cost_Center_ID, 0);
			}



		/// <summary>
		/// An order holds one item per customer product and cost center: when the order already
		/// has one, the quantity is added to it, otherwise a new item is made at the product's
		/// current price and cost.
		/// </summary>
		public Create_Customer_Order_Item_Return_Structure Construct_Customer_Order_Item(Int32 Customer_Order_ID, Int32 Customer_Product_ID, Int32 Cost_Center_ID, Int32 Quantity)
			{
			Int32 _Item_Count = 0;
			Int32 _Customer_Order_Item_ID = 0;

			Create_Customer_Order_Item_Return_Structure rs = new Create_Customer_Order_Item_Return_Structure();
			System.Text.StringBuilder Return_Message = new System.Text.StringBuilder();

			#region TRY ASSERTS
				// Customer_Order_ID is checked with the Customer_Invoice_Object checker and is
				// passed to the helpers as Customer_Invoice_Object_ID_1. Cost_Center_ID and
				// Quantity are not checked here and reach the procedures as given.
				try
					{
					if (Data_Integrity_Checker.Exists_Customer_Invoice_Object_ID(Customer_Order_ID) == Assertion_Check.DoesNotExist) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
					}
				catch (PPDB_DAL_Exists_Customer_Invoice_Object_ID_Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				catch (Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }

				try
					{
					if (Data_Integrity_Checker.Exists_Customer_Product_ID(Customer_Product_ID) == Assertion_Check.DoesNotExist) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
					}
				catch (PPDB_DAL_Exists_Customer_Product_ID_Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				catch (Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
			#endregion


			// The procedure's return value is the number of matching items. Any count of 1 or more
			// selects the update path below, and 0 selects the insert.
			try
				{
				_Item_Count = Count_Customer_Order_Items_Quantity_1(this.MyConn, null, Customer_Order_ID, Customer_Product_ID, Cost_Center_ID); // Is The Item On The Order Already
				}
			catch (PPDB_DAL_SQL_Exception sqlex) { throw new PPDB_DAL_Count_Customer_Order_Items_Quantity_Exception("SQL Exception Encountered. - " + sqlex.Message.ToString()); }
			catch (PPDB_DAL_UNKNOWN_SQL_Exception sqlugex) { throw new PPDB_DAL_Count_Customer_Order_Items_Quantity_Exception("SQL Exception Encountered. - " + sqlugex.Message.ToString()); }
			catch (Exception ex) { throw new PPDB_DAL_Count_Customer_Order_Items_Quantity_Exception("General Exception Encountered. - " + ex.Message.ToString()); }

			if (_Item_Count < 0)
				{
				Return_Message.Append("1");
				throw new PPDB_DAL_Count_Customer_Order_Items_Quantity_Exception("Unable to count the order's items.");
				}

			if (_Item_Count > 0)
				{
				try
					{
					_Customer_Order_Item_ID = update_Customer_Order_Items_Quantity_1(this.MyConn, null, Customer_Order_ID, Customer_Product_ID, Cost_Center_ID, Quantity); // Add To The Item's Quantity
					rs.Customer_Order_Item_ID = _Customer_Order_Item_ID;
					}
				catch (PPDB_DAL_SQL_Exception sqlex) { throw new PPDB_DAL_Update_Customer_Order_Items_Quantity_Exception("SQL Exception Encountered. - " + sqlex.Message.ToString()); }
				catch (PPDB_DAL_UNKNOWN_SQL_Exception sqlugex) { throw new PPDB_DAL_Update_Customer_Order_Items_Quantity_Exception("SQL Exception Encountered. - " + sqlugex.Message.ToString()); }
				catch (Exception ex) { throw new PPDB_DAL_Update_Customer_Order_Items_Quantity_Exception("General Exception Encountered. - " + ex.Message.ToString()); }

				// rs.Customer_Order_Item_ID already holds whatever the update procedure returned,
				// and that value is tested the same way as an inserted ID.
				if (_Customer_Order_Item_ID < 0)
					{
					Return_Message.Append("1");
					throw new PPDB_DAL_Update_Customer_Order_Items_Quantity_Exception("Unable to update the quantity of the order's item.");
					}
				}
			else
				{
				try
					{
					_Customer_Order_Item_ID = insert_Customer_Order_Item_1(this.MyConn, null, Customer_Order_ID, Customer_Product_ID, Cost_Center_ID, Quantity); // Create A Customer Order Item
					rs.Customer_Order_Item_ID = _Customer_Order_Item_ID;
					}
				catch (PPDB_DAL_SQL_Exception sqlex) { throw new PPDB_DAL_Create_Customer_Order_Item_Exception("SQL Exception Encountered. - " + sqlex.Message.ToString()); }
				catch (PPDB_DAL_UNKNOWN_SQL_Exception sqlugex) { throw new PPDB_DAL_Create_Customer_Order_Item_Exception("SQL Exception Encountered. - " + sqlugex.Message.ToString()); }
				catch (Exception ex) { throw new PPDB_DAL_Create_Customer_Order_Item_Exception("General Exception Encountered. - " + ex.Message.ToString()); }

				if (_Customer_Order_Item_ID < 0)
					{
					Return_Message.Append("1");
					throw new PPDB_DAL_Create_Customer_Order_Item_Exception("Unable to insert customer order item into the system.");
					}
				}

			rs.Return_Message = Return_Message.ToString();

			return rs;
			}



		/// <summary>
		/// Makes one purchase order per vendor of the order's items, owned by the broker's null
		/// user and numbered from the broker's order number ("1234-1", "1234-2", ...), with a vendor
		/// PO item for each order item. The customer order then takes the receiving status.
		/// </summary>
		public Create_Vendor_PO_Return_Structure Construct_Vendor_POs(Int32 Customer_Order_ID, Int32 Broker_ID, Int32 Ship_To_Address_ID, String Broker_Order_Number, DateTime PO_Date, DateTime Delivery_Date, Int32 PO_Status, Int32 PO_Item_Status, Int32 Receiving_Status)
			{
			// Filled by Run_Procedure from the procedure's result set. Its columns are rebuilt
			// from the reader, so the loop below reads them by position rather than by name.
			DataTable _Items = new DataTable();
			Int32 _Null_User_ID = 0;
			Int32 _PO_ID = 0;
			// Outlives each vendor's first row, so the following rows of the same vendor attach
			// their items to this vendor PO.
			Int32 _Vendor_PO_ID = 0;
			Int32 _Vendor_PO_Item_ID = 0;
			Int32 _Updated = 0;
			// _Vendor_ID and _PO_Count carry state across loop rows: the vendor of the PO
			// currently open and how many POs have been made. The count is also the suffix of the
			// latest PO number.
			Int32 _Vendor_ID = 0;
			Int32 _PO_Count = 0;

			Create_Vendor_PO_Return_Structure rs = new Create_Vendor_PO_Return_Structure();
			// Each vendor PO ID is added as its PO is made, in the order the vendors appear in the
			// item rows.
			rs.Vendor_Order_IDs = new System.Collections.ArrayList();
			System.Text.StringBuilder Return_Message = new System.Text.StringBuilder();

			#region TRY ASSERTS
				try
					{
					if (Data_Integrity_Checker.Exists_Customer_Invoice_Object_ID(Customer_Order_ID) == Assertion_Check.DoesNotExist) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
					}
				catch (PPDB_DAL_Exists_Customer_Invoice_Object_ID_Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				catch (Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }

				try
					{
					if (Data_Integrity_Checker.Exists_Broker_ID(Broker_ID) == Assertion_Check.DoesNotExist) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
					}
				catch (PPDB_DAL_Exists_Broker_ID_Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				catch (Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }

				try
					{
					if (Data_Integrity_Checker.Exists_Customer_Ship_To_Address_ID(Ship_To_Address_ID) == Assertion_Check.DoesNotExist) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
					}
				catch (PPDB_DAL_Exists_Customer_Ship_To_Address_ID_Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				catch (Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }

				// PO_Status and Receiving_Status are both checked against invoice statuses, while
				// PO_Item_Status is checked against vendor PO item statuses.
				try
					{
					if (Data_Integrity_Checker.Exists_Invoice_Status_ID(PO_Status) == Assertion_Check.DoesNotExist) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
					}
				catch (PPDB_DAL_Exists_Invoice_Status_ID_Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				catch (Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }

				try
					{
					if (Data_Integrity_Checker.Exists_Vendor_PO_Item_Status_ID(PO_Item_Status) == Assertion_Check.DoesNotExist) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
					}
				catch (PPDB_DAL_Exists_Vendor_PO_Item_Status_ID_Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				catch (Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }

				try
					{
					if (Data_Integrity_Checker.Exists_Invoice_Status_ID(Receiving_Status) == Assertion_Check.DoesNotExist) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
					}
				catch (PPDB_DAL_Exists_Invoice_Status_ID_Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
				catch (Exception f) { throw Assertion_Failure(MethodBase.GetCurrentMethod()); }
			#endregion


			// The items come back sorted by vendor, so each vendor's items are one run of rows.
			try
				{
				// This is the only helper called here with a table, so Run_Procedure reads the
				// result set with ExecuteReader. Only the filled table is used; the return value
				// is not.
				Get_Customer_Order_Items_For_PO_Creation_1(this.MyConn, _Items, Customer_Order_ID); // Get The Order's Items With Their Vendors
				}
			catch (PPDB_DAL_SQL_Exception sqlex) { throw new PPDB_DAL_Get_Customer_Order_Items_For_PO_Creation_Exception("SQL Exception Encountered. - " + sqlex.Message.ToString()); }
			catch (PPDB_DAL_UNKNOWN_SQL_Exception sqlugex) { throw new PPDB_DAL_Get_Customer_Order_Items_For_PO_Creation_Exception("SQL Exception Encountered. - " + sqlugex.Message.ToString()); }
			catch (Exception ex) { throw new PPDB_DAL_Get_Customer_Order_Items_For_PO_Creation_Exception("General Exception Encountered. - " + ex.Message.ToString()); }

			try
				{
				_Null_User_ID = Get_Broker_Null_User_1(this.MyConn, null, Broker_ID); // Get The Broker's Null User
				}
			catch (PPDB_DAL_SQL_Exception sqlex) { throw new PPDB_DAL_Get_Broker_Null_User_Exception("SQL Exception Encountered. - " + sqlex.Message.ToString()); }
			catch (PPDB_DAL_UNKNOWN_SQL_Exception sqlugex) { throw new PPDB_DAL_Get_Broker_Null_User_Exception("SQL Exception Encountered. - " + sqlugex.Message.ToString()); }
			catch (Exception ex) { throw new PPDB_DAL_Get_Broker_Null_User_Exception("General Exception Encountered. - " + ex.Message.ToString()); }

			// A negative value means the broker has no null user. Every PO below is recorded under
			// this user rather than under a caller-supplied one.
			if (_Null_User_ID < 0)
				{
				Return_Message.Append("1");
				throw new PPDB_DAL_Get_Broker_Null_User_Exception("The broker has no null user.");
				}

			// Rows: 0 order item, 1 vendor, 2 customer product, 3 cost center, 4 quantity, 5 cost.
			foreach (DataRow Item in _Items.Rows)
				{
				// The _PO_Count == 0 test makes the first row always open a PO, even when its
				// vendor ID equals the initial 0 in _Vendor_ID. Example: rows with vendors 7, 7, 9
				// open PO "-1" on the first row, reuse it on the second and open "-2" on the
				// third. A later row with vendor 7 again would open "-3".
				if (_PO_Count == 0 || Convert.ToInt32(Item[1]) != _Vendor_ID)
					{
					_Vendor_ID = Convert.ToInt32(Item[1]);
					// Incremented before the insert, so PO numbering starts at 1.
					_PO_Count = _PO_Count + 1;

					try
						{
						_PO_ID = insert_PO_1(this.MyConn, null, Broker_ID, Customer_Order_ID, Broker_Order_Number + "-" + _PO_Count.ToString(), PO_Date, Delivery_Date, Ship_To_Address_ID, PO_Status, _Null_User_ID); // Create A PO
						}
					catch (PPDB_DAL_SQL_Exception sqlex) { throw new PPDB_DAL_Create_PO_Exception("SQL Exception Encountered. - " + sqlex.Message.ToString()); }
					catch (PPDB_DAL_UNKNOWN_SQL_Exception sqlugex) { throw new PPDB_DAL_Create_PO_Exception("SQL Exception Encountered. - " + sqlugex.Message.ToString()); }
					catch (Exception ex) { throw new PPDB_DAL_Create_PO_Exception("General Exception Encountered. - " + ex.Message.ToString()); }

					if (_PO_ID < 0)
						{
						Return_Message.Append("1");
						throw new PPDB_DAL_Create_PO_Exception("Unable to insert PO into the system.");
						}

					try
						{
						// Links the new PO row to the vendor. The returned ID is the one the
						// following item rows of this vendor use.
						_Vendor_PO_ID = insert_Vendor_PO_1(this.MyConn, null, _PO_ID, _Vendor_ID); // Create A Vendor PO
						rs.Vendor_Order_IDs.Add(_Vendor_PO_ID);
						}
					catch (PPDB_DAL_SQL_Exception sqlex) { throw new PPDB_DAL_Create_Vendor_PO_Exception("SQL Exception Encountered. - " + sqlex.Message.ToString()); }
					catch (PPDB_DAL_UNKNOWN_SQL_Exception sqlugex) { throw new PPDB_DAL_Create_Vendor_PO_Exception("SQL Exception Encountered. - " + sqlugex.Message.ToString()); }
					catch (Exception ex) { throw new PPDB_DAL_Create_Vendor_PO_Exception("General Exception Encountered. - " + ex.Message.ToString()); }

					if (_Vendor_PO_ID < 0)
						{
						Return_Message.Append("1");
						throw new PPDB_DAL_Create_Vendor_PO_Exception("Unable to insert vendor PO into the system.");
						}
					}

				// Convert.ToInt32 and Convert.ToDecimal accept whatever column types the reader
				// produced. A DBNull in any of these columns throws InvalidCastException, which
				// the general catch wraps as a vendor PO item failure.
				try
					{
					_Vendor_PO_Item_ID = insert_Vendor_PO_Item_1(this.MyConn, null, _Vendor_PO_ID, Convert.ToInt32(Item[0]), Convert.ToInt32(Item[2]), Convert.ToInt32(Item[3]), Convert.ToInt32(Item[4]), Convert.ToDecimal(Item[5]), PO_Item_Status); // Create A Vendor PO Item
					}
				catch (PPDB_DAL_SQL_Exception sqlex) { throw new PPDB_DAL_Create_Vendor_PO_Item_Exception("SQL Exception Encountered. - " + sqlex.Message.ToString()); }
				catch (PPDB_DAL_UNKNOWN_SQL_Exception sqlugex) { throw new PPDB_DAL_Create_Vendor_PO_Item_Exception("SQL Exception Encountered. - " + sqlugex.Message.ToString()); }
				catch (Exception ex) { throw new PPDB_DAL_Create_Vendor_PO_Item_Exception("General Exception Encountered. - " + ex.Message.ToString()); }

				if (_Vendor_PO_Item_ID < 0)
					{
					Return_Message.Append("1");
					throw new PPDB_DAL_Create_Vendor_PO_Item_Exception("Unable to insert vendor PO item into the system.");
					}
				}

			// Runs even when the order has no items: the loop is skipped, no PO is made, the
			// returned ID list stays empty, and the order still takes Receiving_Status.
			try
				{
				_Updated = update_Customer_Order_Status_1(this.MyConn, null, Customer_Order_ID, Receiving_Status); // The Order Now Waits For Its POs
				}
			catch (PPDB_DAL_SQL_Exception sqlex) { throw new PPDB_DAL_Update_Customer_Order_Status_Exception("SQL Exception Encountered. - " + sqlex.Message.ToString()); }
			catch (PPDB_DAL_UNKNOWN_SQL_Exception sqlugex) { throw new PPDB_DAL_Update_Customer_Order_Status_Exception("SQL Exception Encountered. - " + sqlugex.Message.ToString()); }
			catch (Exception ex) { throw new PPDB_DAL_Update_Customer_Order_Status_Exception("General Exception Encountered. - " + ex.Message.ToString()); }

			if (_Updated < 0)
				{
				Return_Message.Append("1");
				throw new PPDB_DAL_Update_Customer_Order_Status_Exception("Unable to update the customer order's status.");
				}

			rs.Return_Message = Return_Message.ToString();

			return rs;
			}



		/// <summary>
		/// Returns rather than throws, so callers write "throw Assertion_Failure(...)" and the
		/// stack trace starts in the caller. MethodBase.GetCurrentMethod is evaluated in the
		/// caller, so the message ends with that caller's signature text.
		/// </summary>
		private static PPDB_DAL_General_Assertion_Failure_Exception Assertion_Failure(MethodBase method)
			{
			return new PPDB_DAL_General_Assertion_Failure_Exception("General Assertion Error. One or more of the parameters you passed to this method as database record identifiers is not valid. Assertion Failed in method:" + method.ToString());
			}



		/// <summary>
		/// Runs a procedure that answers through its return value, the way every helper below
		/// does: the connection must come closed and is closed again, whatever happens.
		/// </summary>
		private static Int32 Run_Procedure(SqlConnection connection, DataTable table, SqlCommand command)
			{
			Int32 RETURN_VALUE = 0;

			// Checked before State is read, because a null connection would otherwise fail there
			// with a NullReferenceException.
			if (connection == null) throw new ArgumentException("The connection object cannot be null");

			// An open connection is refused with ArgumentException. The calling Construct_ step
			// catches it as a general exception and wraps it in its own step exception.
			if (connection.State == ConnectionState.Closed)
				{
				connection.Open();
				command.Connection = connection;
				command.CommandType = CommandType.StoredProcedure;

				// @RETURN_VALUE is added after the caller's inputs. With ReturnValue direction,
				// SQL Server fills it from the procedure's RETURN, and the 0 assigned here is not
				// sent.
				command.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
				command.Parameters["@RETURN_VALUE"].Direction = ParameterDirection.ReturnValue;
				command.Parameters["@RETURN_VALUE"].Value = RETURN_VALUE;
				try
					{
					SqlDataReader reader = null;
					// A SqlException raised while the command runs becomes PPDB_DAL_SQL_Exception,
					// and anything else becomes PPDB_DAL_UNKNOWN_SQL_Exception. Callers catch both
					// of these ahead of their general catch.
					try
						{
						// A table selects ExecuteReader and a result set. Null selects
						// ExecuteNonQuery, for procedures whose answer is the return value alone.
						if (table != null)
						reader = command.ExecuteReader();
						else
						command.ExecuteNonQuery();
						}
					catch (SqlException sqex) { throw new PPDB_DAL_SQL_Exception("PPDB_DAL SQL Exception Encountered - " + sqex.Message.ToString()); }
					catch (Exception ex) { throw new PPDB_DAL_UNKNOWN_SQL_Exception("PPDB_DAL SQL UNKNOWN Exception Encountered - " + ex.Message.ToString()); }

					if (reader != null)
						{
						// The table is rebuilt from this result set: its columns, then its rows.
						table.Clear();
						// Clearing the columns as well as the rows lets the same DataTable take a
						// result set of a different shape.
						table.Columns.Clear();
						for (int i = 0; i < reader.FieldCount; i++)
						table.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
						// Each row is copied whole through GetValues, so column i of the table is
						// field i of the result set, and null fields are kept as DBNull.
						while (reader.Read())
							{
							object[] values = new object[reader.FieldCount];
							reader.GetValues(values);
							table.Rows.Add(values);
							}
						// SqlClient fills the return value only once the reader is closed.
						reader.Close();
						}
					}
				finally
					{
					// Closing in finally leaves the connection closed for the next helper call
					// even when running or reading throws. An exception from reading rows is not
					// wrapped here and reaches the caller as it is.
					connection.Close();
					}

				// Read after the connection is closed. A procedure that ends without RETURN
				// reports 0, which every caller here reads as success.
				RETURN_VALUE = (Int32)command.Parameters["@RETURN_VALUE"].Value;
				return RETURN_VALUE;
				}
			else
				throw new ArgumentException("The connection must be closed when calling this method.");
			}


		/// <summary>
		/// Size matters only for the VarChar parameters, where the helpers pass 50 and SqlClient
		/// sends at most that many characters. The fixed-size types get 0, which SqlClient ignores
		/// for them.
		/// </summary>
		private static void Add_Input(SqlCommand command, String name, SqlDbType type, Int32 size, Object value)
			{
			command.Parameters.Add(name, type, size);
			command.Parameters[name].Direction = ParameterDirection.Input;
			command.Parameters[name].Value = value;
			}



		// Count_Customer_Orders_By_PO_Number

		private static Int32 Count_Customer_Orders_By_PO_Number_1(SqlConnection connection,
		DataTable table,
		Int32 Customer_ID_1,
		String Customer_PO_Number_2)
			{
			// Callers pass a null table, so the count is the procedure's RETURN value and not a
			// result set.
			SqlCommand command = new SqlCommand("Count_Customer_Orders_By_PO_Number_1");
			Add_Input(command, "@Customer_ID_1", SqlDbType.Int, 0, Customer_ID_1);
			Add_Input(command, "@Customer_PO_Number_2", SqlDbType.VarChar, 50, Customer_PO_Number_2);
			return Run_Procedure(connection, table, command);
			}


		// Get_Broker_Invoice_Sequence

		private static Int32 Get_Broker_Invoice_Sequence_1(SqlConnection connection,
		DataTable table,
		Int32 Broker_ID_1)
			{
			// Returns the broker's stored sequence, to which Construct_Customer_Order adds one.
			SqlCommand command = new SqlCommand("Get_Broker_Invoice_Sequence_1");
			Add_Input(command, "@Broker_ID_1", SqlDbType.Int, 0, Broker_ID_1);
			return Run_Procedure(connection, table, command);
			}


		// insert_Customer_Order

		private static Int32 insert_Customer_Order_1(SqlConnection connection,
		DataTable table,
		Int32 Broker_ID_1,
		Int32 Customer_ID_2,
		Int32 Customer_Bill_To_Address_ID_3,
		Int32 Customer_Ship_To_Address_ID_4,
		String Customer_PO_Number_5,
		String Broker_Order_Number_6,
		DateTime Order_Date_7,
		DateTime Delivery_Date_8,
		Int32 Customer_Invoice_Object_Status_9,
		Int32 System_User_ID_10)
			{
			// The return value is taken as the new order's ID. The broker order number travels as
			// VarChar(50), not as an int.
			SqlCommand command = new SqlCommand("insert_Customer_Order_1");
			Add_Input(command, "@Broker_ID_1", SqlDbType.Int, 0, Broker_ID_1);
			Add_Input(command, "@Customer_ID_2", SqlDbType.Int, 0, Customer_ID_2);
			Add_Input(command, "@Customer_Bill_To_Address_ID_3", SqlDbType.Int, 0, Customer_Bill_To_Address_ID_3);
			Add_Input(command, "@Customer_Ship_To_Address_ID_4", SqlDbType.Int, 0, Customer_Ship_To_Address_ID_4);
			Add_Input(command, "@Customer_PO_Number_5", SqlDbType.VarChar, 50, Customer_PO_Number_5);
			Add_Input(command, "@Broker_Order_Number_6", SqlDbType.VarChar, 50, Broker_Order_Number_6);
			Add_Input(command, "@Order_Date_7", SqlDbType.DateTime, 0, Order_Date_7);
			Add_Input(command, "@Delivery_Date_8", SqlDbType.DateTime, 0, Delivery_Date_8);
			Add_Input(command, "@Customer_Invoice_Object_Status_9", SqlDbType.Int, 0, Customer_Invoice_Object_Status_9);
			Add_Input(command, "@System_User_ID_10", SqlDbType.Int, 0, System_User_ID_10);
			return Run_Procedure(connection, table, command);
			}


		// update_Broker_Invoice_Sequence

		private static Int32 update_Broker_Invoice_Sequence_1(SqlConnection connection,
		DataTable table,
		Int32 Broker_ID_1,
		Int32 Invoice_Sequence_2)
			{
			// Writes the sequence value exactly as given. The caller passes the number it just
			// assigned, not an increment.
			SqlCommand command = new SqlCommand("update_Broker_Invoice_Sequence_1");
			Add_Input(command, "@Broker_ID_1", SqlDbType.Int, 0, Broker_ID_1);
			Add_Input(command, "@Invoice_Sequence_2", SqlDbType.Int, 0, Invoice_Sequence_2);
			return Run_Procedure(connection, table, command);
			}


		// Count_Customer_Order_Items_Quantity

		private static Int32 Count_Customer_Order_Items_Quantity_1(SqlConnection connection,
		DataTable table,
		Int32 Customer_Invoice_Object_ID_1,
		Int32 Customer_Product_ID_2,
		Int32 Cost_Center_ID_3)
			{
			// Matches on order, customer product and cost center together.
			// Construct_Customer_Order_Item only tests whether the result is below zero, zero or
			// above zero.
			SqlCommand command = new SqlCommand("Count_Customer_Order_Items_Quantity_1");
			Add_Input(command, "@Customer_Invoice_Object_ID_1", SqlDbType.Int, 0, Customer_Invoice_Object_ID_1);
			Add_Input(command, "@Customer_Product_ID_2", SqlDbType.Int, 0, Customer_Product_ID_2);
			Add_Input(command, "@Cost_Center_ID_3", SqlDbType.Int, 0, Cost_Center_ID_3);
			return Run_Procedure(connection, table, command);
			}


		// update_Customer_Order_Items_Quantity

		private static Int32 update_Customer_Order_Items_Quantity_1(SqlConnection connection,
		DataTable table,
		Int32 Customer_Invoice_Object_ID_1,
		Int32 Customer_Product_ID_2,
		Int32 Cost_Center_ID_3,
		Int32 Quantity_4)
			{
			// Uses the same three keys as the count, plus the quantity to apply. Its return value
			// is reported to the caller as the item ID.
			SqlCommand command = new SqlCommand("update_Customer_Order_Items_Quantity_1");
			Add_Input(command, "@Customer_Invoice_Object_ID_1", SqlDbType.Int, 0, Customer_Invoice_Object_ID_1);
			Add_Input(command, "@Customer_Product_ID_2", SqlDbType.Int, 0, Customer_Product_ID_2);
			Add_Input(command, "@Cost_Center_ID_3", SqlDbType.Int, 0, Cost_Center_ID_3);
			Add_Input(command, "@Quantity_4", SqlDbType.Int, 0, Quantity_4);
			return Run_Procedure(connection, table, command);
			}


		// insert_Customer_Order_Item

		private static Int32 insert_Customer_Order_Item_1(SqlConnection connection,
		DataTable table,
		Int32 Customer_Invoice_Object_ID_1,
		Int32 Customer_Product_ID_2,
		Int32 Cost_Center_ID_3,
		Int32 Quantity_4)
			{
			// Sends only the IDs and the quantity; no price or cost goes with them.
			SqlCommand command = new SqlCommand("insert_Customer_Order_Item_1");
			Add_Input(command, "@Customer_Invoice_Object_ID_1", SqlDbType.Int, 0, Customer_Invoice_Object_ID_1);
			Add_Input(command, "@Customer_Product_ID_2", SqlDbType.Int, 0, Customer_Product_ID_2);
			Add_Input(command, "@Cost_Center_ID_3", SqlDbType.Int, 0, Cost_Center_ID_3);
			Add_Input(command, "@Quantity_4", SqlDbType.Int, 0, Quantity_4);
			return Run_Procedure(connection, table, command);
			}


		// Get_Customer_Order_Items_For_PO_Creation

		private static Int32 Get_Customer_Order_Items_For_PO_Creation_1(SqlConnection connection,
		DataTable table,
		Int32 Customer_Invoice_Object_ID_1)
			{
			// The loop in Construct_Vendor_POs reads this procedure's result columns 0 to 5 by
			// position, so their order must stay as the loop expects.
			SqlCommand command = new SqlCommand("Get_Customer_Order_Items_For_PO_Creation_1");
			Add_Input(command, "@Customer_Invoice_Object_ID_1", SqlDbType.Int, 0, Customer_Invoice_Object_ID_1);
			return Run_Procedure(connection, table, command);
			}


		// Get_Broker_Null_User

		private static Int32 Get_Broker_Null_User_1(SqlConnection connection,
		DataTable table,
		Int32 Broker_ID_1)
			{
			// The return value is the null user's ID, and the caller treats a negative value as no
			// null user.
			SqlCommand command = new SqlCommand("Get_Broker_Null_User_1");
			Add_Input(command, "@Broker_ID_1", SqlDbType.Int, 0, Broker_ID_1);
			return Run_Procedure(connection, table, command);
			}


		// insert_PO

		private static Int32 insert_PO_1(SqlConnection connection,
		DataTable table,
		Int32 Broker_ID_1,
		Int32 Customer_Invoice_Object_ID_2,
		String PO_Number_3,
		DateTime PO_Date_4,
		DateTime PO_Delivery_Date_5,
		Int32 Customer_Ship_To_Address_ID_6,
		Int32 PO_Status_7,
		Int32 System_User_ID_8)
			{
			// Returns the new PO's ID, which insert_Vendor_PO_1 then receives as @PO_ID_1.
			SqlCommand command = new SqlCommand("insert_PO_1");
			Add_Input(command, "@Broker_ID_1", SqlDbType.Int, 0, Broker_ID_1);
			Add_Input(command, "@Customer_Invoice_Object_ID_2", SqlDbType.Int, 0, Customer_Invoice_Object_ID_2);
			Add_Input(command, "@PO_Number_3", SqlDbType.VarChar, 50, PO_Number_3);
			Add_Input(command, "@PO_Date_4", SqlDbType.DateTime, 0, PO_Date_4);
			Add_Input(command, "@PO_Delivery_Date_5", SqlDbType.DateTime, 0, PO_Delivery_Date_5);
			Add_Input(command, "@Customer_Ship_To_Address_ID_6", SqlDbType.Int, 0, Customer_Ship_To_Address_ID_6);
			Add_Input(command, "@PO_Status_7", SqlDbType.Int, 0, PO_Status_7);
			Add_Input(command, "@System_User_ID_8", SqlDbType.Int, 0, System_User_ID_8);
			return Run_Procedure(connection, table, command);
			}


		// insert_Vendor_PO

		private static Int32 insert_Vendor_PO_1(SqlConnection connection,
		DataTable table,
		Int32 PO_ID_1,
		Int32 Vendor_ID_2)
			{
			// Returns the vendor PO ID that each following insert_Vendor_PO_Item_1 call receives
			// as @Vendor_PO_ID_1.
			SqlCommand command = new SqlCommand("insert_Vendor_PO_1");
			Add_Input(command, "@PO_ID_1", SqlDbType.Int, 0, PO_ID_1);
			Add_Input(command, "@Vendor_ID_2", SqlDbType.Int, 0, Vendor_ID_2);
			return Run_Procedure(connection, table, command);
			}


		// insert_Vendor_PO_Item

		private static Int32 insert_Vendor_PO_Item_1(SqlConnection connection,
		DataTable table,
		Int32 Vendor_PO_ID_1,
		Int32 Customer_Invoice_Item_ID_2,
		Int32 Customer_Product_ID_3,
		Int32 Cost_Center_ID_4,
		Int32 Vendor_PO_Item_Quantity_5,
		Decimal Vendor_PO_Item_Cost_6,
		Int32 Vendor_PO_Item_Status_ID_7)
			{
			// The cost goes as Money, the only parameter in this class that is not int, string or
			// date. The order item ID from column 0 is sent as @Customer_Invoice_Item_ID_2.
			SqlCommand command = new SqlCommand("insert_Vendor_PO_Item_1");
			Add_Input(command, "@Vendor_PO_ID_1", SqlDbType.Int, 0, Vendor_PO_ID_1);
			Add_Input(command, "@Customer_Invoice_Item_ID_2", SqlDbType.Int, 0, Customer_Invoice_Item_ID_2);
			Add_Input(command, "@Customer_Product_ID_3", SqlDbType.Int, 0, Customer_Product_ID_3);
			Add_Input(command, "@Cost_Center_ID_4", SqlDbType.Int, 0, Cost_Center_ID_4);
			Add_Input(command, "@Vendor_PO_Item_Quantity_5", SqlDbType.Int, 0, Vendor_PO_Item_Quantity_5);
			Add_Input(command, "@Vendor_PO_Item_Cost_6", SqlDbType.Money, 0, Vendor_PO_Item_Cost_6);
			Add_Input(command, "@Vendor_PO_Item_Status_ID_7", SqlDbType.Int, 0, Vendor_PO_Item_Status_ID_7);
			return Run_Procedure(connection, table, command);
			}


		// update_Customer_Order_Status

		private static Int32 update_Customer_Order_Status_1(SqlConnection connection,
		DataTable table,
		Int32 Customer_Invoice_Object_ID_1,
		Int32 Customer_Invoice_Object_Status_2)
			{
			// Sets the whole order's status in one call, made after all PO rows for the order are
			// written.
			SqlCommand command = new SqlCommand("update_Customer_Order_Status_1");
			Add_Input(command, "@Customer_Invoice_Object_ID_1", SqlDbType.Int, 0, Customer_Invoice_Object_ID_1);
			Add_Input(command, "@Customer_Invoice_Object_Status_2", SqlDbType.Int, 0, Customer_Invoice_Object_Status_2);
			return Run_Procedure(connection, table, command);
			}

		}

	}
