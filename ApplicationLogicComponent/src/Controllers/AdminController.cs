/*
 * Wraps each admin operation in a one-element parameter collection and picks the matching delegate
 * from AppController.DataBridge.DataOperations.AdminMethods. It then runs that delegate through
 * DataBridge.PerformDataOperation with a function name and the controller namespace. Delete and
 * Update read the result's Boolean, Insert reads its IntegerValue, and Find and FetchAll read a
 * type-checked ObjectValue. Save makes no data call of its own and sends new records to Insert and
 * existing ones to Update.
 */
using System;
using ObjectLibrary.BusinessObjects;
using ApplicationLogicComponent.DataOperations;

namespace ApplicationLogicComponent.Controllers
{
    /// <summary>
    /// Passes admin records to the data layer through ApplicationController.DataBridge. Each public
    /// method logs any exception it catches and returns a failure value instead of throwing, except
    /// Save.
    /// </summary>
    public class AdminController
    {
        #region Variables
        /// <summary>
        /// May be null. Each catch checks it before logging, so with no handler the exception is
        /// dropped and the caller sees only the failure value.
        /// </summary>
        ApplicationLogicComponent.Logging.ErrorHandler errorProcessor;
        /// <summary>
        /// Each call reaches DataBridge through this reference. If it is null, the call throws
        /// inside its try block and returns the failure value.
        /// </summary>
        ApplicationController appController;
        #endregion

        #region Constructors
        /// <summary>
        /// Keeps both arguments as given through the properties, with no null checks.
        /// </summary>
        public AdminController(Logging.ErrorHandler errorProcessorArg, ApplicationController appControllerArg)
        {
            ErrorProcessor = errorProcessorArg;
            AppController = appControllerArg;
        }
        #endregion

        #region Methods
        /// <summary>
        /// The admin becomes the only element of the parameter collection that each data
        /// operation reads.
        /// </summary>
        PolymorphicObjectCollection CreateAdminParameter(Admin admin)
        {
            // Built fresh on each call, so no parameter from an earlier operation is left in it.
            PolymorphicObjectCollection newPolymorphicObjectCollection = new PolymorphicObjectCollection();
            PolymorphicObject newPolymorphicObject = new PolymorphicObject();
            newPolymorphicObject.ObjectValue = admin;
            newPolymorphicObjectCollection.Add(newPolymorphicObject);
            return newPolymorphicObjectCollection;
        }

        /// <summary>
        /// True only when the bridge result's Boolean equals NullableBooleanEnum.True. A null
        /// admin, a null result, another value or a caught exception yields false.
        /// </summary>
        public bool Delete(Admin tempAdmin)
        {
            bool result = false;
            // Passed to the bridge and to LogError with baseName. Delete uses DeleteAdmin, while
            // the other methods use their own method name.
            string funcName = "DeleteAdmin";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                // A null admin is rejected before any data call, with nothing logged.
                if (tempAdmin != null)
                {
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.AdminMethods.DeleteAdmin;
                    PolymorphicObjectCollection tempParamCol = CreateAdminParameter(tempAdmin);
                    PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                    if (resultPolymorphicObject != null)
                    {
                        // Boolean is dereferenced without the null check that Update makes. A null
                        // Boolean therefore throws, is logged by the catch, and gives false.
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
        /// Returns null on failure or when the result is not an AdminCollection.
        /// </summary>
        public AdminCollection FetchAll(Admin tempAdmin)
        {
            AdminCollection result = null;
            string funcName = "FetchAll";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                // tempAdmin is not null-checked here, unlike in Find, so even null is wrapped and
                // handed to the FetchAll operation.
                ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.AdminMethods.FetchAll;
                PolymorphicObjectCollection tempParamCol = CreateAdminParameter(tempAdmin);
                PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                if (resultPolymorphicObject != null)
                {
                    // The as test keeps a null or differently typed ObjectValue away from the
                    // cast, which would throw.
                    if (resultPolymorphicObject.ObjectValue as AdminCollection != null)
                    {
                        result = (AdminCollection)resultPolymorphicObject.ObjectValue;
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
        /// Returns the Admin that FindAdmin places in ObjectValue. A null argument, a null or
        /// differently typed result, or an exception gives null.
        /// </summary>
        public Admin Find(Admin tempAdmin)
        {
            Admin result = null;
            string funcName = "Find";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                if (tempAdmin != null)
                {
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.AdminMethods.FindAdmin;
                    PolymorphicObjectCollection tempParamCol = CreateAdminParameter(tempAdmin);
                    PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                    if (resultPolymorphicObject != null)
                    {
                        if (resultPolymorphicObject.ObjectValue as Admin != null)
                        {
                            result = (Admin)resultPolymorphicObject.ObjectValue;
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
        /// Returns the new identity, or -1 for a null admin, a null bridge result or an exception.
        /// </summary>
        public int Insert(Admin admin)
        {
            int result = -1;
            string funcName = "Insert";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                if (admin != null)
                {
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.AdminMethods.InsertAdmin;
                    PolymorphicObjectCollection tempParamCol = CreateAdminParameter(admin);
                    PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                    if (resultPolymorphicObject != null)
                    {
                        // The bridge's IntegerValue is passed on unchanged, including zero or
                        // negative numbers. Only Save requires it to be above zero.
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
        /// Inserts a new admin and stores its identity on it, or updates an existing one.
        /// </summary>
        public bool Save(ref Admin admin)
        {
            bool result = false;
            // A null admin returns false with nothing logged. Save has no try block and relies on
            // Insert and Update to catch data-layer errors.
            if (admin != null)
            {
                // Example: if Insert returns 7, UpdateIdentity(7) is called and Save returns true.
                // If it returns -1 or 0, the identity is left alone and Save returns false.
                if (admin.IsNew == true)
                {
                    int newIdentity = Insert(admin);
                    if (newIdentity > 0)
                    {
                        admin.UpdateIdentity(newIdentity);
                        result = true;
                    }
                }
                else
                {
                    // An admin that is not new is passed to Update, and Update's result is
                    // returned as is.
                    result = Update(admin);
                }
            }
            return result;
        }
        /// <summary>
        /// Returns true only for a non-null result whose Boolean is non-null and equals True. A
        /// null admin gives false without a data call.
        /// </summary>
        public bool Update(Admin admin)
        {
            bool result = false;
            string funcName = "Update";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                if (admin != null)
                {
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.AdminMethods.UpdateAdmin;
                    PolymorphicObjectCollection tempParamCol = CreateAdminParameter(admin);
                    PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                    // Short-circuit order matters: the null checks run before Value is read, so a
                    // missing Boolean yields false without throwing or logging.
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
