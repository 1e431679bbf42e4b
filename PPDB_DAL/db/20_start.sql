-- The procedures the program's start reaches: the registration of an activated copy, the broker
-- list and the login of the login dialog, and the broker's own customer for the main window.

DELIMITER //

-- Flash_DB_Registration.DB_Register: the key of the activated copy; the one Flash_Config row.
DROP PROCEDURE IF EXISTS update_Flash_Config_1 //
CREATE PROCEDURE update_Flash_Config_1(IN Activation_Key_2 VARCHAR(100), IN Registration_Key_3 VARCHAR(100),
    IN Number_Of_DBs_4 INT, OUT RETURN_VALUE INT)
BEGIN
    INSERT INTO Flash_Config (Flash_Config_ID, Activation_Key, Registration_Key, Number_Of_DBs)
        VALUES (1, Activation_Key_2, Registration_Key_3, Number_Of_DBs_4)
        ON DUPLICATE KEY UPDATE Activation_Key = Activation_Key_2, Registration_Key = Registration_Key_3,
            Number_Of_DBs = Number_Of_DBs_4;
    SET RETURN_VALUE = 0;
END //

-- Flash_DB_Registration.Get_Brokers: #0 Broker_ID, #1 Broker_Name.
DROP PROCEDURE IF EXISTS Get_Brokers //
CREATE PROCEDURE Get_Brokers(OUT RETURN_VALUE INT)
BEGIN
    SELECT b.Broker_ID, b.Broker_Name FROM Broker b ORDER BY b.Broker_Name;
    SET RETURN_VALUE = 0;
END //

-- Flash_DB_Registration.Login: the broker named by @Domain_1 and its system user whose
-- credentials match; #0 Broker_ID, #1 System_User_ID. No row when they don't. The password is
-- compared case-sensitively.
DROP PROCEDURE IF EXISTS Flash_Login //
CREATE PROCEDURE Flash_Login(IN Domain_1 VARCHAR(100), IN User_ID_2 VARCHAR(100), IN Password_3 VARCHAR(100),
    OUT RETURN_VALUE INT)
BEGIN
    SELECT b.Broker_ID, u.System_User_ID
        FROM Broker b
        JOIN System_User u ON u.Broker_ID = b.Broker_ID
        JOIN Credentials c ON c.Credential_ID = u.Credential_ID
        WHERE b.Broker_Name = Domain_1 AND c.User_ID = User_ID_2 AND BINARY c.User_Password = BINARY Password_3;
    SET RETURN_VALUE = 0;
END //

-- Select_Customer_Objects.Get_Customers and Flash_DB_Registration.Get_Broker_As_Customer: the
-- broker's customers, its own customer (the first made) first; #0 Customer_ID, #1 Customer_Name,
-- #2 Customer_File_System_Dir.
DROP PROCEDURE IF EXISTS Get_Broker_Customers //
CREATE PROCEDURE Get_Broker_Customers(IN Broker_ID_1 INT, OUT RETURN_VALUE INT)
BEGIN
    SELECT c.Customer_ID, c.Customer_Name, c.Customer_File_System_Dir FROM Customer c
        WHERE c.Broker_ID = Broker_ID_1 ORDER BY c.Customer_ID;
    SET RETURN_VALUE = 0;
END //

DELIMITER ;
