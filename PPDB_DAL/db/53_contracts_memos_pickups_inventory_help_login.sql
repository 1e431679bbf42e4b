-- The procedures of PPDB_DAL's contract, credit memo, pickup, inventory and help makers, and the
-- Login of PPDB_DAL.Security. Each insert answers the new row's id; one that fails answers -1
-- (its maker then reports the step as rolled back).

DELIMITER //

-- ===================================================================== contracts (PPDB_DAL_Contract_Maker)

-- The contract itself; a time or a volume based row takes its id, and a customer or vendor row
-- that one's.
DROP PROCEDURE IF EXISTS insert_Contract_1 //
CREATE PROCEDURE insert_Contract_1(IN Contract_Start_Date_1 DATETIME(3), IN Contract_End_Date_2 DATETIME(3),
    IN Contract_Note_3 VARCHAR(250), IN Contract_Number_4 VARCHAR(30), IN Contract_Reminder_Days_5 INT,
    OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Contract (Contract_Start_Date, Contract_End_Date, Contract_Note, Contract_Number, Contract_Reminder_Days)
        VALUES (Contract_Start_Date_1, Contract_End_Date_2, Contract_Note_3, Contract_Number_4, Contract_Reminder_Days_5);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS insert_Time_Based_Contract_1 //
CREATE PROCEDURE insert_Time_Based_Contract_1(IN Contract_Fixed_Price_1 DECIMAL(19,4), IN Contract_ID_2 INT,
    OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Time_Based_Contract (Contract_ID, Contract_Fixed_Price) VALUES (Contract_ID_2, Contract_Fixed_Price_1);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS insert_Volume_Based_Contract_1 //
CREATE PROCEDURE insert_Volume_Based_Contract_1(IN Volume_1 INT, IN Discount_2 DECIMAL(19,4), IN Contract_ID_3 INT,
    OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Volume_Based_Contract (Contract_ID, Volume, Discount) VALUES (Contract_ID_3, Volume_1, Discount_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS insert_Customer_Time_Based_Contract_1 //
CREATE PROCEDURE insert_Customer_Time_Based_Contract_1(IN Customer_ID_1 INT, IN Time_Based_Contract_ID_2 INT,
    IN Product_Portion_ID_3 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Customer_Time_Based_Contract (Customer_ID, Time_Based_Contract_ID, Product_Portion_ID)
        VALUES (Customer_ID_1, Time_Based_Contract_ID_2, Product_Portion_ID_3);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS insert_Customer_Volume_Based_Contract_1 //
CREATE PROCEDURE insert_Customer_Volume_Based_Contract_1(IN Customer_ID_1 INT, IN Volume_Based_Contract_ID_2 INT,
    IN Product_Portion_ID_3 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Customer_Volume_Based_Contract (Customer_ID, Volume_Based_Contract_ID, Product_Portion_ID)
        VALUES (Customer_ID_1, Volume_Based_Contract_ID_2, Product_Portion_ID_3);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS insert_Vendor_Time_Based_Contract_1 //
CREATE PROCEDURE insert_Vendor_Time_Based_Contract_1(IN Vendor_ID_1 INT, IN Time_Based_Contract_ID_2 INT,
    IN Product_Portion_ID_3 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Vendor_Time_Based_Contract (Vendor_ID, Time_Based_Contract_ID, Product_Portion_ID)
        VALUES (Vendor_ID_1, Time_Based_Contract_ID_2, Product_Portion_ID_3);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS insert_Vendor_Volume_Based_Contract_1 //
CREATE PROCEDURE insert_Vendor_Volume_Based_Contract_1(IN Vendor_ID_1 INT, IN Volume_Based_Contract_ID_2 INT,
    IN Product_Portion_ID_3 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Vendor_Volume_Based_Contract (Vendor_ID, Volume_Based_Contract_ID, Product_Portion_ID)
        VALUES (Vendor_ID_1, Volume_Based_Contract_ID_2, Product_Portion_ID_3);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- ===================================================================== credit memos (PPDB_DAL_Credit_Memo_Maker)

-- @Status_6 is a Credit_Memo_Status_ID.
DROP PROCEDURE IF EXISTS insert_Credit_Memo_1 //
CREATE PROCEDURE insert_Credit_Memo_1(IN Customer_ID_1 INT, IN Credit_Amount_2 DECIMAL(19,4),
    IN Customer_Invoice_Item_ID_3 INT, IN Credit_Memo_Note_4 VARCHAR(250), IN Issued_Date_5 DATETIME(3), IN Status_6 INT,
    OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Credit_Memo (Customer_ID, Customer_Invoice_Item_ID, Credit_Amount, Credit_Memo_Note, Issued_Date, Status)
        VALUES (Customer_ID_1, Customer_Invoice_Item_ID_3, Credit_Amount_2, Credit_Memo_Note_4, Issued_Date_5, Status_6);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- ===================================================================== pickups (PPDB_DAL_Pickup_Maker)

-- The pickup itself; a customer or a vendor pickup takes its id. @Pickup_Status_6 is a Pickup_Status_ID.
DROP PROCEDURE IF EXISTS insert_Pickup_1 //
CREATE PROCEDURE insert_Pickup_1(IN Pickup_Issue_Date_1 DATETIME(3), IN Pickup_By_Date_2 DATETIME(3),
    IN Pickup_Note_3 VARCHAR(250), IN Product_Portion_ID_4 INT, IN Quantity_5 INT, IN Pickup_Status_6 INT,
    OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Pickup (Pickup_Issue_Date, Pickup_By_Date, Pickup_Note, Product_Portion_ID, Quantity, Pickup_Status)
        VALUES (Pickup_Issue_Date_1, Pickup_By_Date_2, Pickup_Note_3, Product_Portion_ID_4, Quantity_5, Pickup_Status_6);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- @Customer_Ship_Address_ID_3 is a Customer_Ship_To_Address_ID.
DROP PROCEDURE IF EXISTS insert_Customer_Pickup_1 //
CREATE PROCEDURE insert_Customer_Pickup_1(IN Customer_ID_1 INT, IN Pickup_ID_2 INT, IN Customer_Ship_Address_ID_3 INT,
    IN Customer_Invoice_Object_ID_4 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Customer_Pickup (Customer_ID, Pickup_ID, Customer_Ship_Address_ID, Customer_Invoice_Object_ID)
        VALUES (Customer_ID_1, Pickup_ID_2, Customer_Ship_Address_ID_3, Customer_Invoice_Object_ID_4);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS insert_Vendor_Pickup_1 //
CREATE PROCEDURE insert_Vendor_Pickup_1(IN Vendor_ID_1 INT, IN Pickup_ID_2 INT, IN Broker_Shipping_Address_ID_3 INT,
    OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Vendor_Pickup (Vendor_ID, Pickup_ID, Broker_Shipping_Address_ID)
        VALUES (Vendor_ID_1, Pickup_ID_2, Broker_Shipping_Address_ID_3);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- ===================================================================== inventory (PPDB_DAL_Inventory_Maker)

-- The broker's own stock as a vendor: a Vendor row with As_Broker_Inventory as the maker sends it.
DROP PROCEDURE IF EXISTS insert_Broker_As_Vendor_1 //
CREATE PROCEDURE insert_Broker_As_Vendor_1(IN Broker_ID_1 INT, IN Vendor_Name_2 VARCHAR(100),
    IN Vendor_File_System_Dir_3 VARCHAR(250), IN As_Broker_Inventory_4 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Vendor (Broker_ID, Vendor_Name, Vendor_File_System_Dir, As_Broker_Inventory)
        VALUES (Broker_ID_1, Vendor_Name_2, Vendor_File_System_Dir_3, As_Broker_Inventory_4);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- The container that the broker-as-vendor's items go into, kept at one of the broker's shipping addresses.
DROP PROCEDURE IF EXISTS insert_Inventory_1 //
CREATE PROCEDURE insert_Inventory_1(IN Vendor_ID_1 INT, IN Broker_Shipping_Address_ID_2 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Inventory (Vendor_ID, Broker_Shipping_Address_ID) VALUES (Vendor_ID_1, Broker_Shipping_Address_ID_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS insert_Inventory_Item_1 //
CREATE PROCEDURE insert_Inventory_Item_1(IN Inventory_ID_1 INT, IN Date_In_2 DATETIME(3), IN Date_Out_By_3 DATETIME(3),
    IN Quantity_4 INT, IN Cost_5 DECIMAL(19,4), IN Weight_6 DECIMAL(19,4), IN Product_Portion_ID_7 INT,
    IN Inventory_Reason_8 VARCHAR(250), OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Inventory_Item (Inventory_ID, Date_In, Date_Out_By, Quantity, Cost, Weight, Product_Portion_ID, Inventory_Reason)
        VALUES (Inventory_ID_1, Date_In_2, Date_Out_By_3, Quantity_4, Cost_5, Weight_6, Product_Portion_ID_7, Inventory_Reason_8);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- ===================================================================== help (PPDB_DAL_Help_Sub_System)

-- A topic under a parent topic.
DROP PROCEDURE IF EXISTS insert_Help_1 //
CREATE PROCEDURE insert_Help_1(IN Help_Title_1 VARCHAR(100), IN Help_Description_2 VARCHAR(2000), IN Help_Parent_3 INT,
    OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Help (Help_Title, Help_Description, Help_Parent) VALUES (Help_Title_1, Help_Description_2, Help_Parent_3);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- A top-level topic (no parent).
DROP PROCEDURE IF EXISTS insert_Help_2 //
CREATE PROCEDURE insert_Help_2(IN Help_Title_1 VARCHAR(100), IN Help_Description_2 VARCHAR(2000), OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Help (Help_Title, Help_Description, Help_Parent) VALUES (Help_Title_1, Help_Description_2, NULL);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS insert_Help_Keywords_1 //
CREATE PROCEDURE insert_Help_Keywords_1(IN Keyword_1 VARCHAR(50), OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Help_Keywords (Keyword) VALUES (Keyword_1);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- Binds a keyword to a topic.
DROP PROCEDURE IF EXISTS insert_Help_Help_Keywords_1 //
CREATE PROCEDURE insert_Help_Help_Keywords_1(IN Help_ID_1 INT, IN Keyword_ID_2 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Help_Help_Keywords (Help_ID, Keyword_ID) VALUES (Help_ID_1, Keyword_ID_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- ===================================================================== login (PPDB_DAL.Security)

-- Security.Try_Login: the broker named by @Domain_1 and its system user whose credentials match,
-- as Flash_Login finds them; #0 Broker_ID, #1 System_User_ID, #2..#6 the user's permissions
-- (Add_Records, Delete_Records, Modify_Records, View_Reports, Execute_Bid_Process; 0 where the
-- user has no permission set). No row when they don't match. The user's Login_IP_Address becomes
-- the address logged in from.
DROP PROCEDURE IF EXISTS Login //
CREATE PROCEDURE Login(IN Domain_1 VARCHAR(100), IN User_ID_2 VARCHAR(100), IN Password_3 VARCHAR(100),
    IN IP_Address_4 VARCHAR(15), OUT RETURN_VALUE INT)
BEGIN
    UPDATE System_User u
        JOIN Broker b ON b.Broker_ID = u.Broker_ID
        JOIN Credentials c ON c.Credential_ID = u.Credential_ID
        SET u.Login_IP_Address = IP_Address_4
        WHERE b.Broker_Name = Domain_1 AND c.User_ID = User_ID_2 AND BINARY c.User_Password = BINARY Password_3;
    SELECT b.Broker_ID, u.System_User_ID,
            COALESCE(p.Add_Records, 0) AS Add_Records,
            COALESCE(p.Delete_Records, 0) AS Delete_Records,
            COALESCE(p.Modify_Records, 0) AS Modify_Records,
            COALESCE(p.View_Reports, 0) AS View_Reports,
            COALESCE(p.Execute_Bid_Process, 0) AS Execute_Bid_Process
        FROM Broker b
        JOIN System_User u ON u.Broker_ID = b.Broker_ID
        JOIN Credentials c ON c.Credential_ID = u.Credential_ID
        LEFT JOIN User_Permissions up ON up.User_Permissions_ID = u.User_Permissions_ID
        LEFT JOIN Permissions p ON p.Permissions_ID = up.Permissions_ID
        WHERE b.Broker_Name = Domain_1 AND c.User_ID = User_ID_2 AND BINARY c.User_Password = BINARY Password_3;
    SET RETURN_VALUE = 0;
END //

DELIMITER ;
