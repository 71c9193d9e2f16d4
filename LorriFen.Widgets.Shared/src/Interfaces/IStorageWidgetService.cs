#region using statements

using System.Collections.Generic;
using System.ServiceModel;
using ObjectLibrary.BusinessObjects;

#endregion

namespace LorriFen.Widgets.Shared.Interfaces
{
    #region interface IStorageWidgetService
    /// <summary>
    /// This interface is the service contract of the StorageWidgetService
    /// </summary>
    [ServiceContract(Namespace = "http://localhost:8733/LorriFen.Widgets.Shared/")]
    public interface IStorageWidgetService
    {
        #region Methods

            #region FindRecordSet(int companyID, string licenseKey, int recordSetID)
            /// <summary>
            /// This method returns a RecordSet based on the recordSetID
            /// </summary>
            [OperationContract]
            RecordSet FindRecordSet(int companyID, string licenseKey, int recordSetID);
            #endregion

            #region FindRecordSetByParentID(int companyID, string licenseKey, int parentRecordSetID)
            /// <summary>
            /// This method returns a RecordSet by parentID
            /// </summary>
            [OperationContract]
            RecordSet FindRecordSetByParentID(int companyID, string licenseKey, int parentRecordSetID);
            #endregion

            #region LoadRecordSetList(int companyID, string licenseKey, int recordSetListID)
            /// <summary>
            /// This method loads a RecordSetList
            /// </summary>
            [OperationContract]
            RecordSet LoadRecordSetList(int companyID, string licenseKey, int recordSetListID);
            #endregion

            #region PerformLoginByCompayName(int companyID, string licenseKey, string companyName, string password)
            /// <summary>
            /// This method performs a login by company name
            /// </summary>
            [OperationContract]
            Login PerformLoginByCompayName(int companyID, string licenseKey, string companyName, string password);
            #endregion

            #region PerformLoginByUserName(int companyID, string licenseKey, string userName, string password)
            /// <summary>
            /// This method performs a login by user name
            /// </summary>
            [OperationContract]
            Login PerformLoginByUserName(int companyID, string licenseKey, string userName, string password);
            #endregion

            #region SaveLogin(int companyID, string licenseKey, Login login)
            /// <summary>
            /// This method saves a Login
            /// </summary>
            [OperationContract]
            Login SaveLogin(int companyID, string licenseKey, Login login);
            #endregion

            #region SaveRecordSet(int companyID, string licenseKey, RecordSet recordSet)
            /// <summary>
            /// This method saves a RecordSet
            /// </summary>
            [OperationContract]
            RecordSet SaveRecordSet(int companyID, string licenseKey, RecordSet recordSet);
            #endregion

            #region SaveRecordSetList(int companyID, string licenseKey, string name, List<RecordSet> recordSets)
            /// <summary>
            /// This method saves a RecordSetList
            /// </summary>
            [OperationContract]
            RecordSetList SaveRecordSetList(int companyID, string licenseKey, string name, List<RecordSet> recordSets);
            #endregion

        #endregion
    }
    #endregion
}
