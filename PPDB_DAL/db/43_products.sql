-- The procedures of updating one product (Update_Product) that no other job reaches first: the
-- product's data for the form, the main window's list of products to pick from, and the remaps
-- that move a product's cost-centre links and template items to the product that replaces it
-- (Update_Product and MassUpdate, both passing the new product first).
-- A product is a current customer product (Customer_Product_History_ID IS NULL) of one of the
-- broker's customers; its name is the broker product's description, its size the portion's.

DELIMITER //

-- Flash_DB_Registration.Get_Display_Data_For_Product_Update (Update_Product_Load): one row,
-- #0 Product_Number, #1 Vendor_Part, #2 Product, #3 Size, #4 Price, #5 Vendor_ID,
-- #6 Product_Portion_ID (kept for the replacement). No row when there is no such product.
DROP PROCEDURE IF EXISTS Flash_Get_Display_Data_For_Product_Update //
CREATE PROCEDURE Flash_Get_Display_Data_For_Product_Update(IN Customer_Product_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT cp.Product_Obvirex_ID AS Product_Number, cp.Vendor_Product_Identification AS Vendor_Part,
            bp.Broker_Product_Description AS Product, pp.Portion_Description AS Size, cp.Product_Price AS Price,
            cp.Vendor_ID, cp.Product_Portion_ID
        FROM Customer_Product cp
        LEFT JOIN Product_Portion pp ON pp.Product_Portion_ID = cp.Product_Portion_ID
        LEFT JOIN Broker_Product bp ON bp.Broker_Product_ID = pp.Broker_Product_ID
        WHERE cp.Customer_Product_ID = Customer_Product_ID;
    SET RETURN_VALUE = 0;
END //

-- Flash_DB_Registration.Get_All_Broker_Products_Details (the main window's product to update):
-- the broker's products, #0 Customer_Product_ID, #1 Product, #2 Size, #3 Vendor, #4 Vendor_Part,
-- #5 Product_Number, #6 Price.
DROP PROCEDURE IF EXISTS Get_Flash_All_Product_Details //
CREATE PROCEDURE Get_Flash_All_Product_Details(IN Broker_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT cp.Customer_Product_ID, bp.Broker_Product_Description AS Product, pp.Portion_Description AS Size,
            v.Vendor_Name AS Vendor, cp.Vendor_Product_Identification AS Vendor_Part,
            cp.Product_Obvirex_ID AS Product_Number, cp.Product_Price AS Price
        FROM Customer_Product cp
        JOIN Customer c ON c.Customer_ID = cp.Customer_ID
        JOIN Product_Portion pp ON pp.Product_Portion_ID = cp.Product_Portion_ID
        JOIN Broker_Product bp ON bp.Broker_Product_ID = pp.Broker_Product_ID
        LEFT JOIN Vendor v ON v.Vendor_ID = cp.Vendor_ID
        WHERE c.Broker_ID = Broker_ID AND cp.Customer_Product_History_ID IS NULL
        ORDER BY bp.Broker_Product_Description, pp.Portion_Description, cp.Customer_Product_ID;
    SET RETURN_VALUE = 0;
END //

-- Flash_DB_Registration.Remap_Cost_Center_Association(new, old): the cost centres of the old
-- product (@Customer_Product_ID_2) become the new one's (@Customer_Product_ID_1). 0, or -1 and
-- nothing moved when there is no new product.
DROP PROCEDURE IF EXISTS Flash_Remap_Cost_Center_Association //
CREATE PROCEDURE Flash_Remap_Cost_Center_Association(IN Customer_Product_ID_1 INT, IN Customer_Product_ID_2 INT,
    OUT RETURN_VALUE INT)
BEGIN
    IF EXISTS (SELECT 1 FROM Customer_Product p WHERE p.Customer_Product_ID = Customer_Product_ID_1) THEN
        UPDATE Flash_CC_To_CP l SET l.Customer_Product_ID = Customer_Product_ID_1
            WHERE l.Customer_Product_ID = Customer_Product_ID_2;
        SET RETURN_VALUE = 0;
    ELSE
        SET RETURN_VALUE = -1;
    END IF;
END //

-- Flash_DB_Registration.Remap_Item_Templates(new, old): the order templates' items of the old
-- product (@Customer_Product_ID_2) become the new one's (@Customer_Product_ID_1). 0, or -1 and
-- nothing moved when there is no new product.
DROP PROCEDURE IF EXISTS Flash_Remap_Item_Templates //
CREATE PROCEDURE Flash_Remap_Item_Templates(IN Customer_Product_ID_1 INT, IN Customer_Product_ID_2 INT,
    OUT RETURN_VALUE INT)
BEGIN
    IF EXISTS (SELECT 1 FROM Customer_Product p WHERE p.Customer_Product_ID = Customer_Product_ID_1) THEN
        UPDATE Order_Template_Items i SET i.Customer_Product_ID = Customer_Product_ID_1
            WHERE i.Customer_Product_ID = Customer_Product_ID_2;
        SET RETURN_VALUE = 0;
    ELSE
        SET RETURN_VALUE = -1;
    END IF;
END //

DELIMITER ;
