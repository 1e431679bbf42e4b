/*
 * Declares two value-type records of the same shape, two int IDs and a string Return_Message, that
 * differ only in the name of their second ID; unset IDs read 0.
 */
namespace PPDB_DAL.Structs.Insert_Return_Objects.Pickup
{
    public struct Create_Customer_Pickup_Return_Structure
    {
        public int Pickup_ID;
        public int Customer_Pickup_ID;
        public string Return_Message;
    }

    public struct Create_Vendor_Pickup_Return_Structure
    {
        public int Pickup_ID;
        public int Vendor_Pickup_ID;
        public string Return_Message;
    }
}
