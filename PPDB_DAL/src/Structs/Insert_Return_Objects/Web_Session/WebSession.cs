/*
 * Declares twelve value-type records holding int IDs and a string Return_Message. Most hold a
 * single ID; the company, sales rep and user structures hold several, each read on its own, with 0
 * in any left unset. As structs, they copy all fields on assignment.
 */
namespace PPDB_DAL.Structs.Insert_Return_Objects.Web_Session
{
    public struct Create_Web_Sales_Company_Return_Structure
    {
        public int Web_Sales_Company_ID;
        public string Return_Message;
    }

    /// <summary>
    /// Carries Customer_ID beside Web_Company_ID, both in one value.
    /// </summary>
    public struct Create_Web_Company_Return_Structure
    {
        public int Customer_ID;
        public int Web_Company_ID;
        public string Return_Message;
    }

    public struct Create_Web_Credit_Card_Return_Structure
    {
        public int Credit_Card_ID;
        public string Return_Message;
    }

    public struct Create_Web_Order_Return_Structure
    {
        public int Web_Order_ID;
        public string Return_Message;
    }

    public struct Create_Web_Sales_Region_Return_Structure
    {
        public int Web_Sales_Region_ID;
        public string Return_Message;
    }

    /// <summary>
    /// Six ints whose first five share names and order with Create_System_User_Return_Structure;
    /// because the types differ, code moving values between them must copy each field.
    /// </summary>
    public struct Create_Web_Sales_Rep_Return_Structure
    {
        public int Person_ID;
        public int Credentials_ID;
        public int Permissions_ID;
        public int User_Permissions_ID;
        public int System_User;
        public int Web_Sales_Rep_ID;
        public string Return_Message;
    }

    public struct Create_Web_Session_Return_Structure
    {
        public int Web_Session_ID;
        public string Return_Message;
    }

    public struct Create_Web_Session_Variable_Return_Structure
    {
        public int Web_Session_Variable_ID;
        public string Return_Message;
    }

    public struct Create_Web_Shopping_Cart_Item_Return_Structure
    {
        public int Web_Shopping_Cart_Item_ID;
        public string Return_Message;
    }

    public struct Create_Web_Shopping_Cart_Return_Structure
    {
        public int Web_Shopping_Cart_ID;
        public string Return_Message;
    }

    /// <summary>
    /// Same six-int shape as the sales rep structure above, ending in Web_User_ID.
    /// </summary>
    public struct Create_Web_User_Return_Structure
    {
        public int Person_ID;
        public int Credentials_ID;
        public int Permissions_ID;
        public int User_Permissions_ID;
        public int System_User;
        public int Web_User_ID;
        public string Return_Message;
    }

    /// <summary>
    /// One int ID and Return_Message, like most of the structures here.
    /// </summary>
    public struct Create_Web_User_To_Web_Credit_Card_Return_Structure
    {
        public int Web_User_To_Web_Credit_Card_ID;
        public string Return_Message;
    }
}
