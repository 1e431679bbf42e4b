/*
 * Builds a broker with one user, credential and permission set through Db. It then checks that
 * Try_Login answers the broker, the user and the permission values as stored, and that it records
 * the caller's IP address on the user. A wrong password or broker name must make it throw
 * PPDB_DAL_Login_Failed_Exception.
 */
using System;
using PPDB_DAL.Exceptions.Select.Security;
using PPDB_DAL.Structs.Select_Return_Objects.Security;
using Xunit;

namespace Flash.Tests
{
	public class SecurityTests
	{
		[Fact]
		public void Try_Login_answers_the_broker_user_and_permissions_and_refuses_a_wrong_password()
		{
			string name = "Security " + Guid.NewGuid();
			int broker = Db.Broker(name);
			int credential = Db.Execute("INSERT INTO Credentials (User_ID, User_Password) VALUES ('bob', 'Secret2')");
			int permissions = Db.Execute("INSERT INTO Permissions (Add_Records, Delete_Records, Modify_Records, View_Reports, Execute_Bid_Process) VALUES (-1, 0, -1, -1, 0)");
			int user_permissions = Db.Execute("INSERT INTO User_Permissions (Permissions_ID) VALUES (@p0)", permissions);
			int user = Db.Execute("INSERT INTO System_User (Broker_ID, Credential_ID, User_Permissions_ID) VALUES (@p0, @p1, @p2)", broker, credential, user_permissions);
			PPDB_DAL.Security.Security security = new PPDB_DAL.Security.Security();

			Select_System_Login_Return_Structure login = security.Try_Login(name, "bob", "Secret2", "127.0.0.1");

			Assert.Equal(broker, login.Broker_ID);
			Assert.Equal(user, login.System_User_ID);
			Assert.Equal("-1|0|-1|-1|0", login.Add_Records + "|" + login.Delete_Records + "|" + login.Modify_Records + "|" + login.View_Reports + "|" + login.Execute_Bid_Process);
			// A successful login writes the given IP address into the user's row.
			Assert.Equal("127.0.0.1", Db.Scalar("SELECT Login_IP_Address FROM System_User WHERE System_User_ID = @p0", user));

			// Only the password's case differs, so the comparison is case-sensitive.
			var e = Assert.Throws<PPDB_DAL_Login_Failed_Exception>(() => security.Try_Login(name, "bob", "secret2", "127.0.0.1"));
			Assert.Equal("Login Failed ", e.Message);
			// The right user and password under another broker's name are refused too.
			Assert.Throws<PPDB_DAL_Login_Failed_Exception>(() => security.Try_Login("Another " + name, "bob", "Secret2", "127.0.0.1"));
		}
	}
}
