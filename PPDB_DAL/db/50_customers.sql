-- The procedures of PPDB_DAL's customer and contact jobs: PPDB_DAL_Customer_Maker (a customer with
-- its tax centres, addresses, contacts, terms, groups and types), PPDB_DAL_Contact_Maker (a contact's
-- address, fax and alternate phone), PPDB_DAL_Misc_System_Maker (edits of addresses, phones, contacts
-- and people) and Select_Customer_Objects (what a customer has). insert_Address_1, insert_Person_1,
-- insert_Contact_1, insert_Phone_Number_1, insert_Contact_Primary_Phone_Number_1, the Get_Flash_Customer_*
-- addresses (30_common.sql) and Get_Broker_Customers (20_start.sql) are shared and not repeated here.
-- Inserts set RETURN_VALUE to the new id, and to -1 when the row can't be written; updates to 0, and
-- to -1 when there is no such row. PPDB_DAL_Customer_Maker declares @RETURN_VALUE as an Output
-- parameter: the stand-in hands it the same value.

DELIMITER //

-- ===================================================================== customers

-- PPDB_DAL_Customer_Maker.Construct_Customer: a customer of the broker, its folder's name (a GUID)
-- and the one tax centre it starts with in all five tax slots; the new Customer_ID.
DROP PROCEDURE IF EXISTS insert_Customer_With_Tax_Centers_1 //
CREATE PROCEDURE insert_Customer_With_Tax_Centers_1(IN Broker_ID_1 INT, IN Customer_Name_3 VARCHAR(100),
    IN Customer_File_System_Dir_4 VARCHAR(250), IN Tax_Center_ID_5 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Customer (Broker_ID, Customer_Name, Customer_File_System_Dir, Customer_Tax_Rate_1, Customer_Tax_Rate_2,
            Customer_Tax_Rate_3, Customer_Tax_Rate_4, Customer_Tax_Rate_5)
        VALUES (Broker_ID_1, Customer_Name_3, Customer_File_System_Dir_4, Tax_Center_ID_5, Tax_Center_ID_5,
            Tax_Center_ID_5, Tax_Center_ID_5, Tax_Center_ID_5);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- PPDB_DAL_Customer_Maker.Construct_Customer_Billing_Address: an address (insert_Address_1) as one
-- of the customer's bill-to addresses; the new Customer_Bill_To_Address_ID.
DROP PROCEDURE IF EXISTS insert_Customer_Bill_To_Address_1 //
CREATE PROCEDURE insert_Customer_Bill_To_Address_1(IN Customer_ID_1 INT, IN Address_ID_2 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Customer_Bill_To_Address (Customer_ID, Address_ID) VALUES (Customer_ID_1, Address_ID_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- PPDB_DAL_Customer_Maker.Construct_Customer_Shipping_Address: an address as one of the customer's
-- ship-to addresses; the new Customer_Ship_To_Address_ID.
DROP PROCEDURE IF EXISTS insert_Customer_Ship_To_Address_1 //
CREATE PROCEDURE insert_Customer_Ship_To_Address_1(IN Customer_ID_1 INT, IN Address_ID_2 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Customer_Ship_To_Address (Customer_ID, Address_ID) VALUES (Customer_ID_1, Address_ID_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- PPDB_DAL_Customer_Maker.Update_Customer_Primary_Address: which bill-to address
-- (a Customer_Bill_To_Address_ID) is the customer's primary one.
DROP PROCEDURE IF EXISTS update_Customer_Primary_Address_1 //
CREATE PROCEDURE update_Customer_Primary_Address_1(IN Customer_ID_1 INT, IN Customer_Primary_Bill_To_Address_ID_2 INT,
    OUT RETURN_VALUE INT)
BEGIN
    IF EXISTS (SELECT 1 FROM Customer c WHERE c.Customer_ID = Customer_ID_1) THEN
        UPDATE Customer c SET c.Customer_Primary_Bill_To_Address_ID = Customer_Primary_Bill_To_Address_ID_2
            WHERE c.Customer_ID = Customer_ID_1;
        SET RETURN_VALUE = 0;
    ELSE
        SET RETURN_VALUE = -1;
    END IF;
END //

-- PPDB_DAL_Customer_Maker.Construct_Customer_Contact: a contact (insert_Person_1, insert_Contact_1)
-- of the customer; the new Customer_Contact_ID.
DROP PROCEDURE IF EXISTS insert_Customer_Contact_1 //
CREATE PROCEDURE insert_Customer_Contact_1(IN Customer_ID_1 INT, IN Contact_ID_2 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Customer_Contact (Customer_ID, Contact_ID) VALUES (Customer_ID_1, Contact_ID_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- PPDB_DAL_Customer_Maker.Construct_Customer_Terms: the broker's terms the customer buys on; the new
-- Customer_Term_ID.
DROP PROCEDURE IF EXISTS insert_Customer_Terms_1 //
CREATE PROCEDURE insert_Customer_Terms_1(IN Customer_ID_1 INT, IN Term_ID_2 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Customer_Terms (Customer_ID, Term_ID) VALUES (Customer_ID_1, Term_ID_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- PPDB_DAL_Customer_Maker.Update_Customer_Terms: the customer buys on other terms.
DROP PROCEDURE IF EXISTS PPDB_DAL_update_Customer_Terms_1 //
CREATE PROCEDURE PPDB_DAL_update_Customer_Terms_1(IN Customer_ID_1 INT, IN Term_ID_2 INT, OUT RETURN_VALUE INT)
BEGIN
    IF EXISTS (SELECT 1 FROM Customer_Terms t WHERE t.Customer_ID = Customer_ID_1) THEN
        UPDATE Customer_Terms t SET t.Term_ID = Term_ID_2 WHERE t.Customer_ID = Customer_ID_1;
        SET RETURN_VALUE = 0;
    ELSE
        SET RETURN_VALUE = -1;
    END IF;
END //

-- PPDB_DAL_Customer_Maker.Update_Customer_QuickBooks_Alias: the customer's name in QuickBooks.
DROP PROCEDURE IF EXISTS PPDB_DAL_update_Customer_Quick_Books_Alias_1 //
CREATE PROCEDURE PPDB_DAL_update_Customer_Quick_Books_Alias_1(IN Customer_ID_1 INT,
    IN Customer_QuickBooks_Alias_2 VARCHAR(100), OUT RETURN_VALUE INT)
BEGIN
    IF EXISTS (SELECT 1 FROM Customer c WHERE c.Customer_ID = Customer_ID_1) THEN
        UPDATE Customer c SET c.Customer_QuickBooks_Alias = Customer_QuickBooks_Alias_2 WHERE c.Customer_ID = Customer_ID_1;
        SET RETURN_VALUE = 0;
    ELSE
        SET RETURN_VALUE = -1;
    END IF;
END //

-- PPDB_DAL_Customer_Maker.Update_Customer_Tax_Center: the tax centre in slot N (procedure _N) of the
-- customer; every slot's procedure takes the tax centre as @Customer_Tax_Rate_1_2.
DROP PROCEDURE IF EXISTS DAL_update_Customer_Tax_Center_1 //
CREATE PROCEDURE DAL_update_Customer_Tax_Center_1(IN Customer_ID INT, IN Customer_Tax_Rate_1_2 INT, OUT RETURN_VALUE INT)
BEGIN
    IF EXISTS (SELECT 1 FROM Customer c WHERE c.Customer_ID = Customer_ID) THEN
        UPDATE Customer c SET c.Customer_Tax_Rate_1 = Customer_Tax_Rate_1_2 WHERE c.Customer_ID = Customer_ID;
        SET RETURN_VALUE = 0;
    ELSE
        SET RETURN_VALUE = -1;
    END IF;
END //

DROP PROCEDURE IF EXISTS DAL_update_Customer_Tax_Center_2 //
CREATE PROCEDURE DAL_update_Customer_Tax_Center_2(IN Customer_ID INT, IN Customer_Tax_Rate_1_2 INT, OUT RETURN_VALUE INT)
BEGIN
    IF EXISTS (SELECT 1 FROM Customer c WHERE c.Customer_ID = Customer_ID) THEN
        UPDATE Customer c SET c.Customer_Tax_Rate_2 = Customer_Tax_Rate_1_2 WHERE c.Customer_ID = Customer_ID;
        SET RETURN_VALUE = 0;
    ELSE
        SET RETURN_VALUE = -1;
    END IF;
END //

DROP PROCEDURE IF EXISTS DAL_update_Customer_Tax_Center_3 //
CREATE PROCEDURE DAL_update_Customer_Tax_Center_3(IN Customer_ID INT, IN Customer_Tax_Rate_1_2 INT, OUT RETURN_VALUE INT)
BEGIN
    IF EXISTS (SELECT 1 FROM Customer c WHERE c.Customer_ID = Customer_ID) THEN
        UPDATE Customer c SET c.Customer_Tax_Rate_3 = Customer_Tax_Rate_1_2 WHERE c.Customer_ID = Customer_ID;
        SET RETURN_VALUE = 0;
    ELSE
        SET RETURN_VALUE = -1;
    END IF;
END //

DROP PROCEDURE IF EXISTS DAL_update_Customer_Tax_Center_4 //
CREATE PROCEDURE DAL_update_Customer_Tax_Center_4(IN Customer_ID INT, IN Customer_Tax_Rate_1_2 INT, OUT RETURN_VALUE INT)
BEGIN
    IF EXISTS (SELECT 1 FROM Customer c WHERE c.Customer_ID = Customer_ID) THEN
        UPDATE Customer c SET c.Customer_Tax_Rate_4 = Customer_Tax_Rate_1_2 WHERE c.Customer_ID = Customer_ID;
        SET RETURN_VALUE = 0;
    ELSE
        SET RETURN_VALUE = -1;
    END IF;
END //

DROP PROCEDURE IF EXISTS DAL_update_Customer_Tax_Center_5 //
CREATE PROCEDURE DAL_update_Customer_Tax_Center_5(IN Customer_ID INT, IN Customer_Tax_Rate_1_2 INT, OUT RETURN_VALUE INT)
BEGIN
    IF EXISTS (SELECT 1 FROM Customer c WHERE c.Customer_ID = Customer_ID) THEN
        UPDATE Customer c SET c.Customer_Tax_Rate_5 = Customer_Tax_Rate_1_2 WHERE c.Customer_ID = Customer_ID;
        SET RETURN_VALUE = 0;
    ELSE
        SET RETURN_VALUE = -1;
    END IF;
END //

-- PPDB_DAL_Customer_Maker.Construct_Customer_Group: a customer group of the broker (its parameters
-- are numbered from 0); the new Customer_Group_ID.
DROP PROCEDURE IF EXISTS insert_Customer_Group_1 //
CREATE PROCEDURE insert_Customer_Group_1(IN Broker_ID_0 INT, IN Customer_Group_Name_1 VARCHAR(50),
    IN Customer_Group_Description_2 VARCHAR(250), OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Customer_Group (Broker_ID, Customer_Group_Name, Customer_Group_Description)
        VALUES (Broker_ID_0, Customer_Group_Name_1, Customer_Group_Description_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- PPDB_DAL_Customer_Maker.Construct_Customer_Type: a customer type of the broker; the new
-- Customer_Type_ID.
DROP PROCEDURE IF EXISTS insert_Customer_Type_1 //
CREATE PROCEDURE insert_Customer_Type_1(IN Broker_ID_0 INT, IN Customer_Type_Name_1 VARCHAR(50),
    IN Customer_Type_Description_2 VARCHAR(250), OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Customer_Type (Broker_ID, Customer_Type_Name, Customer_Type_Description)
        VALUES (Broker_ID_0, Customer_Type_Name_1, Customer_Type_Description_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- PPDB_DAL_Customer_Maker.Construct_Customer_Into_Group: the customer joins a group; the new
-- Customer_Customer_Group_ID.
DROP PROCEDURE IF EXISTS insert_Customer_Customer_Group_1 //
CREATE PROCEDURE insert_Customer_Customer_Group_1(IN Customer_ID_1 INT, IN Customer_Group_ID_2 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Customer_Customer_Group (Customer_ID, Customer_Group_ID) VALUES (Customer_ID_1, Customer_Group_ID_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- PPDB_DAL_Customer_Maker.Construct_Customer_Into_Type: the customer is of a type; the new
-- Customer_Customer_Type_ID.
DROP PROCEDURE IF EXISTS insert_Customer_Customer_Type_1 //
CREATE PROCEDURE insert_Customer_Customer_Type_1(IN Customer_ID_1 INT, IN Customer_Type_ID_2 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Customer_Customer_Type (Customer_ID, Customer_Type_ID) VALUES (Customer_ID_1, Customer_Type_ID_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- ===================================================================== contacts

-- PPDB_DAL_Contact_Maker.Construct_Contact_Address: an address (insert_Address_1) of the contact;
-- the new Contact_Address_ID.
DROP PROCEDURE IF EXISTS insert_Contact_Address_1 //
CREATE PROCEDURE insert_Contact_Address_1(IN Contact_ID_1 INT, IN Address_ID_2 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Contact_Address (Contact_ID, Address_ID) VALUES (Contact_ID_1, Address_ID_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- PPDB_DAL_Contact_Maker.Construct_Contact_Fax_Number: a number (insert_Phone_Number_1) as the
-- contact's fax; the new Contact_Fax_Number_ID.
DROP PROCEDURE IF EXISTS insert_Contact_Fax_Number_1 //
CREATE PROCEDURE insert_Contact_Fax_Number_1(IN Contact_ID_1 INT, IN Phone_Number_ID_2 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Contact_Fax_Number (Contact_ID, Phone_Number_ID) VALUES (Contact_ID_1, Phone_Number_ID_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- PPDB_DAL_Contact_Maker.Construct_Contact_Alternate_Phone_Number: a number as the contact's
-- alternate phone (the code sends @Phone_Number__ID_2, two underscores); the new
-- Contact_Alternate_Phone_Number_ID.
DROP PROCEDURE IF EXISTS insert_Contact_Alternate_Phone_Number_1 //
CREATE PROCEDURE insert_Contact_Alternate_Phone_Number_1(IN Contact_ID_1 INT, IN Phone_Number__ID_2 INT,
    OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Contact_Alternate_Phone_Number (Contact_ID, Phone_Number_ID) VALUES (Contact_ID_1, Phone_Number__ID_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- ===================================================================== edits of shared records

-- PPDB_DAL_Misc_System_Maker.Update_Address: everything of an address but its country.
DROP PROCEDURE IF EXISTS PPDB_DAL_update_Address_1 //
CREATE PROCEDURE PPDB_DAL_update_Address_1(IN Address_ID_1 INT, IN Address_Street_Number_2 INT,
    IN Address_Street_Name_3 VARCHAR(100), IN Address_Street_Sub_Number_4 VARCHAR(50), IN Address_City_5 VARCHAR(100),
    IN Address_State_6 VARCHAR(100), IN Address_Post_Code_7 INT, IN Address_Post_Sub_Code_8 INT,
    IN Address_Note_9 VARCHAR(255), IN Address_Title_10 VARCHAR(100), OUT RETURN_VALUE INT)
BEGIN
    IF EXISTS (SELECT 1 FROM Address a WHERE a.Address_ID = Address_ID_1) THEN
        UPDATE Address a SET a.Address_Street_Number = Address_Street_Number_2, a.Address_Street_Name = Address_Street_Name_3,
                a.Address_Street_Sub_Number = Address_Street_Sub_Number_4, a.Address_City = Address_City_5,
                a.Address_State = Address_State_6, a.Address_Post_Code = Address_Post_Code_7,
                a.Address_Post_Sub_Code = Address_Post_Sub_Code_8, a.Address_Note = Address_Note_9,
                a.Address_Title = Address_Title_10
            WHERE a.Address_ID = Address_ID_1;
        SET RETURN_VALUE = 0;
    ELSE
        SET RETURN_VALUE = -1;
    END IF;
END //

-- PPDB_DAL_Misc_System_Maker.Update_Phone_Number: a phone or fax number's area code and number.
DROP PROCEDURE IF EXISTS update_Phone_Number_1 //
CREATE PROCEDURE update_Phone_Number_1(IN Phone_Number_ID_1 INT, IN Phone_Area_Code_2 VARCHAR(5),
    IN Phone_Number_3 VARCHAR(10), OUT RETURN_VALUE INT)
BEGIN
    IF EXISTS (SELECT 1 FROM Phone_Number p WHERE p.Phone_Number_ID = Phone_Number_ID_1) THEN
        UPDATE Phone_Number p SET p.Phone_Area_Code = Phone_Area_Code_2, p.Phone_Number = Phone_Number_3
            WHERE p.Phone_Number_ID = Phone_Number_ID_1;
        SET RETURN_VALUE = 0;
    ELSE
        SET RETURN_VALUE = -1;
    END IF;
END //

-- PPDB_DAL_Misc_System_Maker.Update_Contact: a contact's e-mail address, position and notes.
DROP PROCEDURE IF EXISTS update_Contact_1 //
CREATE PROCEDURE update_Contact_1(IN Contact_ID_1 INT, IN Contact_Email_Address_2 VARCHAR(100),
    IN Contact_Position_3 VARCHAR(100), IN Contact_Notes_4 VARCHAR(8000), OUT RETURN_VALUE INT)
BEGIN
    IF EXISTS (SELECT 1 FROM Contact c WHERE c.Contact_ID = Contact_ID_1) THEN
        UPDATE Contact c SET c.Contact_Email_Address = Contact_Email_Address_2, c.Contact_Position = Contact_Position_3,
                c.Contact_Notes = Contact_Notes_4
            WHERE c.Contact_ID = Contact_ID_1;
        SET RETURN_VALUE = 0;
    ELSE
        SET RETURN_VALUE = -1;
    END IF;
END //

-- PPDB_DAL_Misc_System_Maker.Update_Person: a person's first and last name.
DROP PROCEDURE IF EXISTS update_Person_1 //
CREATE PROCEDURE update_Person_1(IN Person_ID_1 INT, IN Person_First_Name_2 VARCHAR(100), IN Person_Last_Name_3 VARCHAR(100),
    OUT RETURN_VALUE INT)
BEGIN
    IF EXISTS (SELECT 1 FROM Person p WHERE p.Person_ID = Person_ID_1) THEN
        UPDATE Person p SET p.Person_First_Name = Person_First_Name_2, p.Person_Last_Name = Person_Last_Name_3
            WHERE p.Person_ID = Person_ID_1;
        SET RETURN_VALUE = 0;
    ELSE
        SET RETURN_VALUE = -1;
    END IF;
END //

-- ===================================================================== what a customer has

-- Select_Customer_Objects.Get_Customer_Root_Data: #0 Customer_Name, #1 Customer_File_System_Dir,
-- #2..#6 the five tax slots' Tax_Center_IDs, #7 Customer_QuickBooks_Alias ('' while it has none),
-- #8 the primary Customer_Bill_To_Address_ID (0 while it has none). The reader casts each column
-- and can't take a NULL.
DROP PROCEDURE IF EXISTS DAL_Web_Get_Customer_Root_Details //
CREATE PROCEDURE DAL_Web_Get_Customer_Root_Details(IN Customer_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT c.Customer_Name, c.Customer_File_System_Dir, c.Customer_Tax_Rate_1, c.Customer_Tax_Rate_2,
            c.Customer_Tax_Rate_3, c.Customer_Tax_Rate_4, c.Customer_Tax_Rate_5,
            COALESCE(c.Customer_QuickBooks_Alias, '') AS Customer_QuickBooks_Alias,
            COALESCE(c.Customer_Primary_Bill_To_Address_ID, 0) AS Customer_Primary_Bill_To_Address_ID
        FROM Customer c WHERE c.Customer_ID = Customer_ID;
    SET RETURN_VALUE = 0;
END //

-- Select_Customer_Objects.Get_Customer_Default_Terms: the customer's terms, its latest last (the
-- reader keeps the last row); #0 Term_ID, then the terms.
DROP PROCEDURE IF EXISTS Get_Customer_Terms //
CREATE PROCEDURE Get_Customer_Terms(IN Customer_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT t.Term_ID, t.Term_Short_Name, t.Term_Description, t.Term_Days, t.Term_Discount_Days,
            t.Term_Discount_Percentage
        FROM Customer_Terms ct JOIN Terms t ON t.Term_ID = ct.Term_ID
        WHERE ct.Customer_ID = Customer_ID_1 ORDER BY ct.Customer_Term_ID;
    SET RETURN_VALUE = 0;
END //

-- Select_Customer_Objects.Get_Customer_Billing_Addresses: the customer's bill-to addresses;
-- #0 Customer_Bill_To_Address_ID, #1 Address_ID, then the address.
DROP PROCEDURE IF EXISTS Get_Customer_Bill_To_Addresses //
CREATE PROCEDURE Get_Customer_Bill_To_Addresses(IN Customer_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT b.Customer_Bill_To_Address_ID, a.Address_ID, a.Address_Title, a.Address_Street_Number,
            a.Address_Street_Name, a.Address_Street_Sub_Number, a.Address_City, a.Address_State,
            a.Address_Post_Code, a.Address_Post_Sub_Code, a.Address_Country, a.Address_Note
        FROM Customer_Bill_To_Address b JOIN Address a ON a.Address_ID = b.Address_ID
        WHERE b.Customer_ID = Customer_ID_1 ORDER BY b.Customer_Bill_To_Address_ID;
    SET RETURN_VALUE = 0;
END //

-- Select_Customer_Objects.Get_Customer_Shipping_Addresses: the customer's ship-to addresses;
-- #0 Customer_Ship_To_Address_ID, #1 Address_ID, then the address.
DROP PROCEDURE IF EXISTS Get_Customer_Ship_To_Addresses //
CREATE PROCEDURE Get_Customer_Ship_To_Addresses(IN Customer_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT s.Customer_Ship_To_Address_ID, a.Address_ID, a.Address_Title, a.Address_Street_Number,
            a.Address_Street_Name, a.Address_Street_Sub_Number, a.Address_City, a.Address_State,
            a.Address_Post_Code, a.Address_Post_Sub_Code, a.Address_Country, a.Address_Note
        FROM Customer_Ship_To_Address s JOIN Address a ON a.Address_ID = s.Address_ID
        WHERE s.Customer_ID = Customer_ID_1 ORDER BY s.Customer_Ship_To_Address_ID;
    SET RETURN_VALUE = 0;
END //

-- Select_Customer_Objects.Get_Customer_Bill_To_Address_Details: one bill-to address;
-- #0 street number, #1 street name, #2 sub number, #3 city, #4 state, #5 post code,
-- #6 post sub code, #7 note, #8 title, #9 Address_ID.
DROP PROCEDURE IF EXISTS PPDB_DAL_Get_Customer_Bill_To_Address_Data //
CREATE PROCEDURE PPDB_DAL_Get_Customer_Bill_To_Address_Data(IN Customer_Bill_To_Address_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT a.Address_Street_Number, a.Address_Street_Name, a.Address_Street_Sub_Number, a.Address_City,
            a.Address_State, a.Address_Post_Code, a.Address_Post_Sub_Code, a.Address_Note, a.Address_Title, a.Address_ID
        FROM Customer_Bill_To_Address b JOIN Address a ON a.Address_ID = b.Address_ID
        WHERE b.Customer_Bill_To_Address_ID = Customer_Bill_To_Address_ID_1;
    SET RETURN_VALUE = 0;
END //

-- Select_Customer_Objects.Get_Customer_Ship_To_Address_Details: one ship-to address, in the
-- columns of the bill-to one.
DROP PROCEDURE IF EXISTS PPDB_DAL_Get_Customer_Ship_To_Address_Data //
CREATE PROCEDURE PPDB_DAL_Get_Customer_Ship_To_Address_Data(IN Customer_Ship_To_Address_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT a.Address_Street_Number, a.Address_Street_Name, a.Address_Street_Sub_Number, a.Address_City,
            a.Address_State, a.Address_Post_Code, a.Address_Post_Sub_Code, a.Address_Note, a.Address_Title, a.Address_ID
        FROM Customer_Ship_To_Address s JOIN Address a ON a.Address_ID = s.Address_ID
        WHERE s.Customer_Ship_To_Address_ID = Customer_Ship_To_Address_ID_1;
    SET RETURN_VALUE = 0;
END //

-- Select_Customer_Objects.Get_Customer_Contact_List: the customer's contacts;
-- #0 Customer_Contact_ID, #1 Contact_ID, #2 Person_ID, then the person and the contact.
DROP PROCEDURE IF EXISTS Get_Customer_Contacts //
CREATE PROCEDURE Get_Customer_Contacts(IN Customer_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT cc.Customer_Contact_ID, c.Contact_ID, p.Person_ID, p.Person_Title, p.Person_First_Name,
            p.Person_Middle_Name, p.Person_Last_Name, p.Person_Suffix, c.Contact_Email_Address, c.Contact_Position,
            c.Contact_Notes
        FROM Customer_Contact cc
        JOIN Contact c ON c.Contact_ID = cc.Contact_ID
        LEFT JOIN Person p ON p.Person_ID = c.Person_ID
        WHERE cc.Customer_ID = Customer_ID_1 ORDER BY cc.Customer_Contact_ID;
    SET RETURN_VALUE = 0;
END //

-- Select_Customer_Objects.Get_Customer_Products: the customer's current products (not archived);
-- #0 Customer_Product_ID, then the product, its portion, vendor, cost and price.
DROP PROCEDURE IF EXISTS Get_Customer_Products //
CREATE PROCEDURE Get_Customer_Products(IN Customer_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT cp.Customer_Product_ID, cp.Product_Obvirex_ID, bp.Broker_Product_Description, pp.Portion_Description,
            cp.Vendor_Product_Identification, v.Vendor_Name, cp.Product_Cost, cp.Product_Price
        FROM Customer_Product cp
        LEFT JOIN Product_Portion pp ON pp.Product_Portion_ID = cp.Product_Portion_ID
        LEFT JOIN Broker_Product bp ON bp.Broker_Product_ID = pp.Broker_Product_ID
        LEFT JOIN Vendor v ON v.Vendor_ID = cp.Vendor_ID
        WHERE cp.Customer_ID = Customer_ID_1 AND cp.Customer_Product_History_ID IS NULL
        ORDER BY bp.Broker_Product_Description, cp.Customer_Product_ID;
    SET RETURN_VALUE = 0;
END //

-- Select_Customer_Objects.Get_Customer_Product_Details: one customer product; #0 product, #1 portion,
-- #2 buying pack, #3 selling pack, #4 AP_To_SP, #5 Product_Obvirex_ID, #6 vendor's product id,
-- #7 vendor, #8 cost, #9 alternate vendor, #10 its cost, #11 price, #12 Bid_Weekly, #13 Bid_Monthly.
-- The reader casts each column and can't take a NULL: what the product lacks (packs, an alternate
-- vendor, a bid schedule) comes as '' and 0.
DROP PROCEDURE IF EXISTS PPDB_DAL_Get_Customer_Product_Details //
CREATE PROCEDURE PPDB_DAL_Get_Customer_Product_Details(IN Customer_Product_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT COALESCE(bp.Broker_Product_Description, '') AS Broker_Product_Description,
            COALESCE(pp.Portion_Description, '') AS Portion_Description,
            COALESCE(ap.Standard_Pack_Name, '') AS Standard_Pack_Name,
            COALESCE(sp.Standard_Pack_Name, '') AS Standard_Pack_2_Name,
            COALESCE(pk.AP_To_SP, '') AS AP_To_SP,
            COALESCE(cp.Product_Obvirex_ID, '') AS Product_Obvirex_ID,
            COALESCE(cp.Vendor_Product_Identification, '') AS Vendor_Product_Identification,
            COALESCE(v.Vendor_Name, '') AS Vendor_Name,
            CAST(COALESCE(cp.Product_Cost, 0) AS DECIMAL(19,4)) AS Product_Cost,
            COALESCE(v2.Vendor_Name, '') AS Vendor_2_Name,
            CAST(COALESCE(cp.Alternate_Vendor_Cost, 0) AS DECIMAL(19,4)) AS Alternate_Vendor_Cost,
            CAST(COALESCE(cp.Product_Price, 0) AS DECIMAL(19,4)) AS Product_Price,
            COALESCE(b.Bid_Weekly, 0) AS Bid_Weekly,
            COALESCE(b.Bid_Monthly, 0) AS Bid_Monthly
        FROM Customer_Product cp
        LEFT JOIN Product_Portion pp ON pp.Product_Portion_ID = cp.Product_Portion_ID
        LEFT JOIN Broker_Product bp ON bp.Broker_Product_ID = pp.Broker_Product_ID
        LEFT JOIN Customer_Product_Packs pk ON pk.Customer_Product_Packs_ID =
            (SELECT MAX(x.Customer_Product_Packs_ID) FROM Customer_Product_Packs x WHERE x.Customer_Product_ID = cp.Customer_Product_ID)
        LEFT JOIN Standard_Packs ap ON ap.Standard_Pack_ID = pk.Acqusition_Pack_ID
        LEFT JOIN Standard_Packs sp ON sp.Standard_Pack_ID = pk.Selling_Pack_ID
        LEFT JOIN Vendor v ON v.Vendor_ID = cp.Vendor_ID
        LEFT JOIN Vendor v2 ON v2.Vendor_ID = cp.Alternate_Vendor_ID
        LEFT JOIN Product_Bid_Schedule b ON b.Product_Bid_Schedule_ID =
            (SELECT MAX(y.Product_Bid_Schedule_ID) FROM Product_Bid_Schedule y WHERE y.Customer_Product_ID = cp.Customer_Product_ID)
        WHERE cp.Customer_Product_ID = Customer_Product_ID;
    SET RETURN_VALUE = 0;
END //

-- Select_Customer_Objects.Get_Customer_Time_Based_Contract_List: the customer's contracts at a fixed
-- price; #0 Customer_Time_Based_Contract_ID, #1 Contract_ID, then the contract, the portion and its
-- price.
DROP PROCEDURE IF EXISTS Get_Customer_Time_Based_Contracts //
CREATE PROCEDURE Get_Customer_Time_Based_Contracts(IN Customer_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT ct.Customer_Time_Based_Contract_ID, c.Contract_ID, c.Contract_Number, c.Contract_Start_Date,
            c.Contract_End_Date, c.Contract_Reminder_Days, c.Contract_Note, ct.Product_Portion_ID, pp.Portion_Description,
            t.Contract_Fixed_Price
        FROM Customer_Time_Based_Contract ct
        JOIN Time_Based_Contract t ON t.Time_Based_Contract_ID = ct.Time_Based_Contract_ID
        JOIN Contract c ON c.Contract_ID = t.Contract_ID
        LEFT JOIN Product_Portion pp ON pp.Product_Portion_ID = ct.Product_Portion_ID
        WHERE ct.Customer_ID = Customer_ID_1 ORDER BY c.Contract_Start_Date, ct.Customer_Time_Based_Contract_ID;
    SET RETURN_VALUE = 0;
END //

-- Select_Customer_Objects.Get_Customer_Volume_Based_Contract_List: the customer's contracts by
-- volume; #0 Customer_Volume_Based_Contract_ID, #1 Contract_ID, then the contract, the portion, the
-- volume and its discount.
DROP PROCEDURE IF EXISTS Get_Customer_Volume_Based_Contracts //
CREATE PROCEDURE Get_Customer_Volume_Based_Contracts(IN Customer_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT cv.Customer_Volume_Based_Contract_ID, c.Contract_ID, c.Contract_Number, c.Contract_Start_Date,
            c.Contract_End_Date, c.Contract_Reminder_Days, c.Contract_Note, cv.Product_Portion_ID, pp.Portion_Description,
            vb.Volume, vb.Discount
        FROM Customer_Volume_Based_Contract cv
        JOIN Volume_Based_Contract vb ON vb.Volume_Based_Contract_ID = cv.Volume_Based_Contract_ID
        JOIN Contract c ON c.Contract_ID = vb.Contract_ID
        LEFT JOIN Product_Portion pp ON pp.Product_Portion_ID = cv.Product_Portion_ID
        WHERE cv.Customer_ID = Customer_ID_1 ORDER BY c.Contract_Start_Date, cv.Customer_Volume_Based_Contract_ID;
    SET RETURN_VALUE = 0;
END //

-- Select_Customer_Objects.Get_Customer_Credit_Memo_List: the customer's credit memos;
-- #0 Credit_Memo_ID, then the order line it credits, the amount, note, date and status.
DROP PROCEDURE IF EXISTS Get_Customer_Credit_Memos //
CREATE PROCEDURE Get_Customer_Credit_Memos(IN Customer_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT m.Credit_Memo_ID, m.Customer_Invoice_Item_ID, m.Credit_Amount, m.Credit_Memo_Note, m.Issued_Date,
            m.Status, s.Credit_Memo_Status_Name
        FROM Credit_Memo m LEFT JOIN Credit_Memo_Status s ON s.Credit_Memo_Status_ID = m.Status
        WHERE m.Customer_ID = Customer_ID_1 ORDER BY m.Issued_Date, m.Credit_Memo_ID;
    SET RETURN_VALUE = 0;
END //

-- Select_Customer_Objects.Get_Customer_Pickup_List: the customer's pickups; #0 Customer_Pickup_ID,
-- #1 Pickup_ID, then the pickup, where it goes and the order it belongs to.
DROP PROCEDURE IF EXISTS Get_Customer_Pickups //
CREATE PROCEDURE Get_Customer_Pickups(IN Customer_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT cp.Customer_Pickup_ID, p.Pickup_ID, p.Pickup_Issue_Date, p.Pickup_By_Date, p.Pickup_Note,
            p.Product_Portion_ID, p.Quantity, p.Pickup_Status, s.Pickup_Status_Name, cp.Customer_Ship_Address_ID,
            cp.Customer_Invoice_Object_ID
        FROM Customer_Pickup cp
        JOIN Pickup p ON p.Pickup_ID = cp.Pickup_ID
        LEFT JOIN Pickup_Status s ON s.Pickup_Status_ID = p.Pickup_Status
        WHERE cp.Customer_ID = Customer_ID_1 ORDER BY p.Pickup_By_Date, cp.Customer_Pickup_ID;
    SET RETURN_VALUE = 0;
END //

-- Select_Customer_Objects.Get_Customer_Invoice_List: the customer's orders (its invoices) in one
-- status (@Status_2, an Invoice_Status_ID); #0 Customer_Invoice_Object_ID, then the order.
DROP PROCEDURE IF EXISTS Get_Customer_Invoice_Objects //
CREATE PROCEDURE Get_Customer_Invoice_Objects(IN Customer_ID_1 INT, IN Status_2 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT o.Customer_Invoice_Object_ID, o.Broker_Order_Number, o.Customer_PO_Number, o.Order_Date, o.Delivery_Date,
            o.Customer_Bill_To_Address_ID, o.Customer_Ship_To_Address_ID, o.Customer_Invoice_Object_Status,
            o.System_User_ID
        FROM Customer_Invoice_Object o
        WHERE o.Customer_ID = Customer_ID_1 AND o.Customer_Invoice_Object_Status = Status_2
        ORDER BY o.Order_Date, o.Customer_Invoice_Object_ID;
    SET RETURN_VALUE = 0;
END //

DELIMITER ;
