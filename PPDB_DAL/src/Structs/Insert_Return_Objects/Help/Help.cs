/*
 * Declares three value-type records, each holding one int and a string Return_Message; a default
 * instance reads 0 and null, and assignment copies both fields.
 */
namespace PPDB_DAL.Structs.Insert_Return_Objects.Help
{
    public struct Create_Help_Keyword_Return_Structure
    {
        public int Help_Keyword_ID;
        public string Return_Message;
    }

    public struct Create_Help_Topic_Return_Structure
    {
        public int Help_Topic_ID;
        public string Return_Message;
    }

    public struct Create_Help_Topic_To_Keyword_Return_Structure
    {
        public int Keyword_To_Topic_ID;
        public string Return_Message;
    }
}
