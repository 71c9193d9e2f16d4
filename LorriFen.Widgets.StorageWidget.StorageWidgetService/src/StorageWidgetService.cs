using ObjectLibrary.BusinessObjects;
using System;
using System.Linq;
using System.Collections.Generic;
using System.ServiceModel;
using LorriFen.Widgets.Shared.Interfaces;
using System.ServiceModel.Channels;
using LorriFen.Widgets.Shared.Delegates;

namespace LorriFen.Widgets.StorageWidget.StorageWidgetService
{
    #region class StorageWidgetService
    /// <summary>
    /// This class is used to handle calls for the WCF endpoint
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single),  
    CallbackBehavior(UseSynchronizationContext = false)]
    public class StorageWidgetService : IStorageWidgetService
    {

        #region Private Variables
        /// <summary>
        /// InstanceContextMode.Single means one instance serves every call, so this delegate is
        /// shared by all clients and callers; setting it affects every later request.
        /// </summary>
        private ShowMessageOnServerCallBack showMessageOnServer;
        #endregion

        #region Methods

            #region FindRecordSet(int companyID, string licenseKey, int recordSetID)
            /// <summary>
            /// This method returns a RecordSet based on the recordSetID
            /// </summary>
            public RecordSet FindRecordSet(int companyID, string licenseKey, int recordSetID)
            {
                // the record set, when it belongs to this company
                return Run("FindRecordSet", companyID, licenseKey, gateway => FindCompanyRecordSet(gateway, companyID, recordSetID));
            }
            #endregion
    
            #region FindRecordSetByParentID(int companyID, string licenseKey, int parentRecordSetID)
            /// <summary>
            /// This method returns a RecordSet by parentID
            /// </summary>
            public RecordSet FindRecordSetByParentID(int companyID, string licenseKey, int parentRecordSetID)
            {
                // the company's first record set (by RecordSetID) under this parent
                return Run("FindRecordSetByParentID", companyID, licenseKey, gateway => gateway.LoadRecordSets()?.Where(recordSet => (recordSet.CompanyID == companyID) && (recordSet.ParentRecordSetID == parentRecordSetID)).OrderBy(recordSet => recordSet.RecordSetID).FirstOrDefault());
            }
            #endregion
    
            #region LoadRecordSetList(int companyID, string licenseKey, int recordSetListID)
            /// <summary>
            /// This method returns a RecordSet for the recordSetListID
            /// </summary>
            public RecordSet LoadRecordSetList(int companyID, string licenseKey, int recordSetListID)
            {
                return Run("LoadRecordSetList", companyID, licenseKey, gateway =>
                {
                    // find the company's RecordSetList row, then the record set it names
                    RecordSetList recordSetList = gateway.FindRecordSetList(recordSetListID);
                    return ((recordSetList != null) && (recordSetList.CompanyID == companyID)) ? FindCompanyRecordSet(gateway, companyID, recordSetList.RecordSetID) : null;
                });
            }
            #endregion
    
            #region PerformLoginByCompayName(int companyID, string licenseKey, string companyName, string password)
            /// <summary>
            /// This method returns a Login object based on the companyName and password
            /// </summary>
            public Login PerformLoginByCompayName(int companyID, string licenseKey, string companyName, string password)
            {
                return Run("PerformLoginByCompayName", companyID, licenseKey, gateway =>
                {
                    // find the company by its name and password, then its login
                    Company company = gateway.LoadCompanys()?.FirstOrDefault(found => (found.Name == companyName) && (found.Password == password));
                    return (company != null) ? gateway.FindLogin(company.LoginID) : null;
                });
            }
            #endregion

            #region PerformLoginByUserName(int companyID, string licenseKey, string userName, string password)
            /// <summary>
            /// This method returns a Login based on the userName and password
            /// </summary>
            public Login PerformLoginByUserName(int companyID, string licenseKey, string userName, string password)
            {
                return Run("PerformLoginByUserName", companyID, licenseKey, gateway =>
                {
                    // find the login by its name, as the site's LoginControl does, and confirm the password
                    Login login = gateway.FindLogin(0, new Login { LoginName = userName, FindByLoginName = true });
                    if ((login == null) || (login.CompanyID != companyID)) return null;
                    login.ConfirmPassword = password;
                    return login.ComparePasswords() ? login : null;
                });
            }
            #endregion
        
            #region SaveRecordSet(int companyID, string licenseKey, RecordSet recordSet)
            /// <summary>
            /// This method returns a recordSet
            /// </summary>
            public RecordSet SaveRecordSet(int companyID, string licenseKey, RecordSet recordSet)
            {
                return Run("SaveRecordSet", companyID, licenseKey, gateway =>
                {
                    // insert or update the record set for this company
                    recordSet.CompanyID = companyID;
                    return gateway.SaveRecordSet(ref recordSet) ? recordSet : null;
                });
            }
            #endregion
    
            #region SaveLogin(int companyID, string licenseKey, Login login)
            /// <summary>
            /// This method returns a Login
            /// </summary>
            public Login SaveLogin(int companyID, string licenseKey, Login login)
            {
                return Run("SaveLogin", companyID, licenseKey, gateway =>
                {
                    // insert or update the login for this company
                    login.CompanyID = companyID;
                    return gateway.SaveLogin(ref login) ? login : null;
                });
            }
            #endregion
    
            #region SaveRecordSetList(int companyID, string licenseKey, string name, List<RecordSet> recordSets)
            /// <summary>
            /// This method returns a RecordSetList
            /// </summary>
            public RecordSetList SaveRecordSetList(int companyID, string licenseKey, string name, List<RecordSet> recordSets)
            {
                return Run("SaveRecordSetList", companyID, licenseKey, gateway =>
                {
                    // one RecordSetList row per record set, in order; the first row saved is returned
                    RecordSetList first = null;
                    for (int index = 0; index < recordSets.Count; index++)
                    {
                        RecordSetList recordSetList = new RecordSetList { CompanyID = companyID, RecordSetListName = name, RecordSetID = recordSets[index].RecordSetID, ListOrder = index };
                        if (gateway.SaveRecordSetList(ref recordSetList) && (first == null)) first = recordSetList;
                    }
                    return first;
                });
            }
            #endregion

            #region Run<T>(string methodName, int companyID, string licenseKey, Func<DataGateway.Gateway, T> operation)
            /// <summary>
            /// This method runs an operation with a new Gateway when the company exists and the licenseKey is
            /// valid for it, else returns null; an error is shown on the server when a hook is set
            /// </summary>
            private T Run<T>(string methodName, int companyID, string licenseKey, Func<DataGateway.Gateway, T> operation) where T : class
            {
                // initial value
                T result = null;

                try
                {
                    // create a new Gateway object
                    DataGateway.Gateway gateway = new DataGateway.Gateway();

                    // find the Company for the companyID passed in
                    Company company = gateway.FindCompany(companyID);

                    // if the company object exists and the license passed in is valid
                    if ((company != null) && (company.IsValidLicense(licenseKey)))
                    {
                        // perform the operation
                        result = operation(gateway);
                    }
                }
                catch (Exception)
                {
                    // if a hook is set
                    if (this.HasShowMessageOnServer)
                    {
                        this.ShowMessageOnServer("An error occurred in the StorageWidgetService." + methodName + " method");
                    }
                }

                // return value
                return result;
            }
            #endregion

            #region FindCompanyRecordSet(DataGateway.Gateway gateway, int companyID, int recordSetID)
            /// <summary>
            /// This method returns the RecordSet for the recordSetID when it belongs to the company
            /// </summary>
            private static RecordSet FindCompanyRecordSet(DataGateway.Gateway gateway, int companyID, int recordSetID)
            {
                RecordSet recordSet = gateway.FindRecordSet(recordSetID);
                return ((recordSet != null) && (recordSet.CompanyID == companyID)) ? recordSet : null;
            }
            #endregion
        #endregion

        #region Properties
    
            #region HasShowMessageOnServer
            /// <summary>
            /// This property returns true if this object has a ShowMessageOnServer property
            /// </summary>
            public bool HasShowMessageOnServer
            {
                // Reads through the ShowMessageOnServer property rather than the field, so callers
                // can test this before invoking the delegate and avoid a NullReferenceException
                // when no hook is set.
                get
                {
                    // initial value
                    bool hasShowMessageOnServer = (this.ShowMessageOnServer != null);
                    
                    // return value
                    return hasShowMessageOnServer;
                }
            }
            #endregion
    
            #region ShowMessageOnServer
            /// <summary>
            /// This property gets or sets the value for 'ShowMessageOnServer'.
            /// </summary>
            public ShowMessageOnServerCallBack ShowMessageOnServer
            {
                // May be null until a host assigns a callback; check HasShowMessageOnServer before
                // invoking.
                get { return showMessageOnServer; }
                // Assigning replaces any earlier delegate rather than adding to it, and null
                // clears the hook. With a single shared instance and no lock, a set during a call
                // can change which delegate that call sees.
                set { showMessageOnServer = value; }
            }
            #endregion
        #endregion

    }
    #endregion

}
