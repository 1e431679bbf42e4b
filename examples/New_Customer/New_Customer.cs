// The one short example of the PPDB_DAL library: a new customer of a broker, with a bill-to address
// that becomes its primary address and a contact, made through the library's customer maker; it
// prints the ids that it made and the customer's folder, read back through the library.
// Usage: mono New_Customer.exe <Broker_ID> <Tax_Center_ID> [customer name]
using System;
using PPDB_DAL.Makers;
using PPDB_DAL.Misc;
using PPDB_DAL.Selectors;
using PPDB_DAL.Structs.Insert_Return_Objects.Customer;
using PPDB_DAL.Structs.Select_Return_Objects.Customer;

namespace New_Customer
{
	public class New_Customer
	{
		public static int Main(string[] args)
		{
			if (args.Length < 2)
			{
				Console.Error.WriteLine("usage: New_Customer.exe <Broker_ID> <Tax_Center_ID> [customer name]");
				return 2;
			}
			int Broker_ID = Int32.Parse(args[0]);
			int Tax_Center_ID = Int32.Parse(args[1]);
			string Customer_Name = args.Length > 2 ? args[2] : "Harbor Grill";

			try
			{
				// The maker reads the storage and install folders from HKLM\Software\BriraLio\MMS_PLUS\Settings.
				PPDB_DAL_Customer_Maker Maker = new PPDB_DAL_Customer_Maker();
				int Customer_ID = 0;
				Maker.Construct_Customer(Broker_ID, Customer_Name, ref Customer_ID, Tax_Center_ID);
				Create_Customer_Billing_Return_Structure Billing = Maker.Construct_Customer_Billing_Address(Customer_ID, 12, "Main Street", "Suite 4",
					"Springfield", "IL", 62701, 0, "USA", "Deliveries at the back door", "Head office");
				Maker.Update_Customer_Primary_Address(Customer_ID, Billing.Customer_Bill_To_Address);
				Create_Customer_Contact_Return_Structure Contact = Maker.Construct_Customer_Contact(Customer_ID, "Maria", "", "Lopez", "Ms.", "",
					"maria@harborgrill.example", "Chef");
				Select_Customer_Root_Details_Return_Structure Root = new Select_Customer_Objects().Get_Customer_Root_Data(Customer_ID);

				Console.WriteLine("Customer_ID                 " + Customer_ID + " (" + Root.Customer_Name + ")");
				Console.WriteLine("Folder                      " + new PPDB_DAL_REGISTRY_SET().MMS_Storage_Directory + Root.Customer_File_System_Path);
				Console.WriteLine("Address_ID                  " + Billing.Address_ID);
				Console.WriteLine("Customer_Bill_To_Address_ID " + Billing.Customer_Bill_To_Address + " (primary)");
				Console.WriteLine("Person_ID                   " + Contact.Person_ID);
				Console.WriteLine("Contact_ID                  " + Contact.Contact_ID);
				Console.WriteLine("Customer_Contact_ID         " + Contact.Customer_Contact_ID);
				return 0;
			}
			catch (ApplicationException e)
			{
				Console.Error.WriteLine(e.GetType().Name + ": " + e.Message);
				return 1;
			}
		}
	}
}
