/*
 * Declares three value-type records that hold one, three and five int IDs in turn, each with a
 * string Return_Message.
 */
namespace PPDB_DAL.Structs.Insert_Return_Objects.User
{
    public struct Add_User_To_Users_Group_Return_Structure
    {
        public int System_User_Group_Member_ID;
        public string Return_Message;
    }

    public struct Create_System_User_Group_Return_Structure
    {
        public int Permissions_ID;
        public int Group_Permissions_ID;
        public int System_User_Group_ID;
        public string Return_Message;
    }

    /// <summary>
    /// These five int names match the first five of Create_Web_User_Return_Structure and
    /// Create_Web_Sales_Rep_Return_Structure, but the types differ, so values must be copied field
    /// by field between them.
    /// </summary>
    public struct Create_System_User_Return_Structure
    {
        public int Person_ID;
        public int Credentials_ID;
        public int Permissions_ID;
        public int User_Permissions_ID;
        public int System_User;
        public string Return_Message;
    }
}
