/*
 * Declares value-type records, each pairing zero to three int fields with a string Return_Message,
 * with no constructors, methods or checks. Because they are structs with public fields, default(T)
 * or new T() gives 0 in every int and null in Return_Message. Assigning one to another variable
 * copies every field, so setting a field on the copy leaves the first one unchanged.
 */
namespace PPDB_DAL.Structs.Insert_Return_Objects.Customer
{
    /// <summary>
    /// Two ints let one value report Address_ID and Customer_Bill_To_Address together; an unset
    /// field reads 0, the same as a stored 0.
    /// </summary>
    public struct Create_Customer_Billing_Return_Structure
    {
        public int Address_ID;
        public int Customer_Bill_To_Address;
        public string Return_Message;
    }

    public struct Create_Customer_Contact_Return_Structure
    {
        public int Person_ID;
        public int Contact_ID;
        public int Customer_Contact_ID;
        public string Return_Message;
    }

    public struct Create_Customer_Group_Return_Structure
    {
        public int Customer_Group_ID;
        public string Return_Message;
    }

    public struct Create_Customer_Into_Group_Return_Structure
    {
        public int Customer_Into_Group_ID;
        public string Return_Message;
    }

    public struct Create_Customer_Into_Type_Return_Structure
    {
        public int Customer_Into_Type_ID;
        public string Return_Message;
    }

    public struct Create_Customer_Return_Structure
    {
        public int Customer_ID;
        public string Return_Message;
    }

    public struct Create_Customer_Shipping_Address_Return_Structure
    {
        public int Address_ID;
        public int Customer_Shipp_Address;
        public string Return_Message;
    }

    public struct Create_Customer_Terms_Return_Structure
    {
        public int Terms_ID;
        public string Return_Message;
    }

    public struct Create_Customer_Type_Return_Structure
    {
        public int Customer_Type_ID;
        public string Return_Message;
    }

    /// <summary>
    /// The four Update structures below hold only Return_Message, so a default one holds only null.
    /// </summary>
    public struct Update_Customer_Primary_Address_Return_Structure
    {
        public string Return_Message;
    }

    public struct Update_Customer_QuickBooks_Alias_Return_Structure
    {
        public string Return_Message;
    }

    public struct Update_Customer_Tax_Rate_Return_Structure
    {
        public string Return_Message;
    }

    public struct Update_Customer_Terms_Return_Structure
    {
        public string Return_Message;
    }
}
