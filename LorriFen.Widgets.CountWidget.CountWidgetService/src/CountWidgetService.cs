using System;
using System.Collections.Generic;
using System.ServiceModel;
using ObjectLibrary.BusinessObjects;
using ObjectLibrary.Configuration;
using LorriFen.Widgets.Shared.Delegates;
using ObjectLibrary.Enumerations;
using LorriFen.Widgets.Shared.Interfaces;

namespace LorriFen.Widgets.CountWidget.CountWidgetService
{
    #region class CountWidgetService
    /// <summary>
    /// This class provides a service that returns count information.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    [CallbackBehavior(UseSynchronizationContext = false)] 
    public class CountWidgetService : ICountWidgetService
    {
        #region Private Variables
        /// <summary>
        /// InstanceContextMode.Single makes one instance serve every call, so this callback and the
        /// error list are shared by all clients and requests.
        /// </summary>
        private ShowMessageOnServerCallBack showMessageOnServer;
        private List<WebServiceException> serviceErrors;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public CountWidgetService()
        {   
            // create the service error list
            this.ServiceErrors = new List<WebServiceException>();     
        }
        #endregion

        #region Methods

            #region GetCompanyCount(int companyID, string licenseKey, int targetCompanyID, CountTypeEnum countType)
            /// <summary>
            /// This method returns the Company Count for the companyID and targetCompanyID passed in
            /// </summary>
            public int GetCompanyCount(int companyID, string licenseKey, int targetCompanyID, CountTypeEnum countType)
            {
                // initial value  
                int count = 0;

                // Every exception inside this block is caught, and the caller then gets 0. Zero is
                // also the result for an unknown company, a rejected license key, a missing target
                // company or an unhandled count type, so 0 alone cannot tell these cases apart.
                try
                {
                    // create a new Gateway object
                    DataGateway.Gateway gateway = new DataGateway.Gateway();

                    // find the Company for the companyID passed in
                    Company company = gateway.FindCompany(companyID);

                    // if the company object exists
                    if (company != null)
                    {
                        // if the license passed in is valid
                        if (company.IsValidLicense(licenseKey))
                        {
                            // find the targetCompany
                            Company targetCompany = gateway.FindCompany(targetCompanyID);

                            // if the Company object exists
                            if (targetCompany != null)
                            {
                                // determine which count type has been requested
                                switch (countType)
                                {
                                    // The license key is checked against companyID, but the counts
                                    // are read from targetCompanyID, which may be a different
                                    // company.
                                    case CountTypeEnum.Month:

                                        // return the value
                                        count = targetCompany.MonthCount;
                                        break;

                                    case CountTypeEnum.Year:

                                        // return the value
                                        count = targetCompany.YearCount;
                                        break;

                                    case CountTypeEnum.Total:

                                        // return the value
                                        count = targetCompany.TotalCount;
                                        break;

                                    // Only this method maps the storage count types. The page,
                                    // site and widget methods return 0 for them.
                                    case CountTypeEnum.StorageMonth:

                                        // return the storage month count
                                        count = targetCompany.StorageMonthCount;
                                        break;

                                    case CountTypeEnum.StorageYear:

                                        // return the storage Year count
                                        count = targetCompany.StorageYearCount;
                                        break;

                                    case CountTypeEnum.StorageTotal:

                                        // return the storage Total count
                                        count = targetCompany.StorageTotalCount;
                                        break;
                                }
                            }
                        }
                    }
                }
                catch (Exception error)
                {
                    // if the ServiceErrors are being maintained
                    if (this.HasServiceErrors)
                    {
                        // create a new error object
                        ErrorCodeEnum errorCodeEnum = ErrorCodeEnum.Undefined;

                        // Every caught exception is recorded with ErrorCodeEnum.Undefined, so
                        // stored entries differ only by the wrapped exception.
                        WebServiceException webServiceException = new WebServiceException(error, errorCodeEnum);
                        // The callback is optional. The error is still added to ServiceErrors when
                        // no callback is set.
                        if (showMessageOnServer != null)
                        {
                            showMessageOnServer("An error occurred in the CountWidgetService.GetCompanyCount method");
                        }
                        // Entries are only ever added here and in the three sibling methods.
                        // Nothing in this class removes them, so the list keeps growing for the
                        // life of the single shared instance.
                        this.ServiceErrors.Add(webServiceException);                       
                    }
                }

                // return value  
                return count;
            }
            #endregion

            #region GetPageCount(int companyID, string licenseKey, int pageID, CountTypeEnum countType, bool incrementCount)
            /// <summary>
            /// This method returns the Page Count for the companyID and pageID passed in
            /// </summary>
            public int GetPageCount(int companyID, string licenseKey, int pageID, CountTypeEnum countType, bool incrementCount)
            {
                // initial value  
                int count = 0;

                // With incrementCount true, SavePage runs before FindPage, so the count read back
                // already reflects this call's save. If the save adds one as noted below, a stored
                // Total of 41 is returned as 42. The SavePage result is not checked, and the page
                // is looked up only afterwards, so the increment is attempted even for an ID that
                // FindPage then cannot find. An exception after the save does not undo it.
                try
                {
                    // create a new Gateway object
                    DataGateway.Gateway gateway = new DataGateway.Gateway();

                    // find the Company for the companyID passed in
                    Company company = gateway.FindCompany(companyID);

                    // if the company object exists
                    if (company != null)
                    {
                        // if the license passed in is valid
                        if (company.IsValidLicense(licenseKey))
                        {
                            // if the incrementCount property is true
                            if (incrementCount)
                            {
                                // create a new Page object
                                Page page = new Page();

                                // set the value
                                page.IncrementCount = true;

                                // update the identity
                                page.UpdateIdentity(pageID);

                                // call save page, which will update the Count to current value + 1
                                bool success = gateway.SavePage(ref page);
                            }

                            // find the Page for the ID passed in
                            Page foundPage = gateway.FindPage(pageID);

                            // if the Page object exists
                            if (foundPage != null)
                            {
                                // switch on countType
                                switch (countType)
                                {
                                    // Only Month, Year and Total are read here. StorageMonth,
                                    // StorageYear and StorageTotal return 0, even though the
                                    // increment above has already been attempted.
                                    case CountTypeEnum.Month:

                                        // set the value
                                        count = foundPage.MonthCount;
                                        break;

                                    case CountTypeEnum.Year:

                                        // set the value
                                        count = foundPage.YearCount;
                                        break;

                                    case CountTypeEnum.Total:

                                        // set the value
                                        count = foundPage.TotalCount;
                                        break;
                                }
                            }                               
                        }
                    }
                }
                catch (Exception error)
                {
                    // if the ServiceErrors are being maintained
                    if (this.HasServiceErrors)
                    {
                        // create a new error object
                        ErrorCodeEnum errorCodeEnum = ErrorCodeEnum.Undefined;

                        WebServiceException webServiceException = new WebServiceException(error, errorCodeEnum);
                        if (showMessageOnServer != null)
                        {
                            showMessageOnServer("An error occurred in the CountWidgetService.GetPageCount method");
                        }
                        this.ServiceErrors.Add(webServiceException);                       
                    }
                }

                // return value  
                return count;
            }
            #endregion

            #region GetSiteCount(int companyID, string licenseKey, int siteID, CountTypeEnum countType)
            /// <summary>
            /// This method returns the Site Count for the companyID and siteID passed in
            /// </summary>
            public int GetSiteCount(int companyID, string licenseKey, int siteID, CountTypeEnum countType)
            {
                // initial value  
                int count = 0;

                // Site counts are only read here. Unlike pages and widgets, there is no
                // incrementCount option.
                try
                {
                    // create a new Gateway object
                    DataGateway.Gateway gateway = new DataGateway.Gateway();

                    // find the Company for the companyID passed in
                    Company company = gateway.FindCompany(companyID);

                    // if the company object exists
                    if (company != null)
                    {
                        // if the license passed in is valid
                        if (company.IsValidLicense(licenseKey))
                        {
                            // find the site
                            Site site = gateway.FindSite(siteID);

                            // if the site object exists
                            if (site != null)
                            {
                                // switch on countType
                                switch (countType)
                                {
                                    // Only Month, Year and Total are handled; any other count type
                                    // leaves the result at 0.
                                    case CountTypeEnum.Month:

                                        // set the value
                                        count = site.MonthCount;

                                        break;
                                    case CountTypeEnum.Year:

                                        // set the value
                                        count = site.YearCount;

                                        break;
                                    case CountTypeEnum.Total:

                                        // set the value
                                        count = site.TotalCount;

                                        break;
                                }
                            }
                        }
                    }
                }
                catch (Exception error)
                {
                    // if the ServiceErrors are being maintained
                    if (this.HasServiceErrors)
                    {
                        // create a new error object
                        ErrorCodeEnum errorCodeEnum = ErrorCodeEnum.Undefined;

                        WebServiceException webServiceException = new WebServiceException(error, errorCodeEnum);
                        if (showMessageOnServer != null)
                        {
                            showMessageOnServer("An error occurred in the CountWidgetService.GetSiteCount method");
                        }
                        this.ServiceErrors.Add(webServiceException);                       
                    }
                }

                // return value  
                return count;
            }
            #endregion
            
            #region GetWidgetCount(int companyID, string licenseKey, int widgetID, CountTypeEnum countType, bool incrementCount)
            /// <summary>
            /// This method returns the Count for the companyID and widgetID passed in
            /// </summary>
            public int GetWidgetCount(int companyID, string licenseKey, int widgetID, CountTypeEnum countType, bool incrementCount)
            {
                // initial value  
                int count = 0;

                // This follows the same order as GetPageCount. The widget is saved with
                // IncrementCount before FindWidget, so the returned count includes this call's
                // increment. The SaveWidget result is ignored, and an exception after it still
                // returns 0 with the save already made.
                try
                {
                    // create a new Gateway object
                    DataGateway.Gateway gateway = new DataGateway.Gateway();

                    // find the Company for the companyID passed in
                    Company company = gateway.FindCompany(companyID);

                    // if the company object exists
                    if (company != null)
                    {
                        // if the license passed in is valid
                        if (company.IsValidLicense(licenseKey))
                        {
                            // if the incrementCount property is true
                            if (incrementCount)
                            {
                                // create a new Widget object
                                Widget widget = new Widget();

                                // set the value
                                widget.IncrementCount = true;

                                // update the identity
                                widget.UpdateIdentity(widgetID);

                                // call save widget, which will update the Count to current value + 1
                                bool success = gateway.SaveWidget(ref widget);
                            }

                            // find the Widget for the ID passed in
                            Widget foundWidget = gateway.FindWidget(widgetID);

                            // if the Widget object exists
                            if (foundWidget != null)
                            {
                                // switch on countType
                                switch (countType)
                                {
                                    // The storage count types are not handled for widgets and
                                    // return 0.
                                    case CountTypeEnum.Month:

                                        // set the value
                                        count = foundWidget.MonthCount;
                                        break;

                                    case CountTypeEnum.Year:

                                        // set the value
                                        count = foundWidget.YearCount;
                                        break;

                                    case CountTypeEnum.Total:

                                        // set the value
                                        count = foundWidget.TotalCount;
                                        break;
                                }
                            }                               
                        }
                    }
                }
                catch (Exception error)
                {
                    // if the ServiceErrors are being maintained
                    if (this.HasServiceErrors)
                    {
                        // create a new error object
                        ErrorCodeEnum errorCodeEnum = ErrorCodeEnum.Undefined;

                        WebServiceException webServiceException = new WebServiceException(error, errorCodeEnum);
                        if (showMessageOnServer != null)
                        {
                            showMessageOnServer("An error occurred in the CountWidgetService.GetWidgetCount method");
                        }
                        this.ServiceErrors.Add(webServiceException);                       
                    }
                }

                // return value  
                return count;
            }
            #endregion

        #endregion

        #region Properties

            #region HasServiceErrors
            /// <summary>
            /// This property returns true if this object has ServiceErrors
            /// </summary>
            public bool HasServiceErrors
            {
                // This is true whenever the list exists, even when it is empty. With ServiceErrors
                // set to null, caught exceptions are neither recorded nor reported through the
                // callback.
                get
                {
                    // initial value  
                    bool hasServiceErrors = (this.ServiceErrors != null);

                    // return value
                    return hasServiceErrors;
                }
            }
            #endregion

            #region ServiceErrors
            /// <summary>
            /// This property gets or sets the value for ‘ServiceErrors’.
            /// </summary>
            public List<WebServiceException> ServiceErrors
            {
                get { return serviceErrors; }
                // Assigning null turns off error recording in all four methods. Assigning a new
                // list leaves earlier entries in the old list, and new errors go only to the new
                // one.
                set { serviceErrors = value; }
            }
            #endregion

            #region ShowMessageOnServer
            /// <summary>
            /// This property gets or sets the value for ‘ShowMessageOnServer’.
            /// </summary>
            public ShowMessageOnServerCallBack ShowMessageOnServer
            {
                // This is invoked only from the catch blocks, and only while ServiceErrors is
                // non-null.
                get { return showMessageOnServer; }
                set { showMessageOnServer = value; }
            }
            #endregion

        #endregion

    }
    #endregion    
}
