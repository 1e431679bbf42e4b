/*
 * Declares three value-type records of read values, none with a Return_Message field; defaults are
 * null for strings, 0 for ints and 0m for decimals.
 */
namespace PPDB_DAL.Structs.Select_Return_Objects.Customer
{
    public struct Select_Customer_Product_Details_Return_Structure
    {
        public string Broker_Product_Description;
        public string Portion_Description;
        public string Standard_Pack_Name;
        public string Standard_Pack_2_Name;
        public string AP_To_SP;
        public string Product_Obvirex_ID;
        public string Vendor_Product_Identification;
        public string Vendor_Name;
        /// <summary>
        /// Costs and price are decimal, so they hold exact base-ten amounts without binary
        /// rounding.
        /// </summary>
        public decimal Product_Cost;
        public string Vendor_2_Name;
        public decimal Alternate_Vendor_Cost;
        public decimal Product_Price;
        public int Bid_Weekly;
        public int Bid_Monthly;
    }

    public struct Select_Customer_Root_Details_Return_Structure
    {
        public string Customer_Name;
        public string Customer_File_System_Path;
        public string Customer_QuickBooks_Alias;
        /// <summary>
        /// The five tax rate fields are int, so each holds a whole number only.
        /// </summary>
        public int Tax_Rate_1;
        public int Tax_Rate_2;
        public int Tax_Rate_3;
        public int Tax_Rate_4;
        public int Tax_Rate_5;
        public int Default_Address;
    }

    /// <summary>
    /// A single int and nothing else; a default instance reads 0.
    /// </summary>
    public struct Select_Customer_Terms_Return_Structure
    {
        public int Customer_Term_ID;
    }
}
