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
                // initial value
                RecordSet recordSet = null;
                
                // return value
                return recordSet;
            }
            #endregion
    
            #region FindRecordSetByParentID(int companyID, string licenseKey, int parentRecordSetID)
            /// <summary>
            /// This method returns a RecordSet by parentID
            /// </summary>
            public RecordSet FindRecordSetByParentID(int companyID, string licenseKey, int parentRecordSetID)
            {
                // initial value
                RecordSet recordSet = null;
                
                // return value
                return recordSet;
            }
            #endregion
    
            #region LoadRecordSetList(int companyID, string licenseKey, int recordSetListID)
            /// <summary>
            /// This method returns a RecordSet for the recordSetListID
            /// </summary>
            public RecordSet LoadRecordSetList(int companyID, string licenseKey, int recordSetListID)
            {
                // initial value
                RecordSet recordSet = null;
                
                // return value
                return recordSet;
            }
            #endregion
    
            #region PerformLoginByCompayName(int companyID, string licenseKey, string companyName, string password)
            /// <summary>
            /// This method returns a Login object based on the companyName and password
            /// </summary>
            public Login PerformLoginByCompayName(int companyID, string licenseKey, string companyName, string password)
            {
                // initial value
                Login login = null;
               
                // return value
                return login;
            }
            #endregion

            #region PerformLoginByUserName(int companyID, string licenseKey, string userName, string password)
            /// <summary>
            /// This method returns a Login based on the userName and password
            /// </summary>
            public Login PerformLoginByUserName(int companyID, string licenseKey, string userName, string password)
            {
                // initial value
                Login login = null;
                
                // return value
                return login;
            }
            #endregion
        
            #region SaveRecordSet(int companyID, string licenseKey, RecordSet recordSet)
            /// <summary>
            /// This method returns a recordSet
            /// </summary>
            public RecordSet SaveRecordSet(int companyID, string licenseKey, RecordSet recordSet)
            {
                // The argument is handed back unchanged; companyID and licenseKey are not checked,
                // and a null recordSet comes back as null.
                return recordSet;
            }
            #endregion
    
            #region SaveLogin(int companyID, string licenseKey, Login login)
            /// <summary>
            /// This method returns a Login
            /// </summary>
            public Login SaveLogin(int companyID, string licenseKey, Login login)
            {
                // The login passed in is returned as is, with no check of companyID or licenseKey;
                // a null login returns null.
                return login;
            }
            #endregion
    
            #region SaveRecordSetList(int companyID, string licenseKey, string name, List<RecordSet> recordSets)
            /// <summary>
            /// This method returns a RecordSetList
            /// </summary>
            public RecordSetList SaveRecordSetList(int companyID, string licenseKey, string name, List<RecordSet> recordSets)
            {
                // initial value
                RecordSetList recordSetList = null;
                
                // return value
                return recordSetList;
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
