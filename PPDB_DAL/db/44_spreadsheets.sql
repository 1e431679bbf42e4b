-- The procedures of the spreadsheet jobs that no other job reaches first: MassUpdate's items of a
-- vendor for its workbook and the broker's history of discontinued items, and the cost-centre links
-- that Flash_Importer gives each product it imports. The broker's lists, the product inserts, the
-- archive and the remaps are in 30_common.sql and 43_products.sql.

DELIMITER //

-- Flash_DB_Registration.Get_Vendor_Items_For_Spreadsheet_Creation (MassUpdate's sheet of a vendor):
-- the broker's current products from the vendor, #0 Product_Portion_ID and #1 Customer_Product_ID
-- (the "Do Not Modify" columns the import reads back), #2 Product_Number, #3 Vendor_Part, #4 Product,
-- #5 Size, #6 Old_Price and #7 New_Price, both the price now.
DROP PROCEDURE IF EXISTS Flash_Get_Vendor_Items_For_Spreadsheet_Creation //
CREATE PROCEDURE Flash_Get_Vendor_Items_For_Spreadsheet_Creation(IN Broker_ID_1 INT, IN Vendor_ID_2 INT,
    OUT RETURN_VALUE INT)
BEGIN
    SELECT cp.Product_Portion_ID, cp.Customer_Product_ID, cp.Product_Obvirex_ID AS Product_Number,
            cp.Vendor_Product_Identification AS Vendor_Part, bp.Broker_Product_Description AS Product,
            pp.Portion_Description AS Size, cp.Product_Price AS Old_Price, cp.Product_Price AS New_Price
        FROM Customer_Product cp
        JOIN Customer c ON c.Customer_ID = cp.Customer_ID
        JOIN Product_Portion pp ON pp.Product_Portion_ID = cp.Product_Portion_ID
        JOIN Broker_Product bp ON bp.Broker_Product_ID = pp.Broker_Product_ID
        WHERE c.Broker_ID = Broker_ID_1 AND cp.Vendor_ID = Vendor_ID_2 AND cp.Customer_Product_History_ID IS NULL
        ORDER BY bp.Broker_Product_Description, pp.Portion_Description, cp.Customer_Product_ID;
    SET RETURN_VALUE = 0;
END //

-- Flash_DB_Registration.Get_Discontinued_Items_ID (MassUpdate's "Remove the item from the
-- database"): #0 the broker's history of discontinued items (Discontinued_Items = -1), made the
-- first time it is asked for.
DROP PROCEDURE IF EXISTS Flash_Get_Discontinued_Items_ID //
CREATE PROCEDURE Flash_Get_Discontinued_Items_ID(IN Broker_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    IF NOT EXISTS (SELECT 1 FROM Customer_Product_History h WHERE h.Broker_ID = Broker_ID_1 AND h.Discontinued_Items = -1) THEN
        INSERT INTO Customer_Product_History (Broker_ID, History_Title, Started, Discontinued_Items)
            VALUES (Broker_ID_1, 'Discontinued Items', NOW(3), -1);
    END IF;
    SELECT h.Customer_Product_History_ID FROM Customer_Product_History h
        WHERE h.Broker_ID = Broker_ID_1 AND h.Discontinued_Items = -1 ORDER BY h.Customer_Product_History_ID LIMIT 1;
    SET RETURN_VALUE = 0;
END //

-- Flash_DB_Registration.Bind_CC_CP (Flash_Importer, each cost centre of an imported product): links
-- the customer product to the cost centre; the new Flash_CC_To_CP_ID, or -1 and nothing linked when
-- either is not there.
DROP PROCEDURE IF EXISTS Flash_Bind_CC_To_CP //
CREATE PROCEDURE Flash_Bind_CC_To_CP(IN Flash_Cost_Center_ID_1 INT, IN Customer_Product_ID_2 INT, OUT RETURN_VALUE INT)
BEGIN
    IF EXISTS (SELECT 1 FROM Flash_Cost_Centers c WHERE c.Flash_Cost_Center_ID = Flash_Cost_Center_ID_1)
            AND EXISTS (SELECT 1 FROM Customer_Product p WHERE p.Customer_Product_ID = Customer_Product_ID_2) THEN
        INSERT INTO Flash_CC_To_CP (Flash_Cost_Center_ID, Customer_Product_ID) VALUES (Flash_Cost_Center_ID_1, Customer_Product_ID_2);
        SET RETURN_VALUE = LAST_INSERT_ID();
    ELSE
        SET RETURN_VALUE = -1;
    END IF;
END //

DELIMITER ;
