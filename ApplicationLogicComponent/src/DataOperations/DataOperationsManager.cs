namespace ApplicationLogicComponent.DataOperations
{
	/// <summary>
	/// Manage all DataOperations objects.
	/// </summary>
	public class DataOperationsManager
	{
		private DataAccessComponent.DataManager.DataManager dataManager;

		private SystemMethods systemMethods;
		private AddressMethods addressMethods;
		private AdminMethods adminMethods;
		private BlockListMethods blocklistMethods;
		private BooleanFieldMethods booleanfieldMethods;
		private CompanyMethods companyMethods;
		private CountryMethods countryMethods;
		private DateFieldMethods datefieldMethods;
		private DecimalFieldMethods decimalfieldMethods;
		private EmailAccountMethods emailaccountMethods;
		private GuidFieldMethods guidfieldMethods;
		private IntegerFieldMethods integerfieldMethods;
		private LoginMethods loginMethods;
		private MoneyFieldMethods moneyfieldMethods;
		private OutBoxMethods outboxMethods;
		private PageMethods pageMethods;
		private RecordSetMethods recordsetMethods;
		private RecordSetListMethods recordsetlistMethods;
		private SiteMethods siteMethods;
		private StateMethods stateMethods;
		private SubscriberListMethods subscriberlistMethods;
		private SubscriberListDetailMethods subscriberlistdetailMethods;
		private TextFieldMethods textfieldMethods;
		private UserMethods userMethods;
		private WidgetMethods widgetMethods;
		private WidgetViewMethods widgetviewMethods;

		/// <summary>
		/// Parameterized Construcor accepts a DataManager object.
		/// </summary>
		/// <param name="dataManagerArg">The DataManager object.</param>
		public DataOperationsManager(DataAccessComponent.DataManager.DataManager dataManagerArg)
		{	   
			DataManager = dataManagerArg;
			// Init must run after DataManager is assigned, since every helper except SystemMethods
			// captures the DataManager value at construction.
			Init();
		}

		/// <summary>
		/// Instantiates the child classes.
		/// </summary>
		private void Init()
		{
			// SystemMethods is the only helper built without the DataManager.
			SystemMethods = new SystemMethods();
			AddressMethods = new AddressMethods(DataManager);
			AdminMethods = new AdminMethods(DataManager);
			BlockListMethods = new BlockListMethods(DataManager);
			BooleanFieldMethods = new BooleanFieldMethods(DataManager);
			CompanyMethods = new CompanyMethods(DataManager);
			CountryMethods = new CountryMethods(DataManager);
			DateFieldMethods = new DateFieldMethods(DataManager);
			DecimalFieldMethods = new DecimalFieldMethods(DataManager);
			EmailAccountMethods = new EmailAccountMethods(DataManager);
			GuidFieldMethods = new GuidFieldMethods(DataManager);
			IntegerFieldMethods = new IntegerFieldMethods(DataManager);
			LoginMethods = new LoginMethods(DataManager);
			MoneyFieldMethods = new MoneyFieldMethods(DataManager);
			// Each helper keeps its own reference; reassigning DataManager later does not update
			// helpers already built, and a null DataManager here is stored in all of them
			// unchecked.
			OutBoxMethods = new OutBoxMethods(DataManager);
			PageMethods = new PageMethods(DataManager);
			RecordSetMethods = new RecordSetMethods(DataManager);
			RecordSetListMethods = new RecordSetListMethods(DataManager);
			SiteMethods = new SiteMethods(DataManager);
			StateMethods = new StateMethods(DataManager);
			SubscriberListMethods = new SubscriberListMethods(DataManager);
			SubscriberListDetailMethods = new SubscriberListDetailMethods(DataManager);
			TextFieldMethods = new TextFieldMethods(DataManager);
			UserMethods = new UserMethods(DataManager);
			WidgetMethods = new WidgetMethods(DataManager);
			WidgetViewMethods = new WidgetViewMethods(DataManager);
		}

		#region ============= P R O P E R T I E S =============
		/// <summary>
		/// Gets or sets the DataManager object.
		/// </summary>
		public DataAccessComponent.DataManager.DataManager DataManager
		{
			// Setting this property alone does not rebuild the helpers; only the constructor runs
			// Init.
			set
			{
				dataManager = value;
			}
			get
			{
				return dataManager;
			}
		}

		/// <summary>
		/// Gets or sets the SystemMethods object.
		/// </summary>
		public SystemMethods SystemMethods
		{
			set
			{
				systemMethods = value;
			}
			get
			{
				return systemMethods;
			}
		}

		/// <summary>
		/// Gets or sets the AddressMethods object.
		/// </summary>
		public AddressMethods AddressMethods
		{
			set
			{
				addressMethods = value;
			}
			get
			{
				return addressMethods;
			}
		}

		/// <summary>
		/// Gets or sets the AdminMethods object.
		/// </summary>
		public AdminMethods AdminMethods
		{
			set
			{
				adminMethods = value;
			}
			get
			{
				return adminMethods;
			}
		}

		/// <summary>
		/// Gets or sets the BlockListMethods object.
		/// </summary>
		public BlockListMethods BlockListMethods
		{
			set
			{
				blocklistMethods = value;
			}
			get
			{
				return blocklistMethods;
			}
		}

		/// <summary>
		/// Gets or sets the BooleanFieldMethods object.
		/// </summary>
		public BooleanFieldMethods BooleanFieldMethods
		{
			set
			{
				booleanfieldMethods = value;
			}
			get
			{
				return booleanfieldMethods;
			}
		}

		/// <summary>
		/// Gets or sets the CompanyMethods object.
		/// </summary>
		public CompanyMethods CompanyMethods
		{
			set
			{
				companyMethods = value;
			}
			get
			{
				return companyMethods;
			}
		}

		/// <summary>
		/// Gets or sets the CountryMethods object.
		/// </summary>
		public CountryMethods CountryMethods
		{
			set
			{
				countryMethods = value;
			}
			get
			{
				return countryMethods;
			}
		}

		/// <summary>
		/// Gets or sets the DateFieldMethods object.
		/// </summary>
		public DateFieldMethods DateFieldMethods
		{
			set
			{
				datefieldMethods = value;
			}
			get
			{
				return datefieldMethods;
			}
		}

		/// <summary>
		/// Gets or sets the DecimalFieldMethods object.
		/// </summary>
		public DecimalFieldMethods DecimalFieldMethods
		{
			set
			{
				decimalfieldMethods = value;
			}
			get
			{
				return decimalfieldMethods;
			}
		}

		/// <summary>
		/// Gets or sets the EmailAccountMethods object.
		/// </summary>
		public EmailAccountMethods EmailAccountMethods
		{
			set
			{
				emailaccountMethods = value;
			}
			get
			{
				return emailaccountMethods;
			}
		}

		/// <summary>
		/// Gets or sets the GuidFieldMethods object.
		/// </summary>
		public GuidFieldMethods GuidFieldMethods
		{
			set
			{
				guidfieldMethods = value;
			}
			get
			{
				return guidfieldMethods;
			}
		}

		/// <summary>
		/// Gets or sets the IntegerFieldMethods object.
		/// </summary>
		public IntegerFieldMethods IntegerFieldMethods
		{
			set
			{
				integerfieldMethods = value;
			}
			get
			{
				return integerfieldMethods;
			}
		}

		/// <summary>
		/// Gets or sets the LoginMethods object.
		/// </summary>
		public LoginMethods LoginMethods
		{
			set
			{
				loginMethods = value;
			}
			get
			{
				return loginMethods;
			}
		}

		/// <summary>
		/// Gets or sets the MoneyFieldMethods object.
		/// </summary>
		public MoneyFieldMethods MoneyFieldMethods
		{
			set
			{
				moneyfieldMethods = value;
			}
			get
			{
				return moneyfieldMethods;
			}
		}

		/// <summary>
		/// Gets or sets the OutBoxMethods object.
		/// </summary>
		public OutBoxMethods OutBoxMethods
		{
			set
			{
				outboxMethods = value;
			}
			get
			{
				return outboxMethods;
			}
		}

		/// <summary>
		/// Gets or sets the PageMethods object.
		/// </summary>
		public PageMethods PageMethods
		{
			set
			{
				pageMethods = value;
			}
			get
			{
				return pageMethods;
			}
		}

		/// <summary>
		/// Gets or sets the RecordSetMethods object.
		/// </summary>
		public RecordSetMethods RecordSetMethods
		{
			set
			{
				recordsetMethods = value;
			}
			get
			{
				return recordsetMethods;
			}
		}

		/// <summary>
		/// Gets or sets the RecordSetListMethods object.
		/// </summary>
		public RecordSetListMethods RecordSetListMethods
		{
			set
			{
				recordsetlistMethods = value;
			}
			get
			{
				return recordsetlistMethods;
			}
		}

		/// <summary>
		/// Gets or sets the SiteMethods object.
		/// </summary>
		public SiteMethods SiteMethods
		{
			set
			{
				siteMethods = value;
			}
			get
			{
				return siteMethods;
			}
		}

		/// <summary>
		/// Gets or sets the StateMethods object.
		/// </summary>
		public StateMethods StateMethods
		{
			set
			{
				stateMethods = value;
			}
			get
			{
				return stateMethods;
			}
		}

		/// <summary>
		/// Gets or sets the SubscriberListMethods object.
		/// </summary>
		public SubscriberListMethods SubscriberListMethods
		{
			set
			{
				subscriberlistMethods = value;
			}
			get
			{
				return subscriberlistMethods;
			}
		}

		/// <summary>
		/// Gets or sets the SubscriberListDetailMethods object.
		/// </summary>
		public SubscriberListDetailMethods SubscriberListDetailMethods
		{
			set
			{
				subscriberlistdetailMethods = value;
			}
			get
			{
				return subscriberlistdetailMethods;
			}
		}

		/// <summary>
		/// Gets or sets the TextFieldMethods object.
		/// </summary>
		public TextFieldMethods TextFieldMethods
		{
			set
			{
				textfieldMethods = value;
			}
			get
			{
				return textfieldMethods;
			}
		}

		/// <summary>
		/// Gets or sets the UserMethods object.
		/// </summary>
		public UserMethods UserMethods
		{
			set
			{
				userMethods = value;
			}
			get
			{
				return userMethods;
			}
		}

		/// <summary>
		/// Gets or sets the WidgetMethods object.
		/// </summary>
		public WidgetMethods WidgetMethods
		{
			set
			{
				widgetMethods = value;
			}
			get
			{
				return widgetMethods;
			}
		}

		/// <summary>
		/// Gets or sets the WidgetViewMethods object.
		/// </summary>
		public WidgetViewMethods WidgetViewMethods
		{
			set
			{
				widgetviewMethods = value;
			}
			get
			{
				return widgetviewMethods;
			}
		}

		#endregion
	}
}
