/*
 * Defines four exception types for help data: creating keywords and topics, creating a topic with
 * a parent, and binding a topic to a keyword.
 */
using System;
namespace PPDB_DAL.Exceptions.Insert.Help
{
	public class PPDB_DAL_Bind_Help_Topic_To_Keyword_Exception : ApplicationException
	{
		public PPDB_DAL_Bind_Help_Topic_To_Keyword_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Create_Help_Keyword_Exception : ApplicationException
	{
		public PPDB_DAL_Create_Help_Keyword_Exception(string message) : base(message)
		{
		}
	}
	public class PPDB_DAL_Create_Help_Topic_Exception : ApplicationException
	{
		public PPDB_DAL_Create_Help_Topic_Exception(string message) : base(message)
		{
		}
	}
	/// <summary>
	/// This is its own class rather than a subclass of the plain Create_Help_Topic type, so a
	/// handler for that type does not see it.
	/// </summary>
	public class PPDB_DAL_Create_Help_Topic_With_Parent_Exception : ApplicationException
	{
		public PPDB_DAL_Create_Help_Topic_With_Parent_Exception(string message) : base(message)
		{
		}
	}
}
