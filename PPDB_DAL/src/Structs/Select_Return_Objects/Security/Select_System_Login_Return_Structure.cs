/*
 * Declares one value-type record of seven int fields, two IDs and five permission-named values;
 * nothing here limits their range.
 */
namespace PPDB_DAL.Structs.Select_Return_Objects.Security
{
    public struct Select_System_Login_Return_Structure
    {
        public int Broker_ID;
        public int System_User_ID;
        public int Add_Records;
        public int Delete_Records;
        public int Modify_Records;
        public int View_Reports;
        public int Execute_Bid_Process;
    }
}
