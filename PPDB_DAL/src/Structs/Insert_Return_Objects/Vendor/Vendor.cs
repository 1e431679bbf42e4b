/*
 * Declares ten value-type records in which int fields carry IDs and a string Return_Message
 * carries text, with no behavior attached. Defaults are 0 and null, and assignment copies every
 * field.
 */
namespace PPDB_DAL.Structs.Insert_Return_Objects.Vendor
{
    /// <summary>
    /// The address, contact and fax structures hold two or three ints, so one value reports every
    /// ID together.
    /// </summary>
    public struct Create_Vendor_Address_Return_Structure
    {
        public int Address_ID;
        public int Vendor_Address_ID;
        public string Return_Message;
    }

    public struct Create_Vendor_Contact_Return_Structure
    {
        public int Person_ID;
        public int Contact_ID;
        public int Vendor_Contact_ID;
        public string Return_Message;
    }

    public struct Create_Vendor_Fax_Number_Return_Structure
    {
        public int Phone_Number_ID;
        public int Vendor_Fax_Number_ID;
        public string Return_Message;
    }

    public struct Create_Vendor_Group_Return_Structure
    {
        public int Vendor_Group_ID;
        public string Return_Message;
    }

    public struct Create_Vendor_Into_Group_Return_Structure
    {
        public int Vendor_Into_Group_ID;
        public string Return_Message;
    }

    public struct Create_Vendor_Into_Type_Return_Structure
    {
        public int Vendor_Into_Type_ID;
        public string Return_Message;
    }

    public struct Create_Vendor_Return_Structure
    {
        public int Vendor_ID;
        public string Return_Message;
    }

    /// <summary>
    /// Same layout as Create_Customer_Terms_Return_Structure, but a separate type, so neither can
    /// be assigned to the other.
    /// </summary>
    public struct Create_Vendor_Terms_Return_Structure
    {
        public int Terms_ID;
        public string Return_Message;
    }

    public struct Create_Vendor_Type_Return_Structure
    {
        public int Vendor_Type_ID;
        public string Return_Message;
    }

    /// <summary>
    /// Holds only Return_Message, so a caller has no ID to read from it.
    /// </summary>
    public struct Update_Vendor_QuickBooks_Alias_Return_Structure
    {
        public string Return_Message;
    }
}
