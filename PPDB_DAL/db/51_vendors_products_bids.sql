-- The procedures of PPDB_DAL_Vendor_Maker and PPDB_DAL_Bid_Maker that 30_common.sql doesn't hold:
-- vendor groups, types and the QuickBooks alias; the bid schedule read and the packs move of
-- Update_Customer_Product; master bids, vendor bids, bid items and a vendor's new items.
-- Inserts set RETURN_VALUE to the new id, and to -1 when the row can't be written.

DELIMITER //

-- ===================================================================== vendors

-- The vendor maker's Construct_Vendor_Group (the code numbers its parameters from 0): a vendor
-- group of the broker; the new Vendor_Group_ID.
DROP PROCEDURE IF EXISTS insert_Vendor_Group_1 //
CREATE PROCEDURE insert_Vendor_Group_1(IN Broker_ID_0 INT, IN Vendor_Group_Name_1 VARCHAR(50),
    IN Vendor_Group_Description_2 VARCHAR(250), OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Vendor_Group (Broker_ID, Vendor_Group_Name, Vendor_Group_Description)
        VALUES (Broker_ID_0, Vendor_Group_Name_1, Vendor_Group_Description_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- The vendor maker's Construct_Vendor_Type: a vendor type of the broker; the new Vendor_Type_ID.
DROP PROCEDURE IF EXISTS insert_Vendor_Type_1 //
CREATE PROCEDURE insert_Vendor_Type_1(IN Broker_ID_0 INT, IN Vendor_Type_Name_1 VARCHAR(50),
    IN Vendor_Type_Description_2 VARCHAR(250), OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Vendor_Type (Broker_ID, Vendor_Type_Name, Vendor_Type_Description)
        VALUES (Broker_ID_0, Vendor_Type_Name_1, Vendor_Type_Description_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- The vendor maker's Construct_Vendor_Into_Group: a vendor in a group; the new
-- Vendor_Vendor_Group_ID.
DROP PROCEDURE IF EXISTS insert_Vendor_Vendor_Group_1 //
CREATE PROCEDURE insert_Vendor_Vendor_Group_1(IN Vendor_ID_1 INT, IN Vendor_Group_ID_2 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Vendor_Vendor_Group (Vendor_ID, Vendor_Group_ID) VALUES (Vendor_ID_1, Vendor_Group_ID_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- The vendor maker's Construct_Vendor_Into_Type: a vendor of a type; the new
-- Vendor_Vendor_Type_ID.
DROP PROCEDURE IF EXISTS insert_Vendor_Vendor_Type_1 //
CREATE PROCEDURE insert_Vendor_Vendor_Type_1(IN Vendor_ID_1 INT, IN Vendor_Type_ID_2 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Vendor_Vendor_Type (Vendor_ID, Vendor_Type_ID) VALUES (Vendor_ID_1, Vendor_Type_ID_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- The vendor maker's Update_Vendor_QuickBooks_Alias: the name the vendor has in QuickBooks.
-- 0, or -1 when there is no such vendor.
DROP PROCEDURE IF EXISTS PPDB_DAL_update_Vendor_QuickBooks_Alias_1 //
CREATE PROCEDURE PPDB_DAL_update_Vendor_QuickBooks_Alias_1(IN Vendor_ID_1 INT, IN Vendor_QuickBooks_Alias_2 VARCHAR(100),
    OUT RETURN_VALUE INT)
BEGIN
    IF EXISTS (SELECT 1 FROM Vendor v WHERE v.Vendor_ID = Vendor_ID_1) THEN
        UPDATE Vendor v SET v.Vendor_QuickBooks_Alias = Vendor_QuickBooks_Alias_2 WHERE v.Vendor_ID = Vendor_ID_1;
        SET RETURN_VALUE = 0;
    ELSE
        SET RETURN_VALUE = -1;
    END IF;
END //

-- ===================================================================== customer products

-- The bid maker's Update_Customer_Product: whether the customer product is bid weekly and
-- monthly (-1 yes, 0 no), read before it is archived; #0 Bid_Weekly, #1 Bid_Monthly. The caller
-- keeps the last row, so the latest schedule comes last.
DROP PROCEDURE IF EXISTS Get_Customer_Product_Bid_Schedule //
CREATE PROCEDURE Get_Customer_Product_Bid_Schedule(IN Customer_Product_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT s.Bid_Weekly, s.Bid_Monthly FROM Product_Bid_Schedule s
        WHERE s.Customer_Product_ID = Customer_Product_ID_1 ORDER BY s.Product_Bid_Schedule_ID;
    SET RETURN_VALUE = 0;
END //

-- The bid maker's Update_Customer_Product: the packs of the archived product go over to its
-- replacement. 0, or -1 when there are no such packs.
DROP PROCEDURE IF EXISTS update_Customer_Product_Packs_1 //
CREATE PROCEDURE update_Customer_Product_Packs_1(IN Customer_Product_Packs_ID_1 INT, IN Customer_Product_ID_2 INT,
    OUT RETURN_VALUE INT)
BEGIN
    IF EXISTS (SELECT 1 FROM Customer_Product_Packs k WHERE k.Customer_Product_Packs_ID = Customer_Product_Packs_ID_1) THEN
        UPDATE Customer_Product_Packs k SET k.Customer_Product_ID = Customer_Product_ID_2
            WHERE k.Customer_Product_Packs_ID = Customer_Product_Packs_ID_1;
        SET RETURN_VALUE = 0;
    ELSE
        SET RETURN_VALUE = -1;
    END IF;
END //

-- The bid maker: the customer's current product with this Obvirex id; #0 Customer_Product_ID,
-- then the product as insert_Customer_Product_2 writes it. Its Customer_Product_ID, or -1 when the
-- customer has none.
DROP PROCEDURE IF EXISTS Get_Customer_Product_By_Obvirex //
CREATE PROCEDURE Get_Customer_Product_By_Obvirex(IN Customer_ID_1 INT, IN Obvirex_ID_2 VARCHAR(20), OUT RETURN_VALUE INT)
BEGIN
    SELECT p.Customer_Product_ID, p.Product_Obvirex_ID, p.Product_Portion_ID, p.Vendor_Product_Identification,
            p.Product_Cost, p.Product_Price, p.Vendor_ID, p.Alternate_Vendor_ID, p.Alternate_Vendor_Cost
        FROM Customer_Product p
        WHERE p.Customer_ID = Customer_ID_1 AND p.Product_Obvirex_ID = Obvirex_ID_2
            AND p.Customer_Product_History_ID IS NULL
        ORDER BY p.Customer_Product_ID;
    SET RETURN_VALUE = IFNULL((SELECT MAX(p.Customer_Product_ID) FROM Customer_Product p
        WHERE p.Customer_ID = Customer_ID_1 AND p.Product_Obvirex_ID = Obvirex_ID_2
            AND p.Customer_Product_History_ID IS NULL), -1);
END //

-- ===================================================================== bids

-- The bid maker's Construct_Master_Bid_Collection: the broker's bid round of a day; the new
-- Master_Bid_ID.
DROP PROCEDURE IF EXISTS insert_Master_Bid_Collection_1 //
CREATE PROCEDURE insert_Master_Bid_Collection_1(IN Broker_ID_0 INT, IN Master_Bid_Date_1 DATETIME(3),
    IN Master_Bid_Note_2 VARCHAR(250), OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Master_Bid_Collection (Broker_ID, Master_Bid_Date, Master_Bid_Note)
        VALUES (Broker_ID_0, Master_Bid_Date_1, Master_Bid_Note_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- The bid maker's Construct_Vendor_Bid: a vendor's bid in a master bid; the new
-- Vendor_Bid_Collection_ID.
DROP PROCEDURE IF EXISTS insert_Vendor_Bid_Collection_1 //
CREATE PROCEDURE insert_Vendor_Bid_Collection_1(IN Vendor_ID_1 INT, IN Master_Bid_ID_2 INT,
    IN Vendor_Bid_Date_3 DATETIME(3), OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Vendor_Bid_Collection (Vendor_ID, Master_Bid_ID, Vendor_Bid_Date)
        VALUES (Vendor_ID_1, Master_Bid_ID_2, Vendor_Bid_Date_3);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- The bid maker's Construct_Vendor_Bid_Item: the vendor's price for a customer product, with the
-- last price; the new Bid_Item_ID.
DROP PROCEDURE IF EXISTS insert_Bid_Item_1 //
CREATE PROCEDURE insert_Bid_Item_1(IN Vendor_Bid_Coll_ID_1 INT, IN Customer_Product_ID_2 INT,
    IN Bid_Price_3 DECIMAL(19,4), IN Last_Bid_Price_4 DECIMAL(19,4), OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Bid_Item (Vendor_Bid_Collection_ID, Customer_Product_ID, Bid_Price, Last_Bid_Price)
        VALUES (Vendor_Bid_Coll_ID_1, Customer_Product_ID_2, Bid_Price_3, Last_Bid_Price_4);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- The bid maker: an item a vendor offers in its bid that the broker doesn't carry yet; the new
-- Vendor_New_Item_ID.
DROP PROCEDURE IF EXISTS insert_Vendor_New_Items_1 //
CREATE PROCEDURE insert_Vendor_New_Items_1(IN Broker_ID_1 INT, IN Vendor_Bid_Collection_ID_2 INT,
    IN Vendor_New_Item_Name_3 VARCHAR(250), IN Vendor_New_Item_Pack_Description_4 VARCHAR(250),
    IN Vendor_New_Item_Price_5 DECIMAL(19,4), IN Vendor_New_Item_Product_Identifier_6 VARCHAR(50),
    IN Vendor_New_Item_Is_Catchweight_7 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE EXIT HANDLER FOR SQLEXCEPTION SET RETURN_VALUE = -1;
    INSERT INTO Vendor_New_Items (Broker_ID, Vendor_Bid_Collection_ID, Vendor_New_Item_Name,
            Vendor_New_Item_Pack_Description, Vendor_New_Item_Price, Vendor_New_Item_Product_Identifier,
            Vendor_New_Item_Is_Catchweight)
        VALUES (Broker_ID_1, Vendor_Bid_Collection_ID_2, Vendor_New_Item_Name_3, Vendor_New_Item_Pack_Description_4,
            Vendor_New_Item_Price_5, Vendor_New_Item_Product_Identifier_6, Vendor_New_Item_Is_Catchweight_7);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

DELIMITER ;
