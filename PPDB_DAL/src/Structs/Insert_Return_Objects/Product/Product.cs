/*
 * Declares four value-type records of int IDs with a string Return_Message; three of them hold one
 * ID each.
 */
namespace PPDB_DAL.Structs.Insert_Return_Objects.Product
{
    public struct Create_Broker_Product_Return_Structure
    {
        public int Broker_Product_ID;
        public string Return_Message;
    }

    /// <summary>
    /// Three ints let one value report Customer_Product_ID, Product_Bid_Schedule_ID and
    /// Product_Packs_ID together; any left unset reads 0.
    /// </summary>
    public struct Create_Customer_Product_Return_Structure
    {
        public int Customer_Product_ID;
        public int Product_Bid_Schedule_ID;
        public int Product_Packs_ID;
        public string Return_Message;
    }

    public struct Create_Product_Portion_Comments_Return_Structure
    {
        public int Product_Portion_Comments_ID;
        public string Return_Message;
    }

    public struct Create_Product_Portion_Return_Structure
    {
        public int Product_Portion_ID;
        public string Return_Message;
    }
}
