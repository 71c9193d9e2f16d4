/*
 * Wraps each state operation in a one-element parameter collection and picks the matching delegate
 * from AppController.DataBridge.DataOperations.StateMethods. It then runs that delegate through
 * DataBridge.PerformDataOperation, passing a function name and the controller namespace. Delete
 * and Update check the result's Boolean, Insert takes its IntegerValue, and Find and FetchAll
 * accept ObjectValue only if it has the expected type. Save makes no data call of its own and
 * routes by IsNew to Insert or Update.
 */
using System;
using ObjectLibrary.BusinessObjects;
using ApplicationLogicComponent.DataOperations;

namespace ApplicationLogicComponent.Controllers
{
    /// <summary>
    /// Passes states to the data layer through ApplicationController.DataBridge. Each public
    /// method logs any exception it catches and returns a failure value instead of throwing, except
    /// Save.
    /// </summary>
    public class StateController
    {
        #region Variables
        /// <summary>
        /// May be null. Each catch checks it before logging, so with no handler the exception is
        /// dropped and the caller sees only the failure value.
        /// </summary>
        ApplicationLogicComponent.Logging.ErrorHandler errorProcessor;
        /// <summary>
        /// DataBridge is reached through this reference on every call. A null reference throws
        /// inside the try block and yields the failure value.
        /// </summary>
        ApplicationController appController;
        #endregion

        #region Constructors
        /// <summary>
        /// Stores both arguments through the properties, with no checks.
        /// </summary>
        public StateController(Logging.ErrorHandler errorProcessorArg, ApplicationController appControllerArg)
        {
            ErrorProcessor = errorProcessorArg;
            AppController = appControllerArg;
        }
        #endregion

        #region Methods
        /// <summary>
        /// The state becomes the only element of the parameter collection that each data
        /// operation reads.
        /// </summary>
        PolymorphicObjectCollection CreateStateParameter(State state)
        {
            // A new collection is built per call, so no parameter from an earlier call remains in
            // it.
            PolymorphicObjectCollection newPolymorphicObjectCollection = new PolymorphicObjectCollection();
            PolymorphicObject newPolymorphicObject = new PolymorphicObject();
            newPolymorphicObject.ObjectValue = state;
            newPolymorphicObjectCollection.Add(newPolymorphicObject);
            return newPolymorphicObjectCollection;
        }

        /// <summary>
        /// Returns true only when the bridge reports NullableBooleanEnum.True. A null state, a null
        /// result, another value or an exception all give false.
        /// </summary>
        public bool Delete(State tempState)
        {
            bool result = false;
            // Passed to the bridge and to LogError with baseName. It is DeleteState here, while
            // the other methods pass their own method name.
            string funcName = "DeleteState";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                // A null state skips the data layer and returns false without logging.
                if (tempState != null)
                {
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.StateMethods.DeleteState;
                    PolymorphicObjectCollection tempParamCol = CreateStateParameter(tempState);
                    PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                    if (resultPolymorphicObject != null)
                    {
                        // Unlike in Update, Boolean is not null-checked first. A null Boolean
                        // throws, is logged by the catch, and leaves the result false.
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
        /// Returns null on failure or when the result is not a StateCollection.
        /// </summary>
        public StateCollection FetchAll(State tempState)
        {
            StateCollection result = null;
            string funcName = "FetchAll";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                // tempState is not null-checked, unlike in Find, so a null state is wrapped and
                // handed to the FetchAll operation as it is.
                ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.StateMethods.FetchAll;
                PolymorphicObjectCollection tempParamCol = CreateStateParameter(tempState);
                PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                if (resultPolymorphicObject != null)
                {
                    // The as test keeps a null or differently typed ObjectValue from reaching the
                    // cast, which would throw.
                    if (resultPolymorphicObject.ObjectValue as StateCollection != null)
                    {
                        result = (StateCollection)resultPolymorphicObject.ObjectValue;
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
        /// Returns the State that FindState places in ObjectValue. A null argument, a null or
        /// differently typed result, or an exception gives null.
        /// </summary>
        public State Find(State tempState)
        {
            State result = null;
            string funcName = "Find";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                if (tempState != null)
                {
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.StateMethods.FindState;
                    PolymorphicObjectCollection tempParamCol = CreateStateParameter(tempState);
                    PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                    if (resultPolymorphicObject != null)
                    {
                        if (resultPolymorphicObject.ObjectValue as State != null)
                        {
                            result = (State)resultPolymorphicObject.ObjectValue;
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
        /// Returns the new identity, or -1 for a null state, a null bridge result or an exception.
        /// </summary>
        public int Insert(State state)
        {
            int result = -1;
            string funcName = "Insert";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                if (state != null)
                {
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.StateMethods.InsertState;
                    PolymorphicObjectCollection tempParamCol = CreateStateParameter(state);
                    PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                    if (resultPolymorphicObject != null)
                    {
                        // The bridge's IntegerValue is returned as is, zero and negatives
                        // included. Only Save demands a value above zero.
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
        /// Inserts a new state and stores its identity on it, or updates an existing one.
        /// </summary>
        public bool Save(ref State state)
        {
            bool result = false;
            // A null state returns false with nothing logged. Save has no try block and relies on
            // Insert and Update to catch data-layer errors.
            if (state != null)
            {
                // Example: if Insert returns 3, UpdateIdentity(3) is called and Save returns true.
                // If it returns -1 or 0, the identity is not set and Save returns false.
                if (state.IsNew == true)
                {
                    int newIdentity = Insert(state);
                    if (newIdentity > 0)
                    {
                        state.UpdateIdentity(newIdentity);
                        result = true;
                    }
                }
                else
                {
                    // A state that is not new goes to Update, whose result is passed back
                    // unchanged.
                    result = Update(state);
                }
            }
            return result;
        }
        /// <summary>
        /// Returns true only for a non-null result with a non-null Boolean equal to True. A null
        /// state gives false without reaching the bridge.
        /// </summary>
        public bool Update(State state)
        {
            bool result = false;
            string funcName = "Update";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                if (state != null)
                {
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.StateMethods.UpdateState;
                    PolymorphicObjectCollection tempParamCol = CreateStateParameter(state);
                    PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                    // Because of short-circuit order, Value is read only after both null checks
                    // pass, so a missing Boolean gives false without an exception or log entry.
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
