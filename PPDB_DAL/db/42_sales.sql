-- The procedures the Sales form reaches through Flash_DB_Registration: the day's activity count, the
-- broker's sales centers, the blank daily sales of a sales center, the day's rows and the update of an
-- amount. The C# sends one midnight as both @Starting_Date_1 and @Ending_Date_2, for the calendar day
-- that holds it.

DELIMITER //

-- Flash_DB_Registration.Count_Todays_Activities: #0 how many sales activities the day has.
DROP PROCEDURE IF EXISTS Flash_Count_Todays_Sales_Activity //
CREATE PROCEDURE Flash_Count_Todays_Sales_Activity(IN Starting_Date_1 DATETIME, IN Ending_Date_2 DATETIME,
    OUT RETURN_VALUE INT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) AS Activities FROM Sales_Center_Activity a
        WHERE a.Sales_Activity_Date >= DATE(Starting_Date_1) AND a.Sales_Activity_Date < DATE(Ending_Date_2) + INTERVAL 1 DAY;
    SET RETURN_VALUE = 0;
END //

-- Flash_DB_Registration.Get_Sales_Centers: the broker's sales centers; #0 Sales_Center_ID, #1 name.
DROP PROCEDURE IF EXISTS Flash_Get_Sales_Centers_List //
CREATE PROCEDURE Flash_Get_Sales_Centers_List(IN Broker_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT s.Sales_Center_ID, s.Sales_Center_Name FROM Sales_Center s
        WHERE s.Broker_ID = Broker_ID_1 ORDER BY s.Sales_Center_Name;
    SET RETURN_VALUE = 0;
END //

-- Flash_DB_Registration.Create_Blank_Daily_Sales: one sales activity of a sales center on a day; the
-- new Sales_Center_Activity_ID.
DROP PROCEDURE IF EXISTS Flash_Insert_Sales_Activity_1 //
CREATE PROCEDURE Flash_Insert_Sales_Activity_1(IN Sales_Center_ID_1 INT, IN Sales_Activity_Date_2 DATETIME,
    IN Sales_Amount_3 DECIMAL(19,4), OUT RETURN_VALUE INT)
BEGIN
    INSERT INTO Sales_Center_Activity (Sales_Center_ID, Sales_Activity_Date, Sales_Amount)
        VALUES (Sales_Center_ID_1, Sales_Activity_Date_2, Sales_Amount_3);
    SET RETURN_VALUE = LAST_INSERT_ID();
END //

-- Flash_DB_Registration.Get_Sales_Centers_Blanks: the day's sales activities, as the Sales grid shows
-- them; #0 Sales_Center_Activity_ID (hidden), #1 the sales center, #2 the amount (typed in).
DROP PROCEDURE IF EXISTS Flash_Get_Sales_Center_Blanks //
CREATE PROCEDURE Flash_Get_Sales_Center_Blanks(IN Starting_Date_1 DATETIME, IN Ending_Date_2 DATETIME,
    OUT RETURN_VALUE INT)
BEGIN
    SELECT a.Sales_Center_Activity_ID, s.Sales_Center_Name AS `Sales Center`, a.Sales_Amount AS Amount
        FROM Sales_Center_Activity a
        JOIN Sales_Center s ON s.Sales_Center_ID = a.Sales_Center_ID
        WHERE a.Sales_Activity_Date >= DATE(Starting_Date_1) AND a.Sales_Activity_Date < DATE(Ending_Date_2) + INTERVAL 1 DAY
        ORDER BY s.Sales_Center_Name, a.Sales_Center_Activity_ID;
    SET RETURN_VALUE = 0;
END //

-- Flash_DB_Registration.Update_Sales_Activity: the amount of one sales activity.
DROP PROCEDURE IF EXISTS Flash_Update_Sales_Activity //
CREATE PROCEDURE Flash_Update_Sales_Activity(IN Sales_Center_Activity_ID_1 INT, IN Sales_Amount_2 DECIMAL(19,4),
    OUT RETURN_VALUE INT)
BEGIN
    UPDATE Sales_Center_Activity a SET a.Sales_Amount = Sales_Amount_2
        WHERE a.Sales_Center_Activity_ID = Sales_Center_Activity_ID_1;
    SET RETURN_VALUE = ROW_COUNT();
END //

DELIMITER ;
