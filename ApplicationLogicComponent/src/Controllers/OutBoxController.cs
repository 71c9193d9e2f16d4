/*
 * Passes OutBox business objects to the data layer through the application controller's data
 * bridge and turns the answers into plain results. Each data method wraps its argument in a
 * one-element parameter collection, binds the matching OutBox data operation as a delegate, and
 * hands both to PerformDataOperation with an operation name and source string. Exceptions raised
 * in these data methods are caught there, logged when an error handler is set, and replaced by a
 * default of false, -1 or null. Save picks Insert or Update from the object's IsNew flag and
 * writes a new identity back.
 */
using System;
using ApplicationLogicComponent;
using ApplicationLogicComponent.DataBridge;
using ApplicationLogicComponent.DataOperations;
using ApplicationLogicComponent.Logging;
using ObjectLibrary.BusinessObjects;

namespace ApplicationLogicComponent.Controllers
{
    public class OutBoxController
    {
        private ErrorHandler errorProcessor;
        /// <summary>
        /// Every data call dereferences AppController.DataBridge inside its try block, so a null
        /// controller sends each call into its catch block, where it returns its default instead of
        /// throwing.
        /// </summary>
        private ApplicationController appController;

        /// <summary>
        /// Both arguments are stored without checks; a null only shows up when a data method runs.
        /// </summary>
        public OutBoxController(ErrorHandler errorProcessorArg, ApplicationController appControllerArg) 
        {
            this.ErrorProcessor = errorProcessorArg;
            this.AppController = appControllerArg;
        }

        /// <summary>
        /// Builds the single-element list that every OutBox operation here receives; a null entity
        /// is wrapped just the same and reaches the data operation as a null ObjectValue.
        /// </summary>
        private PolymorphicObjectCollection CreateOutBoxParameter(OutBox outBox)
        {
            DataOperations.PolymorphicObjectCollection inParameter = new PolymorphicObjectCollection();
            PolymorphicObject outBoxValue = new PolymorphicObject();  
            outBoxValue.ObjectValue = outBox;                    
            inParameter.Add(outBoxValue);            
            return inParameter;
        }
        /// <summary>
        /// True needs a non-null answer whose Boolean value is True; a null argument, a null
        /// answer, any other flag or a caught exception leave false.
        /// </summary>
        public Boolean Delete(OutBox tempOutBox)
        {
            Boolean returnValue = false;
            // The same name and sourceClass go to PerformDataOperation and to LogError, tying both
            // to this call.
            string operationName = "DeleteOutBox";
            string sourceClass = "ApplicationLogicComponent.Controllers";

            try
            {
                if (tempOutBox != null)
                {
                    ApplicationController.DataOperationMethod dao = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.OutBoxMethods.DeleteOutBox);
                    PolymorphicObjectCollection inParameter = CreateOutBoxParameter(tempOutBox);
                    PolymorphicObject objectReturned = this.AppController.DataBridge.PerformDataOperation(operationName, sourceClass, dao, inParameter);
                    if (objectReturned != null)
                    {
                        if (objectReturned.Boolean.Value == NullableBooleanEnum.True)
                        {
                            returnValue = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(operationName, sourceClass, ex);
                }
            }
            return returnValue;
        }
        /// <summary>
        /// The argument has no null check here, unlike Find and Delete, so a null OutBox is still
        /// wrapped and sent to the FetchAll operation.
        /// </summary>
        public OutBoxCollection FetchAll(OutBox tempOutBox)
        {
            OutBoxCollection returnValue = null;
            string operationName = "FetchAll";
            string sourceClass = "ApplicationLogicComponent.Controllers";

            try
            {
                ApplicationController.DataOperationMethod dao = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.OutBoxMethods.FetchAll);
                PolymorphicObjectCollection inParameter = CreateOutBoxParameter(tempOutBox);
                PolymorphicObject objectReturned = this.AppController.DataBridge.PerformDataOperation(operationName, sourceClass, dao, inParameter);
                // The as-test turns a missing or wrongly typed ObjectValue into null instead of a
                // cast exception; null also comes back after a caught exception, while an empty
                // collection is returned as is.
                if (objectReturned != null && objectReturned.ObjectValue as OutBoxCollection != null)
                {
                    returnValue = (OutBoxCollection)objectReturned.ObjectValue;
                }
            }
            catch (Exception ex)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(operationName, sourceClass, ex);
                }
            }
            return returnValue;
        }
        public OutBox Find(OutBox tempOutBox)
        {
            OutBox returnValue = null;
            string operationName = "Find";
            string sourceClass = "ApplicationLogicComponent.Controllers";

            try
            {
                if (tempOutBox != null)
                {
                    ApplicationController.DataOperationMethod dao = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.OutBoxMethods.FindOutBox);
                    PolymorphicObjectCollection inParameter = CreateOutBoxParameter(tempOutBox);
                    PolymorphicObject objectReturned = this.AppController.DataBridge.PerformDataOperation(operationName, sourceClass, dao, inParameter);
                    // The OutBox returned is the one in the bridge's answer, which need not be the
                    // argument instance.
                    if (objectReturned != null && objectReturned.ObjectValue as OutBox != null)
                    {
                        returnValue = (OutBox)objectReturned.ObjectValue;
                    }
                }
            }
            catch (Exception ex)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(operationName, sourceClass, ex);
                }
            }
            return returnValue;
        }
        public Int32 Insert(OutBox outBox)
        {
            // -1 stays as the result for a null argument, a null answer or a caught exception; a
            // returned IntegerValue is passed on unchecked, so zero or a negative number can also
            // reach the caller.
            Int32 returnValue = -1;
            string operationName = "Insert";
            string sourceClass = "ApplicationLogicComponent.Controllers";

            try
            {
                if (outBox != null)
                {
                    ApplicationController.DataOperationMethod dao = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.OutBoxMethods.InsertOutBox);
                    PolymorphicObjectCollection inParameter = CreateOutBoxParameter(outBox);
                    PolymorphicObject objectReturned = this.AppController.DataBridge.PerformDataOperation(operationName, sourceClass, dao, inParameter);
                    if (objectReturned != null)
                    {
                        returnValue = objectReturned.IntegerValue;
                    }
                }
            }
            catch (Exception ex)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(operationName, sourceClass, ex);
                }
            }
            return returnValue;
        }
        /// <summary>
        /// No try block here: Insert and Update catch and log their own errors, so Save signals
        /// failure only through false.
        /// </summary>
        public Boolean Save(ref OutBox outBox)
        {
            Boolean returnValue = false;
            if (outBox != null)
            {
                if (outBox.IsNew)
                {
                    // Example: if the insert answers 42, UpdateIdentity(42) runs and Save returns
                    // true; an answer of 0 or -1 leaves the identity as it was and returns false.
                    Int32 newIdentity = Insert(outBox);
                    if (newIdentity > 0)
                    {
                        outBox.UpdateIdentity(newIdentity);
                        returnValue = true;
                    }
                }
                else
                {
                    returnValue = Update(outBox);
                }
            }
            return returnValue;
        }
        public Boolean Update(OutBox outBox)
        {
            Boolean returnValue = false;
            string operationName = "Update";
            string sourceClass = "ApplicationLogicComponent.Controllers";

            try
            {
                if (outBox != null)
                {
                    ApplicationController.DataOperationMethod dao = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.OutBoxMethods.UpdateOutBox);
                    PolymorphicObjectCollection inParameter = CreateOutBoxParameter(outBox);
                    PolymorphicObject objectReturned = this.AppController.DataBridge.PerformDataOperation(operationName, sourceClass, dao, inParameter);
                    // Boolean is checked for null before Value is read, so an answer without a
                    // flag counts as failure.
                    if ( (objectReturned != null && objectReturned.Boolean != null) && objectReturned.Boolean.Value == NullableBooleanEnum.True)
                    {
                        returnValue = true;
                    }
                }
            }
            catch (Exception ex)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(operationName, sourceClass, ex);
                }
            }
            return returnValue;
        }
        public ApplicationController AppController
        {
            get { return appController; }
            set { appController = value; }
        }
        /// <summary>
        /// Read in each catch block; when null, errors are swallowed without logging and return
        /// values are unchanged.
        /// </summary>
        public ErrorHandler ErrorProcessor
        {
            get { return errorProcessor; }
            set { errorProcessor = value; }
        }
    }
}
