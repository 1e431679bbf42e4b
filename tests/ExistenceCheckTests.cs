/*
 * Checks Data_Integrity_Checker's existence answers on rows inserted through Db. One test compares
 * a fresh broker id with an id one million higher. The other renames the Web_User table so that
 * the check's query fails, and expects the check's own exception with the SQL failure text. It
 * renames the table back, then runs the same check again and expects a plain DoesNotExist.
 */
using System;
using PPDB_DAL.Debug.Assertion;
using PPDB_DAL.Enums;
using PPDB_DAL.Exceptions.Debug.Assertion;
using Xunit;

namespace Flash.Tests
{
	// Data_Integrity_Checker shares one static connection, so its checks stay in this one class.
	public class ExistenceCheckTests
	{
		[Fact]
		public void Broker_that_is_there_exists_and_an_unknown_id_does_not()
		{
			int broker = Db.Broker("Existence " + Guid.NewGuid());

			Assert.Equal(Assertion_Check.Exists, Data_Integrity_Checker.Exists_Broker_ID(broker));
			Assert.Equal(Assertion_Check.DoesNotExist, Data_Integrity_Checker.Exists_Broker_ID(broker + 1000000));
		}

		[Fact]
		public void Procedure_error_surfaces_as_the_checks_exception_and_later_checks_still_run()
		{
			Db.Execute("RENAME TABLE Web_User TO Web_User_Away");
			try
			{
				var e = Assert.Throws<PPDB_DAL_Exists_Web_User_ID_Exception>(() => Data_Integrity_Checker.Exists_Web_User_ID(1));
				Assert.Contains("due to a sql exception", e.Message);
			}
			finally
			{
				// This runs in finally, so the table gets its name back even when the assertion
				// fails, and the tests after it can still use it.
				Db.Execute("RENAME TABLE Web_User_Away TO Web_User");
			}
			Assert.Equal(Assertion_Check.DoesNotExist, Data_Integrity_Checker.Exists_Web_User_ID(1));
		}
	}
}
