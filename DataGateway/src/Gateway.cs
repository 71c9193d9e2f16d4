/*
 * Routes delete, find, load and save requests for each business-object type to the matching
 * controller reached through AppController.ControllerManager, so callers work with IDs, filter
 * objects and plain lists instead of controllers. The constructor creates an ApplicationController
 * through Init. Every Delete, Find, Load and Save method checks HasAppController first: when
 * AppController has been set to null, deletes and saves return false and finds and loads return
 * null without touching any controller. Delete and Find build a probe object from an ID, Load
 * turns a controller collection into a List or null, and Save hands the caller's variable on by
 * reference.
 */
using System.Collections.Generic;
using ApplicationLogicComponent.Controllers;
using ObjectLibrary.BusinessObjects;

namespace DataGateway
{
    /// <summary>
    /// Holds one ApplicationController and exposes one wrapper per operation and type. The wrappers
    /// share only that controller reference, so replacing AppController redirects every later call.
    /// </summary>
    public class Gateway
    {
        #region Declaration Section

        /// <summary>
        /// Backing store for AppController. Init sets it during construction, and the public setter
        /// can replace or clear it afterward.
        /// </summary>
        private ApplicationController appController;
        
        #endregion

        #region Constructors

        /// <summary>
        /// Calls Init so a gateway is usable as soon as it is built. Without it, HasAppController
        /// would be false and every wrapper would return its default.
        /// </summary>
        public Gateway()
        {
            Init();
        }
        
        #endregion

        #region Methods

        /// <summary>
        /// Builds the Address to delete from addressID, or uses tempAddress when the caller already
        /// holds one, and returns the controller's result. False is returned when there is no
        /// AppController.
        /// </summary>
        public bool DeleteAddress(int addressID, Address tempAddress = null)
        {
            bool result = false;
            if (HasAppController)
            {
                // A missing probe is replaced with a fresh Address so the controller is never
                // handed null. A supplied probe is used as it is, so the caller's own instance is
                // the one sent on.
                if (tempAddress == null)
                {
                    tempAddress = new Address();
                }

                // Only positive IDs are stamped onto the probe. DeleteAddress(0, existing) keeps
                // whatever identity existing already carries, and DeleteAddress(0) sends a new
                // default Address to the controller unchanged.
                if (addressID > 0)
                {
                    // When the caller passed tempAddress, it is the caller's own object, so
                    // anything UpdateIdentity changes on it is visible to the caller after the
                    // call.
                    tempAddress.UpdateIdentity(addressID);
                }

                // The controller decides whether the delete succeeds. This method adds no check of
                // its own beyond the controller guard and returns the boolean it gets.
                result = AppController.ControllerManager.AddressController.Delete(tempAddress);
            }

            return result;
        }

        /// <summary>
        /// Deletes an Admin by the same steps as DeleteAddress. DeleteAdmin(-1) sends a brand-new
        /// Admin to AdminController.Delete with no identity applied, because only positive IDs are
        /// stamped.
        /// </summary>
        public bool DeleteAdmin(int adminID, Admin tempAdmin = null)
        {
            bool result = false;
            if (HasAppController)
            {
                if (tempAdmin == null)
                {
                    tempAdmin = new Admin();
                }

                if (adminID > 0)
                {
                    tempAdmin.UpdateIdentity(adminID);
                }

                result = AppController.ControllerManager.AdminController.Delete(tempAdmin);
            }

            return result;
        }

        /// <summary>
        /// With blockListID 12 and no probe, a new BlockList is created and UpdateIdentity(12) is
        /// called on it. BlockListController.Delete then decides the boolean that is returned.
        /// </summary>
        public bool DeleteBlockList(int blockListID, BlockList tempBlockList = null)
        {
            bool result = false;
            if (HasAppController)
            {
                if (tempBlockList == null)
                {
                    tempBlockList = new BlockList();
                }

                if (blockListID > 0)
                {
                    tempBlockList.UpdateIdentity(blockListID);
                }

                result = AppController.ControllerManager.BlockListController.Delete(tempBlockList);
            }

            return result;
        }

        /// <summary>
        /// Here and in the other field-type deletes, the ID parameter is called fieldID. It is
        /// applied to the probe only when it is above zero, exactly like the entity IDs.
        /// </summary>
        public bool DeleteBooleanField(int fieldID, BooleanField tempBooleanField = null)
        {
            bool result = false;
            if (HasAppController)
            {
                if (tempBooleanField == null)
                {
                    tempBooleanField = new BooleanField();
                }

                if (fieldID > 0)
                {
                    tempBooleanField.UpdateIdentity(fieldID);
                }

                result = AppController.ControllerManager.BooleanFieldController.Delete(tempBooleanField);
            }

            return result;
        }

        /// <summary>
        /// Deletes a Company through CompanyController. If AppController has been set to null, the
        /// initial false is returned, which is the same value as a delete the controller rejects.
        /// </summary>
        public bool DeleteCompany(int companyID, Company tempCompany = null)
        {
            bool result = false;
            if (HasAppController)
            {
                if (tempCompany == null)
                {
                    tempCompany = new Company();
                }

                if (companyID > 0)
                {
                    tempCompany.UpdateIdentity(companyID);
                }

                result = AppController.ControllerManager.CompanyController.Delete(tempCompany);
            }

            return result;
        }

        /// <summary>
        /// When both countryID 7 and a Country are passed, UpdateIdentity(7) is called on that
        /// Country before the delete. The ID argument is therefore applied after anything the
        /// caller set on the object.
        /// </summary>
        public bool DeleteCountry(int countryID, Country tempCountry = null)
        {
            bool result = false;
            if (HasAppController)
            {
                if (tempCountry == null)
                {
                    tempCountry = new Country();
                }

                if (countryID > 0)
                {
                    tempCountry.UpdateIdentity(countryID);
                }

                result = AppController.ControllerManager.CountryController.Delete(tempCountry);
            }

            return result;
        }

        /// <summary>
        /// Deletes a DateField. A fieldID of 0 leaves the probe's identity as supplied, so a caller
        /// may pass a DateField it has already identified and no ID.
        /// </summary>
        public bool DeleteDateField(int fieldID, DateField tempDateField = null)
        {
            bool result = false;
            if (HasAppController)
            {
                if (tempDateField == null)
                {
                    tempDateField = new DateField();
                }

                if (fieldID > 0)
                {
                    tempDateField.UpdateIdentity(fieldID);
                }

                result = AppController.ControllerManager.DateFieldController.Delete(tempDateField);
            }

            return result;
        }

        /// <summary>
        /// Deletes a DecimalField through DecimalFieldController. The probe is created here only
        /// when the caller passes none, so no object is kept or shared between calls.
        /// </summary>
        public bool DeleteDecimalField(int fieldID, DecimalField tempDecimalField = null)
        {
            bool result = false;
            if (HasAppController)
            {
                if (tempDecimalField == null)
                {
                    tempDecimalField = new DecimalField();
                }

                if (fieldID > 0)
                {
                    tempDecimalField.UpdateIdentity(fieldID);
                }

                result = AppController.ControllerManager.DecimalFieldController.Delete(tempDecimalField);
            }

            return result;
        }

        /// <summary>
        /// Deletes an EmailAccount. A supplied EmailAccount is the very object handed to
        /// EmailAccountController.Delete, so any changes made to it during the call are seen by the
        /// caller.
        /// </summary>
        public bool DeleteEmailAccount(int emailAccountID, EmailAccount tempEmailAccount = null)
        {
            bool result = false;
            if (HasAppController)
            {
                if (tempEmailAccount == null)
                {
                    tempEmailAccount = new EmailAccount();
                }

                if (emailAccountID > 0)
                {
                    tempEmailAccount.UpdateIdentity(emailAccountID);
                }

                result = AppController.ControllerManager.EmailAccountController.Delete(tempEmailAccount);
            }

            return result;
        }

        /// <summary>
        /// Although the type is a GUID field, its identity here is an int fieldID. That ID is
        /// applied through UpdateIdentity when positive, before GuidFieldController.Delete is
        /// called.
        /// </summary>
        public bool DeleteGuidField(int fieldID, GuidField tempGuidField = null)
        {
            bool result = false;
            if (HasAppController)
            {
                if (tempGuidField == null)
                {
                    tempGuidField = new GuidField();
                }

                if (fieldID > 0)
                {
                    tempGuidField.UpdateIdentity(fieldID);
                }

                result = AppController.ControllerManager.GuidFieldController.Delete(tempGuidField);
            }

            return result;
        }

        /// <summary>
        /// Deletes an IntegerField. With no controller, nothing is created or stamped, because the
        /// probe is only built inside the HasAppController branch.
        /// </summary>
        public bool DeleteIntegerField(int fieldID, IntegerField tempIntegerField = null)
        {
            bool result = false;
            if (HasAppController)
            {
                if (tempIntegerField == null)
                {
                    tempIntegerField = new IntegerField();
                }

                if (fieldID > 0)
                {
                    tempIntegerField.UpdateIdentity(fieldID);
                }

                result = AppController.ControllerManager.IntegerFieldController.Delete(tempIntegerField);
            }

            return result;
        }

        /// <summary>
        /// Deletes a Login through LoginController. loginID 42 with no probe becomes a new Login
        /// stamped with 42, while loginID 0 sends an unstamped new Login.
        /// </summary>
        public bool DeleteLogin(int loginID, Login tempLogin = null)
        {
            bool result = false;
            if (HasAppController)
            {
                if (tempLogin == null)
                {
                    tempLogin = new Login();
                }

                if (loginID > 0)
                {
                    tempLogin.UpdateIdentity(loginID);
                }

                result = AppController.ControllerManager.LoginController.Delete(tempLogin);
            }

            return result;
        }

        /// <summary>
        /// Deletes a MoneyField using the same order: guard, probe, stamp. The stamp must come
        /// after the null replacement, or UpdateIdentity would be called on null whenever a
        /// positive ID arrives without a probe.
        /// </summary>
        public bool DeleteMoneyField(int fieldID, MoneyField tempMoneyField = null)
        {
            bool result = false;
            if (HasAppController)
            {
                if (tempMoneyField == null)
                {
                    tempMoneyField = new MoneyField();
                }

                if (fieldID > 0)
                {
                    tempMoneyField.UpdateIdentity(fieldID);
                }

                result = AppController.ControllerManager.MoneyFieldController.Delete(tempMoneyField);
            }

            return result;
        }

        /// <summary>
        /// Deletes an OutBox. Negative outboxID values such as -5 are ignored rather than rejected,
        /// and the delete still goes ahead with the probe as it stands.
        /// </summary>
        public bool DeleteOutBox(int outboxID, OutBox tempOutBox = null)
        {
            bool result = false;
            if (HasAppController)
            {
                if (tempOutBox == null)
                {
                    tempOutBox = new OutBox();
                }

                if (outboxID > 0)
                {
                    tempOutBox.UpdateIdentity(outboxID);
                }

                result = AppController.ControllerManager.OutBoxController.Delete(tempOutBox);
            }

            return result;
        }

        /// <summary>
        /// Deletes a Page through PageController and returns its boolean unchanged. The gateway
        /// itself does no logging or retry around the call.
        /// </summary>
        public bool DeletePage(int pageID, Page tempPage = null)
        {
            bool result = false;
            if (HasAppController)
            {
                if (tempPage == null)
                {
                    tempPage = new Page();
                }

                if (pageID > 0)
                {
                    tempPage.UpdateIdentity(pageID);
                }

                result = AppController.ControllerManager.PageController.Delete(tempPage);
            }

            return result;
        }

        /// <summary>
        /// Deletes a RecordSet. The probe and ID rules match the other deletes, and the method
        /// returns as soon as RecordSetController.Delete does.
        /// </summary>
        public bool DeleteRecordSet(int recordSetID, RecordSet tempRecordSet = null)
        {
            bool result = false;
            if (HasAppController)
            {
                if (tempRecordSet == null)
                {
                    tempRecordSet = new RecordSet();
                }

                if (recordSetID > 0)
                {
                    tempRecordSet.UpdateIdentity(recordSetID);
                }

                result = AppController.ControllerManager.RecordSetController.Delete(tempRecordSet);
            }

            return result;
        }

        /// <summary>
        /// Deletes a RecordSetList through RecordSetListController, which is a separate controller
        /// from the one DeleteRecordSet uses.
        /// </summary>
        public bool DeleteRecordSetList(int recordSetListID, RecordSetList tempRecordSetList = null)
        {
            bool result = false;
            if (HasAppController)
            {
                if (tempRecordSetList == null)
                {
                    tempRecordSetList = new RecordSetList();
                }

                if (recordSetListID > 0)
                {
                    tempRecordSetList.UpdateIdentity(recordSetListID);
                }

                result = AppController.ControllerManager.RecordSetListController.Delete(tempRecordSetList);
            }

            return result;
        }

        /// <summary>
        /// Deletes a Site by ID or probe through SiteController. Unlike LoadSitesForCompany, this
        /// method sets no CompanyID or flag on the probe.
        /// </summary>
        public bool DeleteSite(int siteID, Site tempSite = null)
        {
            bool result = false;
            if (HasAppController)
            {
                if (tempSite == null)
                {
                    tempSite = new Site();
                }

                if (siteID > 0)
                {
                    tempSite.UpdateIdentity(siteID);
                }

                result = AppController.ControllerManager.SiteController.Delete(tempSite);
            }

            return result;
        }

        /// <summary>
        /// Deletes a State. stateID 9 stamps a new or supplied State with 9, and any ID of 0 or
        /// less leaves the probe unstamped.
        /// </summary>
        public bool DeleteState(int stateID, State tempState = null)
        {
            bool result = false;
            if (HasAppController)
            {
                if (tempState == null)
                {
                    tempState = new State();
                }

                if (stateID > 0)
                {
                    tempState.UpdateIdentity(stateID);
                }

                result = AppController.ControllerManager.StateController.Delete(tempState);
            }

            return result;
        }

        /// <summary>
        /// Deletes a SubscriberList through SubscriberListController. When AppController is null,
        /// it returns false without making any call.
        /// </summary>
        public bool DeleteSubscriberList(int subscriberListID, SubscriberList tempSubscriberList = null)
        {
            bool result = false;
            if (HasAppController)
            {
                if (tempSubscriberList == null)
                {
                    tempSubscriberList = new SubscriberList();
                }

                if (subscriberListID > 0)
                {
                    tempSubscriberList.UpdateIdentity(subscriberListID);
                }

                result = AppController.ControllerManager.SubscriberListController.Delete(tempSubscriberList);
            }

            return result;
        }

        /// <summary>
        /// Deletes one SubscriberListDetail through its own controller. The ID is applied to the
        /// probe under the same positive-only rule.
        /// </summary>
        public bool DeleteSubscriberListDetail(int subscriberListDetailID, SubscriberListDetail tempSubscriberListDetail = null)
        {
            bool result = false;
            if (HasAppController)
            {
                if (tempSubscriberListDetail == null)
                {
                    tempSubscriberListDetail = new SubscriberListDetail();
                }

                if (subscriberListDetailID > 0)
                {
                    tempSubscriberListDetail.UpdateIdentity(subscriberListDetailID);
                }

                result = AppController.ControllerManager.SubscriberListDetailController.Delete(tempSubscriberListDetail);
            }

            return result;
        }

        /// <summary>
        /// Deletes a TextField. Like the other field deletes, it takes fieldID, which is applied
        /// only when greater than zero, before TextFieldController.Delete runs.
        /// </summary>
        public bool DeleteTextField(int fieldID, TextField tempTextField = null)
        {
            bool result = false;
            if (HasAppController)
            {
                if (tempTextField == null)
                {
                    tempTextField = new TextField();
                }

                if (fieldID > 0)
                {
                    tempTextField.UpdateIdentity(fieldID);
                }

                result = AppController.ControllerManager.TextFieldController.Delete(tempTextField);
            }

            return result;
        }

        /// <summary>
        /// Deletes a User through UserController. A supplied User is forwarded as the same
        /// instance, so the caller still holds the object the controller worked on.
        /// </summary>
        public bool DeleteUser(int userID, User tempUser = null)
        {
            bool result = false;
            if (HasAppController)
            {
                if (tempUser == null)
                {
                    tempUser = new User();
                }

                if (userID > 0)
                {
                    tempUser.UpdateIdentity(userID);
                }

                result = AppController.ControllerManager.UserController.Delete(tempUser);
            }

            return result;
        }

        /// <summary>
        /// Deletes a Widget through WidgetController. This is the last of the delete wrappers, each
        /// of which returns false when no ApplicationController is present.
        /// </summary>
        public bool DeleteWidget(int widgetID, Widget tempWidget = null)
        {
            bool result = false;
            if (HasAppController)
            {
                if (tempWidget == null)
                {
                    tempWidget = new Widget();
                }

                if (widgetID > 0)
                {
                    tempWidget.UpdateIdentity(widgetID);
                }

                result = AppController.ControllerManager.WidgetController.Delete(tempWidget);
            }

            return result;
        }

        /// <summary>
        /// Returns the Address that AddressController.Find gives for the probe, or null when there
        /// is no AppController. Callers must be ready for null in either case.
        /// </summary>
        public Address FindAddress(int addressID, Address tempAddress = null)
        {
            Address result = null;
            if (HasAppController)
            {
                // As with the deletes, a null probe becomes a new Address, so FindAddress(3) needs
                // no object from the caller.
                if (tempAddress == null)
                {
                    tempAddress = new Address();
                }

                // With addressID 0 or below, no identity is set, so the controller receives the
                // probe exactly as supplied and any lookup relies on what the probe already
                // carries.
                if (addressID > 0)
                {
                    tempAddress.UpdateIdentity(addressID);
                }

                // Whatever Find returns, including null, is returned as it is. This method does
                // not copy or check the value.
                result = AppController.ControllerManager.AddressController.Find(tempAddress);
            }

            return result;
        }

        /// <summary>
        /// Looks up an Admin by adminID or by a prepared probe. It returns null when there is no
        /// controller, and otherwise the exact value AdminController.Find gives back.
        /// </summary>
        public Admin FindAdmin(int adminID, Admin tempAdmin = null)
        {
            Admin result = null;
            if (HasAppController)
            {
                if (tempAdmin == null)
                {
                    tempAdmin = new Admin();
                }

                if (adminID > 0)
                {
                    tempAdmin.UpdateIdentity(adminID);
                }

                result = AppController.ControllerManager.AdminController.Find(tempAdmin);
            }

            return result;
        }

        /// <summary>
        /// Finds a BlockList. FindBlockList(12) creates a probe, stamps it with 12 and returns what
        /// BlockListController.Find returns for it.
        /// </summary>
        public BlockList FindBlockList(int blockListID, BlockList tempBlockList = null)
        {
            BlockList result = null;
            if (HasAppController)
            {
                if (tempBlockList == null)
                {
                    tempBlockList = new BlockList();
                }

                if (blockListID > 0)
                {
                    tempBlockList.UpdateIdentity(blockListID);
                }

                result = AppController.ControllerManager.BlockListController.Find(tempBlockList);
            }

            return result;
        }

        /// <summary>
        /// Finds a BooleanField by fieldID. The value returned is the controller's result, held in
        /// its own variable, so it need not be the probe that was passed in.
        /// </summary>
        public BooleanField FindBooleanField(int fieldID, BooleanField tempBooleanField = null)
        {
            BooleanField result = null;
            if (HasAppController)
            {
                if (tempBooleanField == null)
                {
                    tempBooleanField = new BooleanField();
                }

                if (fieldID > 0)
                {
                    tempBooleanField.UpdateIdentity(fieldID);
                }

                result = AppController.ControllerManager.BooleanFieldController.Find(tempBooleanField);
            }

            return result;
        }

        /// <summary>
        /// Finds a Company. The caller's probe variable is not replaced with the result, so a
        /// caller that needs the found data must use the returned value.
        /// </summary>
        public Company FindCompany(int companyID, Company tempCompany = null)
        {
            Company result = null;
            if (HasAppController)
            {
                if (tempCompany == null)
                {
                    tempCompany = new Company();
                }

                if (companyID > 0)
                {
                    tempCompany.UpdateIdentity(companyID);
                }

                result = AppController.ControllerManager.CompanyController.Find(tempCompany);
            }

            return result;
        }

        /// <summary>
        /// Finds a Country by countryID or probe. A null return means either there is no
        /// AppController or CountryController.Find returned null, and the return value alone does
        /// not say which.
        /// </summary>
        public Country FindCountry(int countryID, Country tempCountry = null)
        {
            Country result = null;
            if (HasAppController)
            {
                if (tempCountry == null)
                {
                    tempCountry = new Country();
                }

                if (countryID > 0)
                {
                    tempCountry.UpdateIdentity(countryID);
                }

                result = AppController.ControllerManager.CountryController.Find(tempCountry);
            }

            return result;
        }

        /// <summary>
        /// Finds a DateField. A fieldID at or below zero sends the probe unstamped, so
        /// FindDateField(0) asks the controller about a default DateField.
        /// </summary>
        public DateField FindDateField(int fieldID, DateField tempDateField = null)
        {
            DateField result = null;
            if (HasAppController)
            {
                if (tempDateField == null)
                {
                    tempDateField = new DateField();
                }

                if (fieldID > 0)
                {
                    tempDateField.UpdateIdentity(fieldID);
                }

                result = AppController.ControllerManager.DateFieldController.Find(tempDateField);
            }

            return result;
        }

        /// <summary>
        /// Finds a DecimalField through DecimalFieldController, with the same null-probe
        /// replacement and positive-ID stamping that every find here uses.
        /// </summary>
        public DecimalField FindDecimalField(int fieldID, DecimalField tempDecimalField = null)
        {
            DecimalField result = null;
            if (HasAppController)
            {
                if (tempDecimalField == null)
                {
                    tempDecimalField = new DecimalField();
                }

                if (fieldID > 0)
                {
                    tempDecimalField.UpdateIdentity(fieldID);
                }

                result = AppController.ControllerManager.DecimalFieldController.Find(tempDecimalField);
            }

            return result;
        }

        /// <summary>
        /// Finds an EmailAccount. When emailAccountID is positive, a supplied EmailAccount is
        /// stamped in place, so the caller's object is the one UpdateIdentity acts on.
        /// </summary>
        public EmailAccount FindEmailAccount(int emailAccountID, EmailAccount tempEmailAccount = null)
        {
            EmailAccount result = null;
            if (HasAppController)
            {
                if (tempEmailAccount == null)
                {
                    tempEmailAccount = new EmailAccount();
                }

                if (emailAccountID > 0)
                {
                    tempEmailAccount.UpdateIdentity(emailAccountID);
                }

                result = AppController.ControllerManager.EmailAccountController.Find(tempEmailAccount);
            }

            return result;
        }

        /// <summary>
        /// Finds a GuidField, identified here by the int fieldID rather than by any GUID, and
        /// returns the result of GuidFieldController.Find.
        /// </summary>
        public GuidField FindGuidField(int fieldID, GuidField tempGuidField = null)
        {
            GuidField result = null;
            if (HasAppController)
            {
                if (tempGuidField == null)
                {
                    tempGuidField = new GuidField();
                }

                if (fieldID > 0)
                {
                    tempGuidField.UpdateIdentity(fieldID);
                }

                result = AppController.ControllerManager.GuidFieldController.Find(tempGuidField);
            }

            return result;
        }

        /// <summary>
        /// Finds an IntegerField. With fieldID 4 and a probe that already holds another identity,
        /// UpdateIdentity(4) is called on that probe before the lookup.
        /// </summary>
        public IntegerField FindIntegerField(int fieldID, IntegerField tempIntegerField = null)
        {
            IntegerField result = null;
            if (HasAppController)
            {
                if (tempIntegerField == null)
                {
                    tempIntegerField = new IntegerField();
                }

                if (fieldID > 0)
                {
                    tempIntegerField.UpdateIdentity(fieldID);
                }

                result = AppController.ControllerManager.IntegerFieldController.Find(tempIntegerField);
            }

            return result;
        }

        /// <summary>
        /// Finds a Login through LoginController. The ID parameter saves the caller from building a
        /// Login by hand for a lookup by identity.
        /// </summary>
        public Login FindLogin(int loginID, Login tempLogin = null)
        {
            Login result = null;
            if (HasAppController)
            {
                if (tempLogin == null)
                {
                    tempLogin = new Login();
                }

                if (loginID > 0)
                {
                    tempLogin.UpdateIdentity(loginID);
                }

                result = AppController.ControllerManager.LoginController.Find(tempLogin);
            }

            return result;
        }

        /// <summary>
        /// Finds a MoneyField. When there is no controller, no probe is created and null comes back
        /// immediately.
        /// </summary>
        public MoneyField FindMoneyField(int fieldID, MoneyField tempMoneyField = null)
        {
            MoneyField result = null;
            if (HasAppController)
            {
                if (tempMoneyField == null)
                {
                    tempMoneyField = new MoneyField();
                }

                if (fieldID > 0)
                {
                    tempMoneyField.UpdateIdentity(fieldID);
                }

                result = AppController.ControllerManager.MoneyFieldController.Find(tempMoneyField);
            }

            return result;
        }

        /// <summary>
        /// Finds an OutBox by outboxID. Negative values are not treated as an error; they just
        /// leave the probe's identity untouched.
        /// </summary>
        public OutBox FindOutBox(int outboxID, OutBox tempOutBox = null)
        {
            OutBox result = null;
            if (HasAppController)
            {
                if (tempOutBox == null)
                {
                    tempOutBox = new OutBox();
                }

                if (outboxID > 0)
                {
                    tempOutBox.UpdateIdentity(outboxID);
                }

                result = AppController.ControllerManager.OutBoxController.Find(tempOutBox);
            }

            return result;
        }

        /// <summary>
        /// Finds a Page through PageController and returns it unchanged, or returns null when
        /// AppController is null.
        /// </summary>
        public Page FindPage(int pageID, Page tempPage = null)
        {
            Page result = null;
            if (HasAppController)
            {
                if (tempPage == null)
                {
                    tempPage = new Page();
                }

                if (pageID > 0)
                {
                    tempPage.UpdateIdentity(pageID);
                }

                result = AppController.ControllerManager.PageController.Find(tempPage);
            }

            return result;
        }

        /// <summary>
        /// Finds a RecordSet by recordSetID or probe, in this order: guard, replace a null probe,
        /// stamp a positive ID, call Find.
        /// </summary>
        public RecordSet FindRecordSet(int recordSetID, RecordSet tempRecordSet = null)
        {
            RecordSet result = null;
            if (HasAppController)
            {
                if (tempRecordSet == null)
                {
                    tempRecordSet = new RecordSet();
                }

                if (recordSetID > 0)
                {
                    tempRecordSet.UpdateIdentity(recordSetID);
                }

                result = AppController.ControllerManager.RecordSetController.Find(tempRecordSet);
            }

            return result;
        }

        /// <summary>
        /// Finds a RecordSetList through RecordSetListController, not RecordSetController, even
        /// though the names are close.
        /// </summary>
        public RecordSetList FindRecordSetList(int recordSetListID, RecordSetList tempRecordSetList = null)
        {
            RecordSetList result = null;
            if (HasAppController)
            {
                if (tempRecordSetList == null)
                {
                    tempRecordSetList = new RecordSetList();
                }

                if (recordSetListID > 0)
                {
                    tempRecordSetList.UpdateIdentity(recordSetListID);
                }

                result = AppController.ControllerManager.RecordSetListController.Find(tempRecordSetList);
            }

            return result;
        }

        /// <summary>
        /// Finds a Site. Only the identity is stamped, so any CompanyID or FetchAllForCompany
        /// values on a supplied probe are sent along exactly as the caller set them.
        /// </summary>
        public Site FindSite(int siteID, Site tempSite = null)
        {
            Site result = null;
            if (HasAppController)
            {
                if (tempSite == null)
                {
                    tempSite = new Site();
                }

                if (siteID > 0)
                {
                    tempSite.UpdateIdentity(siteID);
                }

                result = AppController.ControllerManager.SiteController.Find(tempSite);
            }

            return result;
        }

        /// <summary>
        /// Finds a State. FindState(9) with no probe creates a State, stamps it with 9 and returns
        /// the answer from StateController.Find.
        /// </summary>
        public State FindState(int stateID, State tempState = null)
        {
            State result = null;
            if (HasAppController)
            {
                if (tempState == null)
                {
                    tempState = new State();
                }

                if (stateID > 0)
                {
                    tempState.UpdateIdentity(stateID);
                }

                result = AppController.ControllerManager.StateController.Find(tempState);
            }

            return result;
        }

        /// <summary>
        /// Finds a SubscriberList by subscriberListID, or by a probe the caller prepared when the
        /// ID is not positive.
        /// </summary>
        public SubscriberList FindSubscriberList(int subscriberListID, SubscriberList tempSubscriberList = null)
        {
            SubscriberList result = null;
            if (HasAppController)
            {
                if (tempSubscriberList == null)
                {
                    tempSubscriberList = new SubscriberList();
                }

                if (subscriberListID > 0)
                {
                    tempSubscriberList.UpdateIdentity(subscriberListID);
                }

                result = AppController.ControllerManager.SubscriberListController.Find(tempSubscriberList);
            }

            return result;
        }

        /// <summary>
        /// Finds one SubscriberListDetail through its own controller. A null result covers both a
        /// missing controller and a null from the controller.
        /// </summary>
        public SubscriberListDetail FindSubscriberListDetail(int subscriberListDetailID, SubscriberListDetail tempSubscriberListDetail = null)
        {
            SubscriberListDetail result = null;
            if (HasAppController)
            {
                if (tempSubscriberListDetail == null)
                {
                    tempSubscriberListDetail = new SubscriberListDetail();
                }

                if (subscriberListDetailID > 0)
                {
                    tempSubscriberListDetail.UpdateIdentity(subscriberListDetailID);
                }

                result = AppController.ControllerManager.SubscriberListDetailController.Find(tempSubscriberListDetail);
            }

            return result;
        }

        /// <summary>
        /// Finds a TextField by fieldID. A probe is created here when the caller passes none.
        /// </summary>
        public TextField FindTextField(int fieldID, TextField tempTextField = null)
        {
            TextField result = null;
            if (HasAppController)
            {
                if (tempTextField == null)
                {
                    tempTextField = new TextField();
                }

                if (fieldID > 0)
                {
                    tempTextField.UpdateIdentity(fieldID);
                }

                result = AppController.ControllerManager.TextFieldController.Find(tempTextField);
            }

            return result;
        }

        /// <summary>
        /// Finds a User through UserController. The caller's probe, if any, is stamped but not
        /// replaced, so use the returned User for the found data.
        /// </summary>
        public User FindUser(int userID, User tempUser = null)
        {
            User result = null;
            if (HasAppController)
            {
                if (tempUser == null)
                {
                    tempUser = new User();
                }

                if (userID > 0)
                {
                    tempUser.UpdateIdentity(userID);
                }

                result = AppController.ControllerManager.UserController.Find(tempUser);
            }

            return result;
        }

        /// <summary>
        /// Finds a Widget. This is the last of the find wrappers, each of which returns null at
        /// once when no ApplicationController is present.
        /// </summary>
        public Widget FindWidget(int widgetID, Widget tempWidget = null)
        {
            Widget result = null;
            if (HasAppController)
            {
                if (tempWidget == null)
                {
                    tempWidget = new Widget();
                }

                if (widgetID > 0)
                {
                    tempWidget.UpdateIdentity(widgetID);
                }

                result = AppController.ControllerManager.WidgetController.Find(tempWidget);
            }

            return result;
        }

        /// <summary>
        /// Creates the ApplicationController that the gateway routes through. It is private and
        /// called only from the constructor, so a later reset must go through the AppController
        /// setter.
        /// </summary>
        private void Init()
        {
            AppController = new ApplicationController();
        }

        /// <summary>
        /// Fetches the Addresses selected by the optional tempAddress and returns them as a List.
        /// Unlike FindAddress, a null tempAddress is not replaced with a new object.
        /// </summary>
        public List<Address> LoadAddresses(Address tempAddress = null)
        {
            List<Address> addresses = null;
            AddressCollection addressCollection = null;
            if (HasAppController)
            {
                // FetchAll receives the filter exactly as passed, including null, so the
                // controller alone decides what a null filter selects.
                addressCollection = AppController.ControllerManager.AddressController.FetchAll(tempAddress);
                // When ListHelper.HasOneOrMoreItems reports false, the list stays null rather than
                // becoming empty, so callers must check for null before iterating.
                if (ListHelper.HasOneOrMoreItems(addressCollection))
                {
                    addresses = ListHelper.ConvertToListOf<Address>(addressCollection);
                }
            }

            return addresses;
        }

        /// <summary>
        /// Loads Admins matching the optional filter. The returned List is null both when nothing
        /// usable comes back and when AppController is null.
        /// </summary>
        public List<Admin> LoadAdmins(Admin tempAdmin = null)
        {
            List<Admin> admins = null;
            AdminCollection adminCollection = null;
            if (HasAppController)
            {
                adminCollection = AppController.ControllerManager.AdminController.FetchAll(tempAdmin);
                if (ListHelper.HasOneOrMoreItems(adminCollection))
                {
                    admins = ListHelper.ConvertToListOf<Admin>(adminCollection);
                }
            }

            return admins;
        }

        /// <summary>
        /// Loads BlockLists. The collection from BlockListController is converted with
        /// ListHelper.ConvertToListOf only after HasOneOrMoreItems accepts it.
        /// </summary>
        public List<BlockList> LoadBlockLists(BlockList tempBlockList = null)
        {
            List<BlockList> blockLists = null;
            BlockListCollection blockListCollection = null;
            if (HasAppController)
            {
                blockListCollection = AppController.ControllerManager.BlockListController.FetchAll(tempBlockList);
                if (ListHelper.HasOneOrMoreItems(blockListCollection))
                {
                    blockLists = ListHelper.ConvertToListOf<BlockList>(blockListCollection);
                }
            }

            return blockLists;
        }

        /// <summary>
        /// Loads BooleanFields matching tempBooleanField, or whatever FetchAll selects when the
        /// filter is null.
        /// </summary>
        public List<BooleanField> LoadBooleanFields(BooleanField tempBooleanField = null)
        {
            List<BooleanField> booleanFields = null;
            BooleanFieldCollection booleanFieldCollection = null;
            if (HasAppController)
            {
                booleanFieldCollection = AppController.ControllerManager.BooleanFieldController.FetchAll(tempBooleanField);
                if (ListHelper.HasOneOrMoreItems(booleanFieldCollection))
                {
                    booleanFields = ListHelper.ConvertToListOf<BooleanField>(booleanFieldCollection);
                }
            }

            return booleanFields;
        }

        /// <summary>
        /// Loads Companys. The filter is not defaulted to a new Company as it is in FindCompany, so
        /// LoadCompanys() hands FetchAll a null.
        /// </summary>
        public List<Company> LoadCompanys(Company tempCompany = null)
        {
            List<Company> companys = null;
            CompanyCollection companyCollection = null;
            if (HasAppController)
            {
                companyCollection = AppController.ControllerManager.CompanyController.FetchAll(tempCompany);
                if (ListHelper.HasOneOrMoreItems(companyCollection))
                {
                    companys = ListHelper.ConvertToListOf<Company>(companyCollection);
                }
            }

            return companys;
        }

        /// <summary>
        /// Loads Countrys through CountryController. Callers should iterate the result only after
        /// checking it for null.
        /// </summary>
        public List<Country> LoadCountrys(Country tempCountry = null)
        {
            List<Country> countrys = null;
            CountryCollection countryCollection = null;
            if (HasAppController)
            {
                countryCollection = AppController.ControllerManager.CountryController.FetchAll(tempCountry);
                if (ListHelper.HasOneOrMoreItems(countryCollection))
                {
                    countrys = ListHelper.ConvertToListOf<Country>(countryCollection);
                }
            }

            return countrys;
        }

        /// <summary>
        /// Loads DateFields and converts the DateFieldCollection into a List&lt;DateField&gt;, so
        /// callers need not handle the collection type.
        /// </summary>
        public List<DateField> LoadDateFields(DateField tempDateField = null)
        {
            List<DateField> dateFields = null;
            DateFieldCollection dateFieldCollection = null;
            if (HasAppController)
            {
                dateFieldCollection = AppController.ControllerManager.DateFieldController.FetchAll(tempDateField);
                if (ListHelper.HasOneOrMoreItems(dateFieldCollection))
                {
                    dateFields = ListHelper.ConvertToListOf<DateField>(dateFieldCollection);
                }
            }

            return dateFields;
        }

        /// <summary>
        /// Loads DecimalFields. The collection local starts as null and is assigned only inside the
        /// controller guard.
        /// </summary>
        public List<DecimalField> LoadDecimalFields(DecimalField tempDecimalField = null)
        {
            List<DecimalField> decimalFields = null;
            DecimalFieldCollection decimalFieldCollection = null;
            if (HasAppController)
            {
                decimalFieldCollection = AppController.ControllerManager.DecimalFieldController.FetchAll(tempDecimalField);
                if (ListHelper.HasOneOrMoreItems(decimalFieldCollection))
                {
                    decimalFields = ListHelper.ConvertToListOf<DecimalField>(decimalFieldCollection);
                }
            }

            return decimalFields;
        }

        /// <summary>
        /// Loads EmailAccounts. A collection the helper reports as having no items gives null, the
        /// same result as having no controller.
        /// </summary>
        public List<EmailAccount> LoadEmailAccounts(EmailAccount tempEmailAccount = null)
        {
            List<EmailAccount> emailAccounts = null;
            EmailAccountCollection emailAccountCollection = null;
            if (HasAppController)
            {
                emailAccountCollection = AppController.ControllerManager.EmailAccountController.FetchAll(tempEmailAccount);
                if (ListHelper.HasOneOrMoreItems(emailAccountCollection))
                {
                    emailAccounts = ListHelper.ConvertToListOf<EmailAccount>(emailAccountCollection);
                }
            }

            return emailAccounts;
        }

        /// <summary>
        /// Loads GuidFields matching the optional filter through GuidFieldController.FetchAll.
        /// </summary>
        public List<GuidField> LoadGuidFields(GuidField tempGuidField = null)
        {
            List<GuidField> guidFields = null;
            GuidFieldCollection guidFieldCollection = null;
            if (HasAppController)
            {
                guidFieldCollection = AppController.ControllerManager.GuidFieldController.FetchAll(tempGuidField);
                if (ListHelper.HasOneOrMoreItems(guidFieldCollection))
                {
                    guidFields = ListHelper.ConvertToListOf<GuidField>(guidFieldCollection);
                }
            }

            return guidFields;
        }

        /// <summary>
        /// Loads IntegerFields. The filter object passes through untouched, so any values the
        /// caller set on it reach FetchAll as they are.
        /// </summary>
        public List<IntegerField> LoadIntegerFields(IntegerField tempIntegerField = null)
        {
            List<IntegerField> integerFields = null;
            IntegerFieldCollection integerFieldCollection = null;
            if (HasAppController)
            {
                integerFieldCollection = AppController.ControllerManager.IntegerFieldController.FetchAll(tempIntegerField);
                if (ListHelper.HasOneOrMoreItems(integerFieldCollection))
                {
                    integerFields = ListHelper.ConvertToListOf<IntegerField>(integerFieldCollection);
                }
            }

            return integerFields;
        }

        /// <summary>
        /// Loads Logins through LoginController and returns null when the fetched collection has no
        /// items.
        /// </summary>
        public List<Login> LoadLogins(Login tempLogin = null)
        {
            List<Login> logins = null;
            LoginCollection loginCollection = null;
            if (HasAppController)
            {
                loginCollection = AppController.ControllerManager.LoginController.FetchAll(tempLogin);
                if (ListHelper.HasOneOrMoreItems(loginCollection))
                {
                    logins = ListHelper.ConvertToListOf<Login>(loginCollection);
                }
            }

            return logins;
        }

        /// <summary>
        /// Loads MoneyFields. The List returned is built by ListHelper.ConvertToListOf from the
        /// fetched MoneyFieldCollection.
        /// </summary>
        public List<MoneyField> LoadMoneyFields(MoneyField tempMoneyField = null)
        {
            List<MoneyField> moneyFields = null;
            MoneyFieldCollection moneyFieldCollection = null;
            if (HasAppController)
            {
                moneyFieldCollection = AppController.ControllerManager.MoneyFieldController.FetchAll(tempMoneyField);
                if (ListHelper.HasOneOrMoreItems(moneyFieldCollection))
                {
                    moneyFields = ListHelper.ConvertToListOf<MoneyField>(moneyFieldCollection);
                }
            }

            return moneyFields;
        }

        /// <summary>
        /// Loads OutBoxs matching the optional tempOutBox filter, with the same null-for-no-items
        /// rule as the other loads.
        /// </summary>
        public List<OutBox> LoadOutBoxs(OutBox tempOutBox = null)
        {
            List<OutBox> outBoxs = null;
            OutBoxCollection outBoxCollection = null;
            if (HasAppController)
            {
                outBoxCollection = AppController.ControllerManager.OutBoxController.FetchAll(tempOutBox);
                if (ListHelper.HasOneOrMoreItems(outBoxCollection))
                {
                    outBoxs = ListHelper.ConvertToListOf<OutBox>(outBoxCollection);
                }
            }

            return outBoxs;
        }

        /// <summary>
        /// Loads Pages. With no AppController, the method skips FetchAll entirely and returns null.
        /// </summary>
        public List<Page> LoadPages(Page tempPage = null)
        {
            List<Page> pages = null;
            PageCollection pageCollection = null;
            if (HasAppController)
            {
                pageCollection = AppController.ControllerManager.PageController.FetchAll(tempPage);
                if (ListHelper.HasOneOrMoreItems(pageCollection))
                {
                    pages = ListHelper.ConvertToListOf<Page>(pageCollection);
                }
            }

            return pages;
        }

        /// <summary>
        /// Loads RecordSetLists through RecordSetListController, independently of LoadRecordSets.
        /// </summary>
        public List<RecordSetList> LoadRecordSetLists(RecordSetList tempRecordSetList = null)
        {
            List<RecordSetList> recordSetLists = null;
            RecordSetListCollection recordSetListCollection = null;
            if (HasAppController)
            {
                recordSetListCollection = AppController.ControllerManager.RecordSetListController.FetchAll(tempRecordSetList);
                if (ListHelper.HasOneOrMoreItems(recordSetListCollection))
                {
                    recordSetLists = ListHelper.ConvertToListOf<RecordSetList>(recordSetListCollection);
                }
            }

            return recordSetLists;
        }

        /// <summary>
        /// Loads RecordSets matching the optional filter. It returns null when there are no items
        /// or no controller.
        /// </summary>
        public List<RecordSet> LoadRecordSets(RecordSet tempRecordSet = null)
        {
            List<RecordSet> recordSets = null;
            RecordSetCollection recordSetCollection = null;
            if (HasAppController)
            {
                recordSetCollection = AppController.ControllerManager.RecordSetController.FetchAll(tempRecordSet);
                if (ListHelper.HasOneOrMoreItems(recordSetCollection))
                {
                    recordSets = ListHelper.ConvertToListOf<RecordSet>(recordSetCollection);
                }
            }

            return recordSets;
        }

        /// <summary>
        /// Loads Sites using a filter the caller builds. LoadSitesForCompany is the variant that
        /// builds a company filter itself.
        /// </summary>
        public List<Site> LoadSites(Site tempSite = null)
        {
            List<Site> sites = null;
            SiteCollection siteCollection = null;
            if (HasAppController)
            {
                siteCollection = AppController.ControllerManager.SiteController.FetchAll(tempSite);
                if (ListHelper.HasOneOrMoreItems(siteCollection))
                {
                    sites = ListHelper.ConvertToListOf<Site>(siteCollection);
                }
            }

            return sites;
        }

        /// <summary>
        /// Loads Sites for companyID by passing SiteController.FetchAll a new Site with
        /// FetchAllForCompany set to true and CompanyID filled in.
        /// </summary>
        public List<Site> LoadSitesForCompany(int companyID)
        {
            List<Site> sites = null;
            SiteCollection siteCollection = null;
            Site tempSite;
            // A companyID of zero or less skips the fetch and returns null. That is the same value
            // returned for a company with no sites, so a bad ID raises no error.
            if (HasAppController && companyID > 0)
            {
                tempSite = new Site();
                // Both properties must be set before FetchAll runs, because this filter object is
                // the only thing passed to the controller.
                tempSite.FetchAllForCompany = true;
                tempSite.CompanyID = companyID;
                siteCollection = AppController.ControllerManager.SiteController.FetchAll(tempSite);
                if (ListHelper.HasOneOrMoreItems(siteCollection))
                {
                    sites = ListHelper.ConvertToListOf<Site>(siteCollection);
                }
            }

            return sites;
        }

        /// <summary>
        /// Loads States. To limit them, the caller fills in a State filter, since this method has
        /// no ID parameter.
        /// </summary>
        public List<State> LoadStates(State tempState = null)
        {
            List<State> states = null;
            StateCollection stateCollection = null;
            if (HasAppController)
            {
                stateCollection = AppController.ControllerManager.StateController.FetchAll(tempState);
                if (ListHelper.HasOneOrMoreItems(stateCollection))
                {
                    states = ListHelper.ConvertToListOf<State>(stateCollection);
                }
            }

            return states;
        }

        /// <summary>
        /// Loads SubscriberListDetails matching the optional filter through their own controller.
        /// </summary>
        public List<SubscriberListDetail> LoadSubscriberListDetails(SubscriberListDetail tempSubscriberListDetail = null)
        {
            List<SubscriberListDetail> subscriberListDetails = null;
            SubscriberListDetailCollection subscriberListDetailCollection = null;
            if (HasAppController)
            {
                subscriberListDetailCollection = AppController.ControllerManager.SubscriberListDetailController.FetchAll(tempSubscriberListDetail);
                if (ListHelper.HasOneOrMoreItems(subscriberListDetailCollection))
                {
                    subscriberListDetails = ListHelper.ConvertToListOf<SubscriberListDetail>(subscriberListDetailCollection);
                }
            }

            return subscriberListDetails;
        }

        /// <summary>
        /// Loads SubscriberLists. The result is null rather than empty when the helper finds no
        /// items.
        /// </summary>
        public List<SubscriberList> LoadSubscriberLists(SubscriberList tempSubscriberList = null)
        {
            List<SubscriberList> subscriberLists = null;
            SubscriberListCollection subscriberListCollection = null;
            if (HasAppController)
            {
                subscriberListCollection = AppController.ControllerManager.SubscriberListController.FetchAll(tempSubscriberList);
                if (ListHelper.HasOneOrMoreItems(subscriberListCollection))
                {
                    subscriberLists = ListHelper.ConvertToListOf<SubscriberList>(subscriberListCollection);
                }
            }

            return subscriberLists;
        }

        /// <summary>
        /// Loads TextFields matching the optional filter through TextFieldController.FetchAll.
        /// </summary>
        public List<TextField> LoadTextFields(TextField tempTextField = null)
        {
            List<TextField> textFields = null;
            TextFieldCollection textFieldCollection = null;
            if (HasAppController)
            {
                textFieldCollection = AppController.ControllerManager.TextFieldController.FetchAll(tempTextField);
                if (ListHelper.HasOneOrMoreItems(textFieldCollection))
                {
                    textFields = ListHelper.ConvertToListOf<TextField>(textFieldCollection);
                }
            }

            return textFields;
        }

        /// <summary>
        /// Loads Users through UserController. The filter is passed as given, and the result is a
        /// List or null.
        /// </summary>
        public List<User> LoadUsers(User tempUser = null)
        {
            List<User> users = null;
            UserCollection userCollection = null;
            if (HasAppController)
            {
                userCollection = AppController.ControllerManager.UserController.FetchAll(tempUser);
                if (ListHelper.HasOneOrMoreItems(userCollection))
                {
                    users = ListHelper.ConvertToListOf<User>(userCollection);
                }
            }

            return users;
        }

        /// <summary>
        /// Loads Widgets, converting the WidgetCollection into a List&lt;Widget&gt; when it has
        /// items.
        /// </summary>
        public List<Widget> LoadWidgets(Widget tempWidget = null)
        {
            List<Widget> widgets = null;
            WidgetCollection widgetCollection = null;
            if (HasAppController)
            {
                widgetCollection = AppController.ControllerManager.WidgetController.FetchAll(tempWidget);
                if (ListHelper.HasOneOrMoreItems(widgetCollection))
                {
                    widgets = ListHelper.ConvertToListOf<Widget>(widgetCollection);
                }
            }

            return widgets;
        }

        /// <summary>
        /// Loads WidgetView items through WidgetViewController, with the same null-for-no-items
        /// rule as the other loads.
        /// </summary>
        public List<WidgetView> LoadWidgetViews(WidgetView tempWidgetView = null)
        {
            List<WidgetView> widgetViews = null;
            WidgetViewCollection widgetViewCollection = null;
            if (HasAppController)
            {
                widgetViewCollection = AppController.ControllerManager.WidgetViewController.FetchAll(tempWidgetView);
                if (ListHelper.HasOneOrMoreItems(widgetViewCollection))
                {
                    widgetViews = ListHelper.ConvertToListOf<WidgetView>(widgetViewCollection);
                }
            }

            return widgetViews;
        }

        /// <summary>
        /// Passes the caller's address variable by reference to AddressController.Save, so if the
        /// controller assigns a new instance, the caller's variable points to it afterward. A null
        /// address is forwarded as it is.
        /// </summary>
        public bool SaveAddress(ref Address address)
        {
            bool result = false;
            if (HasAppController)
            {

                // Without an AppController, this line is skipped, the variable is left as it was
                // and false comes back.
                result = AppController.ControllerManager.AddressController.Save(ref address);
            }

            return result;
        }

        /// <summary>
        /// Saves an Admin by reference. If AdminController.Save assigns another instance, the
        /// caller's admin variable holds that instance afterward.
        /// </summary>
        public bool SaveAdmin(ref Admin admin)
        {
            bool result = false;
            if (HasAppController)
            {

                result = AppController.ControllerManager.AdminController.Save(ref admin);
            }

            return result;
        }

        /// <summary>
        /// Saves a BlockList by reference through BlockListController. Unlike Delete and Find, this
        /// method does no ID handling.
        /// </summary>
        public bool SaveBlockList(ref BlockList blockList)
        {
            bool result = false;
            if (HasAppController)
            {

                result = AppController.ControllerManager.BlockListController.Save(ref blockList);
            }

            return result;
        }

        /// <summary>
        /// Saves a BooleanField. Because the parameter is ref, callers must pass a variable, not a
        /// property or a method result.
        /// </summary>
        public bool SaveBooleanField(ref BooleanField booleanField)
        {
            bool result = false;
            if (HasAppController)
            {

                result = AppController.ControllerManager.BooleanFieldController.Save(ref booleanField);
            }

            return result;
        }

        /// <summary>
        /// Saves a Company and returns the controller's boolean, or returns false without any call
        /// when AppController is null.
        /// </summary>
        public bool SaveCompany(ref Company company)
        {
            bool result = false;
            if (HasAppController)
            {

                result = AppController.ControllerManager.CompanyController.Save(ref company);
            }

            return result;
        }

        /// <summary>
        /// Saves a Country by reference. Whether the save inserts or updates is left entirely to
        /// CountryController.
        /// </summary>
        public bool SaveCountry(ref Country country)
        {
            bool result = false;
            if (HasAppController)
            {

                result = AppController.ControllerManager.CountryController.Save(ref country);
            }

            return result;
        }

        /// <summary>
        /// Saves a DateField. The object is not inspected or changed here before it reaches
        /// DateFieldController.Save.
        /// </summary>
        public bool SaveDateField(ref DateField dateField)
        {
            bool result = false;
            if (HasAppController)
            {

                result = AppController.ControllerManager.DateFieldController.Save(ref dateField);
            }

            return result;
        }

        /// <summary>
        /// Saves a DecimalField by reference through DecimalFieldController and returns its result.
        /// </summary>
        public bool SaveDecimalField(ref DecimalField decimalField)
        {
            bool result = false;
            if (HasAppController)
            {

                result = AppController.ControllerManager.DecimalFieldController.Save(ref decimalField);
            }

            return result;
        }

        /// <summary>
        /// Saves an EmailAccount. A false return may mean either no AppController or a save the
        /// controller reported as failed.
        /// </summary>
        public bool SaveEmailAccount(ref EmailAccount emailAccount)
        {
            bool result = false;
            if (HasAppController)
            {

                result = AppController.ControllerManager.EmailAccountController.Save(ref emailAccount);
            }

            return result;
        }

        /// <summary>
        /// Saves a GuidField by reference. Any reassignment made by GuidFieldController.Save
        /// reaches the caller's variable.
        /// </summary>
        public bool SaveGuidField(ref GuidField guidField)
        {
            bool result = false;
            if (HasAppController)
            {

                result = AppController.ControllerManager.GuidFieldController.Save(ref guidField);
            }

            return result;
        }

        /// <summary>
        /// Saves an IntegerField through IntegerFieldController, with only the controller guard in
        /// front of the call.
        /// </summary>
        public bool SaveIntegerField(ref IntegerField integerField)
        {
            bool result = false;
            if (HasAppController)
            {

                result = AppController.ControllerManager.IntegerFieldController.Save(ref integerField);
            }

            return result;
        }

        /// <summary>
        /// Saves a Login by reference and returns the controller's boolean unchanged.
        /// </summary>
        public bool SaveLogin(ref Login login)
        {
            bool result = false;
            if (HasAppController)
            {

                result = AppController.ControllerManager.LoginController.Save(ref login);
            }

            return result;
        }

        /// <summary>
        /// Saves a MoneyField. The caller's variable is passed by reference, not copied into a
        /// local first.
        /// </summary>
        public bool SaveMoneyField(ref MoneyField moneyField)
        {
            bool result = false;
            if (HasAppController)
            {

                result = AppController.ControllerManager.MoneyFieldController.Save(ref moneyField);
            }

            return result;
        }

        /// <summary>
        /// Saves an OutBox through OutBoxController. With no controller, false is returned and
        /// outBox is untouched.
        /// </summary>
        public bool SaveOutBox(ref OutBox outBox)
        {
            bool result = false;
            if (HasAppController)
            {

                result = AppController.ControllerManager.OutBoxController.Save(ref outBox);
            }

            return result;
        }

        /// <summary>
        /// Saves a Page by reference. Callers holding the Page in a property must copy it to a
        /// local variable to call this method.
        /// </summary>
        public bool SavePage(ref Page page)
        {
            bool result = false;
            if (HasAppController)
            {

                result = AppController.ControllerManager.PageController.Save(ref page);
            }

            return result;
        }

        /// <summary>
        /// Saves a RecordSet through RecordSetController and returns its result.
        /// </summary>
        public bool SaveRecordSet(ref RecordSet recordSet)
        {
            bool result = false;
            if (HasAppController)
            {

                result = AppController.ControllerManager.RecordSetController.Save(ref recordSet);
            }

            return result;
        }

        /// <summary>
        /// Saves a RecordSetList through RecordSetListController, which is separate from the
        /// RecordSet save.
        /// </summary>
        public bool SaveRecordSetList(ref RecordSetList recordSetList)
        {
            bool result = false;
            if (HasAppController)
            {

                result = AppController.ControllerManager.RecordSetListController.Save(ref recordSetList);
            }

            return result;
        }

        /// <summary>
        /// Saves a Site by reference. CompanyID and any other values are sent as the caller set
        /// them.
        /// </summary>
        public bool SaveSite(ref Site site)
        {
            bool result = false;
            if (HasAppController)
            {

                result = AppController.ControllerManager.SiteController.Save(ref site);
            }

            return result;
        }

        /// <summary>
        /// Saves a State and returns false without a call when AppController is null.
        /// </summary>
        public bool SaveState(ref State state)
        {
            bool result = false;
            if (HasAppController)
            {

                result = AppController.ControllerManager.StateController.Save(ref state);
            }

            return result;
        }

        /// <summary>
        /// Saves a SubscriberList by reference through SubscriberListController.
        /// </summary>
        public bool SaveSubscriberList(ref SubscriberList subscriberList)
        {
            bool result = false;
            if (HasAppController)
            {

                result = AppController.ControllerManager.SubscriberListController.Save(ref subscriberList);
            }

            return result;
        }

        /// <summary>
        /// Saves one SubscriberListDetail through its own controller and returns that controller's
        /// result.
        /// </summary>
        public bool SaveSubscriberListDetail(ref SubscriberListDetail subscriberListDetail)
        {
            bool result = false;
            if (HasAppController)
            {

                result = AppController.ControllerManager.SubscriberListDetailController.Save(ref subscriberListDetail);
            }

            return result;
        }

        /// <summary>
        /// Saves a TextField by reference. A controller reassignment is visible through the
        /// caller's variable.
        /// </summary>
        public bool SaveTextField(ref TextField textField)
        {
            bool result = false;
            if (HasAppController)
            {

                result = AppController.ControllerManager.TextFieldController.Save(ref textField);
            }

            return result;
        }

        /// <summary>
        /// Saves a User through UserController and returns the controller's boolean.
        /// </summary>
        public bool SaveUser(ref User user)
        {
            bool result = false;
            if (HasAppController)
            {

                result = AppController.ControllerManager.UserController.Save(ref user);
            }

            return result;
        }

        /// <summary>
        /// Saves a Widget. This is the last of the save wrappers, each of which passes its object
        /// by reference and defaults to false.
        /// </summary>
        public bool SaveWidget(ref Widget widget)
        {
            bool result = false;
            if (HasAppController)
            {

                result = AppController.ControllerManager.WidgetController.Save(ref widget);
            }

            return result;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Public so callers can swap in a different ApplicationController or clear it. Setting it
        /// to null makes every wrapper fall back to false or null.
        /// </summary>
        public ApplicationController AppController
        {
            get { return appController; }
            set { appController = value; }
        }

        /// <summary>
        /// Evaluated on each access rather than cached, so it reflects the current AppController,
        /// including one changed after construction.
        /// </summary>
        public bool HasAppController
        {
            get
            {
                bool result = (AppController != null);
                return result;
            }
        }
        
        #endregion
    }
}
