/*
 * Gives each entity its own update-procedure type, built the same way as the insert classes. Each
 * derives from StoredProcedure and passes a fixed name, the entity followed by _UpdateAll, to the
 * protected base constructor, so User gives User_UpdateAll. Nothing else is set, so Parameters is
 * null until the caller assigns its SqlParameter array before handing the object to DataHelper.
 * The entities listed here match the insert namespace one for one, so each name pairs an insert
 * class with an update class.
 */
namespace DataAccessComponent.StoredProcedureManager.UpdateProcedures
{
    // Each updates every column of one row by its key: <Entity>_UpdateAll.

    public class UpdateAddressStoredProcedure : StoredProcedure
    {
        /// <summary>
        /// UpdateAddressStoredProcedure and InsertAddressStoredProcedure are distinct types.
        /// Passing one where a method expects the other fails at compile time, even though both
        /// carry only a name and parameters.
        /// </summary>
        public UpdateAddressStoredProcedure() : base("Address_UpdateAll") { }
    }

    public class UpdateAdminStoredProcedure : StoredProcedure
    {
        public UpdateAdminStoredProcedure() : base("Admin_UpdateAll") { }
    }

    public class UpdateBlockListStoredProcedure : StoredProcedure
    {
        public UpdateBlockListStoredProcedure() : base("BlockList_UpdateAll") { }
    }

    public class UpdateBooleanFieldStoredProcedure : StoredProcedure
    {
        public UpdateBooleanFieldStoredProcedure() : base("BooleanField_UpdateAll") { }
    }

    public class UpdateCompanyStoredProcedure : StoredProcedure
    {
        public UpdateCompanyStoredProcedure() : base("Company_UpdateAll") { }
    }

    public class UpdateCountryStoredProcedure : StoredProcedure
    {
        public UpdateCountryStoredProcedure() : base("Country_UpdateAll") { }
    }

    public class UpdateDateFieldStoredProcedure : StoredProcedure
    {
        public UpdateDateFieldStoredProcedure() : base("DateField_UpdateAll") { }
    }

    public class UpdateDecimalFieldStoredProcedure : StoredProcedure
    {
        public UpdateDecimalFieldStoredProcedure() : base("DecimalField_UpdateAll") { }
    }

    public class UpdateEmailAccountStoredProcedure : StoredProcedure
    {
        public UpdateEmailAccountStoredProcedure() : base("EmailAccount_UpdateAll") { }
    }

    public class UpdateGuidFieldStoredProcedure : StoredProcedure
    {
        public UpdateGuidFieldStoredProcedure() : base("GuidField_UpdateAll") { }
    }

    public class UpdateIntegerFieldStoredProcedure : StoredProcedure
    {
        public UpdateIntegerFieldStoredProcedure() : base("IntegerField_UpdateAll") { }
    }

    public class UpdateLoginStoredProcedure : StoredProcedure
    {
        public UpdateLoginStoredProcedure() : base("Login_UpdateAll") { }
    }

    public class UpdateMoneyFieldStoredProcedure : StoredProcedure
    {
        public UpdateMoneyFieldStoredProcedure() : base("MoneyField_UpdateAll") { }
    }

    public class UpdateOutBoxStoredProcedure : StoredProcedure
    {
        public UpdateOutBoxStoredProcedure() : base("OutBox_UpdateAll") { }
    }

    public class UpdatePageStoredProcedure : StoredProcedure
    {
        public UpdatePageStoredProcedure() : base("Page_UpdateAll") { }
    }

    public class UpdateRecordSetListStoredProcedure : StoredProcedure
    {
        public UpdateRecordSetListStoredProcedure() : base("RecordSetList_UpdateAll") { }
    }

    public class UpdateRecordSetStoredProcedure : StoredProcedure
    {
        public UpdateRecordSetStoredProcedure() : base("RecordSet_UpdateAll") { }
    }

    public class UpdateSiteStoredProcedure : StoredProcedure
    {
        public UpdateSiteStoredProcedure() : base("Site_UpdateAll") { }
    }

    public class UpdateStateStoredProcedure : StoredProcedure
    {
        public UpdateStateStoredProcedure() : base("State_UpdateAll") { }
    }

    public class UpdateSubscriberListDetailStoredProcedure : StoredProcedure
    {
        public UpdateSubscriberListDetailStoredProcedure() : base("SubscriberListDetail_UpdateAll") { }
    }

    public class UpdateSubscriberListStoredProcedure : StoredProcedure
    {
        public UpdateSubscriberListStoredProcedure() : base("SubscriberList_UpdateAll") { }
    }

    public class UpdateTextFieldStoredProcedure : StoredProcedure
    {
        public UpdateTextFieldStoredProcedure() : base("TextField_UpdateAll") { }
    }

    public class UpdateUserStoredProcedure : StoredProcedure
    {
        /// <summary>
        /// UserManager.UpdateUser runs this through DataHelper.UpdateRecord only with a non-null,
        /// connected connector and otherwise returns false. A false result can therefore mean
        /// either no connection or whatever UpdateRecord reports.
        /// </summary>
        public UpdateUserStoredProcedure() : base("User_UpdateAll") { }
    }

    public class UpdateWidgetStoredProcedure : StoredProcedure
    {
        /// <summary>
        /// Nothing in this code ties the literal to an actual procedure. Renaming a procedure in
        /// the database means editing this string and its _Insert counterpart by hand.
        /// </summary>
        public UpdateWidgetStoredProcedure() : base("Widget_UpdateAll") { }
    }
}
