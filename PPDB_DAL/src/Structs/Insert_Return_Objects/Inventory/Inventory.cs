/*
 * Declares two value-type records of int fields plus Return_Message;
 * Create_Inventory_Return_Structure carries Vendor_ID and Inventory_ID together in one value.
 */
namespace PPDB_DAL.Structs.Insert_Return_Objects.Inventory
{
    public struct Create_Inventory_Item_Return_Structure
    {
        public int Inventory_Item_ID;
        public string Return_Message;
    }

    public struct Create_Inventory_Return_Structure
    {
        public int Vendor_ID;
        public int Inventory_ID;
        public string Return_Message;
    }
}
