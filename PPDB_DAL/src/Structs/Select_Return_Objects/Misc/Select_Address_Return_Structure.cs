/*
 * Declares one value-type record of an address split into int and string fields; a default
 * instance has 0 in each int and null in each string.
 */
namespace PPDB_DAL.Structs.Select_Return_Objects.Misc
{
    public struct Select_Address_Return_Structure
    {
        public int Address_ID;
        public int Address_Street_Number;
        public string Address_Street_Name;
        public string Address_Street_Sub_Number;
        public string Address_City;
        public string Address_State;
        public int Address_Post_Code;
        public int Address_Post_Sub_Code;
        public string Address_Note;
        public string Address_Title;
    }
}
