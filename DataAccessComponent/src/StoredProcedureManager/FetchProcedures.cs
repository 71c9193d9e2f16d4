/*
 * Names the read procedures. Find classes go through DataHelper.LoadDataSet and then
 * ReturnFirstRow, so only the first row of the first table becomes one object. FetchAll classes go
 * through LoadDataSet and then ReturnFirstTable, so that whole table goes to a reader's
 * LoadCollection. Each class only passes its name to the StoredProcedure base. A manager returns
 * null for either kind when the connector is missing or not connected, when no DataSet comes back,
 * or when the table or row is absent.
 */
namespace DataAccessComponent.StoredProcedureManager.FetchProcedures
{
    // Find reads one row by its key: <Entity>_FindByPrimaryKey; FetchAll lists the rows: <Entity>_FetchAll.

    public class FindAddressStoredProcedure : StoredProcedure
    {
        /// <summary>
        /// A Find procedure that selects several rows still yields one object: with rows A and B,
        /// ReturnFirstRow picks A and B is dropped.
        /// </summary>
        public FindAddressStoredProcedure() : base("Address_FindByPrimaryKey") { }
    }

    public class FindAdminStoredProcedure : StoredProcedure
    {
        /// <summary>
        /// AdminManager.FindAdmin runs this one and maps the row through AdminReader.Load. An empty
        /// result gives null, not an empty Admin.
        /// </summary>
        public FindAdminStoredProcedure() : base("Admin_FindByPrimaryKey") { }
    }

    public class FindBlockListStoredProcedure : StoredProcedure
    {
        public FindBlockListStoredProcedure() : base("BlockList_FindByPrimaryKey") { }
    }

    public class FindBooleanFieldStoredProcedure : StoredProcedure
    {
        public FindBooleanFieldStoredProcedure() : base("BooleanField_FindByPrimaryKey") { }
    }

    public class FindCompanyStoredProcedure : StoredProcedure
    {
        public FindCompanyStoredProcedure() : base("Company_FindByPrimaryKey") { }
    }

    public class FindCountryStoredProcedure : StoredProcedure
    {
        public FindCountryStoredProcedure() : base("Country_FindByPrimaryKey") { }
    }

    public class FindDateFieldStoredProcedure : StoredProcedure
    {
        public FindDateFieldStoredProcedure() : base("DateField_FindByPrimaryKey") { }
    }

    public class FindDecimalFieldStoredProcedure : StoredProcedure
    {
        public FindDecimalFieldStoredProcedure() : base("DecimalField_FindByPrimaryKey") { }
    }

    public class FindEmailAccountStoredProcedure : StoredProcedure
    {
        public FindEmailAccountStoredProcedure() : base("EmailAccount_FindByPrimaryKey") { }
    }

    public class FindGuidFieldStoredProcedure : StoredProcedure
    {
        public FindGuidFieldStoredProcedure() : base("GuidField_FindByPrimaryKey") { }
    }

    public class FindIntegerFieldStoredProcedure : StoredProcedure
    {
        public FindIntegerFieldStoredProcedure() : base("IntegerField_FindByPrimaryKey") { }
    }

    public class FindLoginStoredProcedure : StoredProcedure
    {
        /// <summary>
        /// Names must match the database exactly. A wrong one throws from SqlHelper, and neither
        /// DataHelper nor the managers catch it, so the exception reaches whoever called the
        /// manager.
        /// </summary>
        public FindLoginStoredProcedure() : base("Login_FindByPrimaryKey") { }
    }

    public class FindMoneyFieldStoredProcedure : StoredProcedure
    {
        public FindMoneyFieldStoredProcedure() : base("MoneyField_FindByPrimaryKey") { }
    }

    public class FindOutBoxStoredProcedure : StoredProcedure
    {
        public FindOutBoxStoredProcedure() : base("OutBox_FindByPrimaryKey") { }
    }

    public class FindPageStoredProcedure : StoredProcedure
    {
        public FindPageStoredProcedure() : base("Page_FindByPrimaryKey") { }
    }

    public class FindRecordSetListStoredProcedure : StoredProcedure
    {
        public FindRecordSetListStoredProcedure() : base("RecordSetList_FindByPrimaryKey") { }
    }

    public class FindRecordSetStoredProcedure : StoredProcedure
    {
        public FindRecordSetStoredProcedure() : base("RecordSet_FindByPrimaryKey") { }
    }

    public class FindSiteStoredProcedure : StoredProcedure
    {
        /// <summary>
        /// SiteManager.FindSite uses this class with SiteReader.Load.
        /// </summary>
        public FindSiteStoredProcedure() : base("Site_FindByPrimaryKey") { }
    }

    public class FindStateStoredProcedure : StoredProcedure
    {
        /// <summary>
        /// StateManager.FindState uses this class with StateReader.Load.
        /// </summary>
        public FindStateStoredProcedure() : base("State_FindByPrimaryKey") { }
    }

    public class FindSubscriberListDetailStoredProcedure : StoredProcedure
    {
        public FindSubscriberListDetailStoredProcedure() : base("SubscriberListDetail_FindByPrimaryKey") { }
    }

    public class FindSubscriberListStoredProcedure : StoredProcedure
    {
        public FindSubscriberListStoredProcedure() : base("SubscriberList_FindByPrimaryKey") { }
    }

    public class FindTextFieldStoredProcedure : StoredProcedure
    {
        public FindTextFieldStoredProcedure() : base("TextField_FindByPrimaryKey") { }
    }

    public class FindUserStoredProcedure : StoredProcedure
    {
        /// <summary>
        /// All 24 entities with a Find class also have a FetchAll class below, listed in the same
        /// order as the delete classes, from Address through Widget.
        /// </summary>
        public FindUserStoredProcedure() : base("User_FindByPrimaryKey") { }
    }

    public class FindWidgetStoredProcedure : StoredProcedure
    {
        /// <summary>
        /// Find and FetchAll classes run through the same LoadDataSet call; only the part of the
        /// DataSet the manager takes afterwards differs.
        /// </summary>
        public FindWidgetStoredProcedure() : base("Widget_FindByPrimaryKey") { }
    }

    public class FetchAllAddressesStoredProcedure : StoredProcedure
    {
        /// <summary>
        /// A FetchAll result with a table but no rows is not null: ReturnFirstTable still returns
        /// that table, and the manager passes it on to LoadCollection.
        /// </summary>
        public FetchAllAddressesStoredProcedure() : base("Address_FetchAll") { }
    }

    public class FetchAllAdminsStoredProcedure : StoredProcedure
    {
        /// <summary>
        /// AdminManager.FetchAllAdmins runs this one and hands the first table to
        /// AdminReader.LoadCollection.
        /// </summary>
        public FetchAllAdminsStoredProcedure() : base("Admin_FetchAll") { }
    }

    public class FetchAllBlockListsStoredProcedure : StoredProcedure
    {
        public FetchAllBlockListsStoredProcedure() : base("BlockList_FetchAll") { }
    }

    public class FetchAllBooleanFieldsStoredProcedure : StoredProcedure
    {
        public FetchAllBooleanFieldsStoredProcedure() : base("BooleanField_FetchAll") { }
    }

    public class FetchAllCompanysStoredProcedure : StoredProcedure
    {
        /// <summary>
        /// The class name keeps the Companys form, while the procedure name it passes uses the
        /// entity name Company, as every FetchAll name here does.
        /// </summary>
        public FetchAllCompanysStoredProcedure() : base("Company_FetchAll") { }
    }

    public class FetchAllCountrysStoredProcedure : StoredProcedure
    {
        public FetchAllCountrysStoredProcedure() : base("Country_FetchAll") { }
    }

    public class FetchAllDateFieldsStoredProcedure : StoredProcedure
    {
        public FetchAllDateFieldsStoredProcedure() : base("DateField_FetchAll") { }
    }

    public class FetchAllDecimalFieldsStoredProcedure : StoredProcedure
    {
        public FetchAllDecimalFieldsStoredProcedure() : base("DecimalField_FetchAll") { }
    }

    public class FetchAllEmailAccountsStoredProcedure : StoredProcedure
    {
        public FetchAllEmailAccountsStoredProcedure() : base("EmailAccount_FetchAll") { }
    }

    public class FetchAllGuidFieldsStoredProcedure : StoredProcedure
    {
        public FetchAllGuidFieldsStoredProcedure() : base("GuidField_FetchAll") { }
    }

    public class FetchAllIntegerFieldsStoredProcedure : StoredProcedure
    {
        /// <summary>
        /// Adding an entity means one Find and one FetchAll subclass, passing
        /// &lt;Entity&gt;_FindByPrimaryKey and &lt;Entity&gt;_FetchAll to the base.
        /// </summary>
        public FetchAllIntegerFieldsStoredProcedure() : base("IntegerField_FetchAll") { }
    }

    public class FetchAllLoginsStoredProcedure : StoredProcedure
    {
        public FetchAllLoginsStoredProcedure() : base("Login_FetchAll") { }
    }

    public class FetchAllMoneyFieldsStoredProcedure : StoredProcedure
    {
        public FetchAllMoneyFieldsStoredProcedure() : base("MoneyField_FetchAll") { }
    }

    public class FetchAllOutBoxsStoredProcedure : StoredProcedure
    {
        /// <summary>
        /// The same holds for OutBoxs: the class name adds an s, while the procedure name is
        /// OutBox_FetchAll.
        /// </summary>
        public FetchAllOutBoxsStoredProcedure() : base("OutBox_FetchAll") { }
    }

    public class FetchAllPagesStoredProcedure : StoredProcedure
    {
        public FetchAllPagesStoredProcedure() : base("Page_FetchAll") { }
    }

    public class FetchAllRecordSetListsStoredProcedure : StoredProcedure
    {
        public FetchAllRecordSetListsStoredProcedure() : base("RecordSetList_FetchAll") { }
    }

    public class FetchAllRecordSetsStoredProcedure : StoredProcedure
    {
        public FetchAllRecordSetsStoredProcedure() : base("RecordSet_FetchAll") { }
    }

    public class FetchAllSitesStoredProcedure : StoredProcedure
    {
        /// <summary>
        /// SiteManager.FetchAllSites uses this class with SiteReader.LoadCollection. A DataSet with
        /// no table at all gives null rather than an empty collection.
        /// </summary>
        public FetchAllSitesStoredProcedure() : base("Site_FetchAll") { }
    }

    public class FetchAllStatesStoredProcedure : StoredProcedure
    {
        /// <summary>
        /// StateManager.FetchAllStates uses this class with StateReader.LoadCollection.
        /// </summary>
        public FetchAllStatesStoredProcedure() : base("State_FetchAll") { }
    }

    public class FetchAllSubscriberListDetailsStoredProcedure : StoredProcedure
    {
        public FetchAllSubscriberListDetailsStoredProcedure() : base("SubscriberListDetail_FetchAll") { }
    }

    public class FetchAllSubscriberListsStoredProcedure : StoredProcedure
    {
        public FetchAllSubscriberListsStoredProcedure() : base("SubscriberList_FetchAll") { }
    }

    public class FetchAllTextFieldsStoredProcedure : StoredProcedure
    {
        public FetchAllTextFieldsStoredProcedure() : base("TextField_FetchAll") { }
    }

    public class FetchAllUsersStoredProcedure : StoredProcedure
    {
        public FetchAllUsersStoredProcedure() : base("User_FetchAll") { }
    }

    public class FetchAllWidgetsStoredProcedure : StoredProcedure
    {
        public FetchAllWidgetsStoredProcedure() : base("Widget_FetchAll") { }
    }

    public class FetchAllWidgetViewsStoredProcedure : StoredProcedure
    {
        /// <summary>
        /// WidgetView has a FetchAll class here but no Find class, so from this file only its full
        /// list can be requested.
        /// </summary>
        public FetchAllWidgetViewsStoredProcedure() : base("WidgetView_FetchAll") { }
    }
}
