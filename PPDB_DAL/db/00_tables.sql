-- PPDB: the tables behind every stored procedure the code calls (PPDB_DAL and Flash).
-- MariaDB 10.11. Loaded first into an empty database PPDB (scripts/db.sh load).
--
-- Conventions
--   * Key: <Thing>_ID INT AUTO_INCREMENT PRIMARY KEY, named as Assert_Exists_<Thing>_ID checks it.
--     Two Assert names differ from their table's key (see 10_assert_exists.sql):
--       Archive_ID                  -> Customer_Product_History.Customer_Product_History_ID
--       Customer_Billing_Address_ID -> Customer_Bill_To_Address.Customer_Bill_To_Address_ID
--   * Columns are named after the procedures' parameters without the _N suffix
--     (@Customer_Name_3 -> Customer_Name). A column that points at another table's key has that
--     key's name, except where the code gives it a role name (Product_Storage_Type, Acqusition_Pack_ID,
--     Category_ID, ...); those say in a comment which key they hold.
--   * Money DECIMAL(19,4); dates DATETIME(3); images LONGBLOB; text VARCHAR, utf8mb4.
--   * Flags are INT with the code's DB_BOOLS values: TRUE = -1, FALSE = 0.
--   * No foreign keys: the library checks existence itself (Data_Integrity_Checker).

-- ===================================================================== addresses, people, phones

-- insert_Address_1, PPDB_DAL_update_Address_1; Assert_Exists_Address_ID.
-- Shared by customers, vendors, contacts and brokers through their link tables.
CREATE TABLE Address (
    Address_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Address_Street_Number INT NULL,
    Address_Street_Name VARCHAR(100) NULL,
    Address_Street_Sub_Number VARCHAR(50) NULL,
    Address_City VARCHAR(100) NULL,
    Address_State VARCHAR(100) NULL,
    Address_Post_Code INT NULL,
    Address_Post_Sub_Code INT NULL,
    Address_Country VARCHAR(100) NULL,
    Address_Note VARCHAR(255) NULL,
    Address_Title VARCHAR(100) NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Person_1, update_Person_1. Contacts and system users point here.
CREATE TABLE Person (
    Person_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Person_Title VARCHAR(10) NULL,
    Person_First_Name VARCHAR(100) NULL,
    Person_Middle_Name VARCHAR(100) NULL,
    Person_Last_Name VARCHAR(100) NULL,
    Person_Suffix VARCHAR(10) NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Phone_Number_1, update_Phone_Number_1. Used for phones and faxes alike.
CREATE TABLE Phone_Number (
    Phone_Number_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Phone_Area_Code VARCHAR(5) NULL,
    Phone_Number VARCHAR(10) NULL,
    Phone_Ext VARCHAR(10) NULL,
    Phone_Title VARCHAR(50) NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Contact_1, update_Contact_1; Assert_Exists_Contact_ID.
CREATE TABLE Contact (
    Contact_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Person_ID INT NULL,
    Contact_Email_Address VARCHAR(100) NULL,
    Contact_Position VARCHAR(100) NULL,
    Contact_Notes VARCHAR(8000) NULL,
    KEY (Person_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Contact_Address_1.
CREATE TABLE Contact_Address (
    Contact_Address_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Contact_ID INT NULL,
    Address_ID INT NULL,
    KEY (Contact_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Contact_Primary_Phone_Number_1.
CREATE TABLE Contact_Primary_Phone_Number (
    Contact_Primary_Phone_Number_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Contact_ID INT NULL,
    Phone_Number_ID INT NULL,
    KEY (Contact_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Contact_Fax_Number_1.
CREATE TABLE Contact_Fax_Number (
    Contact_Fax_Number_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Contact_ID INT NULL,
    Phone_Number_ID INT NULL,
    KEY (Contact_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Contact_Alternate_Phone_Number_1 (its parameter is @Phone_Number__ID_2, two underscores).
CREATE TABLE Contact_Alternate_Phone_Number (
    Contact_Alternate_Phone_Number_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Contact_ID INT NULL,
    Phone_Number_ID INT NULL,
    KEY (Contact_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ===================================================================== brokers and their settings

-- insert_Broker_1, PPDB_DAL_update_Broker_Name_1, Flash_Update_Broker_Name, Get_Brokers,
-- Count_Brokers, Flash_Get_Broker_Details_1, Flash_Login (@Domain_1 is the broker name);
-- Assert_Exists_Broker_ID.
CREATE TABLE Broker (
    Broker_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_Name VARCHAR(100) NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Account_Status_1.
CREATE TABLE Account_Status (
    Account_Status_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Account_Status INT NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_System_Settings_1, update_System_Settings_Purchasing_Tax_Center_1;
-- Assert_Exists_System_Settings_ID. Max_Failed_Logins is the lockout limit for Login/Flash_Login.
CREATE TABLE System_Settings (
    System_Settings_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Minority_Purchaseing_Percentage DECIMAL(19,4) NULL,
    Max_Failed_Logins INT NULL,
    Purchasing_Tax_Center INT NULL,              -- a Tax_Center_ID
    KEY (Purchasing_Tax_Center)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Broker_System_Settings_1: which System_Settings row a broker uses.
CREATE TABLE Broker_System_Settings (
    Broker_System_Settings_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    System_Settings_ID INT NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Broker_Default_Status_1, PPDB_DAL_update_Broker_Default_Status_*_1, Get_Broker_Default_Statuses
-- (#0 Broker_Default_Status_ID, #1..#9 the nine status columns in the order below),
-- Flash_Broker_Order_Default_Status (a new order's or PO's status is Invoice_PO_Status_ID);
-- Assert_Exists_Broker_Default_Status_ID. One row per broker. Credit_Memo_Status_ID and
-- Pickup_Status_ID hold ids of those tables, the two PO_Item columns Vendor_PO_Item_Status_IDs,
-- the rest Invoice_Status_IDs.
CREATE TABLE Broker_Default_Status (
    Broker_Default_Status_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Invoice_PO_Status_ID INT NULL,
    Credit_Memo_Status_ID INT NULL,
    Pickup_Status_ID INT NULL,
    PO_Item_Status_ID INT NULL,                  -- a Vendor_PO_Item_Status_ID
    QuickBooks_Status_ID INT NULL,
    Receiving_Status_ID INT NULL,
    Received_Status_ID INT NULL,
    PO_Item_Received_Status INT NULL,            -- a Vendor_PO_Item_Status_ID
    Closed_Status_ID INT NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Broker_Actions_1, PPDB_DAL_update_Broker_Actions_*_1; Assert_Exists_Broker_Action_ID.
-- Both columns hold Invoice_Status ids.
CREATE TABLE Broker_Actions (
    Broker_Action_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Customer_Order_Status_After_POs_Generated INT NULL,
    Vendor_PO_Status_After_POs_Printed INT NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Broker_Invoice_Sequence_1. The order maker reads and bumps it when it creates a customer
-- order: Invoice_Sequence is the last number issued, the new order's Broker_Order_Number is made
-- from the next one.
CREATE TABLE Broker_Invoice_Sequence (
    Broker_Invoice_Sequence_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Invoice_Sequence INT NOT NULL DEFAULT 0,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Broker_Shipping_Address_1, Get_Flash_Broker_Shipping_Addresses;
-- Assert_Exists_Broker_Shipping_Address_ID.
CREATE TABLE Broker_Shipping_Address (
    Broker_Shipping_Address_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Address_ID INT NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Broker_Remittance_Address_1, Get_Flash_Broker_Remittance_Addresses.
CREATE TABLE Broker_Remittance_Address (
    Broker_Remittance_Address_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Address_ID INT NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Flash_Insert_Broker_Picture, Flash_Update_Broker_Picture, Flash_Get_PO_Image: the broker's
-- picture (logo) printed on purchase orders; one per broker (Flash's Create/Get/Update_PO_Image).
CREATE TABLE Broker_Picture (
    Broker_Picture_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Image_Size_X INT NULL,
    Image_Size_Y INT NULL,
    Image_Blob LONGBLOB NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Floating_Broker_Fees_1 and insert_Static_Broker_Fees_1 both insert here;
-- Assert_Exists_Broker_Fee_ID. A floating fee is a rate (Broker_Fee_Tax_Rate), a static fee an
-- amount (Broker_Fee); Broker_Fee_Is_Floating tells them apart (-1 floating, 0 static).
CREATE TABLE Broker_Fees (
    Broker_Fee_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Broker_Fee_Name VARCHAR(50) NULL,
    Broker_Fee_Description VARCHAR(100) NULL,
    Broker_Fee_Tax_Rate DECIMAL(19,4) NULL,
    Broker_Fee DECIMAL(19,4) NULL,
    Broker_Fee_Is_Floating INT NOT NULL DEFAULT 0,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Invoice_Note_1 (@Incoive_Note_Text_2, spelled so); Assert_Exists_Invoice_Note_ID.
-- A broker's stock note that Customer_Order_Note attaches to an order.
CREATE TABLE Invoice_Note (
    Invoice_Note_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Invoice_Note_Title VARCHAR(100) NULL,
    Incoive_Note_Text VARCHAR(250) NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_PO_Note_1; Assert_Exists_PO_Note_ID. A broker's stock note that Vendor_PO_Note attaches.
CREATE TABLE PO_Note (
    PO_Note_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    PO_Note_Title VARCHAR(100) NULL,
    PO_Note_Text VARCHAR(250) NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ===================================================================== broker reference lists

-- insert_Tax_Centers_1, Get_Broker_Tax_Centers, Flash_Customer_Tax_Sum; Assert_Exists_Tax_Center_ID.
-- The rate is text as the code sends it (e.g. '7.5', a percentage); cast it to sum it.
CREATE TABLE Tax_Centers (
    Tax_Center_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Tax_Center_Name VARCHAR(100) NULL,
    Tax_Center_Description VARCHAR(250) NULL,
    Tax_Center_Percentage VARCHAR(50) NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Terms_1, Get_Broker_Terms; Assert_Exists_Term_ID.
CREATE TABLE Terms (
    Term_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Term_Days INT NULL,
    Term_Short_Name VARCHAR(20) NULL,
    Term_Description VARCHAR(100) NULL,
    Term_Discount_Days INT NULL,
    Term_Discount_Percentage INT NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Invoice_Status_1, Get_Broker_Invoice_Statuses; Assert_Exists_Invoice_Status_ID.
-- The statuses of customer orders (Customer_Invoice_Object) and of POs (PO.PO_Status).
CREATE TABLE Invoice_Status (
    Invoice_Status_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Invoice_Status_Name VARCHAR(50) NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Credit_Memo_Status_1; Assert_Exists_Credit_Memo_Status_ID.
CREATE TABLE Credit_Memo_Status (
    Credit_Memo_Status_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Credit_Memo_Status_Name VARCHAR(50) NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Pickup_Status_1; Assert_Exists_Pickup_Status_ID.
CREATE TABLE Pickup_Status (
    Pickup_Status_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Pickup_Status_Name VARCHAR(50) NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Vendor_PO_Item_Status_1; Assert_Exists_Vendor_PO_Item_Status_ID.
CREATE TABLE Vendor_PO_Item_Status (
    Vendor_PO_Item_Status_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Status_Name VARCHAR(50) NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Storage_Types_1, Get_Broker_Storage_Types; Assert_Exists_Storage_ID.
-- Flash calls these "categories": every Category_ID in Flash is a Storage_ID.
CREATE TABLE Storage_Types (
    Storage_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Storage_Name VARCHAR(50) NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Accounting_Centers_1.
CREATE TABLE Accounting_Centers (
    Accounting_Center_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Accounting_Center_Name VARCHAR(100) NULL,
    Accounting_Center_Description VARCHAR(250) NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Food_Non_Food_Item_Types_1; Assert_Exists_Food_Non_Food_ID.
CREATE TABLE Food_Non_Food_Item_Types (
    Food_Non_Food_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Food_Non_Food_Name VARCHAR(50) NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
-- Row 1, for every broker: the type Flash_Importer passes by id.
INSERT INTO Food_Non_Food_Item_Types (Food_Non_Food_ID, Broker_ID, Food_Non_Food_Name) VALUES (1, NULL, 'Food');

-- insert_Standard_Packs_1; Assert_Exists_Standard_Pack_ID.
CREATE TABLE Standard_Packs (
    Standard_Pack_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Standard_Pack_Name VARCHAR(50) NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
-- Row 1, for every broker: the acquisition and selling pack Update_Product, MassUpdate and Flash_Importer pass by id.
INSERT INTO Standard_Packs (Standard_Pack_ID, Broker_ID, Standard_Pack_Name) VALUES (1, NULL, 'Each');

-- insert_Bid_Template_1; Assert_Exists_Bid_Template_ID.
CREATE TABLE Bid_Template (
    Bid_Template_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Template_Name VARCHAR(100) NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Bid_Template_Item_1.
CREATE TABLE Bid_Template_Item (
    Bid_Template_Item_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Bid_Template_ID INT NULL,
    Customer_Product_ID INT NULL,
    KEY (Bid_Template_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ===================================================================== system users, credentials, permissions

-- insert_Credentials_1, Flash_Reset_Password, Login / Flash_Login. User_ID here is the login NAME
-- (varchar), not a number; Failed_Login_Attempts counts against System_Settings.Max_Failed_Logins.
CREATE TABLE Credentials (
    Credential_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    User_ID VARCHAR(20) NULL,
    User_Password VARCHAR(20) NULL,
    User_Question VARCHAR(250) NULL,
    User_Answer VARCHAR(250) NULL,
    Failed_Login_Attempts INT NOT NULL DEFAULT 0,
    KEY (User_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Permissions_1, Flash_update_User_Permissions, Flash_Get_User_Permissions, Login (#2..#6).
-- Flags: -1 allowed, 0 not.
CREATE TABLE Permissions (
    Permissions_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Add_Records INT NOT NULL DEFAULT 0,
    Delete_Records INT NOT NULL DEFAULT 0,
    Modify_Records INT NOT NULL DEFAULT 0,
    View_Reports INT NOT NULL DEFAULT 0,
    Execute_Bid_Process INT NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_User_Permissions_1: a user's permission set (System_User.User_Permissions_ID points here).
CREATE TABLE User_Permissions (
    User_Permissions_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Permissions_ID INT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_System_User_1, Get_Flash_Broker_System_Users, Get_Flash_System_User_Details, Login,
-- Flash_Login, Flash_Reset_Password (@User_ID is a System_User_ID), Flash_*_User_Permissions;
-- Assert_Exists_System_User_ID. Null_User = -1 marks the broker's "null" user, the owner of records
-- the program makes by itself (the order maker's Get_Broker_Null_User, for vendor POs).
CREATE TABLE System_User (
    System_User_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Credential_ID INT NULL,
    Person_ID INT NULL,
    User_Permissions_ID INT NULL,
    Login_IP_Address VARCHAR(15) NULL,
    User_Email_Address VARCHAR(100) NULL,
    Null_User INT NOT NULL DEFAULT 0,
    KEY (Broker_ID),
    KEY (Credential_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Create_System_User_Group_Return_Structure: a group's permission set.
CREATE TABLE Group_Permissions (
    Group_Permissions_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Permissions_ID INT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Assert_Exists_System_User_Group_ID (no procedure makes one yet).
CREATE TABLE System_User_Group (
    System_User_Group_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    System_User_Group_Name VARCHAR(100) NULL,
    Group_Permissions_ID INT NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Add_User_To_Users_Group_Return_Structure.
CREATE TABLE System_User_Group_Member (
    System_User_Group_Member_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    System_User_Group_ID INT NULL,
    System_User_ID INT NULL,
    KEY (System_User_Group_ID),
    KEY (System_User_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ===================================================================== customers

-- insert_Customer_With_Tax_Centers_1 (puts @Tax_Center_ID_5 into all five tax slots),
-- DAL_update_Customer_Tax_Center_1.._5 (slot N), Flash_Update_Customer_Name,
-- PPDB_DAL_update_Customer_Quick_Books_Alias_1, update_Customer_Primary_Address_1,
-- DAL_Web_Get_Customer_Root_Details, Get_Broker_Customers (the broker's own customer, which Flash
-- orders for, is its first one: lowest Customer_ID), Flash_Customer_Tax_Sum;
-- Assert_Exists_Customer_ID.
-- Customer_Tax_Rate_1..5 hold Tax_Center_IDs. Customer_Primary_Bill_To_Address_ID holds a
-- Customer_Bill_To_Address_ID.
CREATE TABLE Customer (
    Customer_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Customer_Name VARCHAR(100) NULL,
    Customer_File_System_Dir VARCHAR(250) NULL,
    Customer_Tax_Rate_1 INT NULL,
    Customer_Tax_Rate_2 INT NULL,
    Customer_Tax_Rate_3 INT NULL,
    Customer_Tax_Rate_4 INT NULL,
    Customer_Tax_Rate_5 INT NULL,
    Customer_QuickBooks_Alias VARCHAR(100) NULL,
    Customer_Primary_Bill_To_Address_ID INT NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Customer_Bill_To_Address_1, Get_Customer_Bill_To_Addresses,
-- Get_Flash_Customer_Bill_To_Addresses, PPDB_DAL_Get_Customer_Bill_To_Address_Data;
-- Assert_Exists_Customer_Billing_Address_ID (its @Address_ID is a Customer_Bill_To_Address_ID).
CREATE TABLE Customer_Bill_To_Address (
    Customer_Bill_To_Address_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Customer_ID INT NULL,
    Address_ID INT NULL,
    KEY (Customer_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Customer_Ship_To_Address_1, Get_Customer_Ship_To_Addresses,
-- Get_Flash_Customer_Ship_To_Addresses, PPDB_DAL_Get_Customer_Ship_To_Address_Data;
-- Assert_Exists_Customer_Ship_To_Address_ID.
CREATE TABLE Customer_Ship_To_Address (
    Customer_Ship_To_Address_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Customer_ID INT NULL,
    Address_ID INT NULL,
    KEY (Customer_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Customer_Contact_1, Get_Customer_Contacts.
CREATE TABLE Customer_Contact (
    Customer_Contact_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Customer_ID INT NULL,
    Contact_ID INT NULL,
    KEY (Customer_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Customer_Terms_1, PPDB_DAL_update_Customer_Terms_1, Get_Customer_Terms.
CREATE TABLE Customer_Terms (
    Customer_Term_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Customer_ID INT NULL,
    Term_ID INT NULL,
    KEY (Customer_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Customer_Group_1; Assert_Exists_Customer_Group_ID.
CREATE TABLE Customer_Group (
    Customer_Group_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Customer_Group_Name VARCHAR(50) NULL,
    Customer_Group_Description VARCHAR(250) NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Customer_Type_1; Assert_Exists_Customer_Type_ID.
CREATE TABLE Customer_Type (
    Customer_Type_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Customer_Type_Name VARCHAR(50) NULL,
    Customer_Type_Description VARCHAR(250) NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Customer_Customer_Group_1.
CREATE TABLE Customer_Customer_Group (
    Customer_Customer_Group_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Customer_ID INT NULL,
    Customer_Group_ID INT NULL,
    KEY (Customer_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Customer_Customer_Type_1.
CREATE TABLE Customer_Customer_Type (
    Customer_Customer_Type_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Customer_ID INT NULL,
    Customer_Type_ID INT NULL,
    KEY (Customer_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ===================================================================== vendors

-- insert_Vendor_2, insert_Broker_As_Vendor_1 (the broker's own inventory as a vendor:
-- As_Broker_Inventory set), PPDB_DAL_update_Vendor_QuickBooks_Alias_1, Get_Broker_Vendors,
-- Get_Flash_Vendor_Details; Assert_Exists_Vendor_ID.
CREATE TABLE Vendor (
    Vendor_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Vendor_Name VARCHAR(100) NULL,
    Vendor_File_System_Dir VARCHAR(250) NULL,
    Vendor_Freight DECIMAL(19,4) NULL,
    Vendor_QuickBooks_Alias VARCHAR(100) NULL,
    As_Broker_Inventory INT NOT NULL DEFAULT 0,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Vendor_Address_1.
CREATE TABLE Vendor_Address (
    Vendor_Address_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Vendor_ID INT NULL,
    Address_ID INT NULL,
    KEY (Vendor_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Vendor_Contact_1.
CREATE TABLE Vendor_Contact (
    Vendor_Contact_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Vendor_ID INT NULL,
    Contact_ID INT NULL,
    KEY (Vendor_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Vendor_Fax_Number_1.
CREATE TABLE Vendor_Fax_Number (
    Vendor_Fax_Number_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Vendor_ID INT NULL,
    Phone_Number_ID INT NULL,
    KEY (Vendor_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Vendor_Terms_1, update_Vendor_Terms_1.
CREATE TABLE Vendor_Terms (
    Vendor_Term_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Vendor_ID INT NULL,
    Term_ID INT NULL,
    KEY (Vendor_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Vendor_Group_1; Assert_Exists_Vendor_Group_ID.
CREATE TABLE Vendor_Group (
    Vendor_Group_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Vendor_Group_Name VARCHAR(50) NULL,
    Vendor_Group_Description VARCHAR(250) NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Vendor_Type_1; Assert_Exists_Vendor_Type_ID.
CREATE TABLE Vendor_Type (
    Vendor_Type_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Vendor_Type_Name VARCHAR(50) NULL,
    Vendor_Type_Description VARCHAR(250) NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Vendor_Vendor_Group_1.
CREATE TABLE Vendor_Vendor_Group (
    Vendor_Vendor_Group_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Vendor_ID INT NULL,
    Vendor_Group_ID INT NULL,
    KEY (Vendor_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Vendor_Vendor_Type_1.
CREATE TABLE Vendor_Vendor_Type (
    Vendor_Vendor_Type_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Vendor_ID INT NULL,
    Vendor_Type_ID INT NULL,
    KEY (Vendor_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ===================================================================== products

-- insert_Broker_Product_1; Assert_Exists_Broker_Product_ID.
CREATE TABLE Broker_Product (
    Broker_Product_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Broker_Product_Description VARCHAR(250) NULL,
    Product_Storage_Type INT NULL,               -- a Storage_ID (Flash's category)
    Food_Non_Food_Item INT NULL,                 -- a Food_Non_Food_ID
    KEY (Broker_ID),
    KEY (Product_Storage_Type)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Product_Portion_1; Assert_Exists_Product_Portion_ID.
CREATE TABLE Product_Portion (
    Product_Portion_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_Product_ID INT NULL,
    Sold_Random_Weight INT NOT NULL DEFAULT 0,
    Portion_Description VARCHAR(255) NULL,
    KEY (Broker_Product_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Product_Portion_Comments_1 (@Commant_Title_3, @Commant_Date_4, spelled so).
CREATE TABLE Product_Portion_Comments (
    Product_Portion_Comments_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Product_Portion_ID INT NULL,
    Comment VARCHAR(250) NULL,
    Commant_Title VARCHAR(50) NULL,
    Commant_Date DATETIME(3) NULL,
    KEY (Product_Portion_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Customer_Product_History_1 (Flash: Create_Customer_Product_History),
-- Flash_Get_Customer_Product_Histories, Flash_Get_Discontinued_Items_ID; Assert_Exists_Archive_ID
-- (an "archive" is a history). Discontinued_Items = -1 marks the broker's one "Discontinued Items"
-- history, into which MassUpdate archives removed products.
CREATE TABLE Customer_Product_History (
    Customer_Product_History_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    History_Title VARCHAR(100) NULL,
    Started DATETIME(3) NULL,
    Ended DATETIME(3) NULL,
    Discontinued_Items INT NOT NULL DEFAULT 0,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Customer_Product_1/_2, Archive_Customer_Product_1 (sets Customer_Product_History_ID),
-- the Flash_Order_Get_* and Get_Flash_*_Details readers, PPDB_DAL_Get_Customer_Product_Details,
-- Get_Customer_Products, Get_Customer_Product_By_Obvirex; Assert_Exists_Customer_Product_ID.
-- A customer product is the customer's price for a portion from a vendor (Order.cs calls its id
-- Customer_Price_Matrix_ID). It is current while Customer_Product_History_ID IS NULL; archiving
-- sets it and a new row carries the new price.
CREATE TABLE Customer_Product (
    Customer_Product_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Customer_ID INT NULL,
    Product_Obvirex_ID VARCHAR(20) NULL,
    Product_Portion_ID INT NULL,
    Vendor_Product_Identification VARCHAR(20) NULL,
    Product_Cost DECIMAL(19,4) NULL,
    Product_Price DECIMAL(19,4) NULL,
    Vendor_ID INT NULL,
    Alternate_Vendor_ID INT NULL,                -- a Vendor_ID
    Alternate_Vendor_Cost DECIMAL(19,4) NULL,
    Customer_Product_History_ID INT NULL,
    KEY (Customer_ID),
    KEY (Product_Portion_ID),
    KEY (Vendor_ID),
    KEY (Customer_Product_History_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Product_Bid_Schedule_1, Get_Customer_Product_Bid_Schedule. Flags: < 0 means bid.
CREATE TABLE Product_Bid_Schedule (
    Product_Bid_Schedule_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Customer_Product_ID INT NULL,
    Bid_Weekly INT NOT NULL DEFAULT 0,
    Bid_Monthly INT NOT NULL DEFAULT 0,
    KEY (Customer_Product_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Customer_Product_Packs_1 (@Acqusition_Pack_ID_2, spelled so), update_Customer_Product_Packs_1;
-- Assert_Exists_Customer_Product_Packs_ID. Both pack columns hold Standard_Pack_IDs.
CREATE TABLE Customer_Product_Packs (
    Customer_Product_Packs_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Customer_Product_ID INT NULL,
    Acqusition_Pack_ID INT NULL,
    Selling_Pack_ID INT NULL,
    AP_To_SP VARCHAR(50) NULL,
    KEY (Customer_Product_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ===================================================================== bids

-- insert_Master_Bid_Collection_1; Assert_Exists_Master_Bid_ID.
CREATE TABLE Master_Bid_Collection (
    Master_Bid_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Master_Bid_Date DATETIME(3) NULL,
    Master_Bid_Note VARCHAR(250) NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Vendor_Bid_Collection_1; Assert_Exists_Vendor_Bid_Collection_ID.
CREATE TABLE Vendor_Bid_Collection (
    Vendor_Bid_Collection_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Vendor_ID INT NULL,
    Master_Bid_ID INT NULL,
    Vendor_Bid_Date DATETIME(3) NULL,
    KEY (Master_Bid_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Bid_Item_1 (its @Vendor_Bid_Coll_ID_1 goes into Vendor_Bid_Collection_ID).
CREATE TABLE Bid_Item (
    Bid_Item_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Vendor_Bid_Collection_ID INT NULL,
    Customer_Product_ID INT NULL,
    Bid_Price DECIMAL(19,4) NULL,
    Last_Bid_Price DECIMAL(19,4) NULL,
    KEY (Vendor_Bid_Collection_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Vendor_New_Items_1: items a vendor offers in a bid that the broker does not carry yet.
CREATE TABLE Vendor_New_Items (
    Vendor_New_Item_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Vendor_Bid_Collection_ID INT NULL,
    Vendor_New_Item_Name VARCHAR(250) NULL,
    Vendor_New_Item_Pack_Description VARCHAR(250) NULL,
    Vendor_New_Item_Price DECIMAL(19,4) NULL,
    Vendor_New_Item_Product_Identifier VARCHAR(50) NULL,
    Vendor_New_Item_Is_Catchweight INT NOT NULL DEFAULT 0,
    KEY (Vendor_Bid_Collection_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ===================================================================== contracts

-- insert_Contract_1.
CREATE TABLE Contract (
    Contract_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Contract_Start_Date DATETIME(3) NULL,
    Contract_End_Date DATETIME(3) NULL,
    Contract_Note VARCHAR(250) NULL,
    Contract_Number VARCHAR(30) NULL,
    Contract_Reminder_Days INT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Time_Based_Contract_1.
CREATE TABLE Time_Based_Contract (
    Time_Based_Contract_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Contract_ID INT NULL,
    Contract_Fixed_Price DECIMAL(19,4) NULL,
    KEY (Contract_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Volume_Based_Contract_1.
CREATE TABLE Volume_Based_Contract (
    Volume_Based_Contract_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Contract_ID INT NULL,
    Volume INT NULL,
    Discount DECIMAL(19,4) NULL,
    KEY (Contract_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Customer_Time_Based_Contract_1, Get_Customer_Time_Based_Contracts.
CREATE TABLE Customer_Time_Based_Contract (
    Customer_Time_Based_Contract_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Customer_ID INT NULL,
    Time_Based_Contract_ID INT NULL,
    Product_Portion_ID INT NULL,
    KEY (Customer_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Customer_Volume_Based_Contract_1, Get_Customer_Volume_Based_Contracts.
CREATE TABLE Customer_Volume_Based_Contract (
    Customer_Volume_Based_Contract_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Customer_ID INT NULL,
    Volume_Based_Contract_ID INT NULL,
    Product_Portion_ID INT NULL,
    KEY (Customer_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Vendor_Time_Based_Contract_1.
CREATE TABLE Vendor_Time_Based_Contract (
    Vendor_Time_Based_Contract_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Vendor_ID INT NULL,
    Time_Based_Contract_ID INT NULL,
    Product_Portion_ID INT NULL,
    KEY (Vendor_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Vendor_Volume_Based_Contract_1.
CREATE TABLE Vendor_Volume_Based_Contract (
    Vendor_Volume_Based_Contract_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Vendor_ID INT NULL,
    Volume_Based_Contract_ID INT NULL,
    Product_Portion_ID INT NULL,
    KEY (Vendor_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ===================================================================== customer orders (= invoices) and vendor POs

-- The customer order. The order maker (PPDB_DAL_Order_Maker.Construct_Customer_Order) creates it;
-- it is the customer's invoice too: Flash_Close_Order, Flash_Get_Customer_Orders_By_Status,
-- Get_Customer_Invoice_Objects, Flash_Count_Open_POs_Against_Customer_Order, Customer_Pickup;
-- Assert_Exists_Customer_Invoice_Object_ID. Every "Customer_Order" / "Order_ID" in the code is a
-- Customer_Invoice_Object_ID. The status is an Invoice_Status_ID (new orders get the broker's
-- Broker_Default_Status.Invoice_PO_Status_ID). Customer_PO_Number is the customer's own PO
-- ("000" when none; Count_Customer_Orders_By_PO_Number checks it); Broker_Order_Number is the
-- order maker's Broker_Order_Out, made from Broker_Invoice_Sequence. The address columns hold
-- Customer_Bill_To_Address_ID / Customer_Ship_To_Address_ID (link ids, as
-- Get_Flash_Customer_*_To_Addresses return them in #0).
CREATE TABLE Customer_Invoice_Object (
    Customer_Invoice_Object_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Customer_ID INT NULL,
    Customer_Bill_To_Address_ID INT NULL,
    Customer_Ship_To_Address_ID INT NULL,
    Customer_PO_Number VARCHAR(50) NULL,
    Broker_Order_Number VARCHAR(50) NULL,
    Order_Date DATETIME(3) NULL,
    Delivery_Date DATETIME(3) NULL,
    Customer_Invoice_Object_Status INT NULL,
    System_User_ID INT NULL,
    KEY (Broker_ID),
    KEY (Customer_ID),
    KEY (Customer_Invoice_Object_Status)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- The customer order's lines (Construct_Customer_Order_Item: customer product = Order.cs's
-- Customer_Price_Matrix_ID, cost centre, quantity; one row per product, quantities added up).
-- Credit memos point at a line; Assert_Exists_Customer_Invoice_Item_ID. Product_Price and
-- Product_Cost are copied from Customer_Product when the line is made. Cost_Center_ID is a
-- Flash_Cost_Center_ID, 0 for none.
CREATE TABLE Customer_Invoice_Item (
    Customer_Invoice_Item_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Customer_Invoice_Object_ID INT NULL,
    Customer_Product_ID INT NULL,
    Cost_Center_ID INT NULL,
    Quantity INT NOT NULL DEFAULT 0,
    Product_Price DECIMAL(19,4) NULL,
    Product_Cost DECIMAL(19,4) NULL,
    KEY (Customer_Invoice_Object_ID),
    KEY (Customer_Product_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Create_Customer_Order_Fee_Return_Structure: a broker fee (Broker_Fees) charged on an order.
CREATE TABLE Customer_Order_Fee (
    Customer_Order_Fee_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Customer_Invoice_Object_ID INT NULL,
    Broker_Fee_ID INT NULL,
    Fee_Amount DECIMAL(19,4) NULL,
    KEY (Customer_Invoice_Object_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Create_Customer_Order_Note_Return_Structure: a stock Invoice_Note printed on an order.
CREATE TABLE Customer_Order_Note (
    Customer_Order_Note_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Customer_Invoice_Object_ID INT NULL,
    Invoice_Note_ID INT NULL,
    KEY (Customer_Invoice_Object_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- A purchase order raised for a customer order (order maker's Create_PO): the header that the
-- PO report prints. Flash_update_PO_Status, Flash_PO_Details, Flash_Broker_Order_PO_Members (#2 is
-- PO_ID), Flash_Broker_Order_PO_Members_For_Recieving, Flash_Count_Open_POs_Against_Customer_Order.
-- PO_Status is an Invoice_Status_ID; System_User_ID is the broker's null user.
-- Customer_Ship_To_Address_ID is where the goods go.
CREATE TABLE PO (
    PO_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Customer_Invoice_Object_ID INT NULL,
    PO_Number VARCHAR(50) NULL,
    PO_Date DATETIME(3) NULL,
    PO_Delivery_Date DATETIME(3) NULL,
    Customer_Ship_To_Address_ID INT NULL,
    PO_Status INT NULL,
    System_User_ID INT NULL,
    KEY (Customer_Invoice_Object_ID),
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- The vendor side of a PO, one per vendor (order maker's Create_Vendor_PO; cf. Pickup/Vendor_Pickup).
-- Flash_Receive_Vendor_PO, Flash_Get_Vendor_PO_Items_Details; Assert_Exists_Vendor_PO_ID.
CREATE TABLE Vendor_PO (
    Vendor_PO_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PO_ID INT NULL,
    Vendor_ID INT NULL,
    Received_On DATETIME(3) NULL,
    Vendor_Invoice_Number VARCHAR(15) NULL,
    KEY (PO_ID),
    KEY (Vendor_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- A vendor PO's lines (order maker's Create_Vendor_PO_Item), made from Customer_Invoice_Item.
-- Flash_update_Vendor_PO_Item_Delivered_Qty, Flash_Get_Vendor_PO_Items_Details, Flash_PO_Details.
CREATE TABLE Vendor_PO_Item (
    Vendor_PO_Item_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Vendor_PO_ID INT NULL,
    Customer_Invoice_Item_ID INT NULL,
    Customer_Product_ID INT NULL,
    Cost_Center_ID INT NULL,
    Vendor_PO_Item_Quantity INT NOT NULL DEFAULT 0,
    Vendor_PO_Item_Quantity_Delivered INT NOT NULL DEFAULT 0,
    Vendor_PO_Item_Cost DECIMAL(19,4) NULL,
    Vendor_PO_Item_Status_ID INT NULL,
    KEY (Vendor_PO_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Create_Vendor_PO_Note_Return_Structure: a stock PO_Note printed on a vendor PO.
CREATE TABLE Vendor_PO_Note (
    Vendor_PO_Note_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Vendor_PO_ID INT NULL,
    PO_Note_ID INT NULL,
    KEY (Vendor_PO_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ===================================================================== credit memos, pickups, inventory

-- insert_Credit_Memo_1, Get_Customer_Credit_Memos. Status is a Credit_Memo_Status_ID.
CREATE TABLE Credit_Memo (
    Credit_Memo_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Customer_ID INT NULL,
    Customer_Invoice_Item_ID INT NULL,
    Credit_Amount DECIMAL(19,4) NULL,
    Credit_Memo_Note VARCHAR(250) NULL,
    Issued_Date DATETIME(3) NULL,
    Status INT NULL,
    KEY (Customer_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Pickup_1. Pickup_Status is a Pickup_Status_ID.
CREATE TABLE Pickup (
    Pickup_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Pickup_Issue_Date DATETIME(3) NULL,
    Pickup_By_Date DATETIME(3) NULL,
    Pickup_Note VARCHAR(250) NULL,
    Product_Portion_ID INT NULL,
    Quantity INT NULL,
    Pickup_Status INT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Customer_Pickup_1, Get_Customer_Pickups. Customer_Ship_Address_ID is a
-- Customer_Ship_To_Address_ID.
CREATE TABLE Customer_Pickup (
    Customer_Pickup_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Customer_ID INT NULL,
    Pickup_ID INT NULL,
    Customer_Ship_Address_ID INT NULL,
    Customer_Invoice_Object_ID INT NULL,
    KEY (Customer_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Vendor_Pickup_1.
CREATE TABLE Vendor_Pickup (
    Vendor_Pickup_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Vendor_ID INT NULL,
    Pickup_ID INT NULL,
    Broker_Shipping_Address_ID INT NULL,
    KEY (Vendor_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Inventory_1 (Vendor_ID is the broker-as-vendor row); Assert_Exists_Inventory_ID.
CREATE TABLE Inventory (
    Inventory_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Vendor_ID INT NULL,
    Broker_Shipping_Address_ID INT NULL,
    KEY (Vendor_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Inventory_Item_1 (the code sends Weight as money).
CREATE TABLE Inventory_Item (
    Inventory_Item_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Inventory_ID INT NULL,
    Date_In DATETIME(3) NULL,
    Date_Out_By DATETIME(3) NULL,
    Quantity INT NULL,
    Cost DECIMAL(19,4) NULL,
    Weight DECIMAL(19,4) NULL,
    Product_Portion_ID INT NULL,
    Inventory_Reason VARCHAR(250) NULL,
    KEY (Inventory_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ===================================================================== help

-- insert_Help_1 (with parent), insert_Help_2 (top level: Help_Parent NULL); Assert_Exists_Help_ID.
CREATE TABLE Help (
    Help_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Help_Title VARCHAR(100) NULL,
    Help_Description VARCHAR(2000) NULL,
    Help_Parent INT NULL,                        -- a Help_ID
    KEY (Help_Parent)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Help_Keywords_1; Assert_Exists_Keyword_ID.
CREATE TABLE Help_Keywords (
    Keyword_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Keyword VARCHAR(50) NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- insert_Help_Help_Keywords_1.
CREATE TABLE Help_Help_Keywords (
    Help_Help_Keyword_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Help_ID INT NULL,
    Keyword_ID INT NULL,
    KEY (Help_ID),
    KEY (Keyword_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ===================================================================== Flash: ordering aids, sales, licence

-- insert_Flash_Cost_Centers_1, Get_Flash_Cost_Centers. Every Cost_Center_ID / CC_ID in the code
-- is a Flash_Cost_Center_ID.
CREATE TABLE Flash_Cost_Centers (
    Flash_Cost_Center_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Cost_Center_Name VARCHAR(100) NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Flash_Bind_CC_To_CP, Flash_Delete_CC_To_CP, Flash_Remap_Cost_Center_Association,
-- Flash_Order_Get_First_Cost_Center_Of_Customer_Product (first = lowest Flash_CC_To_CP_ID),
-- Flash_Order_Get_Cost_Center_Members, Get_Flash_Cost_Centers_By_Customer_Product, ...
CREATE TABLE Flash_CC_To_CP (
    Flash_CC_To_CP_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Flash_Cost_Center_ID INT NULL,
    Customer_Product_ID INT NULL,
    KEY (Flash_Cost_Center_ID),
    KEY (Customer_Product_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Flash_Holding_Table_*: the order being built, per broker, before it is placed. Cost_Center_ID is
-- a Flash_Cost_Center_ID, 0 for none (Flash_Holding_Table_Insert).
CREATE TABLE Holding_Table (
    Holding_Table_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Customer_Product_ID INT NULL,
    Qty INT NOT NULL DEFAULT 0,
    Cost_Center_ID INT NOT NULL DEFAULT 0,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Flash_Insert_Order_Templates_1, Flash_Order_Templates_List.
CREATE TABLE Order_Templates (
    Order_Template_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Order_Template_Name VARCHAR(100) NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Flash_Insert_Order_Template_Items_1, Flash_Order_Get_Template_Details, Flash_Order_Template_Details,
-- Flash_Remap_Item_Templates.
CREATE TABLE Order_Template_Items (
    Order_Template_Item_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Order_Template_ID INT NULL,
    Customer_Product_ID INT NULL,
    Qty INT NOT NULL DEFAULT 0,
    KEY (Order_Template_ID),
    KEY (Customer_Product_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Flash_Insert_Sales_Center_1, Flash_Get_Sales_Centers_List, Flash_Delete_Sales_Centers.
CREATE TABLE Sales_Center (
    Sales_Center_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Sales_Center_Name VARCHAR(100) NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Flash_Bind_Sales_Center_To_Category_1, Flash_Count_Sales_Center_Bindings,
-- Flash_Delete_Sales_Centers_To_Categories. Category_ID is a Storage_ID.
CREATE TABLE Sales_Center_Category (
    Sales_Center_Category_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Sales_Center_ID INT NULL,
    Category_ID INT NULL,
    KEY (Sales_Center_ID),
    KEY (Category_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Flash_Insert_Sales_Activity_1 (a blank day: amount 0), Flash_Update_Sales_Activity
-- (@Sales_Center_Activity_ID_1), Flash_Count_Todays_Sales_Activity, Flash_Get_Sales_Center_Blanks,
-- Flash_Get_Sales_Center_Dates_For_Templating_New_Sales_Center, Flash_Delete_Sales_Center_Activity.
CREATE TABLE Sales_Center_Activity (
    Sales_Center_Activity_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Sales_Center_ID INT NULL,
    Sales_Activity_Date DATETIME(3) NULL,
    Sales_Amount DECIMAL(19,4) NOT NULL DEFAULT 0,
    KEY (Sales_Center_ID),
    KEY (Sales_Activity_Date)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- The database's licence: update_Flash_Config_1 (Flash_DB_Registration.DB_Register: the five
-- activation codes joined, the registration code, the licence type/DB count),
-- Flash_Fetch_Activation_Key (#0 Activation_Key), Flash_Get_Reg_Code (#0 Registration_Key),
-- Flash_Get_DB_Count (#0 Number_Of_DBs). One row; nothing makes it at load, so update_Flash_Config_1
-- inserts it when it is missing (e.g. INSERT ... ON DUPLICATE KEY UPDATE on Flash_Config_ID = 1).
CREATE TABLE Flash_Config (
    Flash_Config_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Activation_Key VARCHAR(100) NULL,
    Registration_Key VARCHAR(100) NULL,
    Number_Of_DBs INT NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ===================================================================== web storefront (only Assert_Exists_Web_* and
-- the Web_Session structs name these; no procedure uses them yet)

-- A web sales company (a broker's selling organisation).
CREATE TABLE Web_Sales_Company (
    Web_Sales_Company_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Broker_ID INT NULL,
    Web_Sales_Company_Name VARCHAR(100) NULL,
    KEY (Broker_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Web_Sales_Region (
    Web_Sales_Region_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Web_Sales_Company_ID INT NULL,
    Web_Sales_Region_Name VARCHAR(100) NULL,
    KEY (Web_Sales_Company_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- A sales rep is a system user (Create_Web_Sales_Rep_Return_Structure makes the user first).
CREATE TABLE Web_Sales_Rep (
    Web_Sales_Rep_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    System_User_ID INT NULL,
    Web_Sales_Region_ID INT NULL,
    KEY (System_User_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- A web company is a customer (Create_Web_Company_Return_Structure makes the customer first).
CREATE TABLE Web_Company (
    Web_Company_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Customer_ID INT NULL,
    Web_Sales_Rep_ID INT NULL,
    KEY (Customer_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- A web user is a system user of a web company.
CREATE TABLE Web_User (
    Web_User_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    System_User_ID INT NULL,
    Web_Company_ID INT NULL,
    KEY (System_User_ID),
    KEY (Web_Company_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Credit_Card_Type: PPDB_DAL.Enums.Credit_Card_Types (1 Visa .. 6 Other).
CREATE TABLE Web_Credit_Card (
    Web_Credit_Card_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Credit_Card_Type INT NULL,
    Credit_Card_Holder_Name VARCHAR(100) NULL,
    Credit_Card_Number VARCHAR(20) NULL,
    Credit_Card_Expiration_Month INT NULL,
    Credit_Card_Expiration_Year INT NULL,
    Address_ID INT NULL                          -- billing address
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Web_User_To_Web_Credit_Card (
    Web_User_To_Web_Credit_Card_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Web_User_ID INT NULL,
    Web_Credit_Card_ID INT NULL,
    KEY (Web_User_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Web_Session (
    Web_Session_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Web_User_ID INT NULL,
    Web_Session_Key VARCHAR(100) NULL,
    Web_Session_IP_Address VARCHAR(15) NULL,
    Web_Session_Started DATETIME(3) NULL,
    Web_Session_Last_Access DATETIME(3) NULL,
    KEY (Web_User_ID),
    KEY (Web_Session_Key)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Web_Session_Variable (
    Web_Session_Variable_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Web_Session_ID INT NULL,
    Web_Session_Variable_Name VARCHAR(100) NULL,
    Web_Session_Variable_Value VARCHAR(2000) NULL,
    KEY (Web_Session_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Web_Shopping_Cart (
    Web_Shopping_Cart_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Web_Session_ID INT NULL,
    Web_User_ID INT NULL,
    Customer_ID INT NULL,
    Created_On DATETIME(3) NULL,
    KEY (Web_Session_ID),
    KEY (Web_User_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Web_Shopping_Cart_Item (
    Web_Shopping_Cart_Item_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Web_Shopping_Cart_ID INT NULL,
    Customer_Product_ID INT NULL,
    Qty INT NOT NULL DEFAULT 0,
    KEY (Web_Shopping_Cart_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- A placed web cart: the customer order it became and the card it was paid with.
CREATE TABLE Web_Order (
    Web_Order_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Web_Shopping_Cart_ID INT NULL,
    Customer_Invoice_Object_ID INT NULL,
    Web_Credit_Card_ID INT NULL,
    KEY (Web_Shopping_Cart_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
