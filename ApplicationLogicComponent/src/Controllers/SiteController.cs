/*
 * Wraps each site operation in a one-element parameter collection and picks the matching delegate
 * from AppController.DataBridge.DataOperations.SiteMethods. It then runs that delegate through
 * DataBridge.PerformDataOperation along with a function name and the controller namespace. The
 * returned PolymorphicObject is read as a Boolean by Delete and Update, as IntegerValue by Insert,
 * and as a type-checked ObjectValue by Find and FetchAll. Save only decides, from IsNew, whether
 * to call Insert or Update.
 */
using System;
using ObjectLibrary.BusinessObjects;
using ApplicationLogicComponent.DataOperations;

namespace ApplicationLogicComponent.Controllers
{
    /// <summary>
    /// Passes sites to the data layer through ApplicationController.DataBridge. Each public
    /// method logs any exception it catches and returns a failure value instead of throwing, except
    /// Save.
    /// </summary>
    public class SiteController
    {
        #region Variables
        /// <summary>
        /// Can be null. Every catch tests it before logging, so without a handler the exception
        /// disappears and only the failure value returns.
        /// </summary>
        ApplicationLogicComponent.Logging.ErrorHandler errorProcessor;
        /// <summary>
        /// Read on every call to reach DataBridge. A null reference makes the call throw inside its
        /// try block and return the failure value.
        /// </summary>
        ApplicationController appController;
        #endregion

        #region Constructors
        /// <summary>
        /// Assigns both arguments through the properties without validating them.
        /// </summary>
        public SiteController(Logging.ErrorHandler errorProcessorArg, ApplicationController appControllerArg)
        {
            ErrorProcessor = errorProcessorArg;
            AppController = appControllerArg;
        }
        #endregion

        #region Methods
        /// <summary>
        /// The site becomes the only element of the parameter collection that each data
        /// operation reads.
        /// </summary>
        PolymorphicObjectCollection CreateSiteParameter(Site site)
        {
            // Each call gets its own collection, so nothing from a previous operation is passed
            // along.
            PolymorphicObjectCollection newPolymorphicObjectCollection = new PolymorphicObjectCollection();
            PolymorphicObject newPolymorphicObject = new PolymorphicObject();
            newPolymorphicObject.ObjectValue = site;
            newPolymorphicObjectCollection.Add(newPolymorphicObject);
            return newPolymorphicObjectCollection;
        }

        /// <summary>
        /// Returns true only when the result's Boolean equals NullableBooleanEnum.True. A null
        /// site, a null result, another value or a caught exception gives false.
        /// </summary>
        public bool Delete(Site tempSite)
        {
            bool result = false;
            // Sent to the bridge and to LogError with baseName. This method passes DeleteSite,
            // while the others pass their own method name.
            string funcName = "DeleteSite";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                // A null site never reaches the data layer, and nothing is logged.
                if (tempSite != null)
                {
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.SiteMethods.DeleteSite;
                    PolymorphicObjectCollection tempParamCol = CreateSiteParameter(tempSite);
                    PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                    if (resultPolymorphicObject != null)
                    {
                        // Boolean is read here without the null check that Update makes. A null
                        // Boolean throws, the catch logs it, and Delete returns false.
                        if (resultPolymorphicObject.Boolean.Value == DataBridge.NullableBooleanEnum.True)
                        {
                            result = true;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(funcName, baseName, err);
                }
            }
            return result;
        }
        /// <summary>
        /// Returns null on failure or when the result is not a SiteCollection.
        /// </summary>
        public SiteCollection FetchAll(Site tempSite)
        {
            SiteCollection result = null;
            string funcName = "FetchAll";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                // Unlike Find, this method does not null-check tempSite, so a null site is still
                // wrapped and given to the FetchAll operation.
                ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.SiteMethods.FetchAll;
                PolymorphicObjectCollection tempParamCol = CreateSiteParameter(tempSite);
                PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                if (resultPolymorphicObject != null)
                {
                    // The as test keeps a null or differently typed ObjectValue from reaching the
                    // cast, which would throw.
                    if (resultPolymorphicObject.ObjectValue as SiteCollection != null)
                    {
                        result = (SiteCollection)resultPolymorphicObject.ObjectValue;
                    }
                }
            }
            catch (Exception err)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(funcName, baseName, err);
                }
            }
            return result;
        }
        /// <summary>
        /// Returns the Site that FindSite puts in ObjectValue. A null argument, a null or
        /// differently typed result, or an exception gives null.
        /// </summary>
        public Site Find(Site tempSite)
        {
            Site result = null;
            string funcName = "Find";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                if (tempSite != null)
                {
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.SiteMethods.FindSite;
                    PolymorphicObjectCollection tempParamCol = CreateSiteParameter(tempSite);
                    PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                    if (resultPolymorphicObject != null)
                    {
                        if (resultPolymorphicObject.ObjectValue as Site != null)
                        {
                            result = (Site)resultPolymorphicObject.ObjectValue;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(funcName, baseName, err);
                }
            }
            return result;
        }
        /// <summary>
        /// Returns the new identity, or -1 for a null site, a null bridge result or an exception.
        /// </summary>
        public int Insert(Site site)
        {
            int result = -1;
            string funcName = "Insert";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                if (site != null)
                {
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.SiteMethods.InsertSite;
                    PolymorphicObjectCollection tempParamCol = CreateSiteParameter(site);
                    PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                    if (resultPolymorphicObject != null)
                    {
                        // IntegerValue is returned unchanged, including zero or negative values.
                        // Save treats only values above zero as a new identity.
                        result = resultPolymorphicObject.IntegerValue;
                    }
                }
            }
            catch (Exception err)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(funcName, baseName, err);
                }
            }
            return result;
        }
        /// <summary>
        /// Inserts a new site and stores its identity on it, or updates an existing one.
        /// </summary>
        public bool Save(ref Site site)
        {
            bool result = false;
            // A null site returns false with nothing logged. Save has no try block and relies on
            // Insert and Update to catch data-layer errors.
            if (site != null)
            {
                // Example: if Insert returns 15, UpdateIdentity(15) runs and Save returns true. If
                // it returns -1 or 0, no identity is stored and Save returns false.
                if (site.IsNew == true)
                {
                    int newIdentity = Insert(site);
                    if (newIdentity > 0)
                    {
                        site.UpdateIdentity(newIdentity);
                        result = true;
                    }
                }
                else
                {
                    // A site that is not new goes to Update, and Update's result is returned
                    // unchanged.
                    result = Update(site);
                }
            }
            return result;
        }
        /// <summary>
        /// True only for a non-null result with a non-null Boolean equal to True. A null site
        /// returns false before any data call.
        /// </summary>
        public bool Update(Site site)
        {
            bool result = false;
            string funcName = "Update";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                if (site != null)
                {
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.SiteMethods.UpdateSite;
                    PolymorphicObjectCollection tempParamCol = CreateSiteParameter(site);
                    PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                    // The null checks come before Value is read, so a result without a Boolean
                    // gives false with no exception and no log entry.
                    if (resultPolymorphicObject != null && resultPolymorphicObject.Boolean != null && resultPolymorphicObject.Boolean.Value == DataBridge.NullableBooleanEnum.True)
                    {
                        result = true;
                    }
                }
            }
            catch (Exception err)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(funcName, baseName, err);
                }
            }
            return result;
        }
        #endregion

        #region Properties
        public ApplicationController AppController
        {
            get { return appController; }
            set { appController = value; }
        }
        public ApplicationLogicComponent.Logging.ErrorHandler ErrorProcessor
        {
            get { return errorProcessor; }
            set { errorProcessor = value; }
        }
        #endregion
    }
}
