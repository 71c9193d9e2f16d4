/*
 * Gives each entity its own insert-procedure type. Every class here derives from StoredProcedure
 * and only hands a fixed name to the protected base constructor, which stores it in ProcedureName.
 * The name is the entity followed by _Insert, so Address gives Address_Insert. Parameters stays
 * null after construction, and the caller fills it before passing the object to DataHelper, as
 * UserManager.InsertUser does with InsertUserStoredProcedure. With a separate type per entity, a
 * manager method's signature accepts only the insert procedure of its own entity.
 */
namespace DataAccessComponent.StoredProcedureManager.InsertProcedures
{
    // Each inserts one row and returns its new identity: <Entity>_Insert.

    public class InsertAddressStoredProcedure : StoredProcedure
    {
        /// <summary>
        /// The string is only stored and never checked against the database here. ProcedureName has
        /// a public setter, so a caller can still replace this name after construction.
        /// </summary>
        public InsertAddressStoredProcedure() : base("Address_Insert") { }
    }

    public class InsertAdminStoredProcedure : StoredProcedure
    {
        public InsertAdminStoredProcedure() : base("Admin_Insert") { }
    }

    public class InsertBlockListStoredProcedure : StoredProcedure
    {
        public InsertBlockListStoredProcedure() : base("BlockList_Insert") { }
    }

    public class InsertBooleanFieldStoredProcedure : StoredProcedure
    {
        public InsertBooleanFieldStoredProcedure() : base("BooleanField_Insert") { }
    }

    public class InsertCompanyStoredProcedure : StoredProcedure
    {
        public InsertCompanyStoredProcedure() : base("Company_Insert") { }
    }

    public class InsertCountryStoredProcedure : StoredProcedure
    {
        public InsertCountryStoredProcedure() : base("Country_Insert") { }
    }

    public class InsertDateFieldStoredProcedure : StoredProcedure
    {
        public InsertDateFieldStoredProcedure() : base("DateField_Insert") { }
    }

    public class InsertDecimalFieldStoredProcedure : StoredProcedure
    {
        public InsertDecimalFieldStoredProcedure() : base("DecimalField_Insert") { }
    }

    public class InsertEmailAccountStoredProcedure : StoredProcedure
    {
        public InsertEmailAccountStoredProcedure() : base("EmailAccount_Insert") { }
    }

    public class InsertGuidFieldStoredProcedure : StoredProcedure
    {
        public InsertGuidFieldStoredProcedure() : base("GuidField_Insert") { }
    }

    public class InsertIntegerFieldStoredProcedure : StoredProcedure
    {
        public InsertIntegerFieldStoredProcedure() : base("IntegerField_Insert") { }
    }

    public class InsertLoginStoredProcedure : StoredProcedure
    {
        public InsertLoginStoredProcedure() : base("Login_Insert") { }
    }

    public class InsertMoneyFieldStoredProcedure : StoredProcedure
    {
        public InsertMoneyFieldStoredProcedure() : base("MoneyField_Insert") { }
    }

    public class InsertOutBoxStoredProcedure : StoredProcedure
    {
        public InsertOutBoxStoredProcedure() : base("OutBox_Insert") { }
    }

    public class InsertPageStoredProcedure : StoredProcedure
    {
        public InsertPageStoredProcedure() : base("Page_Insert") { }
    }

    public class InsertRecordSetListStoredProcedure : StoredProcedure
    {
        public InsertRecordSetListStoredProcedure() : base("RecordSetList_Insert") { }
    }

    public class InsertRecordSetStoredProcedure : StoredProcedure
    {
        public InsertRecordSetStoredProcedure() : base("RecordSet_Insert") { }
    }

    public class InsertSiteStoredProcedure : StoredProcedure
    {
        public InsertSiteStoredProcedure() : base("Site_Insert") { }
    }

    public class InsertStateStoredProcedure : StoredProcedure
    {
        public InsertStateStoredProcedure() : base("State_Insert") { }
    }

    public class InsertSubscriberListDetailStoredProcedure : StoredProcedure
    {
        public InsertSubscriberListDetailStoredProcedure() : base("SubscriberListDetail_Insert") { }
    }

    public class InsertSubscriberListStoredProcedure : StoredProcedure
    {
        public InsertSubscriberListStoredProcedure() : base("SubscriberList_Insert") { }
    }

    public class InsertTextFieldStoredProcedure : StoredProcedure
    {
        public InsertTextFieldStoredProcedure() : base("TextField_Insert") { }
    }

    public class InsertUserStoredProcedure : StoredProcedure
    {
        /// <summary>
        /// UserManager.InsertUser hands this object to DataHelper.InsertRecord only when the
        /// connector is non-null and connected. Otherwise it returns -1 without running the
        /// procedure.
        /// </summary>
        public InsertUserStoredProcedure() : base("User_Insert") { }
    }

    public class InsertWidgetStoredProcedure : StoredProcedure
    {
        /// <summary>
        /// A new entity needs its own class in this pattern, named
        /// Insert&lt;Entity&gt;StoredProcedure and passing &lt;Entity&gt;_Insert. The base
        /// constructor is protected, so StoredProcedure cannot be created directly with a name
        /// outside a derived class.
        /// </summary>
        public InsertWidgetStoredProcedure() : base("Widget_Insert") { }
    }
}
