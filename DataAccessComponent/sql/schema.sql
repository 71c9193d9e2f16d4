-- CountWidget database for PostgreSQL 15 (SQL Server cannot be had here).
-- Loaded into a fresh database by scripts/db.sh. Each stored procedure the data layer names is a function
-- of the same name: Npgsql calls it as SELECT * FROM name("Param" := value, ...), so function names fold to
-- lower case and the arguments are declared in the exact case of the writers' parameter names without '@'.
-- Each table's columns are in the order its reader reads them (alphabetical), so SELECT * returns them by
-- position as the readers expect. Insert returns the new identity; UpdateAll, Delete and the increments
-- return the number of rows they changed.

-- Address
CREATE TABLE "Address" (
    AddressID serial PRIMARY KEY,
    ApartmentNumber text,
    City text,
    CountryID integer,
    StateID integer,
    StreetAddress text,
    StreetAddress2 text,
    ZipCode text
);
CREATE FUNCTION Address_Insert("ApartmentNumber" text, "City" text, "CountryID" integer, "StateID" integer, "StreetAddress" text, "StreetAddress2" text, "ZipCode" text) RETURNS integer LANGUAGE sql AS $$
    INSERT INTO "Address" (ApartmentNumber, City, CountryID, StateID, StreetAddress, StreetAddress2, ZipCode)
    VALUES ("ApartmentNumber", "City", "CountryID", "StateID", "StreetAddress", "StreetAddress2", "ZipCode")
    RETURNING AddressID;
$$;
CREATE FUNCTION Address_UpdateAll("ApartmentNumber" text, "City" text, "CountryID" integer, "StateID" integer, "StreetAddress" text, "StreetAddress2" text, "ZipCode" text, "AddressID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (UPDATE "Address" SET ApartmentNumber = "ApartmentNumber", City = "City", CountryID = "CountryID", StateID = "StateID", StreetAddress = "StreetAddress", StreetAddress2 = "StreetAddress2", ZipCode = "ZipCode"
        WHERE AddressID = "AddressID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION Address_Delete("AddressID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (DELETE FROM "Address" WHERE AddressID = "AddressID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION Address_FindByPrimaryKey("AddressID" integer) RETURNS SETOF "Address" LANGUAGE sql AS $$
    SELECT * FROM "Address" WHERE AddressID = "AddressID";
$$;
CREATE FUNCTION Address_FetchAll() RETURNS SETOF "Address" LANGUAGE sql AS $$
    SELECT * FROM "Address" ORDER BY AddressID;
$$;

-- Admin
CREATE TABLE "Admin" (
    Active boolean,
    AdminID serial PRIMARY KEY,
    EnterpriseLimit text,
    FreeLimit integer,
    Month integer,
    MonthCount integer,
    ProLimit integer,
    StandardLimit integer,
    TotalCount integer,
    Year integer,
    YearCount integer
);
CREATE FUNCTION Admin_Insert("Active" boolean, "EnterpriseLimit" text, "FreeLimit" integer, "Month" integer, "MonthCount" integer, "ProLimit" integer, "StandardLimit" integer, "TotalCount" integer, "Year" integer, "YearCount" integer) RETURNS integer LANGUAGE sql AS $$
    INSERT INTO "Admin" (Active, EnterpriseLimit, FreeLimit, Month, MonthCount, ProLimit, StandardLimit, TotalCount, Year, YearCount)
    VALUES ("Active", "EnterpriseLimit", "FreeLimit", "Month", "MonthCount", "ProLimit", "StandardLimit", "TotalCount", "Year", "YearCount")
    RETURNING AdminID;
$$;
CREATE FUNCTION Admin_UpdateAll("Active" boolean, "EnterpriseLimit" text, "FreeLimit" integer, "Month" integer, "MonthCount" integer, "ProLimit" integer, "StandardLimit" integer, "TotalCount" integer, "Year" integer, "YearCount" integer, "AdminID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (UPDATE "Admin" SET Active = "Active", EnterpriseLimit = "EnterpriseLimit", FreeLimit = "FreeLimit", Month = "Month", MonthCount = "MonthCount", ProLimit = "ProLimit", StandardLimit = "StandardLimit", TotalCount = "TotalCount", Year = "Year", YearCount = "YearCount"
        WHERE AdminID = "AdminID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION Admin_Delete("AdminID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (DELETE FROM "Admin" WHERE AdminID = "AdminID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION Admin_FindByPrimaryKey("AdminID" integer) RETURNS SETOF "Admin" LANGUAGE sql AS $$
    SELECT * FROM "Admin" WHERE AdminID = "AdminID";
$$;
CREATE FUNCTION Admin_FetchAll() RETURNS SETOF "Admin" LANGUAGE sql AS $$
    SELECT * FROM "Admin" ORDER BY AdminID;
$$;

-- BlockList
CREATE TABLE "BlockList" (
    BlockListID serial PRIMARY KEY,
    CompanyID integer,
    DateBlocked timestamp,
    EmailAccountID integer,
    EmailAddress text,
    SiteID integer
);
CREATE FUNCTION BlockList_Insert("CompanyID" integer, "DateBlocked" timestamp, "EmailAccountID" integer, "EmailAddress" text, "SiteID" integer) RETURNS integer LANGUAGE sql AS $$
    INSERT INTO "BlockList" (CompanyID, DateBlocked, EmailAccountID, EmailAddress, SiteID)
    VALUES ("CompanyID", "DateBlocked", "EmailAccountID", "EmailAddress", "SiteID")
    RETURNING BlockListID;
$$;
CREATE FUNCTION BlockList_UpdateAll("CompanyID" integer, "DateBlocked" timestamp, "EmailAccountID" integer, "EmailAddress" text, "SiteID" integer, "BlockListID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (UPDATE "BlockList" SET CompanyID = "CompanyID", DateBlocked = "DateBlocked", EmailAccountID = "EmailAccountID", EmailAddress = "EmailAddress", SiteID = "SiteID"
        WHERE BlockListID = "BlockListID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION BlockList_Delete("BlockListID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (DELETE FROM "BlockList" WHERE BlockListID = "BlockListID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION BlockList_FindByPrimaryKey("BlockListID" integer) RETURNS SETOF "BlockList" LANGUAGE sql AS $$
    SELECT * FROM "BlockList" WHERE BlockListID = "BlockListID";
$$;
CREATE FUNCTION BlockList_FetchAll() RETURNS SETOF "BlockList" LANGUAGE sql AS $$
    SELECT * FROM "BlockList" ORDER BY BlockListID;
$$;

-- BooleanField
CREATE TABLE "BooleanField" (
    DateType integer,
    DefaultValue boolean,
    FieldID serial PRIMARY KEY,
    FieldName text,
    FieldOrder integer,
    FieldValue boolean,
    RecordSetID integer
);
CREATE FUNCTION BooleanField_Insert("DateType" integer, "DefaultValue" boolean, "FieldName" text, "FieldOrder" integer, "FieldValue" boolean, "RecordSetID" integer) RETURNS integer LANGUAGE sql AS $$
    INSERT INTO "BooleanField" (DateType, DefaultValue, FieldName, FieldOrder, FieldValue, RecordSetID)
    VALUES ("DateType", "DefaultValue", "FieldName", "FieldOrder", "FieldValue", "RecordSetID")
    RETURNING FieldID;
$$;
CREATE FUNCTION BooleanField_UpdateAll("DateType" integer, "DefaultValue" boolean, "FieldName" text, "FieldOrder" integer, "FieldValue" boolean, "RecordSetID" integer, "FieldID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (UPDATE "BooleanField" SET DateType = "DateType", DefaultValue = "DefaultValue", FieldName = "FieldName", FieldOrder = "FieldOrder", FieldValue = "FieldValue", RecordSetID = "RecordSetID"
        WHERE FieldID = "FieldID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION BooleanField_Delete("FieldID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (DELETE FROM "BooleanField" WHERE FieldID = "FieldID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION BooleanField_FindByPrimaryKey("FieldID" integer) RETURNS SETOF "BooleanField" LANGUAGE sql AS $$
    SELECT * FROM "BooleanField" WHERE FieldID = "FieldID";
$$;
CREATE FUNCTION BooleanField_FetchAll() RETURNS SETOF "BooleanField" LANGUAGE sql AS $$
    SELECT * FROM "BooleanField" ORDER BY FieldID;
$$;

-- Company
CREATE TABLE "Company" (
    AccountLimit integer,
    Active boolean,
    AddressID integer,
    CompanyID serial PRIMARY KEY,
    ContactName text,
    CountMonthCount integer,
    CountTotalCount integer,
    CountYearCount integer,
    EmailAddress text,
    Expires timestamp,
    LicenseKey text,
    LoginID integer,
    MonthCount integer,
    Name text,
    OutBoxMonthCount integer,
    OutBoxTotalCount integer,
    OutBoxYearCount integer,
    Password text,
    Phone text,
    StorageMonthCount integer,
    StorageTotalCount integer,
    StorageYearCount integer,
    TotalCount integer,
    UserID integer,
    WebAddress text,
    YearCount integer
);
CREATE FUNCTION Company_Insert("AccountLimit" integer, "Active" boolean, "AddressID" integer, "ContactName" text, "CountMonthCount" integer, "CountTotalCount" integer, "CountYearCount" integer, "EmailAddress" text, "Expires" timestamp, "LicenseKey" text, "LoginID" integer, "MonthCount" integer, "Name" text, "OutBoxMonthCount" integer, "OutBoxTotalCount" integer, "OutBoxYearCount" integer, "Password" text, "Phone" text, "StorageMonthCount" integer, "StorageTotalCount" integer, "StorageYearCount" integer, "TotalCount" integer, "UserID" integer, "WebAddress" text, "YearCount" integer) RETURNS integer LANGUAGE sql AS $$
    INSERT INTO "Company" (AccountLimit, Active, AddressID, ContactName, CountMonthCount, CountTotalCount, CountYearCount, EmailAddress, Expires, LicenseKey, LoginID, MonthCount, Name, OutBoxMonthCount, OutBoxTotalCount, OutBoxYearCount, Password, Phone, StorageMonthCount, StorageTotalCount, StorageYearCount, TotalCount, UserID, WebAddress, YearCount)
    VALUES ("AccountLimit", "Active", "AddressID", "ContactName", "CountMonthCount", "CountTotalCount", "CountYearCount", "EmailAddress", "Expires", "LicenseKey", "LoginID", "MonthCount", "Name", "OutBoxMonthCount", "OutBoxTotalCount", "OutBoxYearCount", "Password", "Phone", "StorageMonthCount", "StorageTotalCount", "StorageYearCount", "TotalCount", "UserID", "WebAddress", "YearCount")
    RETURNING CompanyID;
$$;
CREATE FUNCTION Company_UpdateAll("AccountLimit" integer, "Active" boolean, "AddressID" integer, "ContactName" text, "CountMonthCount" integer, "CountTotalCount" integer, "CountYearCount" integer, "EmailAddress" text, "Expires" timestamp, "LicenseKey" text, "LoginID" integer, "MonthCount" integer, "Name" text, "OutBoxMonthCount" integer, "OutBoxTotalCount" integer, "OutBoxYearCount" integer, "Password" text, "Phone" text, "StorageMonthCount" integer, "StorageTotalCount" integer, "StorageYearCount" integer, "TotalCount" integer, "UserID" integer, "WebAddress" text, "YearCount" integer, "CompanyID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (UPDATE "Company" SET AccountLimit = "AccountLimit", Active = "Active", AddressID = "AddressID", ContactName = "ContactName", CountMonthCount = "CountMonthCount", CountTotalCount = "CountTotalCount", CountYearCount = "CountYearCount", EmailAddress = "EmailAddress", Expires = "Expires", LicenseKey = "LicenseKey", LoginID = "LoginID", MonthCount = "MonthCount", Name = "Name", OutBoxMonthCount = "OutBoxMonthCount", OutBoxTotalCount = "OutBoxTotalCount", OutBoxYearCount = "OutBoxYearCount", Password = "Password", Phone = "Phone", StorageMonthCount = "StorageMonthCount", StorageTotalCount = "StorageTotalCount", StorageYearCount = "StorageYearCount", TotalCount = "TotalCount", UserID = "UserID", WebAddress = "WebAddress", YearCount = "YearCount"
        WHERE CompanyID = "CompanyID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION Company_Delete("CompanyID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (DELETE FROM "Company" WHERE CompanyID = "CompanyID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION Company_FindByPrimaryKey("CompanyID" integer) RETURNS SETOF "Company" LANGUAGE sql AS $$
    SELECT * FROM "Company" WHERE CompanyID = "CompanyID";
$$;
CREATE FUNCTION Company_FetchAll() RETURNS SETOF "Company" LANGUAGE sql AS $$
    SELECT * FROM "Company" ORDER BY CompanyID;
$$;

-- Country
CREATE TABLE "Country" (
    CountryID serial PRIMARY KEY,
    Name text
);
CREATE FUNCTION Country_Insert("Name" text) RETURNS integer LANGUAGE sql AS $$
    INSERT INTO "Country" (Name)
    VALUES ("Name")
    RETURNING CountryID;
$$;
CREATE FUNCTION Country_UpdateAll("Name" text, "CountryID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (UPDATE "Country" SET Name = "Name"
        WHERE CountryID = "CountryID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION Country_Delete("CountryID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (DELETE FROM "Country" WHERE CountryID = "CountryID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION Country_FindByPrimaryKey("CountryID" integer) RETURNS SETOF "Country" LANGUAGE sql AS $$
    SELECT * FROM "Country" WHERE CountryID = "CountryID";
$$;
CREATE FUNCTION Country_FetchAll() RETURNS SETOF "Country" LANGUAGE sql AS $$
    SELECT * FROM "Country" ORDER BY CountryID;
$$;

-- DateField
CREATE TABLE "DateField" (
    DateType integer,
    DefaultValue timestamp,
    FieldID serial PRIMARY KEY,
    FieldName text,
    FieldOrder integer,
    FieldValue timestamp,
    RecordSetID integer
);
CREATE FUNCTION DateField_Insert("DateType" integer, "DefaultValue" timestamp, "FieldName" text, "FieldOrder" integer, "FieldValue" timestamp, "RecordSetID" integer) RETURNS integer LANGUAGE sql AS $$
    INSERT INTO "DateField" (DateType, DefaultValue, FieldName, FieldOrder, FieldValue, RecordSetID)
    VALUES ("DateType", "DefaultValue", "FieldName", "FieldOrder", "FieldValue", "RecordSetID")
    RETURNING FieldID;
$$;
CREATE FUNCTION DateField_UpdateAll("DateType" integer, "DefaultValue" timestamp, "FieldName" text, "FieldOrder" integer, "FieldValue" timestamp, "RecordSetID" integer, "FieldID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (UPDATE "DateField" SET DateType = "DateType", DefaultValue = "DefaultValue", FieldName = "FieldName", FieldOrder = "FieldOrder", FieldValue = "FieldValue", RecordSetID = "RecordSetID"
        WHERE FieldID = "FieldID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION DateField_Delete("FieldID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (DELETE FROM "DateField" WHERE FieldID = "FieldID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION DateField_FindByPrimaryKey("FieldID" integer) RETURNS SETOF "DateField" LANGUAGE sql AS $$
    SELECT * FROM "DateField" WHERE FieldID = "FieldID";
$$;
CREATE FUNCTION DateField_FetchAll() RETURNS SETOF "DateField" LANGUAGE sql AS $$
    SELECT * FROM "DateField" ORDER BY FieldID;
$$;

-- DecimalField
CREATE TABLE "DecimalField" (
    DateType integer,
    DefaultValue double precision,
    FieldID serial PRIMARY KEY,
    FieldName text,
    FieldOrder integer,
    FieldValue double precision,
    RecordSetID integer
);
CREATE FUNCTION DecimalField_Insert("DateType" integer, "DefaultValue" double precision, "FieldName" text, "FieldOrder" integer, "FieldValue" double precision, "RecordSetID" integer) RETURNS integer LANGUAGE sql AS $$
    INSERT INTO "DecimalField" (DateType, DefaultValue, FieldName, FieldOrder, FieldValue, RecordSetID)
    VALUES ("DateType", "DefaultValue", "FieldName", "FieldOrder", "FieldValue", "RecordSetID")
    RETURNING FieldID;
$$;
CREATE FUNCTION DecimalField_UpdateAll("DateType" integer, "DefaultValue" double precision, "FieldName" text, "FieldOrder" integer, "FieldValue" double precision, "RecordSetID" integer, "FieldID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (UPDATE "DecimalField" SET DateType = "DateType", DefaultValue = "DefaultValue", FieldName = "FieldName", FieldOrder = "FieldOrder", FieldValue = "FieldValue", RecordSetID = "RecordSetID"
        WHERE FieldID = "FieldID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION DecimalField_Delete("FieldID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (DELETE FROM "DecimalField" WHERE FieldID = "FieldID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION DecimalField_FindByPrimaryKey("FieldID" integer) RETURNS SETOF "DecimalField" LANGUAGE sql AS $$
    SELECT * FROM "DecimalField" WHERE FieldID = "FieldID";
$$;
CREATE FUNCTION DecimalField_FetchAll() RETURNS SETOF "DecimalField" LANGUAGE sql AS $$
    SELECT * FROM "DecimalField" ORDER BY FieldID;
$$;

-- EmailAccount
CREATE TABLE "EmailAccount" (
    AccountName text,
    Active boolean,
    CompanyID integer,
    EmailAccountID serial PRIMARY KEY,
    ImageFolder text,
    MailPassword text,
    MailServer text,
    MailUserName text,
    SiteID integer
);
CREATE FUNCTION EmailAccount_Insert("AccountName" text, "Active" boolean, "CompanyID" integer, "ImageFolder" text, "MailPassword" text, "MailServer" text, "MailUserName" text, "SiteID" integer) RETURNS integer LANGUAGE sql AS $$
    INSERT INTO "EmailAccount" (AccountName, Active, CompanyID, ImageFolder, MailPassword, MailServer, MailUserName, SiteID)
    VALUES ("AccountName", "Active", "CompanyID", "ImageFolder", "MailPassword", "MailServer", "MailUserName", "SiteID")
    RETURNING EmailAccountID;
$$;
CREATE FUNCTION EmailAccount_UpdateAll("AccountName" text, "Active" boolean, "CompanyID" integer, "ImageFolder" text, "MailPassword" text, "MailServer" text, "MailUserName" text, "SiteID" integer, "EmailAccountID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (UPDATE "EmailAccount" SET AccountName = "AccountName", Active = "Active", CompanyID = "CompanyID", ImageFolder = "ImageFolder", MailPassword = "MailPassword", MailServer = "MailServer", MailUserName = "MailUserName", SiteID = "SiteID"
        WHERE EmailAccountID = "EmailAccountID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION EmailAccount_Delete("EmailAccountID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (DELETE FROM "EmailAccount" WHERE EmailAccountID = "EmailAccountID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION EmailAccount_FindByPrimaryKey("EmailAccountID" integer) RETURNS SETOF "EmailAccount" LANGUAGE sql AS $$
    SELECT * FROM "EmailAccount" WHERE EmailAccountID = "EmailAccountID";
$$;
CREATE FUNCTION EmailAccount_FetchAll() RETURNS SETOF "EmailAccount" LANGUAGE sql AS $$
    SELECT * FROM "EmailAccount" ORDER BY EmailAccountID;
$$;

-- GuidField
CREATE TABLE "GuidField" (
    DateType integer,
    DefaultValue uuid,
    FieldID serial PRIMARY KEY,
    FieldName text,
    FieldOrder integer,
    FieldValue uuid,
    RecordSetID integer
);
CREATE FUNCTION GuidField_Insert("DateType" integer, "DefaultValue" uuid, "FieldName" text, "FieldOrder" integer, "FieldValue" uuid, "RecordSetID" integer) RETURNS integer LANGUAGE sql AS $$
    INSERT INTO "GuidField" (DateType, DefaultValue, FieldName, FieldOrder, FieldValue, RecordSetID)
    VALUES ("DateType", "DefaultValue", "FieldName", "FieldOrder", "FieldValue", "RecordSetID")
    RETURNING FieldID;
$$;
CREATE FUNCTION GuidField_UpdateAll("DateType" integer, "DefaultValue" uuid, "FieldName" text, "FieldOrder" integer, "FieldValue" uuid, "RecordSetID" integer, "FieldID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (UPDATE "GuidField" SET DateType = "DateType", DefaultValue = "DefaultValue", FieldName = "FieldName", FieldOrder = "FieldOrder", FieldValue = "FieldValue", RecordSetID = "RecordSetID"
        WHERE FieldID = "FieldID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION GuidField_Delete("FieldID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (DELETE FROM "GuidField" WHERE FieldID = "FieldID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION GuidField_FindByPrimaryKey("FieldID" integer) RETURNS SETOF "GuidField" LANGUAGE sql AS $$
    SELECT * FROM "GuidField" WHERE FieldID = "FieldID";
$$;
CREATE FUNCTION GuidField_FetchAll() RETURNS SETOF "GuidField" LANGUAGE sql AS $$
    SELECT * FROM "GuidField" ORDER BY FieldID;
$$;

-- IntegerField
CREATE TABLE "IntegerField" (
    DateType integer,
    DefaultValue integer,
    FieldID serial PRIMARY KEY,
    FieldName text,
    FieldOrder integer,
    FieldValue integer,
    RecordSetID integer
);
CREATE FUNCTION IntegerField_Insert("DateType" integer, "DefaultValue" integer, "FieldName" text, "FieldOrder" integer, "FieldValue" integer, "RecordSetID" integer) RETURNS integer LANGUAGE sql AS $$
    INSERT INTO "IntegerField" (DateType, DefaultValue, FieldName, FieldOrder, FieldValue, RecordSetID)
    VALUES ("DateType", "DefaultValue", "FieldName", "FieldOrder", "FieldValue", "RecordSetID")
    RETURNING FieldID;
$$;
CREATE FUNCTION IntegerField_UpdateAll("DateType" integer, "DefaultValue" integer, "FieldName" text, "FieldOrder" integer, "FieldValue" integer, "RecordSetID" integer, "FieldID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (UPDATE "IntegerField" SET DateType = "DateType", DefaultValue = "DefaultValue", FieldName = "FieldName", FieldOrder = "FieldOrder", FieldValue = "FieldValue", RecordSetID = "RecordSetID"
        WHERE FieldID = "FieldID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION IntegerField_Delete("FieldID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (DELETE FROM "IntegerField" WHERE FieldID = "FieldID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION IntegerField_FindByPrimaryKey("FieldID" integer) RETURNS SETOF "IntegerField" LANGUAGE sql AS $$
    SELECT * FROM "IntegerField" WHERE FieldID = "FieldID";
$$;
CREATE FUNCTION IntegerField_FetchAll() RETURNS SETOF "IntegerField" LANGUAGE sql AS $$
    SELECT * FROM "IntegerField" ORDER BY FieldID;
$$;

-- Login
CREATE TABLE "Login" (
    Active boolean,
    CompanyID integer,
    ConfirmPassword text,
    EmailAddress text,
    Expires timestamp,
    LoginID serial PRIMARY KEY,
    LoginName text,
    LoginTag uuid,
    Name text,
    Password text,
    SiteID integer,
    TimeStamp timestamp,
    UserID integer
);
CREATE FUNCTION Login_Insert("Active" boolean, "CompanyID" integer, "ConfirmPassword" text, "EmailAddress" text, "Expires" timestamp, "LoginName" text, "LoginTag" uuid, "Name" text, "Password" text, "SiteID" integer, "TimeStamp" timestamp, "UserID" integer) RETURNS integer LANGUAGE sql AS $$
    INSERT INTO "Login" (Active, CompanyID, ConfirmPassword, EmailAddress, Expires, LoginName, LoginTag, Name, Password, SiteID, TimeStamp, UserID)
    VALUES ("Active", "CompanyID", "ConfirmPassword", "EmailAddress", "Expires", "LoginName", "LoginTag", "Name", "Password", "SiteID", "TimeStamp", "UserID")
    RETURNING LoginID;
$$;
CREATE FUNCTION Login_UpdateAll("Active" boolean, "CompanyID" integer, "ConfirmPassword" text, "EmailAddress" text, "Expires" timestamp, "LoginName" text, "LoginTag" uuid, "Name" text, "Password" text, "SiteID" integer, "TimeStamp" timestamp, "UserID" integer, "LoginID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (UPDATE "Login" SET Active = "Active", CompanyID = "CompanyID", ConfirmPassword = "ConfirmPassword", EmailAddress = "EmailAddress", Expires = "Expires", LoginName = "LoginName", LoginTag = "LoginTag", Name = "Name", Password = "Password", SiteID = "SiteID", TimeStamp = "TimeStamp", UserID = "UserID"
        WHERE LoginID = "LoginID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION Login_Delete("LoginID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (DELETE FROM "Login" WHERE LoginID = "LoginID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION Login_FindByPrimaryKey("LoginID" integer) RETURNS SETOF "Login" LANGUAGE sql AS $$
    SELECT * FROM "Login" WHERE LoginID = "LoginID";
$$;
CREATE FUNCTION Login_FetchAll() RETURNS SETOF "Login" LANGUAGE sql AS $$
    SELECT * FROM "Login" ORDER BY LoginID;
$$;

-- MoneyField
CREATE TABLE "MoneyField" (
    DateType integer,
    DefaultValue double precision,
    FieldID serial PRIMARY KEY,
    FieldName text,
    FieldOrder integer,
    FieldValue double precision,
    RecordSetID integer
);
CREATE FUNCTION MoneyField_Insert("DateType" integer, "DefaultValue" double precision, "FieldName" text, "FieldOrder" integer, "FieldValue" double precision, "RecordSetID" integer) RETURNS integer LANGUAGE sql AS $$
    INSERT INTO "MoneyField" (DateType, DefaultValue, FieldName, FieldOrder, FieldValue, RecordSetID)
    VALUES ("DateType", "DefaultValue", "FieldName", "FieldOrder", "FieldValue", "RecordSetID")
    RETURNING FieldID;
$$;
CREATE FUNCTION MoneyField_UpdateAll("DateType" integer, "DefaultValue" double precision, "FieldName" text, "FieldOrder" integer, "FieldValue" double precision, "RecordSetID" integer, "FieldID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (UPDATE "MoneyField" SET DateType = "DateType", DefaultValue = "DefaultValue", FieldName = "FieldName", FieldOrder = "FieldOrder", FieldValue = "FieldValue", RecordSetID = "RecordSetID"
        WHERE FieldID = "FieldID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION MoneyField_Delete("FieldID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (DELETE FROM "MoneyField" WHERE FieldID = "FieldID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION MoneyField_FindByPrimaryKey("FieldID" integer) RETURNS SETOF "MoneyField" LANGUAGE sql AS $$
    SELECT * FROM "MoneyField" WHERE FieldID = "FieldID";
$$;
CREATE FUNCTION MoneyField_FetchAll() RETURNS SETOF "MoneyField" LANGUAGE sql AS $$
    SELECT * FROM "MoneyField" ORDER BY FieldID;
$$;

-- OutBox
CREATE TABLE "OutBox" (
    Attempts integer,
    Cancelled boolean,
    CancelledReason text,
    CompanyID integer,
    EmailAccountID integer,
    FromEmail text,
    FromName text,
    ImagePath text,
    ImagePlacement integer,
    MessageBody text,
    OutboxID serial PRIMARY KEY,
    SendTime timestamp,
    Sent boolean,
    SentTime timestamp,
    SiteID integer,
    Subject text,
    SubscriberListID integer,
    ToEmail text,
    ToName text,
    ToPhoneNumber text,
    LicenseKey text -- after the others: OutBoxReader reads it last, at 20
);
-- OutBox_Insert follows SubscriberListDetail, whose rows it reads
CREATE FUNCTION OutBox_UpdateAll("Attempts" integer, "Cancelled" boolean, "CancelledReason" text, "CompanyID" integer, "EmailAccountID" integer, "FromEmail" text, "FromName" text, "ImagePath" text, "ImagePlacement" integer, "MessageBody" text, "SendTime" timestamp, "Sent" boolean, "SentTime" timestamp, "SiteID" integer, "Subject" text, "SubscriberListID" integer, "ToEmail" text, "ToName" text, "ToPhoneNumber" text, "LicenseKey" text, "OutboxID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (UPDATE "OutBox" SET Attempts = "Attempts", Cancelled = "Cancelled", CancelledReason = "CancelledReason", CompanyID = "CompanyID", EmailAccountID = "EmailAccountID", FromEmail = "FromEmail", FromName = "FromName", ImagePath = "ImagePath", ImagePlacement = "ImagePlacement", MessageBody = "MessageBody", SendTime = "SendTime", Sent = "Sent", SentTime = "SentTime", SiteID = "SiteID", Subject = "Subject", SubscriberListID = "SubscriberListID", ToEmail = "ToEmail", ToName = "ToName", ToPhoneNumber = "ToPhoneNumber", LicenseKey = "LicenseKey"
        WHERE OutboxID = "OutboxID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION OutBox_Delete("OutboxID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (DELETE FROM "OutBox" WHERE OutboxID = "OutboxID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION OutBox_FindByPrimaryKey("OutboxID" integer) RETURNS SETOF "OutBox" LANGUAGE sql AS $$
    SELECT * FROM "OutBox" WHERE OutboxID = "OutboxID";
$$;
CREATE FUNCTION OutBox_FetchAll() RETURNS SETOF "OutBox" LANGUAGE sql AS $$
    SELECT * FROM "OutBox" ORDER BY OutboxID;
$$;

-- Page
CREATE TABLE "Page" (
    Active boolean,
    CompanyID integer,
    MonthCount integer,
    Name text,
    PageID serial PRIMARY KEY,
    PageUrl text,
    SiteID integer,
    TotalCount integer,
    YearCount integer
);
CREATE FUNCTION Page_Insert("Active" boolean, "CompanyID" integer, "MonthCount" integer, "Name" text, "PageUrl" text, "SiteID" integer, "TotalCount" integer, "YearCount" integer) RETURNS integer LANGUAGE sql AS $$
    INSERT INTO "Page" (Active, CompanyID, MonthCount, Name, PageUrl, SiteID, TotalCount, YearCount)
    VALUES ("Active", "CompanyID", "MonthCount", "Name", "PageUrl", "SiteID", "TotalCount", "YearCount")
    RETURNING PageID;
$$;
CREATE FUNCTION Page_UpdateAll("Active" boolean, "CompanyID" integer, "MonthCount" integer, "Name" text, "PageUrl" text, "SiteID" integer, "TotalCount" integer, "YearCount" integer, "PageID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (UPDATE "Page" SET Active = "Active", CompanyID = "CompanyID", MonthCount = "MonthCount", Name = "Name", PageUrl = "PageUrl", SiteID = "SiteID", TotalCount = "TotalCount", YearCount = "YearCount"
        WHERE PageID = "PageID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION Page_Delete("PageID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (DELETE FROM "Page" WHERE PageID = "PageID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION Page_FindByPrimaryKey("PageID" integer) RETURNS SETOF "Page" LANGUAGE sql AS $$
    SELECT * FROM "Page" WHERE PageID = "PageID";
$$;
CREATE FUNCTION Page_FetchAll() RETURNS SETOF "Page" LANGUAGE sql AS $$
    SELECT * FROM "Page" ORDER BY PageID;
$$;

-- RecordSetList
CREATE TABLE "RecordSetList" (
    CompanyID integer,
    IsSchema boolean,
    ListOrder integer,
    ParentRecordSetID integer,
    RecordSetID integer,
    RecordSetListID serial PRIMARY KEY,
    RecordSetListName text,
    RecordSetListTag uuid,
    SiteID integer,
    TargetRecordSetID integer,
    UserID integer
);
CREATE FUNCTION RecordSetList_Insert("CompanyID" integer, "IsSchema" boolean, "ListOrder" integer, "ParentRecordSetID" integer, "RecordSetID" integer, "RecordSetListName" text, "RecordSetListTag" uuid, "SiteID" integer, "TargetRecordSetID" integer, "UserID" integer) RETURNS integer LANGUAGE sql AS $$
    INSERT INTO "RecordSetList" (CompanyID, IsSchema, ListOrder, ParentRecordSetID, RecordSetID, RecordSetListName, RecordSetListTag, SiteID, TargetRecordSetID, UserID)
    VALUES ("CompanyID", "IsSchema", "ListOrder", "ParentRecordSetID", "RecordSetID", "RecordSetListName", "RecordSetListTag", "SiteID", "TargetRecordSetID", "UserID")
    RETURNING RecordSetListID;
$$;
CREATE FUNCTION RecordSetList_UpdateAll("CompanyID" integer, "IsSchema" boolean, "ListOrder" integer, "ParentRecordSetID" integer, "RecordSetID" integer, "RecordSetListName" text, "RecordSetListTag" uuid, "SiteID" integer, "TargetRecordSetID" integer, "UserID" integer, "RecordSetListID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (UPDATE "RecordSetList" SET CompanyID = "CompanyID", IsSchema = "IsSchema", ListOrder = "ListOrder", ParentRecordSetID = "ParentRecordSetID", RecordSetID = "RecordSetID", RecordSetListName = "RecordSetListName", RecordSetListTag = "RecordSetListTag", SiteID = "SiteID", TargetRecordSetID = "TargetRecordSetID", UserID = "UserID"
        WHERE RecordSetListID = "RecordSetListID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION RecordSetList_Delete("RecordSetListID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (DELETE FROM "RecordSetList" WHERE RecordSetListID = "RecordSetListID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION RecordSetList_FindByPrimaryKey("RecordSetListID" integer) RETURNS SETOF "RecordSetList" LANGUAGE sql AS $$
    SELECT * FROM "RecordSetList" WHERE RecordSetListID = "RecordSetListID";
$$;
CREATE FUNCTION RecordSetList_FetchAll() RETURNS SETOF "RecordSetList" LANGUAGE sql AS $$
    SELECT * FROM "RecordSetList" ORDER BY RecordSetListID;
$$;

-- RecordSet
CREATE TABLE "RecordSet" (
    CompanyID integer,
    IsSchema boolean,
    Name text,
    ParentRecordSetID integer,
    RecordSetID serial PRIMARY KEY,
    RecordSetListID integer,
    RecordSetTag uuid,
    SiteID integer,
    TableName text,
    TimeStamp timestamp,
    UserID integer,
    ViewName text
);
CREATE FUNCTION RecordSet_Insert("CompanyID" integer, "IsSchema" boolean, "Name" text, "ParentRecordSetID" integer, "RecordSetListID" integer, "RecordSetTag" uuid, "SiteID" integer, "TableName" text, "TimeStamp" timestamp, "UserID" integer, "ViewName" text) RETURNS integer LANGUAGE sql AS $$
    INSERT INTO "RecordSet" (CompanyID, IsSchema, Name, ParentRecordSetID, RecordSetListID, RecordSetTag, SiteID, TableName, TimeStamp, UserID, ViewName)
    VALUES ("CompanyID", "IsSchema", "Name", "ParentRecordSetID", "RecordSetListID", "RecordSetTag", "SiteID", "TableName", "TimeStamp", "UserID", "ViewName")
    RETURNING RecordSetID;
$$;
CREATE FUNCTION RecordSet_UpdateAll("CompanyID" integer, "IsSchema" boolean, "Name" text, "ParentRecordSetID" integer, "RecordSetListID" integer, "RecordSetTag" uuid, "SiteID" integer, "TableName" text, "TimeStamp" timestamp, "UserID" integer, "ViewName" text, "RecordSetID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (UPDATE "RecordSet" SET CompanyID = "CompanyID", IsSchema = "IsSchema", Name = "Name", ParentRecordSetID = "ParentRecordSetID", RecordSetListID = "RecordSetListID", RecordSetTag = "RecordSetTag", SiteID = "SiteID", TableName = "TableName", TimeStamp = "TimeStamp", UserID = "UserID", ViewName = "ViewName"
        WHERE RecordSetID = "RecordSetID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION RecordSet_Delete("RecordSetID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (DELETE FROM "RecordSet" WHERE RecordSetID = "RecordSetID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION RecordSet_FindByPrimaryKey("RecordSetID" integer) RETURNS SETOF "RecordSet" LANGUAGE sql AS $$
    SELECT * FROM "RecordSet" WHERE RecordSetID = "RecordSetID";
$$;
CREATE FUNCTION RecordSet_FetchAll() RETURNS SETOF "RecordSet" LANGUAGE sql AS $$
    SELECT * FROM "RecordSet" ORDER BY RecordSetID;
$$;

-- Site
CREATE TABLE "Site" (
    Active boolean,
    CompanyID integer,
    MonthCount integer,
    SiteID serial PRIMARY KEY,
    SiteName text,
    SiteUrl text,
    TotalCount integer,
    YearCount integer
);
CREATE FUNCTION Site_Insert("Active" boolean, "CompanyID" integer, "MonthCount" integer, "SiteName" text, "SiteUrl" text, "TotalCount" integer, "YearCount" integer) RETURNS integer LANGUAGE sql AS $$
    INSERT INTO "Site" (Active, CompanyID, MonthCount, SiteName, SiteUrl, TotalCount, YearCount)
    VALUES ("Active", "CompanyID", "MonthCount", "SiteName", "SiteUrl", "TotalCount", "YearCount")
    RETURNING SiteID;
$$;
CREATE FUNCTION Site_UpdateAll("Active" boolean, "CompanyID" integer, "MonthCount" integer, "SiteName" text, "SiteUrl" text, "TotalCount" integer, "YearCount" integer, "SiteID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (UPDATE "Site" SET Active = "Active", CompanyID = "CompanyID", MonthCount = "MonthCount", SiteName = "SiteName", SiteUrl = "SiteUrl", TotalCount = "TotalCount", YearCount = "YearCount"
        WHERE SiteID = "SiteID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION Site_Delete("SiteID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (DELETE FROM "Site" WHERE SiteID = "SiteID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION Site_FindByPrimaryKey("SiteID" integer) RETURNS SETOF "Site" LANGUAGE sql AS $$
    SELECT * FROM "Site" WHERE SiteID = "SiteID";
$$;
CREATE FUNCTION Site_FetchAll() RETURNS SETOF "Site" LANGUAGE sql AS $$
    SELECT * FROM "Site" ORDER BY SiteID;
$$;

-- State
CREATE TABLE "State" (
    CountryID integer,
    StateCode text,
    StateID serial PRIMARY KEY,
    StateName text
);
CREATE FUNCTION State_Insert("CountryID" integer, "StateCode" text, "StateName" text) RETURNS integer LANGUAGE sql AS $$
    INSERT INTO "State" (CountryID, StateCode, StateName)
    VALUES ("CountryID", "StateCode", "StateName")
    RETURNING StateID;
$$;
CREATE FUNCTION State_UpdateAll("CountryID" integer, "StateCode" text, "StateName" text, "StateID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (UPDATE "State" SET CountryID = "CountryID", StateCode = "StateCode", StateName = "StateName"
        WHERE StateID = "StateID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION State_Delete("StateID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (DELETE FROM "State" WHERE StateID = "StateID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION State_FindByPrimaryKey("StateID" integer) RETURNS SETOF "State" LANGUAGE sql AS $$
    SELECT * FROM "State" WHERE StateID = "StateID";
$$;
CREATE FUNCTION State_FetchAll() RETURNS SETOF "State" LANGUAGE sql AS $$
    SELECT * FROM "State" ORDER BY StateID;
$$;

-- SubscriberListDetail
CREATE TABLE "SubscriberListDetail" (
    CompanyID integer,
    CreatedDate timestamp,
    SiteID integer,
    SubscriberListDetailID serial PRIMARY KEY,
    SubscriberListID integer,
    ToEmail text,
    ToName text
);
CREATE FUNCTION SubscriberListDetail_Insert("CompanyID" integer, "CreatedDate" timestamp, "SiteID" integer, "SubscriberListID" integer, "ToEmail" text, "ToName" text) RETURNS integer LANGUAGE sql AS $$
    INSERT INTO "SubscriberListDetail" (CompanyID, CreatedDate, SiteID, SubscriberListID, ToEmail, ToName)
    VALUES ("CompanyID", "CreatedDate", "SiteID", "SubscriberListID", "ToEmail", "ToName")
    RETURNING SubscriberListDetailID;
$$;
CREATE FUNCTION SubscriberListDetail_UpdateAll("CompanyID" integer, "CreatedDate" timestamp, "SiteID" integer, "SubscriberListID" integer, "ToEmail" text, "ToName" text, "SubscriberListDetailID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (UPDATE "SubscriberListDetail" SET CompanyID = "CompanyID", CreatedDate = "CreatedDate", SiteID = "SiteID", SubscriberListID = "SubscriberListID", ToEmail = "ToEmail", ToName = "ToName"
        WHERE SubscriberListDetailID = "SubscriberListDetailID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION SubscriberListDetail_Delete("SubscriberListDetailID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (DELETE FROM "SubscriberListDetail" WHERE SubscriberListDetailID = "SubscriberListDetailID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION SubscriberListDetail_FindByPrimaryKey("SubscriberListDetailID" integer) RETURNS SETOF "SubscriberListDetail" LANGUAGE sql AS $$
    SELECT * FROM "SubscriberListDetail" WHERE SubscriberListDetailID = "SubscriberListDetailID";
$$;
CREATE FUNCTION SubscriberListDetail_FetchAll() RETURNS SETOF "SubscriberListDetail" LANGUAGE sql AS $$
    SELECT * FROM "SubscriberListDetail" ORDER BY SubscriberListDetailID;
$$;
CREATE FUNCTION OutBox_Insert("Attempts" integer, "Cancelled" boolean, "CancelledReason" text, "CompanyID" integer, "EmailAccountID" integer, "FromEmail" text, "FromName" text, "ImagePath" text, "ImagePlacement" integer, "MessageBody" text, "SendTime" timestamp, "Sent" boolean, "SentTime" timestamp, "SiteID" integer, "Subject" text, "SubscriberListID" integer, "ToEmail" text, "ToName" text, "ToPhoneNumber" text, "LicenseKey" text) RETURNS integer LANGUAGE sql AS $$
    -- a row with a SubscriberListID above 0 and no ToEmail is queued once per subscriber of that list, with the
    -- subscriber's ToEmail and ToName; an empty list queues nothing and returns null. Any other row is queued as passed.
    WITH recipient AS (
        SELECT "ToEmail" AS ToEmail, "ToName" AS ToName, 0 AS SubscriberListDetailID
        WHERE NOT (coalesce("SubscriberListID", 0) > 0 AND coalesce("ToEmail", '') = '')
        UNION ALL
        SELECT ToEmail, ToName, SubscriberListDetailID FROM "SubscriberListDetail"
        WHERE coalesce("SubscriberListID", 0) > 0 AND coalesce("ToEmail", '') = '' AND SubscriberListID = "SubscriberListID"),
    queued AS (
        INSERT INTO "OutBox" (Attempts, Cancelled, CancelledReason, CompanyID, EmailAccountID, FromEmail, FromName, ImagePath, ImagePlacement, MessageBody, SendTime, Sent, SentTime, SiteID, Subject, SubscriberListID, ToEmail, ToName, ToPhoneNumber, LicenseKey)
        SELECT "Attempts", "Cancelled", "CancelledReason", "CompanyID", "EmailAccountID", "FromEmail", "FromName", "ImagePath", "ImagePlacement", "MessageBody", "SendTime", "Sent", "SentTime", "SiteID", "Subject", "SubscriberListID", recipient.ToEmail, recipient.ToName, "ToPhoneNumber", "LicenseKey"
        FROM recipient ORDER BY SubscriberListDetailID
        RETURNING OutboxID)
    SELECT min(OutboxID) FROM queued;
$$;

-- SubscriberList
CREATE TABLE "SubscriberList" (
    CompanyID integer,
    DateModified timestamp,
    EmailAccountID integer,
    SiteID integer,
    SubscriberListID serial PRIMARY KEY,
    SubscriberListName text
);
CREATE FUNCTION SubscriberList_Insert("CompanyID" integer, "DateModified" timestamp, "EmailAccountID" integer, "SiteID" integer, "SubscriberListName" text) RETURNS integer LANGUAGE sql AS $$
    INSERT INTO "SubscriberList" (CompanyID, DateModified, EmailAccountID, SiteID, SubscriberListName)
    VALUES ("CompanyID", "DateModified", "EmailAccountID", "SiteID", "SubscriberListName")
    RETURNING SubscriberListID;
$$;
CREATE FUNCTION SubscriberList_UpdateAll("CompanyID" integer, "DateModified" timestamp, "EmailAccountID" integer, "SiteID" integer, "SubscriberListName" text, "SubscriberListID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (UPDATE "SubscriberList" SET CompanyID = "CompanyID", DateModified = "DateModified", EmailAccountID = "EmailAccountID", SiteID = "SiteID", SubscriberListName = "SubscriberListName"
        WHERE SubscriberListID = "SubscriberListID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION SubscriberList_Delete("SubscriberListID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (DELETE FROM "SubscriberList" WHERE SubscriberListID = "SubscriberListID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION SubscriberList_FindByPrimaryKey("SubscriberListID" integer) RETURNS SETOF "SubscriberList" LANGUAGE sql AS $$
    SELECT * FROM "SubscriberList" WHERE SubscriberListID = "SubscriberListID";
$$;
CREATE FUNCTION SubscriberList_FetchAll() RETURNS SETOF "SubscriberList" LANGUAGE sql AS $$
    SELECT * FROM "SubscriberList" ORDER BY SubscriberListID;
$$;

-- TextField
CREATE TABLE "TextField" (
    DateType integer,
    DefaultValue text,
    FieldID serial PRIMARY KEY,
    FieldName text,
    FieldOrder integer,
    FieldValue text,
    RecordSetID integer
);
CREATE FUNCTION TextField_Insert("DateType" integer, "DefaultValue" text, "FieldName" text, "FieldOrder" integer, "FieldValue" text, "RecordSetID" integer) RETURNS integer LANGUAGE sql AS $$
    INSERT INTO "TextField" (DateType, DefaultValue, FieldName, FieldOrder, FieldValue, RecordSetID)
    VALUES ("DateType", "DefaultValue", "FieldName", "FieldOrder", "FieldValue", "RecordSetID")
    RETURNING FieldID;
$$;
CREATE FUNCTION TextField_UpdateAll("DateType" integer, "DefaultValue" text, "FieldName" text, "FieldOrder" integer, "FieldValue" text, "RecordSetID" integer, "FieldID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (UPDATE "TextField" SET DateType = "DateType", DefaultValue = "DefaultValue", FieldName = "FieldName", FieldOrder = "FieldOrder", FieldValue = "FieldValue", RecordSetID = "RecordSetID"
        WHERE FieldID = "FieldID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION TextField_Delete("FieldID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (DELETE FROM "TextField" WHERE FieldID = "FieldID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION TextField_FindByPrimaryKey("FieldID" integer) RETURNS SETOF "TextField" LANGUAGE sql AS $$
    SELECT * FROM "TextField" WHERE FieldID = "FieldID";
$$;
CREATE FUNCTION TextField_FetchAll() RETURNS SETOF "TextField" LANGUAGE sql AS $$
    SELECT * FROM "TextField" ORDER BY FieldID;
$$;

-- User
CREATE TABLE "User" (
    Activated boolean,
    AddressID integer,
    CompanyID integer,
    CompanyName text,
    CreatedDate timestamp,
    EmailAddress text,
    IsAdmin boolean,
    IsCompany boolean,
    LoginID integer,
    Name text,
    Phone text,
    UniqueID uuid,
    UserID serial PRIMARY KEY,
    UserName text
);
CREATE FUNCTION User_Insert("Activated" boolean, "AddressID" integer, "CompanyID" integer, "CompanyName" text, "CreatedDate" timestamp, "EmailAddress" text, "IsAdmin" boolean, "IsCompany" boolean, "LoginID" integer, "Name" text, "Phone" text, "UniqueID" uuid, "UserName" text) RETURNS integer LANGUAGE sql AS $$
    INSERT INTO "User" (Activated, AddressID, CompanyID, CompanyName, CreatedDate, EmailAddress, IsAdmin, IsCompany, LoginID, Name, Phone, UniqueID, UserName)
    VALUES ("Activated", "AddressID", "CompanyID", "CompanyName", "CreatedDate", "EmailAddress", "IsAdmin", "IsCompany", "LoginID", "Name", "Phone", "UniqueID", "UserName")
    RETURNING UserID;
$$;
CREATE FUNCTION User_UpdateAll("Activated" boolean, "AddressID" integer, "CompanyID" integer, "CompanyName" text, "CreatedDate" timestamp, "EmailAddress" text, "IsAdmin" boolean, "IsCompany" boolean, "LoginID" integer, "Name" text, "Phone" text, "UniqueID" uuid, "UserName" text, "UserID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (UPDATE "User" SET Activated = "Activated", AddressID = "AddressID", CompanyID = "CompanyID", CompanyName = "CompanyName", CreatedDate = "CreatedDate", EmailAddress = "EmailAddress", IsAdmin = "IsAdmin", IsCompany = "IsCompany", LoginID = "LoginID", Name = "Name", Phone = "Phone", UniqueID = "UniqueID", UserName = "UserName"
        WHERE UserID = "UserID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION User_Delete("UserID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (DELETE FROM "User" WHERE UserID = "UserID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION User_FindByPrimaryKey("UserID" integer) RETURNS SETOF "User" LANGUAGE sql AS $$
    SELECT * FROM "User" WHERE UserID = "UserID";
$$;
CREATE FUNCTION User_FetchAll() RETURNS SETOF "User" LANGUAGE sql AS $$
    SELECT * FROM "User" ORDER BY UserID;
$$;

-- Widget
CREATE TABLE "Widget" (
    Active boolean,
    CompanyID integer,
    MonthCount integer,
    Name text,
    PageID integer,
    SiteID integer,
    TotalCount integer,
    WidgetID serial PRIMARY KEY,
    YearCount integer
);
CREATE FUNCTION Widget_Insert("Active" boolean, "CompanyID" integer, "MonthCount" integer, "Name" text, "PageID" integer, "SiteID" integer, "TotalCount" integer, "YearCount" integer) RETURNS integer LANGUAGE sql AS $$
    INSERT INTO "Widget" (Active, CompanyID, MonthCount, Name, PageID, SiteID, TotalCount, YearCount)
    VALUES ("Active", "CompanyID", "MonthCount", "Name", "PageID", "SiteID", "TotalCount", "YearCount")
    RETURNING WidgetID;
$$;
CREATE FUNCTION Widget_UpdateAll("Active" boolean, "CompanyID" integer, "MonthCount" integer, "Name" text, "PageID" integer, "SiteID" integer, "TotalCount" integer, "YearCount" integer, "WidgetID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (UPDATE "Widget" SET Active = "Active", CompanyID = "CompanyID", MonthCount = "MonthCount", Name = "Name", PageID = "PageID", SiteID = "SiteID", TotalCount = "TotalCount", YearCount = "YearCount"
        WHERE WidgetID = "WidgetID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION Widget_Delete("WidgetID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (DELETE FROM "Widget" WHERE WidgetID = "WidgetID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION Widget_FindByPrimaryKey("WidgetID" integer) RETURNS SETOF "Widget" LANGUAGE sql AS $$
    SELECT * FROM "Widget" WHERE WidgetID = "WidgetID";
$$;
CREATE FUNCTION Widget_FetchAll() RETURNS SETOF "Widget" LANGUAGE sql AS $$
    SELECT * FROM "Widget" ORDER BY WidgetID;
$$;

-- WidgetView: widgets with the name of their page, read only
CREATE VIEW "WidgetView" AS
    SELECT w.Active, w.CompanyID, w.MonthCount, w.Name, w.PageID, p.Name AS PageName, w.SiteID, w.TotalCount,
           w.WidgetID, w.YearCount
    FROM "Widget" w LEFT JOIN "Page" p ON p.PageID = w.PageID;
CREATE FUNCTION WidgetView_FetchAll() RETURNS SETOF "WidgetView" LANGUAGE sql AS $$
    SELECT * FROM "WidgetView" ORDER BY WidgetID;
$$;

-- The procedures named in the derived writers. Text matches ignore case, as SQL Server's default collation does.
CREATE FUNCTION Login_FindByEmailAddress("EmailAddress" text) RETURNS SETOF "Login" LANGUAGE sql AS $$
    SELECT * FROM "Login" WHERE lower(EmailAddress) = lower("EmailAddress") ORDER BY LoginID;
$$;
CREATE FUNCTION Login_FindByLoginName("LoginName" text) RETURNS SETOF "Login" LANGUAGE sql AS $$
    SELECT * FROM "Login" WHERE lower(LoginName) = lower("LoginName") ORDER BY LoginID;
$$;
CREATE FUNCTION OutBox_FetchAllUnsentMessages() RETURNS SETOF "OutBox" LANGUAGE sql AS $$
    SELECT * FROM "OutBox" WHERE NOT coalesce(Sent, false) AND NOT coalesce(Cancelled, false) ORDER BY OutboxID;
$$;
CREATE FUNCTION Page_FetchAllForSite("SiteID" integer) RETURNS SETOF "Page" LANGUAGE sql AS $$
    SELECT * FROM "Page" WHERE SiteID = "SiteID" ORDER BY PageID;
$$;
CREATE FUNCTION Page_IncrementCount("PageID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (UPDATE "Page" SET MonthCount = coalesce(MonthCount, 0) + 1, YearCount = coalesce(YearCount, 0) + 1,
        TotalCount = coalesce(TotalCount, 0) + 1 WHERE PageID = "PageID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION Site_FetchAllForCompany("CompanyID" integer) RETURNS SETOF "Site" LANGUAGE sql AS $$
    SELECT * FROM "Site" WHERE CompanyID = "CompanyID" ORDER BY SiteID;
$$;
CREATE FUNCTION State_FetchAllForCountryID("CountryID" integer) RETURNS SETOF "State" LANGUAGE sql AS $$
    SELECT * FROM "State" WHERE CountryID = "CountryID" ORDER BY StateName;
$$;
CREATE FUNCTION SubscriberListDetail_DeleteAllForSubscriberListID("SubscriberListID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (DELETE FROM "SubscriberListDetail" WHERE SubscriberListID = "SubscriberListID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;
CREATE FUNCTION SubscriberListDetail_FetchAllForSubscriberListID("SubscriberListID" integer) RETURNS SETOF "SubscriberListDetail" LANGUAGE sql AS $$
    SELECT * FROM "SubscriberListDetail" WHERE SubscriberListID = "SubscriberListID" ORDER BY SubscriberListDetailID;
$$;
CREATE FUNCTION Widget_FetchAllForPage("PageID" integer) RETURNS SETOF "Widget" LANGUAGE sql AS $$
    SELECT * FROM "Widget" WHERE PageID = "PageID" ORDER BY WidgetID;
$$;
CREATE FUNCTION Widget_FetchAllForSite("SiteID" integer) RETURNS SETOF "Widget" LANGUAGE sql AS $$
    SELECT * FROM "Widget" WHERE SiteID = "SiteID" ORDER BY WidgetID;
$$;
CREATE FUNCTION Widget_IncrementCount("WidgetID" integer) RETURNS integer LANGUAGE sql AS $$
    WITH changed AS (UPDATE "Widget" SET MonthCount = coalesce(MonthCount, 0) + 1, YearCount = coalesce(YearCount, 0) + 1,
        TotalCount = coalesce(TotalCount, 0) + 1 WHERE WidgetID = "WidgetID" RETURNING 1)
    SELECT count(*)::integer FROM changed;
$$;

-- Seed rows: the countries Join offers (United States = 1, Canada = 2, as Join.aspx.cs expects) and their states.
INSERT INTO "Country" (CountryID, Name) VALUES (1, 'United States'), (2, 'Canada');
SELECT setval(pg_get_serial_sequence('"Country"', 'countryid'), 2);
INSERT INTO "State" (CountryID, StateCode, StateName) VALUES
    (1, 'AL', 'Alabama'),
    (1, 'AK', 'Alaska'),
    (1, 'AZ', 'Arizona'),
    (1, 'AR', 'Arkansas'),
    (1, 'CA', 'California'),
    (1, 'CO', 'Colorado'),
    (1, 'CT', 'Connecticut'),
    (1, 'DE', 'Delaware'),
    (1, 'DC', 'District of Columbia'),
    (1, 'FL', 'Florida'),
    (1, 'GA', 'Georgia'),
    (1, 'HI', 'Hawaii'),
    (1, 'ID', 'Idaho'),
    (1, 'IL', 'Illinois'),
    (1, 'IN', 'Indiana'),
    (1, 'IA', 'Iowa'),
    (1, 'KS', 'Kansas'),
    (1, 'KY', 'Kentucky'),
    (1, 'LA', 'Louisiana'),
    (1, 'ME', 'Maine'),
    (1, 'MD', 'Maryland'),
    (1, 'MA', 'Massachusetts'),
    (1, 'MI', 'Michigan'),
    (1, 'MN', 'Minnesota'),
    (1, 'MS', 'Mississippi'),
    (1, 'MO', 'Missouri'),
    (1, 'MT', 'Montana'),
    (1, 'NE', 'Nebraska'),
    (1, 'NV', 'Nevada'),
    (1, 'NH', 'New Hampshire'),
    (1, 'NJ', 'New Jersey'),
    (1, 'NM', 'New Mexico'),
    (1, 'NY', 'New York'),
    (1, 'NC', 'North Carolina'),
    (1, 'ND', 'North Dakota'),
    (1, 'OH', 'Ohio'),
    (1, 'OK', 'Oklahoma'),
    (1, 'OR', 'Oregon'),
    (1, 'PA', 'Pennsylvania'),
    (1, 'RI', 'Rhode Island'),
    (1, 'SC', 'South Carolina'),
    (1, 'SD', 'South Dakota'),
    (1, 'TN', 'Tennessee'),
    (1, 'TX', 'Texas'),
    (1, 'UT', 'Utah'),
    (1, 'VT', 'Vermont'),
    (1, 'VA', 'Virginia'),
    (1, 'WA', 'Washington'),
    (1, 'WV', 'West Virginia'),
    (1, 'WI', 'Wisconsin'),
    (1, 'WY', 'Wyoming'),
    (2, 'AB', 'Alberta'),
    (2, 'BC', 'British Columbia'),
    (2, 'MB', 'Manitoba'),
    (2, 'NB', 'New Brunswick'),
    (2, 'NL', 'Newfoundland and Labrador'),
    (2, 'NT', 'Northwest Territories'),
    (2, 'NS', 'Nova Scotia'),
    (2, 'NU', 'Nunavut'),
    (2, 'ON', 'Ontario'),
    (2, 'PE', 'Prince Edward Island'),
    (2, 'QC', 'Quebec'),
    (2, 'SK', 'Saskatchewan'),
    (2, 'YT', 'Yukon');
