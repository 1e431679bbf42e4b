-- The procedures that PPDB_DAL_Broker_Maker's public methods and Select_Broker_Objects reach: the
-- broker's reference lists, its shipping and remittance addresses, its default statuses and
-- post-PO actions, its name and its purchasing tax centre, and the lists read back. The address
-- itself is insert_Address_1, the storage types and terms lists Get_Broker_Storage_Types and
-- Get_Broker_Terms (30_common.sql).
-- Inserts set RETURN_VALUE to the new id, and to -1 when the row can't be written. Updates set it
-- to the number of rows found (the maker reads it and lets it go).

DELIMITER //

-- ===================================================================== reference lists

-- Construct_Floating_Broker_Fee: a fee charged at a rate; the new Broker_Fee_ID.
DROP PROCEDURE IF EXISTS insert_Floating_Broker_Fees_1 //
CREATE PROCEDURE insert_Floating_Broker_Fees_1(IN Broker_ID_1 INT, IN Broker_Fee_Name_2 VARCHAR(50),
    IN Broker_Fee_Description_3 VARCHAR(100), IN Broker_Fee_Tax_Rate_4 DECIMAL(19,4), OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Broker_Fees (Broker_ID, Broker_Fee_Name, Broker_Fee_Description, Broker_Fee_Tax_Rate, Broker_Fee_Is_Floating)
        VALUES (Broker_ID_1, Broker_Fee_Name_2, Broker_Fee_Description_3, Broker_Fee_Tax_Rate_4, -1);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- Construct_Tax_Center: a tax centre with its rate as text; the new Tax_Center_ID.
DROP PROCEDURE IF EXISTS insert_Tax_Centers_1 //
CREATE PROCEDURE insert_Tax_Centers_1(IN Broker_ID_1 INT, IN Tax_Center_Name_2 VARCHAR(100),
    IN Tax_Center_Description_3 VARCHAR(250), IN Tax_Center_Percentage_4 VARCHAR(50), OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Tax_Centers (Broker_ID, Tax_Center_Name, Tax_Center_Description, Tax_Center_Percentage)
        VALUES (Broker_ID_1, Tax_Center_Name_2, Tax_Center_Description_3, Tax_Center_Percentage_4);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- Construct_Invoice_PO_Status: a status of orders and POs; the new Invoice_Status_ID.
DROP PROCEDURE IF EXISTS insert_Invoice_Status_1 //
CREATE PROCEDURE insert_Invoice_Status_1(IN Broker_ID_1 INT, IN Invoice_Status_Name_2 VARCHAR(50), OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Invoice_Status (Broker_ID, Invoice_Status_Name) VALUES (Broker_ID_1, Invoice_Status_Name_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- Construct_Credit_Memo_Status: the new Credit_Memo_Status_ID.
DROP PROCEDURE IF EXISTS insert_Credit_Memo_Status_1 //
CREATE PROCEDURE insert_Credit_Memo_Status_1(IN Broker_ID_1 INT, IN Credit_Memo_Status_Name_2 VARCHAR(50),
    OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Credit_Memo_Status (Broker_ID, Credit_Memo_Status_Name) VALUES (Broker_ID_1, Credit_Memo_Status_Name_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- Construct_Pickup_Status: the new Pickup_Status_ID.
DROP PROCEDURE IF EXISTS insert_Pickup_Status_1 //
CREATE PROCEDURE insert_Pickup_Status_1(IN Broker_ID_1 INT, IN Pickup_Status_Name_2 VARCHAR(50), OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Pickup_Status (Broker_ID, Pickup_Status_Name) VALUES (Broker_ID_1, Pickup_Status_Name_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- Construct_PO_Item_Status (the name comes first in the code); the new Vendor_PO_Item_Status_ID.
DROP PROCEDURE IF EXISTS insert_Vendor_PO_Item_Status_1 //
CREATE PROCEDURE insert_Vendor_PO_Item_Status_1(IN Status_Name_1 VARCHAR(50), IN Broker_ID_2 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Vendor_PO_Item_Status (Broker_ID, Status_Name) VALUES (Broker_ID_2, Status_Name_1);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- Construct_Terms (the broker is numbered 7 in the code); the new Term_ID.
DROP PROCEDURE IF EXISTS insert_Terms_1 //
CREATE PROCEDURE insert_Terms_1(IN Term_Days_1 INT, IN Broker_ID_7 INT, IN Term_Short_Name_2 VARCHAR(20),
    IN Term_Description_3 VARCHAR(100), IN Term_Discount_Days_4 INT, IN Term_Discount_Percentage_5 INT,
    OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Terms (Broker_ID, Term_Days, Term_Short_Name, Term_Description, Term_Discount_Days, Term_Discount_Percentage)
        VALUES (Broker_ID_7, Term_Days_1, Term_Short_Name_2, Term_Description_3, Term_Discount_Days_4,
            Term_Discount_Percentage_5);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- Construct_Storage_Type: the new Storage_ID.
DROP PROCEDURE IF EXISTS insert_Storage_Types_1 //
CREATE PROCEDURE insert_Storage_Types_1(IN Broker_ID_1 INT, IN Storage_Name_2 VARCHAR(50), OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Storage_Types (Broker_ID, Storage_Name) VALUES (Broker_ID_1, Storage_Name_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- Construct_Accounting_Center: the new Accounting_Center_ID.
DROP PROCEDURE IF EXISTS insert_Accounting_Centers_1 //
CREATE PROCEDURE insert_Accounting_Centers_1(IN Broker_ID_1 INT, IN Accounting_Center_Name_2 VARCHAR(100),
    IN Accounting_Center_Description_3 VARCHAR(250), OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Accounting_Centers (Broker_ID, Accounting_Center_Name, Accounting_Center_Description)
        VALUES (Broker_ID_1, Accounting_Center_Name_2, Accounting_Center_Description_3);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- Construct_Food_Non_Food_Item (numbered from 2 in the code); the new Food_Non_Food_ID.
DROP PROCEDURE IF EXISTS insert_Food_Non_Food_Item_Types_1 //
CREATE PROCEDURE insert_Food_Non_Food_Item_Types_1(IN Broker_ID_2 INT, IN Food_Non_Food_Name_3 VARCHAR(50),
    OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Food_Non_Food_Item_Types (Broker_ID, Food_Non_Food_Name) VALUES (Broker_ID_2, Food_Non_Food_Name_3);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- Construct_Standard_Pack: the new Standard_Pack_ID.
DROP PROCEDURE IF EXISTS insert_Standard_Packs_1 //
CREATE PROCEDURE insert_Standard_Packs_1(IN Broker_ID_1 INT, IN Standard_Pack_Name_2 VARCHAR(50), OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Standard_Packs (Broker_ID, Standard_Pack_Name) VALUES (Broker_ID_1, Standard_Pack_Name_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- Construct_Bid_Template: the new Bid_Template_ID.
DROP PROCEDURE IF EXISTS insert_Bid_Template_1 //
CREATE PROCEDURE insert_Bid_Template_1(IN Broker_ID_1 INT, IN Template_Name_2 VARCHAR(100), OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Bid_Template (Broker_ID, Template_Name) VALUES (Broker_ID_1, Template_Name_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- Construct_Bid_Template_Item: a customer product on a bid template; the new Bid_Template_Item_ID.
DROP PROCEDURE IF EXISTS insert_Bid_Template_Item_1 //
CREATE PROCEDURE insert_Bid_Template_Item_1(IN Bid_Template_ID_1 INT, IN Customer_Product_ID_2 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Bid_Template_Item (Bid_Template_ID, Customer_Product_ID) VALUES (Bid_Template_ID_1, Customer_Product_ID_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- ===================================================================== addresses

-- Construct_Broker_Shipping_Address, after insert_Address_1: the new Broker_Shipping_Address_ID.
DROP PROCEDURE IF EXISTS insert_Broker_Shipping_Address_1 //
CREATE PROCEDURE insert_Broker_Shipping_Address_1(IN Broker_ID_1 INT, IN Address_ID_2 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Broker_Shipping_Address (Broker_ID, Address_ID) VALUES (Broker_ID_1, Address_ID_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- Construct_Broker_Remittance_Address, after insert_Address_1: the new Broker_Remittance_Address_ID.
DROP PROCEDURE IF EXISTS insert_Broker_Remittance_Address_1 //
CREATE PROCEDURE insert_Broker_Remittance_Address_1(IN Broker_ID_1 INT, IN Address_ID_2 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Broker_Remittance_Address (Broker_ID, Address_ID) VALUES (Broker_ID_1, Address_ID_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- ===================================================================== default statuses, actions, name, settings

-- Update_Broker_Default_Status_Invoice_PO: a new order's and PO's status.
DROP PROCEDURE IF EXISTS PPDB_DAL_update_Broker_Default_Status_Invoice_PO_Status_1 //
CREATE PROCEDURE PPDB_DAL_update_Broker_Default_Status_Invoice_PO_Status_1(IN Broker_Default_Status_ID_1 INT,
    IN Invoice_PO_Status_ID_2 INT, OUT RETURN_VALUE INT)
BEGIN
    UPDATE Broker_Default_Status d SET d.Invoice_PO_Status_ID = Invoice_PO_Status_ID_2
        WHERE d.Broker_Default_Status_ID = Broker_Default_Status_ID_1;
    SET RETURN_VALUE = ROW_COUNT();
END //

-- Update_Broker_Default_Status_Credit_Memo.
DROP PROCEDURE IF EXISTS PPDB_DAL_update_Broker_Default_Status_Credit_Memo_Status_1 //
CREATE PROCEDURE PPDB_DAL_update_Broker_Default_Status_Credit_Memo_Status_1(IN Broker_Default_Status_ID_1 INT,
    IN Credit_Memo_Status_ID_3 INT, OUT RETURN_VALUE INT)
BEGIN
    UPDATE Broker_Default_Status d SET d.Credit_Memo_Status_ID = Credit_Memo_Status_ID_3
        WHERE d.Broker_Default_Status_ID = Broker_Default_Status_ID_1;
    SET RETURN_VALUE = ROW_COUNT();
END //

-- Update_Broker_Default_Status_Pickup.
DROP PROCEDURE IF EXISTS PPDB_DAL_update_Broker_Default_Status_Pickup_Status_1 //
CREATE PROCEDURE PPDB_DAL_update_Broker_Default_Status_Pickup_Status_1(IN Broker_Default_Status_ID_1 INT,
    IN Pickup_Status_ID_4 INT, OUT RETURN_VALUE INT)
BEGIN
    UPDATE Broker_Default_Status d SET d.Pickup_Status_ID = Pickup_Status_ID_4
        WHERE d.Broker_Default_Status_ID = Broker_Default_Status_ID_1;
    SET RETURN_VALUE = ROW_COUNT();
END //

-- Update_Broker_Default_Status_PO_Item: a new PO item's status.
DROP PROCEDURE IF EXISTS PPDB_DAL_update_Broker_Default_Status_Po_Item_Status_1 //
CREATE PROCEDURE PPDB_DAL_update_Broker_Default_Status_Po_Item_Status_1(IN Broker_Default_Status_ID_1 INT,
    IN PO_Item_Status_ID_5 INT, OUT RETURN_VALUE INT)
BEGIN
    UPDATE Broker_Default_Status d SET d.PO_Item_Status_ID = PO_Item_Status_ID_5
        WHERE d.Broker_Default_Status_ID = Broker_Default_Status_ID_1;
    SET RETURN_VALUE = ROW_COUNT();
END //

-- Update_Broker_Default_Status_QuickBooks.
DROP PROCEDURE IF EXISTS PPDB_DAL_update_Broker_Default_Status_QuickBooks_1 //
CREATE PROCEDURE PPDB_DAL_update_Broker_Default_Status_QuickBooks_1(IN Broker_Default_Status_ID_1 INT,
    IN QuickBooks_Status_ID_6 INT, OUT RETURN_VALUE INT)
BEGIN
    UPDATE Broker_Default_Status d SET d.QuickBooks_Status_ID = QuickBooks_Status_ID_6
        WHERE d.Broker_Default_Status_ID = Broker_Default_Status_ID_1;
    SET RETURN_VALUE = ROW_COUNT();
END //

-- Update_Broker_Default_Status_Receiving.
DROP PROCEDURE IF EXISTS PPDB_DAL_update_Broker_Default_Status_Receiving_Status_1 //
CREATE PROCEDURE PPDB_DAL_update_Broker_Default_Status_Receiving_Status_1(IN Broker_Default_Status_ID_1 INT,
    IN Receiving_Status_ID_7 INT, OUT RETURN_VALUE INT)
BEGIN
    UPDATE Broker_Default_Status d SET d.Receiving_Status_ID = Receiving_Status_ID_7
        WHERE d.Broker_Default_Status_ID = Broker_Default_Status_ID_1;
    SET RETURN_VALUE = ROW_COUNT();
END //

-- Update_Broker_Default_Status_Received.
DROP PROCEDURE IF EXISTS PPDB_DAL_update_Broker_Default_Status_Received_Status_1 //
CREATE PROCEDURE PPDB_DAL_update_Broker_Default_Status_Received_Status_1(IN Broker_Default_Status_ID_1 INT,
    IN Received_Status_ID_8 INT, OUT RETURN_VALUE INT)
BEGIN
    UPDATE Broker_Default_Status d SET d.Received_Status_ID = Received_Status_ID_8
        WHERE d.Broker_Default_Status_ID = Broker_Default_Status_ID_1;
    SET RETURN_VALUE = ROW_COUNT();
END //

-- Update_Broker_Default_Status_PO_Item_Reveived: a received PO item's status.
DROP PROCEDURE IF EXISTS PPDB_DAL_update_Broker_Default_Status_PO_Items_Received_1 //
CREATE PROCEDURE PPDB_DAL_update_Broker_Default_Status_PO_Items_Received_1(IN Broker_Default_Status_ID_1 INT,
    IN PO_Item_Received_Status_9 INT, OUT RETURN_VALUE INT)
BEGIN
    UPDATE Broker_Default_Status d SET d.PO_Item_Received_Status = PO_Item_Received_Status_9
        WHERE d.Broker_Default_Status_ID = Broker_Default_Status_ID_1;
    SET RETURN_VALUE = ROW_COUNT();
END //

-- Update_Broker_Default_Status_Closed.
DROP PROCEDURE IF EXISTS PPDB_DAL_update_Broker_Default_Status_Closed_Status_1 //
CREATE PROCEDURE PPDB_DAL_update_Broker_Default_Status_Closed_Status_1(IN Broker_Default_Status_ID_1 INT,
    IN Closed_Status_ID_10 INT, OUT RETURN_VALUE INT)
BEGIN
    UPDATE Broker_Default_Status d SET d.Closed_Status_ID = Closed_Status_ID_10
        WHERE d.Broker_Default_Status_ID = Broker_Default_Status_ID_1;
    SET RETURN_VALUE = ROW_COUNT();
END //

-- Update_Broker_Actions_Customer_Order_After_PO_Generation: the status a customer order takes once
-- its POs are made.
DROP PROCEDURE IF EXISTS PPDB_DAL_update_Broker_Actions_Order_After_PO_Generation_1 //
CREATE PROCEDURE PPDB_DAL_update_Broker_Actions_Order_After_PO_Generation_1(IN Broker_Action_ID_1 INT,
    IN Customer_Order_Status_After_POs_Generated_2 INT, OUT RETURN_VALUE INT)
BEGIN
    UPDATE Broker_Actions a SET a.Customer_Order_Status_After_POs_Generated = Customer_Order_Status_After_POs_Generated_2
        WHERE a.Broker_Action_ID = Broker_Action_ID_1;
    SET RETURN_VALUE = ROW_COUNT();
END //

-- Update_Broker_Actions_Vendor_POs_After_Printing: the status a vendor PO takes once printed.
DROP PROCEDURE IF EXISTS PPDB_DAL_update_Broker_Actions_Vendor_PO_After_Printing_1 //
CREATE PROCEDURE PPDB_DAL_update_Broker_Actions_Vendor_PO_After_Printing_1(IN Broker_Action_ID_1 INT,
    IN Vendor_PO_Status_After_POs_Printed_2 INT, OUT RETURN_VALUE INT)
BEGIN
    UPDATE Broker_Actions a SET a.Vendor_PO_Status_After_POs_Printed = Vendor_PO_Status_After_POs_Printed_2
        WHERE a.Broker_Action_ID = Broker_Action_ID_1;
    SET RETURN_VALUE = ROW_COUNT();
END //

-- Update_Broker_Name.
DROP PROCEDURE IF EXISTS PPDB_DAL_update_Broker_Name_1 //
CREATE PROCEDURE PPDB_DAL_update_Broker_Name_1(IN Broker_ID_1 INT, IN Broker_Name_2 VARCHAR(100), OUT RETURN_VALUE INT)
BEGIN
    UPDATE Broker b SET b.Broker_Name = Broker_Name_2 WHERE b.Broker_ID = Broker_ID_1;
    SET RETURN_VALUE = ROW_COUNT();
END //

-- Update_System_Settings_Purchasing_Tax: the tax centre (a Tax_Center_ID) purchases are taxed at.
DROP PROCEDURE IF EXISTS update_System_Settings_Purchasing_Tax_Center_1 //
CREATE PROCEDURE update_System_Settings_Purchasing_Tax_Center_1(IN System_Settings_ID_1 INT,
    IN Purchasing_Tax_Center_2 INT, OUT RETURN_VALUE INT)
BEGIN
    UPDATE System_Settings s SET s.Purchasing_Tax_Center = Purchasing_Tax_Center_2
        WHERE s.System_Settings_ID = System_Settings_ID_1;
    SET RETURN_VALUE = ROW_COUNT();
END //

-- ===================================================================== lists

-- Select_Broker_Objects.Get_Tax_Center_List: #0 Tax_Center_ID, #1 Tax_Center_Name, then the
-- description and the rate.
DROP PROCEDURE IF EXISTS Get_Broker_Tax_Centers //
CREATE PROCEDURE Get_Broker_Tax_Centers(IN Broker_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT t.Tax_Center_ID, t.Tax_Center_Name, t.Tax_Center_Description, t.Tax_Center_Percentage FROM Tax_Centers t
        WHERE t.Broker_ID = Broker_ID_1 ORDER BY t.Tax_Center_Name, t.Tax_Center_ID;
    SET RETURN_VALUE = 0;
END //

-- Select_Broker_Objects.Get_Invoice_Status_List: #0 Invoice_Status_ID, #1 Invoice_Status_Name.
DROP PROCEDURE IF EXISTS Get_Broker_Invoice_Statuses //
CREATE PROCEDURE Get_Broker_Invoice_Statuses(IN Broker_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT s.Invoice_Status_ID, s.Invoice_Status_Name FROM Invoice_Status s
        WHERE s.Broker_ID = Broker_ID_1 ORDER BY s.Invoice_Status_ID;
    SET RETURN_VALUE = 0;
END //

-- Select_Broker_Objects.Get_Shipping_Addresses: #0 Broker_Shipping_Address_ID, #1 Address_ID,
-- then the address.
DROP PROCEDURE IF EXISTS Get_Flash_Broker_Shipping_Addresses //
CREATE PROCEDURE Get_Flash_Broker_Shipping_Addresses(IN Broker_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT s.Broker_Shipping_Address_ID, a.Address_ID, a.Address_Title, a.Address_Street_Number,
            a.Address_Street_Name, a.Address_Street_Sub_Number, a.Address_City, a.Address_State,
            a.Address_Post_Code, a.Address_Post_Sub_Code, a.Address_Country, a.Address_Note
        FROM Broker_Shipping_Address s
        JOIN Address a ON a.Address_ID = s.Address_ID
        WHERE s.Broker_ID = Broker_ID_1
        ORDER BY s.Broker_Shipping_Address_ID;
    SET RETURN_VALUE = 0;
END //

-- Select_Broker_Objects.Get_Remittance_Addresses: #0 Broker_Remittance_Address_ID, #1 Address_ID,
-- then the address.
DROP PROCEDURE IF EXISTS Get_Flash_Broker_Remittance_Addresses //
CREATE PROCEDURE Get_Flash_Broker_Remittance_Addresses(IN Broker_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT r.Broker_Remittance_Address_ID, a.Address_ID, a.Address_Title, a.Address_Street_Number,
            a.Address_Street_Name, a.Address_Street_Sub_Number, a.Address_City, a.Address_State,
            a.Address_Post_Code, a.Address_Post_Sub_Code, a.Address_Country, a.Address_Note
        FROM Broker_Remittance_Address r
        JOIN Address a ON a.Address_ID = r.Address_ID
        WHERE r.Broker_ID = Broker_ID_1
        ORDER BY r.Broker_Remittance_Address_ID;
    SET RETURN_VALUE = 0;
END //

DELIMITER ;
