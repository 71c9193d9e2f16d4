/*
 * Names the delete procedures that the entity managers hand to DataHelper.DeleteRecord, one class
 * per entity, each fixing only the name it passes to the StoredProcedure base. DeleteRecord runs
 * the procedure with ExecuteScalar and returns true only when the first value selected parses as
 * an integer above zero. A procedure that selects nothing, DBNull or 0 therefore yields false.
 * When the connector is null or not connected, the managers return false without running the
 * procedure.
 */
namespace DataAccessComponent.StoredProcedureManager.DeleteProcedures
{
    // Each deletes one row by its key: <Entity>_Delete.

    public class DeleteAddressStoredProcedure : StoredProcedure
    {
        /// <summary>
        /// The name must match the database procedure exactly. A wrong name fails only when
        /// SqlHelper runs it, and DataHelper lets that exception through to its caller.
        /// </summary>
        public DeleteAddressStoredProcedure() : base("Address_Delete") { }
    }

    public class DeleteAdminStoredProcedure : StoredProcedure
    {
        /// <summary>
        /// AdminManager.DeleteAdmin runs this one: a selected value of 1 gives true, while 0 or no
        /// value at all gives false.
        /// </summary>
        public DeleteAdminStoredProcedure() : base("Admin_Delete") { }
    }

    public class DeleteBlockListStoredProcedure : StoredProcedure
    {
        public DeleteBlockListStoredProcedure() : base("BlockList_Delete") { }
    }

    public class DeleteBooleanFieldStoredProcedure : StoredProcedure
    {
        public DeleteBooleanFieldStoredProcedure() : base("BooleanField_Delete") { }
    }

    public class DeleteCompanyStoredProcedure : StoredProcedure
    {
        public DeleteCompanyStoredProcedure() : base("Company_Delete") { }
    }

    public class DeleteCountryStoredProcedure : StoredProcedure
    {
        public DeleteCountryStoredProcedure() : base("Country_Delete") { }
    }

    public class DeleteDateFieldStoredProcedure : StoredProcedure
    {
        public DeleteDateFieldStoredProcedure() : base("DateField_Delete") { }
    }

    public class DeleteDecimalFieldStoredProcedure : StoredProcedure
    {
        public DeleteDecimalFieldStoredProcedure() : base("DecimalField_Delete") { }
    }

    public class DeleteEmailAccountStoredProcedure : StoredProcedure
    {
        public DeleteEmailAccountStoredProcedure() : base("EmailAccount_Delete") { }
    }

    public class DeleteGuidFieldStoredProcedure : StoredProcedure
    {
        public DeleteGuidFieldStoredProcedure() : base("GuidField_Delete") { }
    }

    public class DeleteIntegerFieldStoredProcedure : StoredProcedure
    {
        public DeleteIntegerFieldStoredProcedure() : base("IntegerField_Delete") { }
    }

    public class DeleteLoginStoredProcedure : StoredProcedure
    {
        public DeleteLoginStoredProcedure() : base("Login_Delete") { }
    }

    public class DeleteMoneyFieldStoredProcedure : StoredProcedure
    {
        public DeleteMoneyFieldStoredProcedure() : base("MoneyField_Delete") { }
    }

    public class DeleteOutBoxStoredProcedure : StoredProcedure
    {
        public DeleteOutBoxStoredProcedure() : base("OutBox_Delete") { }
    }

    public class DeletePageStoredProcedure : StoredProcedure
    {
        public DeletePageStoredProcedure() : base("Page_Delete") { }
    }

    public class DeleteRecordSetListStoredProcedure : StoredProcedure
    {
        public DeleteRecordSetListStoredProcedure() : base("RecordSetList_Delete") { }
    }

    public class DeleteRecordSetStoredProcedure : StoredProcedure
    {
        public DeleteRecordSetStoredProcedure() : base("RecordSet_Delete") { }
    }

    public class DeleteSiteStoredProcedure : StoredProcedure
    {
        /// <summary>
        /// SiteManager.DeleteSite takes this class, and its result follows the same count rule as
        /// every delete here.
        /// </summary>
        public DeleteSiteStoredProcedure() : base("Site_Delete") { }
    }

    public class DeleteStateStoredProcedure : StoredProcedure
    {
        /// <summary>
        /// StateManager.StateManager's DeleteState takes this class and returns false before
        /// running it when the connector is null or not connected.
        /// </summary>
        public DeleteStateStoredProcedure() : base("State_Delete") { }
    }

    public class DeleteSubscriberListDetailStoredProcedure : StoredProcedure
    {
        public DeleteSubscriberListDetailStoredProcedure() : base("SubscriberListDetail_Delete") { }
    }

    public class DeleteSubscriberListStoredProcedure : StoredProcedure
    {
        public DeleteSubscriberListStoredProcedure() : base("SubscriberList_Delete") { }
    }

    public class DeleteTextFieldStoredProcedure : StoredProcedure
    {
        public DeleteTextFieldStoredProcedure() : base("TextField_Delete") { }
    }

    public class DeleteUserStoredProcedure : StoredProcedure
    {
        public DeleteUserStoredProcedure() : base("User_Delete") { }
    }

    public class DeleteWidgetStoredProcedure : StoredProcedure
    {
        /// <summary>
        /// Adding an entity means one more subclass here, passing its own &lt;Entity&gt;_Delete
        /// name, with nothing else in this file to change.
        /// </summary>
        public DeleteWidgetStoredProcedure() : base("Widget_Delete") { }
    }
}
