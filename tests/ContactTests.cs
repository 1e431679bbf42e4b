/*
 * Checks PPDB_DAL_Contact_Maker adding an address, a fax and an alternate phone to a contact, and
 * PPDB_DAL_Misc_System_Maker editing address, phone, contact and person rows. Both work on a
 * person and contact inserted directly by the Contact helper. Each result is read back as one
 * string through Text, with link rows joined to the record they point at. The last test shows an
 * absent contact or address refused, and a failing Contact_Address insert raising that step's
 * exception with no link row left.
 */
using System;
using PPDB_DAL.Exceptions.Debug.Assertion;
using PPDB_DAL.Exceptions.Insert.Contact;
using PPDB_DAL.Makers;
using PPDB_DAL.Structs.Insert_Return_Objects.Contact;
using Xunit;

namespace Flash.Tests
{
	// PPDB_DAL's contact jobs and its edits of the shared address, phone, contact and person records.
	public class ContactTests
	{
		private static int Contact(out int person)
		{
			person = Db.Execute("INSERT INTO Person (Person_First_Name, Person_Last_Name) VALUES ('Ann', 'Lee')");
			return Db.Execute("INSERT INTO Contact (Person_ID, Contact_Email_Address, Contact_Position) VALUES (@p0, 'ann@example.org', 'Buyer')", person);
		}

		private static string Text(string sql, params object[] values)
		{
			// Convert.ToString turns a NULL or DBNull scalar into "", so every compare is string
			// against string.
			return Convert.ToString(Db.Scalar(sql, values));
		}

		[Fact]
		public void Contact_gets_an_address_a_fax_and_an_alternate_phone()
		{
			PPDB_DAL_Contact_Maker maker = new PPDB_DAL_Contact_Maker();
			int person;
			int contact = Contact(out person);

			// Arguments: contact, street number 5, street, sub-number, city, state, post code,
			// sub-code, country, note and title; the read-back leaves out the number, state and
			// note.
			Create_Contact_Address_Return_Structure address = maker.Construct_Contact_Address(contact, 5, "Pine Street", "2F", "Eugene", "OR", 97401, 7, "USA", "Side door", "Home");
			// The fax gets an empty extension, and its read-back leaves the extension out.
			Create_Contact_Fax_Number_Return_Structure fax = maker.Construct_Contact_Fax_Number(contact, "541", "5550100", "", "Office fax");
			Create_Contact_Alternate_Phone_Number_Return_Structure phone = maker.Construct_Contact_Alternate_Phone_Number(contact, "541", "5550199", "12", "Mobile");

			// Joining each link to its record and filtering on both returned ids shows that the
			// link points at the row just made.
			Assert.Equal(string.Join("|", contact, "Pine Street", "2F", "Eugene", 97401, 7, "USA", "Home"),
				Text("SELECT CONCAT_WS('|', l.Contact_ID, a.Address_Street_Name, a.Address_Street_Sub_Number, a.Address_City, a.Address_Post_Code, a.Address_Post_Sub_Code, "
					+ "a.Address_Country, a.Address_Title) FROM Contact_Address l JOIN Address a ON a.Address_ID = l.Address_ID "
					+ "WHERE l.Contact_Address_ID = @p0 AND a.Address_ID = @p1", address.Contact_Address_ID, address.Address_ID));
			Assert.Equal(contact + "|541|5550100|Office fax", Text("SELECT CONCAT_WS('|', l.Contact_ID, p.Phone_Area_Code, p.Phone_Number, p.Phone_Title) "
				+ "FROM Contact_Fax_Number l JOIN Phone_Number p ON p.Phone_Number_ID = l.Phone_Number_ID WHERE l.Contact_Fax_Number_ID = @p0 AND p.Phone_Number_ID = @p1",
				fax.Contact_Fax_Number_ID, fax.Fax_Number_ID));
			Assert.Equal(contact + "|541|5550199|12|Mobile", Text("SELECT CONCAT_WS('|', l.Contact_ID, p.Phone_Area_Code, p.Phone_Number, p.Phone_Ext, p.Phone_Title) "
				+ "FROM Contact_Alternate_Phone_Number l JOIN Phone_Number p ON p.Phone_Number_ID = l.Phone_Number_ID "
				+ "WHERE l.Contact_Alternate_Phone_Number_ID = @p0 AND p.Phone_Number_ID = @p1", phone.Contact_Alternate_Phone_Number_ID, phone.Phone_Number_ID));
		}

		[Fact]
		public void Address_phone_contact_and_person_are_edited()
		{
			PPDB_DAL_Misc_System_Maker maker = new PPDB_DAL_Misc_System_Maker();
			int person;
			int contact = Contact(out person);
			// Country is set only here; Update_Address takes no country, so 'USA' in the result
			// shows the update left it alone.
			int address = Db.Execute("INSERT INTO Address (Address_Street_Name, Address_Country) VALUES ('Old Road', 'USA')");
			// Extension 9 must survive the phone update, which changes only the area code and
			// number.
			int phone = Db.Execute("INSERT INTO Phone_Number (Phone_Area_Code, Phone_Number, Phone_Ext) VALUES ('503', '5550000', '9')");

			maker.Update_Address(address, 40, "New Road", "Unit 1", "Bend", "OR", 97701, 3, "Gate code 12", "Warehouse");
			maker.Update_Phone_Number(phone, "458", "5551234");
			// Update_Contact takes position, email and notes in that order; the read below lists
			// email first.
			maker.Update_Contact(contact, "Head buyer", "ann.lee@example.org", "Calls on Mondays");
			maker.Update_Person(person, "Annabel", "Leigh-Montgomery");

			Assert.Equal("40|New Road|Unit 1|Bend|OR|97701|3|USA|Gate code 12|Warehouse", Text("SELECT CONCAT_WS('|', Address_Street_Number, Address_Street_Name, "
				+ "Address_Street_Sub_Number, Address_City, Address_State, Address_Post_Code, Address_Post_Sub_Code, Address_Country, Address_Note, Address_Title) "
				+ "FROM Address WHERE Address_ID = @p0", address));
			Assert.Equal("458|5551234|9", Text("SELECT CONCAT_WS('|', Phone_Area_Code, Phone_Number, Phone_Ext) FROM Phone_Number WHERE Phone_Number_ID = @p0", phone));
			Assert.Equal("ann.lee@example.org|Head buyer|Calls on Mondays", Text("SELECT CONCAT_WS('|', Contact_Email_Address, Contact_Position, Contact_Notes) "
				+ "FROM Contact WHERE Contact_ID = @p0", contact));
			Assert.Equal("Annabel Leigh-Montgomery", Text("SELECT CONCAT_WS(' ', Person_First_Name, Person_Last_Name) FROM Person WHERE Person_ID = @p0", person));
		}

		[Fact]
		public void A_contact_or_address_that_is_not_there_is_refused_and_a_failing_link_gives_its_step_exception()
		{
			int person;
			int contact = Contact(out person);
			// An offset id the test counts on not being a contact.
			int missing = contact + 1000000;

			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => new PPDB_DAL_Contact_Maker().Construct_Contact_Fax_Number(missing, "541", "5550100", "", ""));
			// The same missing id also serves as an absent address id.
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => new PPDB_DAL_Misc_System_Maker().Update_Address(missing, 1, "", "", "", "", 0, 0, "", ""));
			MakerRecords.Without("Contact_Address", () =>
				Assert.Throws<PPDB_DAL_Insert_Contact_Address>(() => new PPDB_DAL_Contact_Maker().Construct_Contact_Address(contact, 1, "Lost Lane", "", "", "", 0, 0, "", "", "")));
			// No link row may exist for the contact after the failed step.
			Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM Contact_Address WHERE Contact_ID = @p0", contact)));
		}
	}
}
