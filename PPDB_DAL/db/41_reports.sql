-- The procedures of the example report plug-in (examples/PO_Report), the purchase-order report that
-- Order previews and prints and Reports_Menu runs.

DELIMITER //

-- ReportCanRun and PopulateParams: the broker's name and how many purchase orders it has;
-- #0 Broker_Name, #1 the number of POs. No row when there is no such broker.
DROP PROCEDURE IF EXISTS Get_Flash_PO_Report_Broker //
CREATE PROCEDURE Get_Flash_PO_Report_Broker(IN Broker_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    DECLARE POs INT;
    SELECT COUNT(*) INTO POs FROM PO p WHERE p.Broker_ID = Broker_ID_1;
    SELECT b.Broker_Name, POs FROM Broker b WHERE b.Broker_ID = Broker_ID_1;
    SET RETURN_VALUE = 0;
END //

-- PopulateParams: the broker's purchase order @PO_ID_2, or all of its purchase orders when it is
-- NULL, in two result sets. First one row a vendor PO: #0 PO_Number, #1 PO_Date,
-- #2 PO_Delivery_Date, #3 Vendor_Name, #4 Customer_Name, #5 Ship_To (the address the goods go to).
-- Then its lines: #0 PO_Number, #1 Vendor_Name, #2 Product (product and portion),
-- #3 Vendor_Product_Identification, #4 Quantity, #5 Cost, #6 Amount (quantity times cost).
DROP PROCEDURE IF EXISTS Get_Flash_PO_Report //
CREATE PROCEDURE Get_Flash_PO_Report(IN Broker_ID_1 INT, IN PO_ID_2 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT p.PO_Number, p.PO_Date, p.PO_Delivery_Date, v.Vendor_Name, c.Customer_Name,
            CONCAT_WS(', ', CONCAT_WS(' ', a.Address_Street_Number, a.Address_Street_Name, a.Address_Street_Sub_Number),
                a.Address_City, CONCAT_WS(' ', a.Address_State, a.Address_Post_Code), a.Address_Country) AS Ship_To
        FROM PO p
        JOIN Vendor_PO vp ON vp.PO_ID = p.PO_ID
        JOIN Vendor v ON v.Vendor_ID = vp.Vendor_ID
        LEFT JOIN Customer_Invoice_Object o ON o.Customer_Invoice_Object_ID = p.Customer_Invoice_Object_ID
        LEFT JOIN Customer c ON c.Customer_ID = o.Customer_ID
        LEFT JOIN Customer_Ship_To_Address s ON s.Customer_Ship_To_Address_ID = p.Customer_Ship_To_Address_ID
        LEFT JOIN Address a ON a.Address_ID = s.Address_ID
        WHERE p.Broker_ID = Broker_ID_1 AND (PO_ID_2 IS NULL OR p.PO_ID = PO_ID_2)
        ORDER BY p.PO_ID, vp.Vendor_PO_ID;
    SELECT p.PO_Number, v.Vendor_Name, CONCAT_WS(', ', bp.Broker_Product_Description, pp.Portion_Description) AS Product,
            cp.Vendor_Product_Identification, i.Vendor_PO_Item_Quantity AS Quantity, i.Vendor_PO_Item_Cost AS Cost,
            CAST(i.Vendor_PO_Item_Quantity * i.Vendor_PO_Item_Cost AS DECIMAL(19,4)) AS Amount
        FROM PO p
        JOIN Vendor_PO vp ON vp.PO_ID = p.PO_ID
        JOIN Vendor v ON v.Vendor_ID = vp.Vendor_ID
        JOIN Vendor_PO_Item i ON i.Vendor_PO_ID = vp.Vendor_PO_ID
        LEFT JOIN Customer_Product cp ON cp.Customer_Product_ID = i.Customer_Product_ID
        LEFT JOIN Product_Portion pp ON pp.Product_Portion_ID = cp.Product_Portion_ID
        LEFT JOIN Broker_Product bp ON bp.Broker_Product_ID = pp.Broker_Product_ID
        WHERE p.Broker_ID = Broker_ID_1 AND (PO_ID_2 IS NULL OR p.PO_ID = PO_ID_2)
        ORDER BY p.PO_ID, vp.Vendor_PO_ID, i.Vendor_PO_Item_ID;
    SET RETURN_VALUE = 0;
END //

DELIMITER ;
