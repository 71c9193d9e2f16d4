/*
 * Handles Company persistence for the rest of the application by sending each request through the
 * shared data bridge. For every operation it places the Company in a one-element
 * PolymorphicObjectCollection, selects the matching CompanyMethods delegate, and calls
 * PerformDataOperation with a name used for logging. Replies are interpreted per operation: a
 * NullableBooleanEnum flag for Delete and Update, an integer identity for Insert, and a cast
 * ObjectValue for Find and FetchAll. Exceptions are caught inside each data operation and passed
 * to ErrorProcessor when set, so callers receive false, -1 or null instead. Save decides between
 * Insert and Update from IsNew.
 */
using System;
using ObjectLibrary;
using ObjectLibrary.BusinessObjects;
using ApplicationLogicComponent.DataOperations;

namespace ApplicationLogicComponent.Controllers
{
    /// <summary>
    /// Its only state is the two references set in the constructor; nothing is cached from earlier
    /// results.
    /// </summary>
    public class CompanyController
    {
        #region Variables
        ApplicationLogicComponent.Logging.ErrorHandler errorProcessor;
        /// <summary>
        /// Every data call goes through AppController.DataBridge, so this must be set before any
        /// operation is used.
        /// </summary>
        ApplicationController appController;
        #endregion

        #region Constructors
        /// <summary>
        /// Stores the references through the public properties, which can also be reassigned later.
        /// </summary>
        public CompanyController(Logging.ErrorHandler errorProcessorArg, ApplicationController appControllerArg)
        {
            ErrorProcessor = errorProcessorArg;
            AppController = appControllerArg;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Shared by all five data operations. The Company is wrapped, not copied into the
        /// parameter, and a null Company still gives a collection with one element.
        /// </summary>
        PolymorphicObjectCollection CreateCompanyParameter(Company company)
        {
            PolymorphicObjectCollection newPolymorphicObjectCollection = new PolymorphicObjectCollection();
            PolymorphicObject newPolymorphicObject = new PolymorphicObject();
            newPolymorphicObject.ObjectValue = company;
            newPolymorphicObjectCollection.Add(newPolymorphicObject);
            return newPolymorphicObjectCollection;
        }

        /// <summary>
        /// Succeeds only on an explicit NullableBooleanEnum.True from the data layer. A null
        /// Company skips the call entirely and returns false.
        /// </summary>
        public bool Delete(Company tempCompany)
        {
            bool result = false;
            string funcName = "DeleteCompany";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                if (tempCompany != null)
                {
                    // The delegate is picked from CompanyMethods and handed to the bridge, which
                    // performs the call.
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.CompanyMethods.DeleteCompany;
                    PolymorphicObjectCollection tempParamCol = CreateCompanyParameter(tempCompany);
                    PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                    if (resultPolymorphicObject != null)
                    {
                        if (resultPolymorphicObject.Boolean.Value == DataBridge.NullableBooleanEnum.True)
                        {
                            result = true;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // An exception with no handler set is silently absorbed, and false is returned.
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(funcName, baseName, err);
                }
            }
            return result;
        }
        /// <summary>
        /// The Company argument is forwarded without a null check, and its use is left to the
        /// FetchAll operation. Null is returned for a missing or mistyped reply.
        /// </summary>
        public CompanyCollection FetchAll(Company tempCompany)
        {
            CompanyCollection result = null;
            string funcName = "FetchAll";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.CompanyMethods.FetchAll;
                PolymorphicObjectCollection tempParamCol = CreateCompanyParameter(tempCompany);
                PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                if (resultPolymorphicObject != null)
                {
                    // Only a real CompanyCollection is cast below. Any other value leaves result
                    // null and avoids an InvalidCastException.
                    if (resultPolymorphicObject.ObjectValue as CompanyCollection != null)
                    {
                        result = (CompanyCollection)resultPolymorphicObject.ObjectValue;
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
        /// Sends tempCompany as the search argument. Returns the Company the data layer puts in
        /// ObjectValue, or null when there is none, it is another type, or an exception is caught.
        /// </summary>
        public Company Find(Company tempCompany)
        {
            Company result = null;
            string funcName = "Find";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                if (tempCompany != null)
                {
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.CompanyMethods.FindCompany;
                    PolymorphicObjectCollection tempParamCol = CreateCompanyParameter(tempCompany);
                    PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                    if (resultPolymorphicObject != null)
                    {
                        if (resultPolymorphicObject.ObjectValue as Company != null)
                        {
                            result = (Company)resultPolymorphicObject.ObjectValue;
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
        /// The integer reply is the identity that Save writes back. -1 marks a null argument, an
        /// absent reply or a caught exception.
        /// </summary>
        public int Insert(Company company)
        {
            int result = -1;
            string funcName = "Insert";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                if (company != null)
                {
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.CompanyMethods.InsertCompany;
                    PolymorphicObjectCollection tempParamCol = CreateCompanyParameter(company);
                    PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                    if (resultPolymorphicObject != null)
                    {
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
        /// Worked case: a new Company whose Insert gives 9 has UpdateIdentity(9) applied and true
        /// returned. An Insert giving -1 or 0 returns false with the Company unchanged. A Company
        /// that is not new is updated, and Update's result is returned.
        /// </summary>
        public bool Save(ref Company company)
        {
            bool result = false;
            if (company != null)
            {
                if (company.IsNew == true)
                {
                    int newIdentity = Insert(company);
                    // The test needs a positive identity, so Insert's -1 default never reaches
                    // UpdateIdentity.
                    if (newIdentity > 0)
                    {
                        company.UpdateIdentity(newIdentity);
                        result = true;
                    }
                }
                else
                {
                    result = Update(company);
                }
            }
            return result;
        }
        /// <summary>
        /// Reports true only when a reply with a non-null Boolean equal to NullableBooleanEnum.True
        /// comes back.
        /// </summary>
        public bool Update(Company company)
        {
            bool result = false;
            string funcName = "Update";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                if (company != null)
                {
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.CompanyMethods.UpdateCompany;
                    PolymorphicObjectCollection tempParamCol = CreateCompanyParameter(company);
                    PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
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
        /// <summary>
        /// Can be set to null at any time. Later failures are then caught but not logged.
        /// </summary>
        public ApplicationLogicComponent.Logging.ErrorHandler ErrorProcessor
        {
            get { return errorProcessor; }
            set { errorProcessor = value; }
        }
        #endregion
    }
}
