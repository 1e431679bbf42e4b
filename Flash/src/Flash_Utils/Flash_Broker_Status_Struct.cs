/*
 * Holds a group of public integer status ids, each starting at zero, which callers read and set
 * directly.
 */
namespace Flash_Utils
{
    //A data structure for our broker flash status'
    public class Flash_Broker_Status_Struct
    {
        //The status ids...
        public int Stat_Struct_DB_ID = 0;
        public int Stat_Struct_Invoice_PO_ID = 0;
        public int Stat_Struct_Credit_Memo_ID = 0;
        public int Stat_Struct_Pickup_ID = 0;
        public int Stat_Struct_PO_Item_ID = 0;
        public int Stat_Struct_Receiving_ID = 0;
        public int Stat_Struct_Received_ID = 0;
        public int Stat_Struct_PO_Item_Received_ID = 0;
        public int Stat_Struct_Closed_ID = 0;
        public int Stat_Struct_QuickBooks_ID = 0;

        /// <summary>
        /// Sets nothing itself, so any id a caller never assigns keeps its initializer value of 0.
        /// </summary>
        public Flash_Broker_Status_Struct()
        {
            //Do nothing...

        }
    }
}
