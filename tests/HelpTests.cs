/*
 * Exercises the help sub-system: topics, a topic with a parent, keywords, and binding a keyword to
 * a topic. Each returned id is read back from Help, Help_Keywords and Help_Help_Keywords. The
 * second test shows that unknown parent, topic or keyword ids are refused with the general
 * assertion exception before anything is bound. It also shows that a failing bind insert throws
 * the bind exception.
 */
using System;
using PPDB_DAL.Exceptions.Debug.Assertion;
using PPDB_DAL.Exceptions.Insert.Help;
using PPDB_DAL.Makers;
using PPDB_DAL.Structs.Insert_Return_Objects.Help;
using Xunit;

namespace Flash.Tests
{
	public class HelpTests
	{
		[Fact]
		public void Topics_nest_under_their_parent_and_keywords_bind_to_topics()
		{
			// Twenty hex characters of a new GUID, so the keyword differs on every run.
			string word = Guid.NewGuid().ToString("N").Substring(0, 20);
			PPDB_DAL_Help_Sub_System help = new PPDB_DAL_Help_Sub_System();

			Create_Help_Topic_Return_Structure top = help.Construct_Help_Topic("Orders", "Placing an order");
			Create_Help_Topic_Return_Structure child = help.Construct_Help_Topic_With_Parent("Templates", "Ordering from a template", top.Help_Topic_ID);
			Create_Help_Keyword_Return_Structure keyword = help.Construct_Help_Keyword(word);
			Create_Help_Topic_To_Keyword_Return_Structure bound = help.Bind_Help_Keyword_To_Topic(keyword.Help_Keyword_ID, child.Help_Topic_ID);

			// A top-level topic keeps Help_Parent null; IFNULL turns that into 'none' so the whole
			// string can be compared.
			Assert.Equal("Orders|Placing an order|none", Db.Scalar(
				"SELECT CONCAT_WS('|', Help_Title, Help_Description, IFNULL(Help_Parent, 'none')) FROM Help WHERE Help_ID = @p0", top.Help_Topic_ID));
			Assert.Equal("Templates|Ordering from a template|" + top.Help_Topic_ID, Db.Scalar(
				"SELECT CONCAT_WS('|', Help_Title, Help_Description, Help_Parent) FROM Help WHERE Help_ID = @p0", child.Help_Topic_ID));
			Assert.Equal(word, Db.Scalar("SELECT Keyword FROM Help_Keywords WHERE Keyword_ID = @p0", keyword.Help_Keyword_ID));
			Assert.Equal(child.Help_Topic_ID + "|" + keyword.Help_Keyword_ID, Db.Scalar(
				"SELECT CONCAT_WS('|', Help_ID, Keyword_ID) FROM Help_Help_Keywords WHERE Help_Help_Keyword_ID = @p0", bound.Keyword_To_Topic_ID));
		}

		[Fact]
		public void Unknown_topics_and_keywords_and_a_failing_insert_are_refused()
		{
			PPDB_DAL_Help_Sub_System help = new PPDB_DAL_Help_Sub_System();
			int topic = help.Construct_Help_Topic("Reports", "").Help_Topic_ID;
			int keyword = help.Construct_Help_Keyword("print").Help_Keyword_ID;

			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => help.Construct_Help_Topic_With_Parent("Lost", "", topic + 1000000));
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => help.Bind_Help_Keyword_To_Topic(keyword, topic + 1000000));
			Assert.Throws<PPDB_DAL_General_Assertion_Failure_Exception>(() => help.Bind_Help_Keyword_To_Topic(keyword + 1000000, topic));
			// COUNT(*) comes back as a long, hence 0L. It is zero because none of the three
			// refused binds wrote a row for this keyword or this topic.
			Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Help_Help_Keywords WHERE Keyword_ID = @p0 OR Help_ID = @p1", keyword, topic));
			// Under MakerRecords.Without for the binding table, a bind with known ids still fails,
			// now with the bind exception instead of the assertion one.
			MakerRecords.Without("Help_Help_Keywords", () =>
				Assert.Throws<PPDB_DAL_Bind_Help_Topic_To_Keyword_Exception>(() => help.Bind_Help_Keyword_To_Topic(keyword, topic)));
		}
	}
}
