-- The 51 Assert_Exists_* procedures that PPDB_DAL's Data_Integrity_Checker calls.
-- Each takes the one parameter the C# sends (same name, without '@') and sets RETURN_VALUE, which
-- the SQL Server stand-in hands back as the procedure's return status, to the number of rows whose
-- key equals it (0 = missing; the caller treats < 1 as DoesNotExist).
-- The column is always qualified with an alias: an unqualified name that is both a parameter and
-- a column means the parameter in MariaDB, so "WHERE Address_ID = Address_ID" would match every row.
-- Two procedures check a table whose key has another name:
--   Assert_Exists_Archive_ID                  -> Customer_Product_History (an archive is a history)
--   Assert_Exists_Customer_Billing_Address_ID -> Customer_Bill_To_Address; its @Address_ID carries a
--                                                Customer_Bill_To_Address_ID, not an Address_ID
-- and Assert_Exists_Vendor_Bid_Collection_ID takes @Vendor_Bid_Coll_ID.

DELIMITER //

DROP PROCEDURE IF EXISTS Assert_Exists_Address_ID //
CREATE PROCEDURE Assert_Exists_Address_ID(IN Address_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Address x WHERE x.Address_ID = Address_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Archive_ID //
CREATE PROCEDURE Assert_Exists_Archive_ID(IN Archive_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Customer_Product_History x WHERE x.Customer_Product_History_ID = Archive_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Bid_Template_ID //
CREATE PROCEDURE Assert_Exists_Bid_Template_ID(IN Bid_Template_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Bid_Template x WHERE x.Bid_Template_ID = Bid_Template_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Broker_Action_ID //
CREATE PROCEDURE Assert_Exists_Broker_Action_ID(IN Broker_Action_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Broker_Actions x WHERE x.Broker_Action_ID = Broker_Action_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Broker_Default_Status_ID //
CREATE PROCEDURE Assert_Exists_Broker_Default_Status_ID(IN Broker_Default_Status_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Broker_Default_Status x WHERE x.Broker_Default_Status_ID = Broker_Default_Status_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Broker_Fee_ID //
CREATE PROCEDURE Assert_Exists_Broker_Fee_ID(IN Broker_Fee_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Broker_Fees x WHERE x.Broker_Fee_ID = Broker_Fee_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Broker_ID //
CREATE PROCEDURE Assert_Exists_Broker_ID(IN Broker_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Broker x WHERE x.Broker_ID = Broker_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Broker_Product_ID //
CREATE PROCEDURE Assert_Exists_Broker_Product_ID(IN Broker_Product_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Broker_Product x WHERE x.Broker_Product_ID = Broker_Product_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Broker_Shipping_Address_ID //
CREATE PROCEDURE Assert_Exists_Broker_Shipping_Address_ID(IN Broker_Shipping_Address_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Broker_Shipping_Address x WHERE x.Broker_Shipping_Address_ID = Broker_Shipping_Address_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Contact_ID //
CREATE PROCEDURE Assert_Exists_Contact_ID(IN Contact_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Contact x WHERE x.Contact_ID = Contact_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Credit_Memo_Status_ID //
CREATE PROCEDURE Assert_Exists_Credit_Memo_Status_ID(IN Credit_Memo_Status_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Credit_Memo_Status x WHERE x.Credit_Memo_Status_ID = Credit_Memo_Status_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Customer_Billing_Address_ID //
CREATE PROCEDURE Assert_Exists_Customer_Billing_Address_ID(IN Address_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Customer_Bill_To_Address x WHERE x.Customer_Bill_To_Address_ID = Address_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Customer_Group_ID //
CREATE PROCEDURE Assert_Exists_Customer_Group_ID(IN Customer_Group_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Customer_Group x WHERE x.Customer_Group_ID = Customer_Group_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Customer_ID //
CREATE PROCEDURE Assert_Exists_Customer_ID(IN Customer_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Customer x WHERE x.Customer_ID = Customer_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Customer_Invoice_Item_ID //
CREATE PROCEDURE Assert_Exists_Customer_Invoice_Item_ID(IN Customer_Invoice_Item_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Customer_Invoice_Item x WHERE x.Customer_Invoice_Item_ID = Customer_Invoice_Item_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Customer_Invoice_Object_ID //
CREATE PROCEDURE Assert_Exists_Customer_Invoice_Object_ID(IN Customer_Invoice_Object_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Customer_Invoice_Object x WHERE x.Customer_Invoice_Object_ID = Customer_Invoice_Object_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Customer_Product_ID //
CREATE PROCEDURE Assert_Exists_Customer_Product_ID(IN Customer_Product_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Customer_Product x WHERE x.Customer_Product_ID = Customer_Product_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Customer_Product_Packs_ID //
CREATE PROCEDURE Assert_Exists_Customer_Product_Packs_ID(IN Customer_Product_Packs_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Customer_Product_Packs x WHERE x.Customer_Product_Packs_ID = Customer_Product_Packs_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Customer_Ship_To_Address_ID //
CREATE PROCEDURE Assert_Exists_Customer_Ship_To_Address_ID(IN Customer_Ship_To_Address_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Customer_Ship_To_Address x WHERE x.Customer_Ship_To_Address_ID = Customer_Ship_To_Address_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Customer_Type_ID //
CREATE PROCEDURE Assert_Exists_Customer_Type_ID(IN Customer_Type_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Customer_Type x WHERE x.Customer_Type_ID = Customer_Type_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Food_Non_Food_ID //
CREATE PROCEDURE Assert_Exists_Food_Non_Food_ID(IN Food_Non_Food_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Food_Non_Food_Item_Types x WHERE x.Food_Non_Food_ID = Food_Non_Food_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Help_ID //
CREATE PROCEDURE Assert_Exists_Help_ID(IN Help_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Help x WHERE x.Help_ID = Help_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Inventory_ID //
CREATE PROCEDURE Assert_Exists_Inventory_ID(IN Inventory_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Inventory x WHERE x.Inventory_ID = Inventory_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Invoice_Note_ID //
CREATE PROCEDURE Assert_Exists_Invoice_Note_ID(IN Invoice_Note_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Invoice_Note x WHERE x.Invoice_Note_ID = Invoice_Note_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Invoice_Status_ID //
CREATE PROCEDURE Assert_Exists_Invoice_Status_ID(IN Invoice_Status_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Invoice_Status x WHERE x.Invoice_Status_ID = Invoice_Status_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Keyword_ID //
CREATE PROCEDURE Assert_Exists_Keyword_ID(IN Keyword_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Help_Keywords x WHERE x.Keyword_ID = Keyword_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Master_Bid_ID //
CREATE PROCEDURE Assert_Exists_Master_Bid_ID(IN Master_Bid_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Master_Bid_Collection x WHERE x.Master_Bid_ID = Master_Bid_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Pickup_Status_ID //
CREATE PROCEDURE Assert_Exists_Pickup_Status_ID(IN Pickup_Status_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Pickup_Status x WHERE x.Pickup_Status_ID = Pickup_Status_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_PO_Note_ID //
CREATE PROCEDURE Assert_Exists_PO_Note_ID(IN PO_Note_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM PO_Note x WHERE x.PO_Note_ID = PO_Note_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Product_Portion_ID //
CREATE PROCEDURE Assert_Exists_Product_Portion_ID(IN Product_Portion_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Product_Portion x WHERE x.Product_Portion_ID = Product_Portion_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Standard_Pack_ID //
CREATE PROCEDURE Assert_Exists_Standard_Pack_ID(IN Standard_Pack_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Standard_Packs x WHERE x.Standard_Pack_ID = Standard_Pack_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Storage_ID //
CREATE PROCEDURE Assert_Exists_Storage_ID(IN Storage_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Storage_Types x WHERE x.Storage_ID = Storage_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_System_Settings_ID //
CREATE PROCEDURE Assert_Exists_System_Settings_ID(IN System_Settings_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM System_Settings x WHERE x.System_Settings_ID = System_Settings_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_System_User_Group_ID //
CREATE PROCEDURE Assert_Exists_System_User_Group_ID(IN System_User_Group_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM System_User_Group x WHERE x.System_User_Group_ID = System_User_Group_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_System_User_ID //
CREATE PROCEDURE Assert_Exists_System_User_ID(IN System_User_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM System_User x WHERE x.System_User_ID = System_User_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Tax_Center_ID //
CREATE PROCEDURE Assert_Exists_Tax_Center_ID(IN Tax_Center_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Tax_Centers x WHERE x.Tax_Center_ID = Tax_Center_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Term_ID //
CREATE PROCEDURE Assert_Exists_Term_ID(IN Term_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Terms x WHERE x.Term_ID = Term_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Vendor_Bid_Collection_ID //
CREATE PROCEDURE Assert_Exists_Vendor_Bid_Collection_ID(IN Vendor_Bid_Coll_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Vendor_Bid_Collection x WHERE x.Vendor_Bid_Collection_ID = Vendor_Bid_Coll_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Vendor_Group_ID //
CREATE PROCEDURE Assert_Exists_Vendor_Group_ID(IN Vendor_Group_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Vendor_Group x WHERE x.Vendor_Group_ID = Vendor_Group_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Vendor_ID //
CREATE PROCEDURE Assert_Exists_Vendor_ID(IN Vendor_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Vendor x WHERE x.Vendor_ID = Vendor_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Vendor_PO_ID //
CREATE PROCEDURE Assert_Exists_Vendor_PO_ID(IN Vendor_PO_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Vendor_PO x WHERE x.Vendor_PO_ID = Vendor_PO_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Vendor_PO_Item_Status_ID //
CREATE PROCEDURE Assert_Exists_Vendor_PO_Item_Status_ID(IN Vendor_PO_Item_Status_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Vendor_PO_Item_Status x WHERE x.Vendor_PO_Item_Status_ID = Vendor_PO_Item_Status_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Vendor_Type_ID //
CREATE PROCEDURE Assert_Exists_Vendor_Type_ID(IN Vendor_Type_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Vendor_Type x WHERE x.Vendor_Type_ID = Vendor_Type_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Web_Company_ID //
CREATE PROCEDURE Assert_Exists_Web_Company_ID(IN Web_Company_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Web_Company x WHERE x.Web_Company_ID = Web_Company_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Web_Credit_Card_ID //
CREATE PROCEDURE Assert_Exists_Web_Credit_Card_ID(IN Web_Credit_Card_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Web_Credit_Card x WHERE x.Web_Credit_Card_ID = Web_Credit_Card_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Web_Sales_Company_ID //
CREATE PROCEDURE Assert_Exists_Web_Sales_Company_ID(IN Web_Sales_Company_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Web_Sales_Company x WHERE x.Web_Sales_Company_ID = Web_Sales_Company_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Web_Sales_Region_ID //
CREATE PROCEDURE Assert_Exists_Web_Sales_Region_ID(IN Web_Sales_Region_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Web_Sales_Region x WHERE x.Web_Sales_Region_ID = Web_Sales_Region_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Web_Sales_Rep_ID //
CREATE PROCEDURE Assert_Exists_Web_Sales_Rep_ID(IN Web_Sales_Rep_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Web_Sales_Rep x WHERE x.Web_Sales_Rep_ID = Web_Sales_Rep_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Web_Session_ID //
CREATE PROCEDURE Assert_Exists_Web_Session_ID(IN Web_Session_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Web_Session x WHERE x.Web_Session_ID = Web_Session_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Web_Shopping_Cart_ID //
CREATE PROCEDURE Assert_Exists_Web_Shopping_Cart_ID(IN Web_Shopping_Cart_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Web_Shopping_Cart x WHERE x.Web_Shopping_Cart_ID = Web_Shopping_Cart_ID;
END //

DROP PROCEDURE IF EXISTS Assert_Exists_Web_User_ID //
CREATE PROCEDURE Assert_Exists_Web_User_ID(IN Web_User_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Web_User x WHERE x.Web_User_ID = Web_User_ID;
END //

DELIMITER ;
