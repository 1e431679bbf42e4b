/*
 * Checks PPDB_DAL_Credit_Memo_Maker recording a credit against one customer invoice line, and
 * refusing absent invoice-line or status ids as well as an insert the database rejects.
 */
using System;
using PPDB_DAL.Exceptions.Debug.Assertion;
using PPDB_DAL.Exceptions.Insert.Credit_Memo;
using PPDB_DAL.Makers;
using PPDB_DAL.Structs.Insert_Return_Objects.Credit_Memo;
using Xunit;

namespace Flash.Tests
{
	public class CreditMemoTests
	{
		private readonly int Customer;
		private readonly int Invoice_Item;
		private readonly int Status;

		/// <summary>
		/// xUnit runs this constructor before every test, so each test gets a new broker, customer,
		/// one-line invoice and 'Issued' status, and the final count sees only its own customer's
		/// memos.
		/// </summary>
		public CreditMemoTests()
		{
			int broker = Db.Broker("Credit memos " + Guid.NewGuid());
			Customer = MakerRecords.Customer(broker);
			int order = Db.Execute("INSERT INTO Customer_Invoice_Object (Broker_ID, Customer_ID, Customer_PO_Number) VALUES (@p0, @p1, '000')", broker, Customer);
			Invoice_Item = Db.Execute("INSERT INTO Customer_Invoice_Item (Customer_Invoice_Object_ID, Quantity, Product_Price) VALUES (@p0, 3, 20)", order);
			Status = Db.Execute("INSERT INTO Credit_Memo_Status (Broker_ID, Credit_Memo_Status_Name) VALUES (@p0, 'Issued')", broker);
		}

		[Fact]
		public void Credit_memo_is_recorded_against_an_invoice_line()
		{
			// The issued date carries a time, 14:30, which reads back with milliseconds; the
			// amount 12.5 reads back as '12.5000'.
			Create_Credit_Memo_Return_Structure memo = new PPDB_DAL_Credit_Memo_Maker().Construct_Credit_Memo(
				Customer, 12.5m, Invoice_Item, "Two cans dented", new DateTime(2024, 5, 6, 14, 30, 0), Status);

			Assert.Equal("", memo.Return_Message);
			Assert.Equal(Customer + "|" + Invoice_Item + "|12.5000|Two cans dented|2024-05-06 14:30:00.000|" + Status, Db.Scalar(
				"SELECT CONCAT_WS('|', Customer_ID, Customer_Invoice_Item_ID, Credit_Amount, Credit_Memo_Note, Issued_Date, Status) FROM Credit_Memo WHERE Credit_Memo_ID = @p0", memo.Credit_Memo_ID));
		}

		[Fact]
		public void Unknown_ids_and_a_failing_insert_are_refused()
		{
			PPDB_DAL_Credit_Memo_Maker maker = new PPDB_DAL_Credit_Memo_Maker();

			// Each refused call differs from a good one by a single offset id.
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => maker.Construct_Credit_Memo(Customer, 1m, Invoice_Item + 1000000, "", DateTime.Today, Status));
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => maker.Construct_Credit_Memo(Customer, 1m, Invoice_Item, "", DateTime.Today, Status + 1000000));
			MakerRecords.Without("Credit_Memo", () =>
				Assert.Throws<PPDB_DAL_Create_Credit_Memo_Exception>(() => maker.Construct_Credit_Memo(Customer, 1m, Invoice_Item, "", DateTime.Today, Status)));
			// Zero memos for this customer means neither the refused calls nor the failed insert
			// left a row.
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Credit_Memo WHERE Customer_ID = @p0", Customer));
		}
	}
}
