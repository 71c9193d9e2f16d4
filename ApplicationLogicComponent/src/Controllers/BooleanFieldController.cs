/*
 * Passes BooleanField create, read, update and delete requests to the data bridge and turns the
 * replies into typed results. A private helper puts the argument into a single-element
 * PolymorphicObjectCollection. The matching BooleanFieldMethods delegate and that collection go to
 * PerformDataOperation, and the reply is read as a Boolean flag, an IntegerValue or an ObjectValue
 * depending on the operation. Failures are caught per operation and logged through ErrorProcessor
 * if present, leaving false, -1 or null. Save routes new items to Insert and existing ones to
 * Update, and stamps the new identity onto a freshly inserted item.
 */
using System;
using ObjectLibrary;
using ObjectLibrary.BusinessObjects;
using ApplicationLogicComponent.DataOperations;

namespace ApplicationLogicComponent.Controllers
{
    /// <summary>
    /// Stateless apart from the error handler and application controller given at construction.
    /// Every operation reaches storage only through AppController.DataBridge.
    /// </summary>
    public class BooleanFieldController
    {
        #region Variables
        /// <summary>
        /// May be null; logging is then skipped, but exceptions are still caught.
        /// </summary>
        ApplicationLogicComponent.Logging.ErrorHandler errorProcessor;
        ApplicationController appController;
        #endregion

        #region Constructors
        /// <summary>
        /// The constructor does no work beyond storing its arguments, so building an instance never
        /// touches the data layer.
        /// </summary>
        public BooleanFieldController(Logging.ErrorHandler errorProcessorArg, ApplicationController appControllerArg)
        {
            ErrorProcessor = errorProcessorArg;
            AppController = appControllerArg;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Creates a fresh collection on every call, so no parameter state is shared between
        /// operations.
        /// </summary>
        PolymorphicObjectCollection CreateBooleanFieldParameter(BooleanField booleanField)
        {
            PolymorphicObjectCollection newPolymorphicObjectCollection = new PolymorphicObjectCollection();
            PolymorphicObject newPolymorphicObject = new PolymorphicObject();
            newPolymorphicObject.ObjectValue = booleanField;
            newPolymorphicObjectCollection.Add(newPolymorphicObject);
            return newPolymorphicObjectCollection;
        }

        /// <summary>
        /// A true result means the data layer answered NullableBooleanEnum.True. Every other
        /// outcome, including a null argument or a caught exception, reports false.
        /// </summary>
        public bool Delete(BooleanField tempBooleanField)
        {
            bool result = false;
            // These names label the call for the bridge and for the error log. They are local
            // strings, so changing them affects only logging and whatever PerformDataOperation
            // does with them.
            string funcName = "DeleteBooleanField";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                if (tempBooleanField != null)
                {
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.BooleanFieldMethods.DeleteBooleanField;
                    PolymorphicObjectCollection tempParamCol = CreateBooleanFieldParameter(tempBooleanField);
                    PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                    // No reply from the bridge leaves result false.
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
                // Skipping the log when no handler is set still returns false, so a missing
                // handler never turns a failure into an exception for the caller.
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(funcName, baseName, err);
                }
            }
            return result;
        }
        /// <summary>
        /// Gives null when the reply is missing, not a BooleanFieldCollection, or when an exception
        /// is caught.
        /// </summary>
        public BooleanFieldCollection FetchAll(BooleanField tempBooleanField)
        {
            BooleanFieldCollection result = null;
            string funcName = "FetchAll";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.BooleanFieldMethods.FetchAll;
                // The argument is wrapped even when null, since this method has no null guard
                // before calling the bridge.
                PolymorphicObjectCollection tempParamCol = CreateBooleanFieldParameter(tempBooleanField);
                PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                if (resultPolymorphicObject != null)
                {
                    // Testing with as before casting means an unexpected object type ends as null,
                    // not an exception.
                    if (resultPolymorphicObject.ObjectValue as BooleanFieldCollection != null)
                    {
                        result = (BooleanFieldCollection)resultPolymorphicObject.ObjectValue;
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
        /// Returns the BooleanField found by the FindBooleanField operation, or null for a null
        /// argument, no reply, a reply of another type, or a caught exception.
        /// </summary>
        public BooleanField Find(BooleanField tempBooleanField)
        {
            BooleanField result = null;
            string funcName = "Find";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                if (tempBooleanField != null)
                {
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.BooleanFieldMethods.FindBooleanField;
                    PolymorphicObjectCollection tempParamCol = CreateBooleanFieldParameter(tempBooleanField);
                    PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                    if (resultPolymorphicObject != null)
                    {
                        if (resultPolymorphicObject.ObjectValue as BooleanField != null)
                        {
                            result = (BooleanField)resultPolymorphicObject.ObjectValue;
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
        /// Yields the IntegerValue from the reply, or -1 when nothing was sent, nothing came back,
        /// or an exception was logged.
        /// </summary>
        public int Insert(BooleanField booleanField)
        {
            int result = -1;
            string funcName = "Insert";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                if (booleanField != null)
                {
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.BooleanFieldMethods.InsertBooleanField;
                    PolymorphicObjectCollection tempParamCol = CreateBooleanFieldParameter(booleanField);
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
        /// Example: Insert returning 5 leads to UpdateIdentity(5) and true. Insert returning -1 (a
        /// failure in Insert) or 0 leaves the item untouched and gives false. This method has no
        /// try block of its own; errors inside Insert and Update are already caught there.
        /// </summary>
        public bool Save(ref BooleanField booleanField)
        {
            bool result = false;
            if (booleanField != null)
            {
                if (booleanField.IsNew == true)
                {
                    int newIdentity = Insert(booleanField);
                    // Zero and negative values are not treated as an identity.
                    if (newIdentity > 0)
                    {
                        booleanField.UpdateIdentity(newIdentity);
                        result = true;
                    }
                }
                else
                {
                    result = Update(booleanField);
                }
            }
            return result;
        }
        public bool Update(BooleanField booleanField)
        {
            bool result = false;
            string funcName = "Update";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                if (booleanField != null)
                {
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.BooleanFieldMethods.UpdateBooleanField;
                    PolymorphicObjectCollection tempParamCol = CreateBooleanFieldParameter(booleanField);
                    PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                    // The null checks are evaluated left to right and stop at the first null, so a
                    // missing reply or flag yields false.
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
        /// <summary>
        /// Read afresh by every operation, so a replacement takes effect on the next call.
        /// </summary>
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
