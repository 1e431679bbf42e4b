/*
 * Declares value-type records pairing result fields with a string Return_Message; all but the last
 * hold an int ID, the customer order one adds a second string, and the last holds a list.
 */
namespace PPDB_DAL.Structs.Insert_Return_Objects.Order
{
    public struct Create_Customer_Order_Fee_Return_Structure
    {
        public int Customer_Order_Fee_ID;
        public string Return_Message;
    }

    public struct Create_Customer_Order_Item_Return_Structure
    {
        public int Customer_Order_Item_ID;
        public string Return_Message;
    }

    public struct Create_Customer_Order_Note_Return_Structure
    {
        public int Customer_Order_Note_ID;
        public string Return_Message;
    }

    public struct Create_Customer_Order_Return_Structure
    {
        public int Customer_Order_ID;
        public string Broker_Order_Out;
        public string Return_Message;
    }

    public struct Create_Vendor_PO_Note_Return_Structure
    {
        public int Vendor_PO_Note_ID;
        public string Return_Message;
    }

    public struct Create_Vendor_PO_Return_Structure
    {
        /// <summary>
        /// ArrayList is a reference type, so copying this struct shares one list instead of
        /// duplicating it; a default instance holds null here, and items come out as object and
        /// must be cast.
        /// </summary>
        public System.Collections.ArrayList Vendor_Order_IDs;
        public string Return_Message;
    }
}
