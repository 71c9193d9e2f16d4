/*
 * Builds one controller for each of 25 business-object types and exposes each through a property,
 * so callers reach every data operation from a single object. The constructor first stores the
 * error handler and application controller, then calls Init, which passes those same two
 * references to every controller's constructor. Controllers are created once, during construction;
 * the properties only return or replace the stored instances. Controllers that keep the two
 * references in their own fields at construction, as BlockListController, BooleanFieldController
 * and CompanyController do, are not affected by later changes to AppController or ErrorProcessor
 * on this manager.
 */
using ObjectLibrary;
using ObjectLibrary.BusinessObjects;
using ApplicationLogicComponent.DataOperations;

namespace ApplicationLogicComponent.Controllers
{
    /// <summary>
    /// Holds no logic beyond construction. Every operation is carried out by the individual
    /// controllers it exposes.
    /// </summary>
    public class ControllerManager
    {
        #region Variables
        /// <summary>
        /// Passed unchanged to every controller Init creates, so all of them share one handler
        /// instance.
        /// </summary>
        ApplicationLogicComponent.Logging.ErrorHandler errorProcessor;
        /// <summary>
        /// Shared in the same way. Every controller Init builds receives this one reference.
        /// </summary>
        ApplicationController appController;

        /// <summary>
        /// Each field backs the property with the capitalized name, for example blocklistController
        /// behind BlockListController. All of them are null until Init runs.
        /// </summary>
        AddressController addressController;
        AdminController adminController;
        BlockListController blocklistController;
        BooleanFieldController booleanfieldController;
        CompanyController companyController;
        CountryController countryController;
        DateFieldController datefieldController;
        DecimalFieldController decimalfieldController;
        EmailAccountController emailaccountController;
        GuidFieldController guidfieldController;
        IntegerFieldController integerfieldController;
        LoginController loginController;
        MoneyFieldController moneyfieldController;
        OutBoxController outboxController;
        PageController pageController;
        RecordSetController recordsetController;
        RecordSetListController recordsetlistController;
        SiteController siteController;
        StateController stateController;
        SubscriberListController subscriberlistController;
        SubscriberListDetailController subscriberlistdetailController;
        TextFieldController textfieldController;
        UserController userController;
        WidgetController widgetController;
        WidgetViewController widgetviewController;
        #endregion

        #region Constructors
        /// <summary>
        /// A null argument is accepted and passed on to every controller as is. No check is made
        /// here.
        /// </summary>
        public ControllerManager(Logging.ErrorHandler errorProcessorArg, ApplicationController appControllerArg)
        {
            // Both assignments must come before Init, which reads these properties; calling Init
            // first would give every controller null references.
            ErrorProcessor = errorProcessorArg;
            AppController = appControllerArg;

            this.Init();
        }

        /// <summary>
        /// Private and called only from the constructor. Calling it again would replace every
        /// controller with a new instance, dropping any controllers set through the properties.
        /// </summary>
        void Init()
        {
            // Each controller receives the same two references from the properties. Nothing is
            // passed from one controller to another.
            this.AddressController = new AddressController(ErrorProcessor, AppController);
            this.AdminController = new AdminController(ErrorProcessor, AppController);
            this.BlockListController = new BlockListController(ErrorProcessor, AppController);
            this.BooleanFieldController = new BooleanFieldController(ErrorProcessor, AppController);
            this.CompanyController = new CompanyController(ErrorProcessor, AppController);
            this.CountryController = new CountryController(ErrorProcessor, AppController);
            this.DateFieldController = new DateFieldController(ErrorProcessor, AppController);
            this.DecimalFieldController = new DecimalFieldController(ErrorProcessor, AppController);
            this.EmailAccountController = new EmailAccountController(ErrorProcessor, AppController);
            this.GuidFieldController = new GuidFieldController(ErrorProcessor, AppController);
            this.IntegerFieldController = new IntegerFieldController(ErrorProcessor, AppController);
            this.LoginController = new LoginController(ErrorProcessor, AppController);
            this.MoneyFieldController = new MoneyFieldController(ErrorProcessor, AppController);
            this.OutBoxController = new OutBoxController(ErrorProcessor, AppController);
            this.PageController = new PageController(ErrorProcessor, AppController);
            this.RecordSetController = new RecordSetController(ErrorProcessor, AppController);
            this.RecordSetListController = new RecordSetListController(ErrorProcessor, AppController);
            this.SiteController = new SiteController(ErrorProcessor, AppController);
            this.StateController = new StateController(ErrorProcessor, AppController);
            this.SubscriberListController = new SubscriberListController(ErrorProcessor, AppController);
            this.SubscriberListDetailController = new SubscriberListDetailController(ErrorProcessor, AppController);
            this.TextFieldController = new TextFieldController(ErrorProcessor, AppController);
            this.UserController = new UserController(ErrorProcessor, AppController);
            this.WidgetController = new WidgetController(ErrorProcessor, AppController);
            // After this line all 25 controller properties are non-null, unless a setter later
            // replaces one with null.
            this.WidgetViewController = new WidgetViewController(ErrorProcessor, AppController);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Replacing this after construction changes only what the manager reports. Controllers
        /// already built keep whatever reference they stored.
        /// </summary>
        public ApplicationController AppController
        {
            get { return appController; }
            set { appController = value; }
        }
        /// <summary>
        /// Like AppController, this is read by Init only at construction, so a later change does
        /// not reach the existing controllers.
        /// </summary>
        public ApplicationLogicComponent.Logging.ErrorHandler ErrorProcessor
        {
            get { return errorProcessor; }
            set { errorProcessor = value; }
        }
        /// <summary>
        /// A setter on each controller property lets one controller be swapped, for example for one
        /// built with other arguments, without rebuilding the rest.
        /// </summary>
        public AddressController AddressController
        {
            get { return addressController; }
            set { addressController = value; }
        }
        public AdminController AdminController
        {
            get { return adminController; }
            set { adminController = value; }
        }
        /// <summary>
        /// Returns the instance from Init unless it has been replaced. Repeated reads return the
        /// same object rather than a new one.
        /// </summary>
        public BlockListController BlockListController
        {
            get { return blocklistController; }
            set { blocklistController = value; }
        }
        /// <summary>
        /// The stored instance is shared by every caller of this property, so a replacement is seen
        /// by all of them.
        /// </summary>
        public BooleanFieldController BooleanFieldController
        {
            get { return booleanfieldController; }
            set { booleanfieldController = value; }
        }
        /// <summary>
        /// Setting this to null makes the next reader get null. Nothing here recreates the
        /// controller.
        /// </summary>
        public CompanyController CompanyController
        {
            get { return companyController; }
            set { companyController = value; }
        }
        public CountryController CountryController
        {
            get { return countryController; }
            set { countryController = value; }
        }
        public DateFieldController DateFieldController
        {
            get { return datefieldController; }
            set { datefieldController = value; }
        }
        public DecimalFieldController DecimalFieldController
        {
            get { return decimalfieldController; }
            set { decimalfieldController = value; }
        }
        public EmailAccountController EmailAccountController
        {
            get { return emailaccountController; }
            set { emailaccountController = value; }
        }
        public GuidFieldController GuidFieldController
        {
            get { return guidfieldController; }
            set { guidfieldController = value; }
        }
        public IntegerFieldController IntegerFieldController
        {
            get { return integerfieldController; }
            set { integerfieldController = value; }
        }
        public LoginController LoginController
        {
            get { return loginController; }
            set { loginController = value; }
        }
        public MoneyFieldController MoneyFieldController
        {
            get { return moneyfieldController; }
            set { moneyfieldController = value; }
        }
        public OutBoxController OutBoxController
        {
            get { return outboxController; }
            set { outboxController = value; }
        }
        public PageController PageController
        {
            get { return pageController; }
            set { pageController = value; }
        }
        /// <summary>
        /// RecordSetController and RecordSetListController are separate instances with separate
        /// fields, so replacing one does not affect the other.
        /// </summary>
        public RecordSetController RecordSetController
        {
            get { return recordsetController; }
            set { recordsetController = value; }
        }
        public RecordSetListController RecordSetListController
        {
            get { return recordsetlistController; }
            set { recordsetlistController = value; }
        }
        public SiteController SiteController
        {
            get { return siteController; }
            set { siteController = value; }
        }
        public StateController StateController
        {
            get { return stateController; }
            set { stateController = value; }
        }
        public SubscriberListController SubscriberListController
        {
            get { return subscriberlistController; }
            set { subscriberlistController = value; }
        }
        /// <summary>
        /// SubscriberListDetailController is stored apart from SubscriberListController, and each
        /// can be replaced on its own.
        /// </summary>
        public SubscriberListDetailController SubscriberListDetailController
        {
            get { return subscriberlistdetailController; }
            set { subscriberlistdetailController = value; }
        }
        public TextFieldController TextFieldController
        {
            get { return textfieldController; }
            set { textfieldController = value; }
        }
        public UserController UserController
        {
            get { return userController; }
            set { userController = value; }
        }
        public WidgetController WidgetController
        {
            get { return widgetController; }
            set { widgetController = value; }
        }
        /// <summary>
        /// Last of the 25 controller properties. Each follows the same get/set pattern with no
        /// validation or lazy creation.
        /// </summary>
        public WidgetViewController WidgetViewController
        {
            get { return widgetviewController; }
            set { widgetviewController = value; }
        }
        #endregion
    }
}
