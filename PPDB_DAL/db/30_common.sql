-- The procedures that several jobs share: the broker's lists (vendors, categories, cost centres,
-- terms), the shared records (addresses, people, contacts, phone numbers), vendors, products,
-- the price history and the customer's addresses for orders.
-- Inserts set RETURN_VALUE to the new id, and to -1 when the row can't be written. Where a caller
-- declares @RETURN_VALUE as an Output parameter (PPDB_DAL_Customer_Maker) the stand-in hands the
-- same value back as that output too.

DELIMITER //

-- ===================================================================== lists

-- Flash_DB_Registration.Get_Vendors, Get_Broker_Vendors: the broker's vendors; #0 Vendor_ID,
-- #1 Vendor_Name.
DROP PROCEDURE IF EXISTS Get_Broker_Vendors //
CREATE PROCEDURE Get_Broker_Vendors(IN Broker_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT v.Vendor_ID, v.Vendor_Name FROM Vendor v
        WHERE v.Broker_ID = Broker_ID_1 ORDER BY v.Vendor_Name, v.Vendor_ID;
    SET RETURN_VALUE = 0;
END //

-- Select_Broker_Objects.Get_Storage_Types_List, Flash_DB_Registration.Get_Broker_Categories: the
-- broker's storage types (Flash's categories); #0 Storage_ID, #1 Storage_Name.
DROP PROCEDURE IF EXISTS Get_Broker_Storage_Types //
CREATE PROCEDURE Get_Broker_Storage_Types(IN Broker_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT s.Storage_ID, s.Storage_Name FROM Storage_Types s
        WHERE s.Broker_ID = Broker_ID_1 ORDER BY s.Storage_Name, s.Storage_ID;
    SET RETURN_VALUE = 0;
END //

-- Flash_DB_Registration.Get_Broker_Cost_Centers: the broker's cost centres;
-- #0 Flash_Cost_Center_ID, #1 Cost_Center_Name.
DROP PROCEDURE IF EXISTS Get_Flash_Cost_Centers //
CREATE PROCEDURE Get_Flash_Cost_Centers(IN Broker_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT c.Flash_Cost_Center_ID, c.Cost_Center_Name FROM Flash_Cost_Centers c
        WHERE c.Broker_ID = Broker_ID_1 ORDER BY c.Cost_Center_Name, c.Flash_Cost_Center_ID;
    SET RETURN_VALUE = 0;
END //

-- Select_Broker_Objects.Get_Terms_List, Flash_DB_Registration.Get_Broker_Terms: the broker's
-- terms; #0 Term_ID, #1 Term_Short_Name.
DROP PROCEDURE IF EXISTS Get_Broker_Terms //
CREATE PROCEDURE Get_Broker_Terms(IN Broker_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT t.Term_ID, t.Term_Short_Name FROM Terms t
        WHERE t.Broker_ID = Broker_ID_1 ORDER BY t.Term_Short_Name, t.Term_ID;
    SET RETURN_VALUE = 0;
END //

-- ===================================================================== shared records

-- The customer, vendor, contact and broker makers: an address; the new Address_ID.
DROP PROCEDURE IF EXISTS insert_Address_1 //
CREATE PROCEDURE insert_Address_1(IN Address_Street_Number_1 INT, IN Address_Street_Name_2 VARCHAR(100),
    IN Address_Street_Sub_Number_3 VARCHAR(50), IN Address_City_4 VARCHAR(100), IN Address_State_5 VARCHAR(100),
    IN Address_Post_Code_6 INT, IN Address_Post_Sub_Code_7 INT, IN Address_Country_8 VARCHAR(100),
    IN Address_Note_9 VARCHAR(255), IN Address_Title_10 VARCHAR(100), OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Address (Address_Street_Number, Address_Street_Name, Address_Street_Sub_Number, Address_City,
            Address_State, Address_Post_Code, Address_Post_Sub_Code, Address_Country, Address_Note, Address_Title)
        VALUES (Address_Street_Number_1, Address_Street_Name_2, Address_Street_Sub_Number_3, Address_City_4,
            Address_State_5, Address_Post_Code_6, Address_Post_Sub_Code_7, Address_Country_8, Address_Note_9,
            Address_Title_10);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- The customer, vendor and broker makers: a person; the new Person_ID.
DROP PROCEDURE IF EXISTS insert_Person_1 //
CREATE PROCEDURE insert_Person_1(IN Person_Title_1 VARCHAR(10), IN Person_First_Name_2 VARCHAR(100),
    IN Person_Middle_Name_3 VARCHAR(100), IN Person_Last_Name_4 VARCHAR(100), IN Person_Suffix_5 VARCHAR(10),
    OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Person (Person_Title, Person_First_Name, Person_Middle_Name, Person_Last_Name, Person_Suffix)
        VALUES (Person_Title_1, Person_First_Name_2, Person_Middle_Name_3, Person_Last_Name_4, Person_Suffix_5);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- The customer and vendor makers: a contact for a person; the new Contact_ID.
DROP PROCEDURE IF EXISTS insert_Contact_1 //
CREATE PROCEDURE insert_Contact_1(IN Person_ID_1 INT, IN Contact_Email_Address_2 VARCHAR(100),
    IN Contact_Position_3 VARCHAR(100), OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Contact (Person_ID, Contact_Email_Address, Contact_Position)
        VALUES (Person_ID_1, Contact_Email_Address_2, Contact_Position_3);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- The contact and vendor makers: a phone or fax number (the code numbers its parameters from 2);
-- the new Phone_Number_ID.
DROP PROCEDURE IF EXISTS insert_Phone_Number_1 //
CREATE PROCEDURE insert_Phone_Number_1(IN Phone_Area_Code_2 VARCHAR(5), IN Phone_Number_3 VARCHAR(10),
    IN Phone_Ext_4 VARCHAR(10), IN Phone_Title_5 VARCHAR(50), OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Phone_Number (Phone_Area_Code, Phone_Number, Phone_Ext, Phone_Title)
        VALUES (Phone_Area_Code_2, Phone_Number_3, Phone_Ext_4, Phone_Title_5);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- The contact maker: a contact's primary phone; the new Contact_Primary_Phone_Number_ID.
DROP PROCEDURE IF EXISTS insert_Contact_Primary_Phone_Number_1 //
CREATE PROCEDURE insert_Contact_Primary_Phone_Number_1(IN Contact_ID_1 INT, IN Phone_Number_ID_2 INT,
    OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Contact_Primary_Phone_Number (Contact_ID, Phone_Number_ID) VALUES (Contact_ID_1, Phone_Number_ID_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- ===================================================================== vendors

-- The vendor maker: a vendor of the broker; the new Vendor_ID.
DROP PROCEDURE IF EXISTS insert_Vendor_2 //
CREATE PROCEDURE insert_Vendor_2(IN Broker_ID_1 INT, IN Vendor_Name_2 VARCHAR(100),
    IN Vendor_File_System_Dir_3 VARCHAR(250), IN Vendor_Freight_4 DECIMAL(19,4), OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Vendor (Broker_ID, Vendor_Name, Vendor_File_System_Dir, Vendor_Freight)
        VALUES (Broker_ID_1, Vendor_Name_2, Vendor_File_System_Dir_3, Vendor_Freight_4);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- The vendor maker: a vendor's terms; the new Vendor_Term_ID.
DROP PROCEDURE IF EXISTS insert_Vendor_Terms_1 //
CREATE PROCEDURE insert_Vendor_Terms_1(IN Vendor_ID_1 INT, IN Term_ID_2 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Vendor_Terms (Vendor_ID, Term_ID) VALUES (Vendor_ID_1, Term_ID_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- The vendor maker: a vendor's address; the new Vendor_Address_ID.
DROP PROCEDURE IF EXISTS insert_Vendor_Address_1 //
CREATE PROCEDURE insert_Vendor_Address_1(IN Vendor_ID_1 INT, IN Address_ID_2 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Vendor_Address (Vendor_ID, Address_ID) VALUES (Vendor_ID_1, Address_ID_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- The vendor maker: a vendor's fax number; the new Vendor_Fax_Number_ID.
DROP PROCEDURE IF EXISTS insert_Vendor_Fax_Number_1 //
CREATE PROCEDURE insert_Vendor_Fax_Number_1(IN Vendor_ID_1 INT, IN Phone_Number_ID_2 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Vendor_Fax_Number (Vendor_ID, Phone_Number_ID) VALUES (Vendor_ID_1, Phone_Number_ID_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- The vendor maker: a vendor's contact; the new Vendor_Contact_ID.
DROP PROCEDURE IF EXISTS insert_Vendor_Contact_1 //
CREATE PROCEDURE insert_Vendor_Contact_1(IN Vendor_ID_1 INT, IN Contact_ID_2 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Vendor_Contact (Vendor_ID, Contact_ID) VALUES (Vendor_ID_1, Contact_ID_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- ===================================================================== products

-- The product maker: a broker product (@Product_Storage_Type_3 is a Storage_ID, Flash's
-- category); the new Broker_Product_ID.
DROP PROCEDURE IF EXISTS insert_Broker_Product_1 //
CREATE PROCEDURE insert_Broker_Product_1(IN Broker_ID_1 INT, IN Broker_Product_Description_2 VARCHAR(250),
    IN Product_Storage_Type_3 INT, IN Food_Non_Food_Item_4 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Broker_Product (Broker_ID, Broker_Product_Description, Product_Storage_Type, Food_Non_Food_Item)
        VALUES (Broker_ID_1, Broker_Product_Description_2, Product_Storage_Type_3, Food_Non_Food_Item_4);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- The product and bid makers: a current customer product from one vendor; the new
-- Customer_Product_ID.
DROP PROCEDURE IF EXISTS insert_Customer_Product_1 //
CREATE PROCEDURE insert_Customer_Product_1(IN Customer_ID_1 INT, IN Product_Obvirex_ID_2 VARCHAR(20),
    IN Product_Portion_ID_3 INT, IN Vendor_Product_Identification_4 VARCHAR(20), IN Product_Cost_5 DECIMAL(19,4),
    IN Product_Price_6 DECIMAL(19,4), IN Vendor_ID_7 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Customer_Product (Customer_ID, Product_Obvirex_ID, Product_Portion_ID, Vendor_Product_Identification,
            Product_Cost, Product_Price, Vendor_ID)
        VALUES (Customer_ID_1, Product_Obvirex_ID_2, Product_Portion_ID_3, Vendor_Product_Identification_4,
            Product_Cost_5, Product_Price_6, Vendor_ID_7);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- The product and bid makers: a current customer product with an alternate vendor and its cost;
-- the new Customer_Product_ID.
DROP PROCEDURE IF EXISTS insert_Customer_Product_2 //
CREATE PROCEDURE insert_Customer_Product_2(IN Customer_ID_1 INT, IN Product_Obvirex_ID_2 VARCHAR(20),
    IN Product_Portion_ID_3 INT, IN Vendor_Product_Identification_4 VARCHAR(20), IN Product_Cost_5 DECIMAL(19,4),
    IN Product_Price_6 DECIMAL(19,4), IN Vendor_ID_7 INT, IN Alternate_Vendor_ID_8 INT,
    IN Alternate_Vendor_Cost_9 DECIMAL(19,4), OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Customer_Product (Customer_ID, Product_Obvirex_ID, Product_Portion_ID, Vendor_Product_Identification,
            Product_Cost, Product_Price, Vendor_ID, Alternate_Vendor_ID, Alternate_Vendor_Cost)
        VALUES (Customer_ID_1, Product_Obvirex_ID_2, Product_Portion_ID_3, Vendor_Product_Identification_4,
            Product_Cost_5, Product_Price_6, Vendor_ID_7, Alternate_Vendor_ID_8, Alternate_Vendor_Cost_9);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- The product maker: a customer product's buying and selling packs (Standard_Pack_IDs) and the
-- text between them; the new Customer_Product_Packs_ID.
DROP PROCEDURE IF EXISTS insert_Customer_Product_Packs_1 //
CREATE PROCEDURE insert_Customer_Product_Packs_1(IN Customer_Product_ID_1 INT, IN Acqusition_Pack_ID_2 INT,
    IN Selling_Pack_ID_3 INT, IN AP_To_SP_4 VARCHAR(50), OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Customer_Product_Packs (Customer_Product_ID, Acqusition_Pack_ID, Selling_Pack_ID, AP_To_SP)
        VALUES (Customer_Product_ID_1, Acqusition_Pack_ID_2, Selling_Pack_ID_3, AP_To_SP_4);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- The product and bid makers: whether a customer product is bid weekly and/or monthly (-1 yes,
-- 0 no); the new Product_Bid_Schedule_ID.
DROP PROCEDURE IF EXISTS insert_Product_Bid_Schedule_1 //
CREATE PROCEDURE insert_Product_Bid_Schedule_1(IN Customer_Product_ID_1 INT, IN Bid_Weekly_2 INT,
    IN Bid_Monthly_3 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Product_Bid_Schedule (Customer_Product_ID, Bid_Weekly, Bid_Monthly)
        VALUES (Customer_Product_ID_1, Bid_Weekly_2, Bid_Monthly_3);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- The product maker: a portion of a broker product (its parameters are numbered 3, 6 and 7 in
-- the code); the new Product_Portion_ID.
DROP PROCEDURE IF EXISTS insert_Product_Portion_1 //
CREATE PROCEDURE insert_Product_Portion_1(IN Broker_Product_ID_3 INT, IN Sold_Random_Weight_6 INT,
    IN Portion_Description_7 VARCHAR(255), OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Product_Portion (Broker_Product_ID, Sold_Random_Weight, Portion_Description)
        VALUES (Broker_Product_ID_3, Sold_Random_Weight_6, Portion_Description_7);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- The product maker: a dated, titled comment on a portion; the new Product_Portion_Comments_ID.
DROP PROCEDURE IF EXISTS insert_Product_Portion_Comments_1 //
CREATE PROCEDURE insert_Product_Portion_Comments_1(IN Product_Portion_ID_1 INT, IN Comment_2 VARCHAR(250),
    IN Commant_Title_3 VARCHAR(50), IN Commant_Date_4 DATETIME(3), OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Product_Portion_Comments (Product_Portion_ID, Comment, Commant_Title, Commant_Date)
        VALUES (Product_Portion_ID_1, Comment_2, Commant_Title_3, Commant_Date_4);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- ===================================================================== price history

-- The bid maker's Update_Customer_Product, Flash_DB_Registration.Archive_Customer_Product
-- (Update_Product, MassUpdate): the customer product is no longer current and is kept under the
-- chosen history; its replacement is a new row. 0, or -1 when there is no such product.
DROP PROCEDURE IF EXISTS Archive_Customer_Product_1 //
CREATE PROCEDURE Archive_Customer_Product_1(IN Customer_Product_ID_1 INT, IN Customer_Product_History_ID_2 INT,
    OUT RETURN_VALUE INT)
BEGIN
    IF EXISTS (SELECT 1 FROM Customer_Product p WHERE p.Customer_Product_ID = Customer_Product_ID_1) THEN
        UPDATE Customer_Product p SET p.Customer_Product_History_ID = Customer_Product_History_ID_2
            WHERE p.Customer_Product_ID = Customer_Product_ID_1;
        SET RETURN_VALUE = 0;
    ELSE
        SET RETURN_VALUE = -1;
    END IF;
END //

-- The bid maker's Construct_Product_Archive, Flash_DB_Registration.Create_Customer_Product_History
-- (New_Archive): a titled history of the broker; the new Customer_Product_History_ID (the
-- "Archive_ID").
DROP PROCEDURE IF EXISTS insert_Customer_Product_History_1 //
CREATE PROCEDURE insert_Customer_Product_History_1(IN History_Title_1 VARCHAR(100), IN Started_2 DATETIME(3),
    IN Ended_3 DATETIME(3), IN Broker_ID_4 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Customer_Product_History (Broker_ID, History_Title, Started, Ended)
        VALUES (Broker_ID_4, History_Title_1, Started_2, Ended_3);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- Flash_DB_Registration.Get_Customer_Product_Histories (Update_Product, MassUpdate): the
-- broker's histories to archive under; #0 Customer_Product_History_ID, #1 History_Title.
DROP PROCEDURE IF EXISTS Flash_Get_Customer_Product_Histories //
CREATE PROCEDURE Flash_Get_Customer_Product_Histories(IN Broker_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT h.Customer_Product_History_ID, h.History_Title FROM Customer_Product_History h
        WHERE h.Broker_ID = Broker_ID_1 ORDER BY h.Customer_Product_History_ID;
    SET RETURN_VALUE = 0;
END //

-- ===================================================================== customer addresses for orders

-- Select_Customer_Objects.Flash_Customer_Billing_Addresses (Order): the customer's bill-to
-- addresses, its primary one first; #0 Customer_Bill_To_Address_ID (what the order stores), then
-- #1 Address_ID and the address.
DROP PROCEDURE IF EXISTS Get_Flash_Customer_Bill_To_Addresses //
CREATE PROCEDURE Get_Flash_Customer_Bill_To_Addresses(IN Customer_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT b.Customer_Bill_To_Address_ID, a.Address_ID, a.Address_Title, a.Address_Street_Number,
            a.Address_Street_Name, a.Address_Street_Sub_Number, a.Address_City, a.Address_State,
            a.Address_Post_Code, a.Address_Post_Sub_Code, a.Address_Country, a.Address_Note
        FROM Customer_Bill_To_Address b
        JOIN Address a ON a.Address_ID = b.Address_ID
        LEFT JOIN Customer c ON c.Customer_ID = b.Customer_ID
        WHERE b.Customer_ID = Customer_ID_1
        ORDER BY (b.Customer_Bill_To_Address_ID = c.Customer_Primary_Bill_To_Address_ID) DESC,
            b.Customer_Bill_To_Address_ID;
    SET RETURN_VALUE = 0;
END //

-- Select_Customer_Objects.Flash_Customer_Shipping_Addresses (Order): the customer's ship-to
-- addresses; #0 Customer_Ship_To_Address_ID (what the order and its POs store), then #1 Address_ID
-- and the address.
DROP PROCEDURE IF EXISTS Get_Flash_Customer_Ship_To_Addresses //
CREATE PROCEDURE Get_Flash_Customer_Ship_To_Addresses(IN Customer_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT s.Customer_Ship_To_Address_ID, a.Address_ID, a.Address_Title, a.Address_Street_Number,
            a.Address_Street_Name, a.Address_Street_Sub_Number, a.Address_City, a.Address_State,
            a.Address_Post_Code, a.Address_Post_Sub_Code, a.Address_Country, a.Address_Note
        FROM Customer_Ship_To_Address s
        JOIN Address a ON a.Address_ID = s.Address_ID
        WHERE s.Customer_ID = Customer_ID_1
        ORDER BY s.Customer_Ship_To_Address_ID;
    SET RETURN_VALUE = 0;
END //

DELIMITER ;
