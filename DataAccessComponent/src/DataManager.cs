/*
 * Builds and holds one data connector plus one manager object per kind of stored data, so callers
 * can reach every data operation through a single DataManager instance. The constructor runs Init,
 * which creates the connector first and then each manager, handing every manager a reference back
 * to this DataManager. All of these objects are exposed as read-write properties over private
 * fields, and those fields are the only state the class keeps. Nothing here is static, so each new
 * DataManager gets its own connector and its own set of managers, shared with no other instance.
 */
namespace DataAccessComponent.DataManager
{
    public class DataManager
    {
        /// <summary>
        /// Filled before any manager is created; see Init for why that order matters.
        /// </summary>
        private DataConnector dataConnector;
        /// <summary>
        /// This field and the manager fields below stay null until Init assigns them.
        /// </summary>
        private AddressManager addressManager;
        private AdminManager adminManager;
        private BlockListManager blocklistManager;
        private BooleanFieldManager booleanfieldManager;
        private CompanyManager companyManager;
        private CountryManager countryManager;
        private DateFieldManager datefieldManager;
        private DecimalFieldManager decimalfieldManager;
        private EmailAccountManager emailaccountManager;
        private GuidFieldManager guidfieldManager;
        private IntegerFieldManager integerfieldManager;
        private LoginManager loginManager;
        private MoneyFieldManager moneyfieldManager;
        private OutBoxManager outboxManager;
        private PageManager pageManager;
        private RecordSetManager recordsetManager;
        private RecordSetListManager recordsetlistManager;
        private SiteManager siteManager;
        private StateManager stateManager;
        private SubscriberListManager subscriberlistManager;
        private SubscriberListDetailManager subscriberlistdetailManager;
        private TextFieldManager textfieldManager;
        private UserManager userManager;
        private WidgetManager widgetManager;
        private WidgetViewManager widgetviewManager;        

        /// <summary>
        /// All setup is delegated to Init, so a DataManager is fully populated as soon as the
        /// constructor returns.
        /// </summary>
        public DataManager()
        {
            this.Init();
        }

        /// <summary>
        /// Assigns through the public properties rather than the fields, so construction goes
        /// through the same setters outside callers use. Managers are built one at a time in list
        /// order, so a manager constructor that reads the property of a manager further down the
        /// list would still get null.
        /// </summary>
        private void Init()
        {
            // Created first so the connector is already reachable through this DataManager while
            // each manager below is being constructed.
            DataConnector = new DataConnector();
            // Each manager is passed the owning DataManager, which gives it access to the
            // connector and to the sibling managers through these properties.
            AddressManager = new AddressManager(this);
            AdminManager = new AdminManager(this);
            BlockListManager = new BlockListManager(this);
            BooleanFieldManager = new BooleanFieldManager(this);
            CompanyManager = new CompanyManager(this);
            CountryManager = new CountryManager(this);
            DateFieldManager = new DateFieldManager(this);
            DecimalFieldManager = new DecimalFieldManager(this);
            EmailAccountManager = new EmailAccountManager(this);
            GuidFieldManager = new GuidFieldManager(this);
            IntegerFieldManager = new IntegerFieldManager(this);
            LoginManager = new LoginManager(this);
            MoneyFieldManager = new MoneyFieldManager(this);
            OutBoxManager = new OutBoxManager(this);
            PageManager = new PageManager(this);
            RecordSetManager = new RecordSetManager(this);
            RecordSetListManager = new RecordSetListManager(this);
            SiteManager = new SiteManager(this);
            StateManager = new StateManager(this);
            SubscriberListManager = new SubscriberListManager(this);
            SubscriberListDetailManager = new SubscriberListDetailManager(this);
            TextFieldManager = new TextFieldManager(this);
            UserManager = new UserManager(this);
            WidgetManager = new WidgetManager(this);
            // Last one created; after this line every property returns a non-null object until a
            // caller sets one to something else.
            WidgetViewManager = new WidgetViewManager(this);
        }

        /// <summary>
        /// The public setter lets a caller replace the connector after construction. Only this
        /// field changes; the managers created in Init are not rebuilt.
        /// </summary>
        public DataConnector DataConnector
        { 
            get { return dataConnector; } 
            set { dataConnector = value; }
        }

        /// <summary>
        /// Every property from here to the end follows one pattern: the getter returns the private
        /// field and the setter overwrites it with no checks, so null is accepted.
        /// </summary>
        public AddressManager AddressManager
        {
            get { return addressManager; }
            set { addressManager = value; }
        }

        public AdminManager AdminManager
        {
            get { return adminManager; }
            set { adminManager = value; }
        }

        public BlockListManager BlockListManager
        {
            get { return blocklistManager; }
            set { blocklistManager = value; }
        }

        public BooleanFieldManager BooleanFieldManager
        {
            get { return booleanfieldManager; }
            set { booleanfieldManager = value; }
        }

        public CompanyManager CompanyManager
        {
            get { return companyManager; }
            set { companyManager = value; }
        }

        public CountryManager CountryManager
        {
            get { return countryManager; }
            set { countryManager = value; }
        }

        public DateFieldManager DateFieldManager
        {
            get { return datefieldManager; }
            set { datefieldManager = value; }
        }

        public DecimalFieldManager DecimalFieldManager
        {
            get { return decimalfieldManager; }
            set { decimalfieldManager = value; }
        }

        public EmailAccountManager EmailAccountManager
        {
            get { return emailaccountManager; }
            set { emailaccountManager = value; }
        }

        public GuidFieldManager GuidFieldManager
        {
            get { return guidfieldManager; }
            set { guidfieldManager = value; }
        }

        public IntegerFieldManager IntegerFieldManager
        {
            get { return integerfieldManager; }
            set { integerfieldManager = value; }
        }

        public LoginManager LoginManager
        {
            get { return loginManager; }
            set { loginManager = value; }
        }

        public MoneyFieldManager MoneyFieldManager
        {
            get { return moneyfieldManager; }
            set { moneyfieldManager = value; }
        }

        public OutBoxManager OutBoxManager
        {
            get { return outboxManager; }
            set { outboxManager = value; }
        }

        public PageManager PageManager
        {
            get { return pageManager; }
            set { pageManager = value; }
        }

        public RecordSetManager RecordSetManager
        {
            get { return recordsetManager; }
            set { recordsetManager = value; }
        }

        public RecordSetListManager RecordSetListManager
        {
            get { return recordsetlistManager; }
            set { recordsetlistManager = value; }
        }

        public SiteManager SiteManager
        {
            get { return siteManager; }
            set { siteManager = value; }
        }

        public StateManager StateManager
        {
            get { return stateManager; }
            set { stateManager = value; }
        }

        /// <summary>
        /// Holds its own instance, separate from the SubscriberListDetailManager below.
        /// </summary>
        public SubscriberListManager SubscriberListManager
        {
            get { return subscriberlistManager; }
            set { subscriberlistManager = value; }
        }
        /// <summary>
        /// Has its own field and its own instance, created right after SubscriberListManager in
        /// Init.
        /// </summary>
        public SubscriberListDetailManager SubscriberListDetailManager
        {
            get { return subscriberlistdetailManager; }
            set { subscriberlistdetailManager = value; }
        }

        public TextFieldManager TextFieldManager
        {
            get { return textfieldManager; }
            set { textfieldManager = value; }
        }

        public UserManager UserManager
        {
            get { return userManager; }
            set { userManager = value; }
        }

        public WidgetManager WidgetManager
        {
            get { return widgetManager; }
            set { widgetManager = value; }
        }

        /// <summary>
        /// Last property in the list. Adding another manager needs a field, a line in Init and a
        /// property written like this one.
        /// </summary>
        public WidgetViewManager WidgetViewManager
        {
            get { return widgetviewManager; }
            set { widgetviewManager = value; }
        }
    }
}
