#region using statements

using System.ServiceModel;
using ObjectLibrary.Enumerations;

#endregion

namespace LorriFen.Widgets.Shared.Interfaces
{
    #region interface ICountWidgetService
    /// <summary>
    /// This interface is the service contract of the CountWidgetService; the parameter names are
    /// the names on the wire, the ones the CountWidgetService client proxy sends.
    /// </summary>
    [ServiceContract(Namespace = "http://localhost:8733/LorriFen.Widgets.Shared/")]
    public interface ICountWidgetService
    {
        #region Methods

            #region GetCompanyCount(int companyID, string licenseKey, int targetCompanyID, CountTypeEnum countType)
            /// <summary>
            /// This method returns the Company Count for the companyID and targetCompanyID passed in
            /// </summary>
            [OperationContract]
            int GetCompanyCount(int companyID, string licenseKey, int targetCompanyID, CountTypeEnum countType);
            #endregion

            #region GetPageCount(int companyID, string licenseKey, int pageID, CountTypeEnum countType, bool incrementCount)
            /// <summary>
            /// This method returns the Page Count for the companyID and pageID passed in
            /// </summary>
            [OperationContract]
            int GetPageCount(int companyID, string licenseKey, int pageID, CountTypeEnum countType, bool incrementCount);
            #endregion

            #region GetSiteCount(int companyID, string licenseKey, int siteID, CountTypeEnum countType)
            /// <summary>
            /// This method returns the Site Count for the companyID and siteID passed in
            /// </summary>
            [OperationContract]
            int GetSiteCount(int companyID, string licenseKey, int siteID, CountTypeEnum countType);
            #endregion

            #region GetWidgetCount(int companyID, string licenseKey, int widgetID, CountTypeEnum countType, bool incrementCounter)
            /// <summary>
            /// This method returns the Count for the companyID and widgetID passed in
            /// </summary>
            [OperationContract]
            int GetWidgetCount(int companyID, string licenseKey, int widgetID, CountTypeEnum countType, bool incrementCounter);
            #endregion

        #endregion
    }
    #endregion
}
