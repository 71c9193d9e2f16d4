/*
 * Wraps each address operation in a one-element parameter collection and picks the matching
 * delegate from AppController.DataBridge.DataOperations.AddressMethods. It then runs that delegate
 * through DataBridge.PerformDataOperation, passing a function name and the controller namespace
 * with it. The returned PolymorphicObject is read in one of three ways: its Boolean for Delete and
 * Update, its IntegerValue for Insert, and a type-checked ObjectValue for Find and FetchAll. Save
 * makes no data call itself and chooses Insert or Update by IsNew.
 */
using System;
using ObjectLibrary.BusinessObjects;
using ApplicationLogicComponent.DataOperations;

namespace ApplicationLogicComponent.Controllers
{
    /// <summary>
    /// Passes addresses to the data layer through ApplicationController.DataBridge. Each public
    /// method logs any exception it catches and returns a failure value instead of throwing, except
    /// Save.
    /// </summary>
    public class AddressController
    {
        #region Variables
        /// <summary>
        /// May be null, and every catch block checks it first, so without a handler an exception is
        /// dropped and only the failure value reaches the caller.
        /// </summary>
        ApplicationLogicComponent.Logging.ErrorHandler errorProcessor;
        /// <summary>
        /// Read on every call to reach DataBridge. If it is null, the call throws inside its try
        /// block and returns the failure value.
        /// </summary>
        ApplicationController appController;
        #endregion

        #region Constructors
        /// <summary>
        /// Stores both arguments through the properties without checking them.
        /// </summary>
        public AddressController(Logging.ErrorHandler errorProcessorArg, ApplicationController appControllerArg)
        {
            ErrorProcessor = errorProcessorArg;
            AppController = appControllerArg;
        }
        #endregion

        #region Methods
        /// <summary>
        /// The address becomes the only element of the parameter collection that each data
        /// operation reads.
        /// </summary>
        PolymorphicObjectCollection CreateAddressParameter(Address address)
        {
            PolymorphicObjectCollection newPolymorphicObjectCollection = new PolymorphicObjectCollection();
            PolymorphicObject newPolymorphicObject = new PolymorphicObject();
            newPolymorphicObject.ObjectValue = address;
            newPolymorphicObjectCollection.Add(newPolymorphicObject);
            return newPolymorphicObjectCollection;
        }

        /// <summary>
        /// Returns true only when the bridge reports NullableBooleanEnum.True. A null address, a
        /// null result, any other Boolean value or an exception all give false.
        /// </summary>
        public bool Delete(Address tempAddress)
        {
            bool result = false;
            // Passed to the bridge and to LogError along with baseName. Here it is DeleteAddress,
            // while the other methods pass their own method name.
            string funcName = "DeleteAddress";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                // A null address never reaches the data layer, so false comes back with nothing
                // logged.
                if (tempAddress != null)
                {
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.AddressMethods.DeleteAddress;
                    PolymorphicObjectCollection tempParamCol = CreateAddressParameter(tempAddress);
                    PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                    if (resultPolymorphicObject != null)
                    {
                        // Unlike in Update, Boolean is not null-checked here. A result with a null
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
        /// Returns null on failure or when the result is not an AddressCollection.
        /// </summary>
        public AddressCollection FetchAll(Address tempAddress)
        {
            AddressCollection result = null;
            string funcName = "FetchAll";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                // Unlike Find, this method does not check tempAddress for null, so a null address
                // is still wrapped and handed to the FetchAll operation.
                ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.AddressMethods.FetchAll;
                PolymorphicObjectCollection tempParamCol = CreateAddressParameter(tempAddress);
                PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                if (resultPolymorphicObject != null)
                {
                    // The as test stops a null ObjectValue, or one of another type, from reaching
                    // the cast, which would otherwise throw and be logged.
                    if (resultPolymorphicObject.ObjectValue as AddressCollection != null)
                    {
                        result = (AddressCollection)resultPolymorphicObject.ObjectValue;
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
        /// Returns the Address that the FindAddress operation puts in ObjectValue. A null argument,
        /// a null result, a result of another type or an exception gives null.
        /// </summary>
        public Address Find(Address tempAddress)
        {
            Address result = null;
            string funcName = "Find";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                if (tempAddress != null)
                {
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.AddressMethods.FindAddress;
                    PolymorphicObjectCollection tempParamCol = CreateAddressParameter(tempAddress);
                    PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                    if (resultPolymorphicObject != null)
                    {
                        if (resultPolymorphicObject.ObjectValue as Address != null)
                        {
                            result = (Address)resultPolymorphicObject.ObjectValue;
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
        /// Returns the new identity, or -1 for a null address, a null bridge result or an exception.
        /// </summary>
        public int Insert(Address address)
        {
            int result = -1;
            string funcName = "Insert";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                if (address != null)
                {
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.AddressMethods.InsertAddress;
                    PolymorphicObjectCollection tempParamCol = CreateAddressParameter(address);
                    PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                    if (resultPolymorphicObject != null)
                    {
                        // IntegerValue is returned as is, even when it is zero or negative. Save
                        // counts only values above zero as a new identity.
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
        /// Inserts a new address and stores its identity on it, or updates an existing one.
        /// </summary>
        public bool Save(ref Address address)
        {
            bool result = false;
            // A null address gives false with nothing logged. Save has no try block and relies on
            // Insert and Update to catch data-layer errors.
            if (address != null)
            {
                // Example: if Insert returns 42, UpdateIdentity(42) runs and Save returns true. If
                // it returns -1 or 0, UpdateIdentity is skipped and Save returns false.
                if (address.IsNew == true)
                {
                    int newIdentity = Insert(address);
                    if (newIdentity > 0)
                    {
                        address.UpdateIdentity(newIdentity);
                        result = true;
                    }
                }
                else
                {
                    // An existing record goes straight to Update, and Update's result is returned
                    // unchanged.
                    result = Update(address);
                }
            }
            return result;
        }
        /// <summary>
        /// Returns true only for a non-null result whose Boolean is non-null and equals True. A
        /// null address returns false without reaching the bridge.
        /// </summary>
        public bool Update(Address address)
        {
            bool result = false;
            string funcName = "Update";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                if (address != null)
                {
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.AddressMethods.UpdateAddress;
                    PolymorphicObjectCollection tempParamCol = CreateAddressParameter(address);
                    PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                    // Because Boolean is checked for null first, a result without one gives false
                    // with no exception and no log entry.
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
