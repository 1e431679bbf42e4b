/*
 * Declares two value-type records that hold only a string Return_Message, which is null by
 * default.
 */
namespace PPDB_DAL.Structs.Insert_Return_Objects.Misc
{
    public struct Update_Address_Return_Structure
    {
        public string Return_Message;
    }

    public struct Update_Phone_Number_Return_Structure
    {
        public string Return_Message;
    }
}
