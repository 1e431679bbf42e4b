/*
 * Checks that Login returns a broker's user only when the broker name, the user name and the
 * password all match. The test writes a broker, a credential and a system user straight to the
 * database. A match returns one row with the broker id and the user id as its first two columns. A
 * password that differs only in letter case, or a different broker name, returns no rows.
 */
using System;
using System.Data;
using Flash_Utils;
using Xunit;

namespace Flash.Tests
{
	public class LoginTests
	{
		[Fact]
		public void Login_finds_the_user_of_a_broker_and_refuses_a_wrong_password()
		{
			string name = "Login " + Guid.NewGuid();
			int broker = Db.Broker(name);
			int credential = Db.Execute("INSERT INTO Credentials (User_ID, User_Password) VALUES (@p0, @p1)", "ann", "Secret1");
			int user = Db.Execute("INSERT INTO System_User (Broker_ID, Credential_ID) VALUES (@p0, @p1)", broker, credential);
			Flash_DB_Registration registration = new Flash_DB_Registration();

			DataTable found = registration.Login(name, "ann", "Secret1");
			Assert.Equal(1, found.Rows.Count);
			Assert.Equal(broker, Convert.ToInt32(found.Rows[0][0]));
			Assert.Equal(user, Convert.ToInt32(found.Rows[0][1]));

			// Only the case of the first letter differs from the stored password, and that is
			// enough for no rows to come back.
			Assert.Equal(0, registration.Login(name, "ann", "secret1").Rows.Count);
			// The same user name and password under another broker name also find nothing.
			Assert.Equal(0, registration.Login("Another " + name, "ann", "Secret1").Rows.Count);
		}
	}
}
