-- The procedures of placing an order: the Order form's product lists, cost centres, holding table,
-- totals, statuses, POs and order templates (Flash_DB_Registration), SaveOrderTemplate's, and
-- PPDB_DAL_Order_Maker's steps.
-- A product is a current customer product (Customer_Product_History_ID IS NULL) of one of the
-- broker's customers; its name is the broker product's description, its size the portion's.
-- The product lists start with the quantity to order (#0), the cost centre's id (#1) and name
-- (#2), which the form fills in itself, and end with the Customer_Product_ID, where the form reads it.

DELIMITER //

-- ===================================================================== product lists

-- Order.Order_Load and the mode "All Cost Centers & Categories": #0..#2 as above, #3 Product,
-- #4 Size, #5 Category, #6 Vendor, #7 Vendor_Part, #8 Product_Number, #9 Price,
-- #10 Customer_Product_ID.
DROP PROCEDURE IF EXISTS Flash_Order_Get_All_Products //
CREATE PROCEDURE Flash_Order_Get_All_Products(IN Broker_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT 0 AS Qty, 0 AS Cost_Center_ID, 'N/A' AS Cost_Center, bp.Broker_Product_Description AS Product,
            pp.Portion_Description AS Size, st.Storage_Name AS Category, v.Vendor_Name AS Vendor,
            cp.Vendor_Product_Identification AS Vendor_Part, cp.Product_Obvirex_ID AS Product_Number,
            cp.Product_Price AS Price, cp.Customer_Product_ID
        FROM Customer_Product cp
        JOIN Customer c ON c.Customer_ID = cp.Customer_ID
        JOIN Product_Portion pp ON pp.Product_Portion_ID = cp.Product_Portion_ID
        JOIN Broker_Product bp ON bp.Broker_Product_ID = pp.Broker_Product_ID
        LEFT JOIN Storage_Types st ON st.Storage_ID = bp.Product_Storage_Type
        LEFT JOIN Vendor v ON v.Vendor_ID = cp.Vendor_ID
        WHERE c.Broker_ID = Broker_ID AND cp.Customer_Product_History_ID IS NULL
        ORDER BY bp.Broker_Product_Description, pp.Portion_Description, cp.Customer_Product_ID;
    SET RETURN_VALUE = 0;
END //

-- Mode "By Category" (a category is a storage type): #3 Product, #4 Size, #5 Vendor,
-- #6 Vendor_Part, #7 Price, #8 Customer_Product_ID.
DROP PROCEDURE IF EXISTS Flash_Order_Get_Category_Members //
CREATE PROCEDURE Flash_Order_Get_Category_Members(IN Category_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT 0 AS Qty, 0 AS Cost_Center_ID, 'N/A' AS Cost_Center, bp.Broker_Product_Description AS Product,
            pp.Portion_Description AS Size, v.Vendor_Name AS Vendor,
            cp.Vendor_Product_Identification AS Vendor_Part, cp.Product_Price AS Price, cp.Customer_Product_ID
        FROM Customer_Product cp
        JOIN Product_Portion pp ON pp.Product_Portion_ID = cp.Product_Portion_ID
        JOIN Broker_Product bp ON bp.Broker_Product_ID = pp.Broker_Product_ID
        LEFT JOIN Vendor v ON v.Vendor_ID = cp.Vendor_ID
        WHERE bp.Product_Storage_Type = Category_ID AND cp.Customer_Product_History_ID IS NULL
        ORDER BY bp.Broker_Product_Description, pp.Portion_Description, cp.Customer_Product_ID;
    SET RETURN_VALUE = 0;
END //

-- Mode "By Vendor": #3 Product, #4 Size, #5 Category, #6 Vendor_Part, #7 Price,
-- #8 Customer_Product_ID.
DROP PROCEDURE IF EXISTS Flash_Order_Get_Vendor_Products //
CREATE PROCEDURE Flash_Order_Get_Vendor_Products(IN Vendor_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT 0 AS Qty, 0 AS Cost_Center_ID, 'N/A' AS Cost_Center, bp.Broker_Product_Description AS Product,
            pp.Portion_Description AS Size, st.Storage_Name AS Category,
            cp.Vendor_Product_Identification AS Vendor_Part, cp.Product_Price AS Price, cp.Customer_Product_ID
        FROM Customer_Product cp
        JOIN Product_Portion pp ON pp.Product_Portion_ID = cp.Product_Portion_ID
        JOIN Broker_Product bp ON bp.Broker_Product_ID = pp.Broker_Product_ID
        LEFT JOIN Storage_Types st ON st.Storage_ID = bp.Product_Storage_Type
        WHERE cp.Vendor_ID = Vendor_ID AND cp.Customer_Product_History_ID IS NULL
        ORDER BY bp.Broker_Product_Description, pp.Portion_Description, cp.Customer_Product_ID;
    SET RETURN_VALUE = 0;
END //

-- Mode "By Cost Center": the products bound to the cost centre, columns as
-- Flash_Order_Get_All_Products.
DROP PROCEDURE IF EXISTS Flash_Order_Get_Cost_Center_Members //
CREATE PROCEDURE Flash_Order_Get_Cost_Center_Members(IN Cost_Center_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT 0 AS Qty, 0 AS Cost_Center_ID, 'N/A' AS Cost_Center, bp.Broker_Product_Description AS Product,
            pp.Portion_Description AS Size, st.Storage_Name AS Category, v.Vendor_Name AS Vendor,
            cp.Vendor_Product_Identification AS Vendor_Part, cp.Product_Obvirex_ID AS Product_Number,
            cp.Product_Price AS Price, cp.Customer_Product_ID
        FROM Flash_CC_To_CP x
        JOIN Customer_Product cp ON cp.Customer_Product_ID = x.Customer_Product_ID
        JOIN Product_Portion pp ON pp.Product_Portion_ID = cp.Product_Portion_ID
        JOIN Broker_Product bp ON bp.Broker_Product_ID = pp.Broker_Product_ID
        LEFT JOIN Storage_Types st ON st.Storage_ID = bp.Product_Storage_Type
        LEFT JOIN Vendor v ON v.Vendor_ID = cp.Vendor_ID
        WHERE x.Flash_Cost_Center_ID = Cost_Center_ID AND cp.Customer_Product_History_ID IS NULL
        ORDER BY bp.Broker_Product_Description, pp.Portion_Description, cp.Customer_Product_ID;
    SET RETURN_VALUE = 0;
END //

-- Mode "By Order Template": the template's items, their quantities already in #0; #3..#9 as
-- Flash_Order_Get_All_Products, #10 Template_Qty (the quantity saved), #11 Customer_Product_ID.
DROP PROCEDURE IF EXISTS Flash_Order_Get_Template_Details //
CREATE PROCEDURE Flash_Order_Get_Template_Details(IN Template_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT i.Qty, 0 AS Cost_Center_ID, 'N/A' AS Cost_Center, bp.Broker_Product_Description AS Product,
            pp.Portion_Description AS Size, st.Storage_Name AS Category, v.Vendor_Name AS Vendor,
            cp.Vendor_Product_Identification AS Vendor_Part, cp.Product_Obvirex_ID AS Product_Number,
            cp.Product_Price AS Price, i.Qty AS Template_Qty, cp.Customer_Product_ID
        FROM Order_Template_Items i
        JOIN Customer_Product cp ON cp.Customer_Product_ID = i.Customer_Product_ID
        JOIN Product_Portion pp ON pp.Product_Portion_ID = cp.Product_Portion_ID
        JOIN Broker_Product bp ON bp.Broker_Product_ID = pp.Broker_Product_ID
        LEFT JOIN Storage_Types st ON st.Storage_ID = bp.Product_Storage_Type
        LEFT JOIN Vendor v ON v.Vendor_ID = cp.Vendor_ID
        WHERE i.Order_Template_ID = Template_ID_1
        ORDER BY i.Order_Template_Item_ID;
    SET RETURN_VALUE = 0;
END //

-- ===================================================================== cost centres of a product

-- Order.SetDefaultCostCenters: the product's first cost centre; #0 id, #1 name. No row when none.
DROP PROCEDURE IF EXISTS Flash_Order_Get_First_Cost_Center_Of_Customer_Product //
CREATE PROCEDURE Flash_Order_Get_First_Cost_Center_Of_Customer_Product(IN Customer_Product_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT fc.Flash_Cost_Center_ID, fc.Cost_Center_Name
        FROM Flash_CC_To_CP x
        JOIN Flash_Cost_Centers fc ON fc.Flash_Cost_Center_ID = x.Flash_Cost_Center_ID
        WHERE x.Customer_Product_ID = Customer_Product_ID
        ORDER BY x.Flash_CC_To_CP_ID
        LIMIT 1;
    SET RETURN_VALUE = 0;
END //

-- Order's cost centre picker: the cost centres of the customer product that @CC_ID names;
-- #0 id, #1 name.
DROP PROCEDURE IF EXISTS Flash_Get_Cost_Centers_By_Customer_Product_For_ComboBox //
CREATE PROCEDURE Flash_Get_Cost_Centers_By_Customer_Product_For_ComboBox(IN CC_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT fc.Flash_Cost_Center_ID, fc.Cost_Center_Name
        FROM Flash_CC_To_CP x
        JOIN Flash_Cost_Centers fc ON fc.Flash_Cost_Center_ID = x.Flash_Cost_Center_ID
        WHERE x.Customer_Product_ID = CC_ID
        ORDER BY fc.Cost_Center_Name, fc.Flash_Cost_Center_ID;
    SET RETURN_VALUE = 0;
END //

-- ===================================================================== the holding table

-- Order.button1_Click_1: a product and quantity for the order being built, without a cost centre.
DROP PROCEDURE IF EXISTS Flash_Holding_Table_Insert //
CREATE PROCEDURE Flash_Holding_Table_Insert(IN Customer_Product_ID_1 INT, IN Qty_2 INT, IN Broker_ID_3 INT,
    OUT RETURN_VALUE INT)
BEGIN
    INSERT INTO Holding_Table (Broker_ID, Customer_Product_ID, Qty, Cost_Center_ID)
        VALUES (Broker_ID_3, Customer_Product_ID_1, Qty_2, 0);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS Flash_Holding_Table_Insert_With_Cost_Center //
CREATE PROCEDURE Flash_Holding_Table_Insert_With_Cost_Center(IN Customer_Product_ID_1 INT, IN Qty_2 INT,
    IN Broker_ID_3 INT, IN Cost_Center_ID_4 INT, OUT RETURN_VALUE INT)
BEGIN
    INSERT INTO Holding_Table (Broker_ID, Customer_Product_ID, Qty, Cost_Center_ID)
        VALUES (Broker_ID_3, Customer_Product_ID_1, Qty_2, Cost_Center_ID_4);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- The holding rows, as Order places them: #0 Cost_Center_ID, #1 Qty, #2 Product, #3 Size,
-- #4 Vendor, #5 Cost_Center, #6 Price, #7 Amount, #8 Customer_Product_ID, #9 Quantity (the
-- quantity again, where Order and SaveOrderTemplate read it; the grid hides #8 and #9).
DROP PROCEDURE IF EXISTS Flash_Holding_Table_Contents //
CREATE PROCEDURE Flash_Holding_Table_Contents(IN Broker_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT h.Cost_Center_ID, h.Qty, bp.Broker_Product_Description AS Product, pp.Portion_Description AS Size,
            v.Vendor_Name AS Vendor, COALESCE(fc.Cost_Center_Name, 'N/A') AS Cost_Center, cp.Product_Price AS Price,
            CAST(h.Qty * cp.Product_Price AS DECIMAL(19,4)) AS Amount, h.Customer_Product_ID, h.Qty AS Quantity
        FROM Holding_Table h
        JOIN Customer_Product cp ON cp.Customer_Product_ID = h.Customer_Product_ID
        JOIN Product_Portion pp ON pp.Product_Portion_ID = cp.Product_Portion_ID
        JOIN Broker_Product bp ON bp.Broker_Product_ID = pp.Broker_Product_ID
        LEFT JOIN Vendor v ON v.Vendor_ID = cp.Vendor_ID
        LEFT JOIN Flash_Cost_Centers fc ON fc.Flash_Cost_Center_ID = h.Cost_Center_ID
        WHERE h.Broker_ID = Broker_ID_1
        ORDER BY h.Holding_Table_ID;
    SET RETURN_VALUE = 0;
END //

-- Order.button3_Click_1: the product's rows.
DROP PROCEDURE IF EXISTS Flash_Holding_Table_Delete_Item //
CREATE PROCEDURE Flash_Holding_Table_Delete_Item(IN Broker_ID_1 INT, IN Customer_Product_ID_2 INT, OUT RETURN_VALUE INT)
BEGIN
    DELETE FROM Holding_Table WHERE Broker_ID = Broker_ID_1 AND Customer_Product_ID = Customer_Product_ID_2;
    SET RETURN_VALUE = 0;
END //

-- Order.button4_Click_1 and the placing of an order: all the broker's rows.
DROP PROCEDURE IF EXISTS Flash_Holding_Table_Delete //
CREATE PROCEDURE Flash_Holding_Table_Delete(IN Broker_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    DELETE FROM Holding_Table WHERE Broker_ID = Broker_ID_1;
    SET RETURN_VALUE = 0;
END //

-- The subtotal: #0 the sum of quantity times price (NULL when the holding is empty).
DROP PROCEDURE IF EXISTS Flash_Holding_Table_Price_Sum //
CREATE PROCEDURE Flash_Holding_Table_Price_Sum(IN Broker_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(SUM(h.Qty * cp.Product_Price) AS DECIMAL(19,4)) AS Price_Sum
        FROM Holding_Table h
        JOIN Customer_Product cp ON cp.Customer_Product_ID = h.Customer_Product_ID
        WHERE h.Broker_ID = Broker_ID_1;
    SET RETURN_VALUE = 0;
END //

-- The tax rate: #0 the sum of the percentages of the distinct tax centres in the customer's five
-- tax slots (insert_Customer_With_Tax_Centers_1 puts one centre into all five).
DROP PROCEDURE IF EXISTS Flash_Customer_Tax_Sum //
CREATE PROCEDURE Flash_Customer_Tax_Sum(IN Customer_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(SUM(CAST(t.Tax_Center_Percentage AS DECIMAL(19,4))) AS DECIMAL(19,4)) AS Tax_Sum
        FROM Customer c
        JOIN Tax_Centers t ON t.Tax_Center_ID IN (c.Customer_Tax_Rate_1, c.Customer_Tax_Rate_2,
            c.Customer_Tax_Rate_3, c.Customer_Tax_Rate_4, c.Customer_Tax_Rate_5)
        WHERE c.Customer_ID = Customer_ID;
    SET RETURN_VALUE = 0;
END //

-- ===================================================================== statuses, POs, templates

-- Order: #0 the status of a new order or PO.
DROP PROCEDURE IF EXISTS Flash_Broker_Order_Default_Status //
CREATE PROCEDURE Flash_Broker_Order_Default_Status(IN Broker_ID INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT d.Invoice_PO_Status_ID FROM Broker_Default_Status d
        WHERE d.Broker_ID = Broker_ID ORDER BY d.Broker_Default_Status_ID LIMIT 1;
    SET RETURN_VALUE = 0;
END //

-- Flash_DB_Registration.Get_Default_Status: #0 Broker_Default_Status_ID, #1..#9 the nine statuses.
DROP PROCEDURE IF EXISTS Get_Broker_Default_Statuses //
CREATE PROCEDURE Get_Broker_Default_Statuses(IN Broker_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT d.Broker_Default_Status_ID, d.Invoice_PO_Status_ID, d.Credit_Memo_Status_ID, d.Pickup_Status_ID,
            d.PO_Item_Status_ID, d.QuickBooks_Status_ID, d.Receiving_Status_ID, d.Received_Status_ID,
            d.PO_Item_Received_Status, d.Closed_Status_ID
        FROM Broker_Default_Status d
        WHERE d.Broker_ID = Broker_ID_1 ORDER BY d.Broker_Default_Status_ID LIMIT 1;
    SET RETURN_VALUE = 0;
END //

-- Order's second page: the order's POs; #0 PO_Number, #1 Vendor, #2 PO_ID, #3 Items, #4 Cost.
DROP PROCEDURE IF EXISTS Flash_Broker_Order_PO_Members //
CREATE PROCEDURE Flash_Broker_Order_PO_Members(IN Customer_Order INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT p.PO_Number, v.Vendor_Name AS Vendor, p.PO_ID, CAST(COUNT(i.Vendor_PO_Item_ID) AS INT) AS Items,
            CAST(SUM(i.Vendor_PO_Item_Quantity * i.Vendor_PO_Item_Cost) AS DECIMAL(19,4)) AS Cost
        FROM PO p
        JOIN Vendor_PO vp ON vp.PO_ID = p.PO_ID
        LEFT JOIN Vendor v ON v.Vendor_ID = vp.Vendor_ID
        LEFT JOIN Vendor_PO_Item i ON i.Vendor_PO_ID = vp.Vendor_PO_ID
        WHERE p.Customer_Invoice_Object_ID = Customer_Order
        GROUP BY p.PO_ID, p.PO_Number, v.Vendor_Name
        ORDER BY p.PO_ID;
    SET RETURN_VALUE = 0;
END //

-- Mode "By Order Template": the broker's templates; #0 id, #1 name.
DROP PROCEDURE IF EXISTS Flash_Order_Templates_List //
CREATE PROCEDURE Flash_Order_Templates_List(IN Broker_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT t.Order_Template_ID, t.Order_Template_Name FROM Order_Templates t
        WHERE t.Broker_ID = Broker_ID_1 ORDER BY t.Order_Template_Name, t.Order_Template_ID;
    SET RETURN_VALUE = 0;
END //

-- SaveOrderTemplate: a named template, then one item per holding row; each answers its new id.
DROP PROCEDURE IF EXISTS Flash_Insert_Order_Templates_1 //
CREATE PROCEDURE Flash_Insert_Order_Templates_1(IN Broker_ID_1 INT, IN Order_Template_Name_2 VARCHAR(100),
    OUT RETURN_VALUE INT)
BEGIN
    INSERT INTO Order_Templates (Broker_ID, Order_Template_Name) VALUES (Broker_ID_1, Order_Template_Name_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS Flash_Insert_Order_Template_Items_1 //
CREATE PROCEDURE Flash_Insert_Order_Template_Items_1(IN Order_Template_ID_1 INT, IN Customer_Product_ID_2 INT,
    IN Qty_3 INT, OUT RETURN_VALUE INT)
BEGIN
    INSERT INTO Order_Template_Items (Order_Template_ID, Customer_Product_ID, Qty)
        VALUES (Order_Template_ID_1, Customer_Product_ID_2, Qty_3);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- ===================================================================== PPDB_DAL_Order_Maker

-- How many of the customer's orders carry this customer PO number.
DROP PROCEDURE IF EXISTS Count_Customer_Orders_By_PO_Number_1 //
CREATE PROCEDURE Count_Customer_Orders_By_PO_Number_1(IN Customer_ID_1 INT, IN Customer_PO_Number_2 VARCHAR(50),
    OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Customer_Invoice_Object o
        WHERE o.Customer_ID = Customer_ID_1 AND o.Customer_PO_Number = Customer_PO_Number_2;
END //

-- The last order number the broker issued; -1 when the broker has no sequence.
DROP PROCEDURE IF EXISTS Get_Broker_Invoice_Sequence_1 //
CREATE PROCEDURE Get_Broker_Invoice_Sequence_1(IN Broker_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SET RETURN_VALUE = COALESCE((SELECT s.Invoice_Sequence FROM Broker_Invoice_Sequence s
        WHERE s.Broker_ID = Broker_ID_1 ORDER BY s.Broker_Invoice_Sequence_ID LIMIT 1), -1);
END //

DROP PROCEDURE IF EXISTS insert_Customer_Order_1 //
CREATE PROCEDURE insert_Customer_Order_1(IN Broker_ID_1 INT, IN Customer_ID_2 INT, IN Customer_Bill_To_Address_ID_3 INT,
    IN Customer_Ship_To_Address_ID_4 INT, IN Customer_PO_Number_5 VARCHAR(50), IN Broker_Order_Number_6 VARCHAR(50),
    IN Order_Date_7 DATETIME(3), IN Delivery_Date_8 DATETIME(3), IN Customer_Invoice_Object_Status_9 INT,
    IN System_User_ID_10 INT, OUT RETURN_VALUE INT)
BEGIN
    INSERT INTO Customer_Invoice_Object (Broker_ID, Customer_ID, Customer_Bill_To_Address_ID, Customer_Ship_To_Address_ID,
            Customer_PO_Number, Broker_Order_Number, Order_Date, Delivery_Date, Customer_Invoice_Object_Status, System_User_ID)
        VALUES (Broker_ID_1, Customer_ID_2, Customer_Bill_To_Address_ID_3, Customer_Ship_To_Address_ID_4,
            Customer_PO_Number_5, Broker_Order_Number_6, Order_Date_7, Delivery_Date_8, Customer_Invoice_Object_Status_9,
            System_User_ID_10);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- The broker's sequence now ends at @Invoice_Sequence_2; -1 when the broker has no sequence.
DROP PROCEDURE IF EXISTS update_Broker_Invoice_Sequence_1 //
CREATE PROCEDURE update_Broker_Invoice_Sequence_1(IN Broker_ID_1 INT, IN Invoice_Sequence_2 INT, OUT RETURN_VALUE INT)
BEGIN
    IF EXISTS (SELECT 1 FROM Broker_Invoice_Sequence s WHERE s.Broker_ID = Broker_ID_1) THEN
        UPDATE Broker_Invoice_Sequence s SET s.Invoice_Sequence = Invoice_Sequence_2 WHERE s.Broker_ID = Broker_ID_1;
        SET RETURN_VALUE = 0;
    ELSE
        SET RETURN_VALUE = -1;
    END IF;
END //

-- How many items of the order are this product for this cost centre (0 or 1).
DROP PROCEDURE IF EXISTS Count_Customer_Order_Items_Quantity_1 //
CREATE PROCEDURE Count_Customer_Order_Items_Quantity_1(IN Customer_Invoice_Object_ID_1 INT, IN Customer_Product_ID_2 INT,
    IN Cost_Center_ID_3 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) INTO RETURN_VALUE FROM Customer_Invoice_Item i
        WHERE i.Customer_Invoice_Object_ID = Customer_Invoice_Object_ID_1 AND i.Customer_Product_ID = Customer_Product_ID_2
            AND i.Cost_Center_ID = Cost_Center_ID_3;
END //

-- Adds to that item's quantity and answers its id; -1 when there is no such item.
DROP PROCEDURE IF EXISTS update_Customer_Order_Items_Quantity_1 //
CREATE PROCEDURE update_Customer_Order_Items_Quantity_1(IN Customer_Invoice_Object_ID_1 INT, IN Customer_Product_ID_2 INT,
    IN Cost_Center_ID_3 INT, IN Quantity_4 INT, OUT RETURN_VALUE INT)
BEGIN
    SET RETURN_VALUE = COALESCE((SELECT MIN(i.Customer_Invoice_Item_ID) FROM Customer_Invoice_Item i
        WHERE i.Customer_Invoice_Object_ID = Customer_Invoice_Object_ID_1 AND i.Customer_Product_ID = Customer_Product_ID_2
            AND i.Cost_Center_ID = Cost_Center_ID_3), -1);
    UPDATE Customer_Invoice_Item i SET i.Quantity = i.Quantity + Quantity_4 WHERE i.Customer_Invoice_Item_ID = RETURN_VALUE;
END //

-- A new item at the product's current price and cost; -1 when the product is not there.
DROP PROCEDURE IF EXISTS insert_Customer_Order_Item_1 //
CREATE PROCEDURE insert_Customer_Order_Item_1(IN Customer_Invoice_Object_ID_1 INT, IN Customer_Product_ID_2 INT,
    IN Cost_Center_ID_3 INT, IN Quantity_4 INT, OUT RETURN_VALUE INT)
BEGIN
    INSERT INTO Customer_Invoice_Item (Customer_Invoice_Object_ID, Customer_Product_ID, Cost_Center_ID, Quantity,
            Product_Price, Product_Cost)
        SELECT Customer_Invoice_Object_ID_1, cp.Customer_Product_ID, Cost_Center_ID_3, Quantity_4, cp.Product_Price,
                cp.Product_Cost
            FROM Customer_Product cp WHERE cp.Customer_Product_ID = Customer_Product_ID_2;
    SET RETURN_VALUE = IF(ROW_COUNT() = 1, LAST_INSERT_ID(), -1);
END //

-- The order's items by vendor: #0 Customer_Invoice_Item_ID, #1 Vendor_ID, #2 Customer_Product_ID,
-- #3 Cost_Center_ID, #4 Quantity, #5 Product_Cost.
DROP PROCEDURE IF EXISTS Get_Customer_Order_Items_For_PO_Creation_1 //
CREATE PROCEDURE Get_Customer_Order_Items_For_PO_Creation_1(IN Customer_Invoice_Object_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT i.Customer_Invoice_Item_ID, cp.Vendor_ID, i.Customer_Product_ID, i.Cost_Center_ID, i.Quantity, i.Product_Cost
        FROM Customer_Invoice_Item i
        JOIN Customer_Product cp ON cp.Customer_Product_ID = i.Customer_Product_ID
        WHERE i.Customer_Invoice_Object_ID = Customer_Invoice_Object_ID_1
        ORDER BY cp.Vendor_ID, i.Customer_Invoice_Item_ID;
    SET RETURN_VALUE = 0;
END //

-- The broker's null user, the owner of the POs the program makes; -1 when it has none.
DROP PROCEDURE IF EXISTS Get_Broker_Null_User_1 //
CREATE PROCEDURE Get_Broker_Null_User_1(IN Broker_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SET RETURN_VALUE = COALESCE((SELECT u.System_User_ID FROM System_User u
        WHERE u.Broker_ID = Broker_ID_1 AND u.Null_User = -1 ORDER BY u.System_User_ID LIMIT 1), -1);
END //

DROP PROCEDURE IF EXISTS insert_PO_1 //
CREATE PROCEDURE insert_PO_1(IN Broker_ID_1 INT, IN Customer_Invoice_Object_ID_2 INT, IN PO_Number_3 VARCHAR(50),
    IN PO_Date_4 DATETIME(3), IN PO_Delivery_Date_5 DATETIME(3), IN Customer_Ship_To_Address_ID_6 INT, IN PO_Status_7 INT,
    IN System_User_ID_8 INT, OUT RETURN_VALUE INT)
BEGIN
    INSERT INTO PO (Broker_ID, Customer_Invoice_Object_ID, PO_Number, PO_Date, PO_Delivery_Date, Customer_Ship_To_Address_ID,
            PO_Status, System_User_ID)
        VALUES (Broker_ID_1, Customer_Invoice_Object_ID_2, PO_Number_3, PO_Date_4, PO_Delivery_Date_5,
            Customer_Ship_To_Address_ID_6, PO_Status_7, System_User_ID_8);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS insert_Vendor_PO_1 //
CREATE PROCEDURE insert_Vendor_PO_1(IN PO_ID_1 INT, IN Vendor_ID_2 INT, OUT RETURN_VALUE INT)
BEGIN
    INSERT INTO Vendor_PO (PO_ID, Vendor_ID) VALUES (PO_ID_1, Vendor_ID_2);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS insert_Vendor_PO_Item_1 //
CREATE PROCEDURE insert_Vendor_PO_Item_1(IN Vendor_PO_ID_1 INT, IN Customer_Invoice_Item_ID_2 INT,
    IN Customer_Product_ID_3 INT, IN Cost_Center_ID_4 INT, IN Vendor_PO_Item_Quantity_5 INT,
    IN Vendor_PO_Item_Cost_6 DECIMAL(19,4), IN Vendor_PO_Item_Status_ID_7 INT, OUT RETURN_VALUE INT)
BEGIN
    INSERT INTO Vendor_PO_Item (Vendor_PO_ID, Customer_Invoice_Item_ID, Customer_Product_ID, Cost_Center_ID,
            Vendor_PO_Item_Quantity, Vendor_PO_Item_Cost, Vendor_PO_Item_Status_ID)
        VALUES (Vendor_PO_ID_1, Customer_Invoice_Item_ID_2, Customer_Product_ID_3, Cost_Center_ID_4,
            Vendor_PO_Item_Quantity_5, Vendor_PO_Item_Cost_6, Vendor_PO_Item_Status_ID_7);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

DROP PROCEDURE IF EXISTS update_Customer_Order_Status_1 //
CREATE PROCEDURE update_Customer_Order_Status_1(IN Customer_Invoice_Object_ID_1 INT, IN Customer_Invoice_Object_Status_2 INT,
    OUT RETURN_VALUE INT)
BEGIN
    UPDATE Customer_Invoice_Object o SET o.Customer_Invoice_Object_Status = Customer_Invoice_Object_Status_2
        WHERE o.Customer_Invoice_Object_ID = Customer_Invoice_Object_ID_1;
    SET RETURN_VALUE = 0;
END //

DELIMITER ;
