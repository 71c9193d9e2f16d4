/*
 * Sends RecordSet business objects through the application controller's data bridge and converts
 * what comes back into simple results for callers. The data methods share one pattern: wrap the
 * RecordSet in a one-element PolymorphicObjectCollection, bind the matching RecordSet data
 * operation as a delegate, call PerformDataOperation with an operation name and source string,
 * then read the returned PolymorphicObject as a flag, an integer, a RecordSet or a
 * RecordSetCollection. Any exception in these data methods is caught there, handed to the error
 * handler when present and replaced by false, -1 or null. Save combines Insert and Update,
 * choosing by IsNew.
 */
using System;
using ApplicationLogicComponent;
using ApplicationLogicComponent.DataBridge;
using ApplicationLogicComponent.DataOperations;
using ApplicationLogicComponent.Logging;
using ObjectLibrary.BusinessObjects;

namespace ApplicationLogicComponent.Controllers
{
    public class RecordSetController
    {
        /// <summary>
        /// Used only inside catch blocks; leaving it null disables logging but not the default
        /// results.
        /// </summary>
        private ErrorHandler errorProcessor;
        private ApplicationController appController;

        /// <summary>
        /// Neither argument is validated; both are stored through the public properties, which can
        /// replace them later.
        /// </summary>
        public RecordSetController(ErrorHandler errorProcessorArg, ApplicationController appControllerArg) 
        {
            this.ErrorProcessor = errorProcessorArg;
            this.AppController = appControllerArg;
        }

        /// <summary>
        /// Wraps the RecordSet as the ObjectValue of a single PolymorphicObject; the collection is
        /// new on each call, so operations never share parameter lists.
        /// </summary>
        private PolymorphicObjectCollection CreateRecordSetParameter(RecordSet recordSet)
        {
            DataOperations.PolymorphicObjectCollection inParameter = new PolymorphicObjectCollection();
            PolymorphicObject recordSetValue = new PolymorphicObject();  
            recordSetValue.ObjectValue = recordSet;                    
            inParameter.Add(recordSetValue);            
            return inParameter;
        }
        /// <summary>
        /// Gives true only for a returned Boolean with Value True; a null RecordSet, a null answer,
        /// a caught exception or any other flag value give false.
        /// </summary>
        public Boolean Delete(RecordSet tempRecordSet)
        {
            Boolean returnValue = false;
            string operationName = "DeleteRecordSet";
            string sourceClass = "ApplicationLogicComponent.Controllers";

            try
            {
                // With a null RecordSet no delegate is built and the bridge is never called.
                if (tempRecordSet != null)
                {
                    ApplicationController.DataOperationMethod dao = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.RecordSetMethods.DeleteRecordSet);
                    PolymorphicObjectCollection inParameter = CreateRecordSetParameter(tempRecordSet);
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
        /// Runs even for a null RecordSet, which is wrapped and passed to the FetchAll operation
        /// unchanged.
        /// </summary>
        public RecordSetCollection FetchAll(RecordSet tempRecordSet)
        {
            RecordSetCollection returnValue = null;
            string operationName = "FetchAll";
            string sourceClass = "ApplicationLogicComponent.Controllers";

            try
            {
                ApplicationController.DataOperationMethod dao = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.RecordSetMethods.FetchAll);
                PolymorphicObjectCollection inParameter = CreateRecordSetParameter(tempRecordSet);
                PolymorphicObject objectReturned = this.AppController.DataBridge.PerformDataOperation(operationName, sourceClass, dao, inParameter);
                // Requires a RecordSetCollection in the answer; any other ObjectValue, a null
                // answer or a caught exception leaves null, while an empty collection is still
                // returned.
                if (objectReturned != null && objectReturned.ObjectValue as RecordSetCollection != null)
                {
                    returnValue = (RecordSetCollection)objectReturned.ObjectValue;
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
        /// Returns the RecordSet carried in the answer rather than the argument, or null when the
        /// argument is null, the answer holds no RecordSet or an exception was caught.
        /// </summary>
        public RecordSet Find(RecordSet tempRecordSet)
        {
            RecordSet returnValue = null;
            string operationName = "Find";
            string sourceClass = "ApplicationLogicComponent.Controllers";

            try
            {
                if (tempRecordSet != null)
                {
                    ApplicationController.DataOperationMethod dao = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.RecordSetMethods.FindRecordSet);
                    PolymorphicObjectCollection inParameter = CreateRecordSetParameter(tempRecordSet);
                    PolymorphicObject objectReturned = this.AppController.DataBridge.PerformDataOperation(operationName, sourceClass, dao, inParameter);
                    if (objectReturned != null && objectReturned.ObjectValue as RecordSet != null)
                    {
                        returnValue = (RecordSet)objectReturned.ObjectValue;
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
        public Int32 Insert(RecordSet recordSet)
        {
            // -1 marks failure: it survives a null argument, a null answer or an exception;
            // otherwise IntegerValue is returned as is, even if zero or negative.
            Int32 returnValue = -1;
            string operationName = "Insert";
            string sourceClass = "ApplicationLogicComponent.Controllers";

            try
            {
                if (recordSet != null)
                {
                    ApplicationController.DataOperationMethod dao = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.RecordSetMethods.InsertRecordSet);
                    PolymorphicObjectCollection inParameter = CreateRecordSetParameter(recordSet);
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
        /// Save itself has no try block and relies on Insert and Update to catch and log errors.
        /// </summary>
        public Boolean Save(ref RecordSet recordSet)
        {
            Boolean returnValue = false;
            if (recordSet != null)
            {
                if (recordSet.IsNew)
                {
                    Int32 newIdentity = Insert(recordSet);
                    // Only a positive identity is accepted: an insert answering 15 leads to
                    // UpdateIdentity(15) and true, while 0 or -1 leaves the RecordSet unchanged
                    // and returns false.
                    if (newIdentity > 0)
                    {
                        recordSet.UpdateIdentity(newIdentity);
                        returnValue = true;
                    }
                }
                else
                {
                    returnValue = Update(recordSet);
                }
            }
            return returnValue;
        }
        public Boolean Update(RecordSet recordSet)
        {
            Boolean returnValue = false;
            string operationName = "Update";
            string sourceClass = "ApplicationLogicComponent.Controllers";

            try
            {
                if (recordSet != null)
                {
                    ApplicationController.DataOperationMethod dao = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.RecordSetMethods.UpdateRecordSet);
                    PolymorphicObjectCollection inParameter = CreateRecordSetParameter(recordSet);
                    PolymorphicObject objectReturned = this.AppController.DataBridge.PerformDataOperation(operationName, sourceClass, dao, inParameter);
                    // The Boolean null check comes before Value is read, so a reply without a flag
                    // is treated as failure.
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
        /// <summary>
        /// Each data method reads this at call time; a null value makes the DataBridge access throw
        /// inside the try, so the call falls into its catch block and returns its default.
        /// </summary>
        public ApplicationController AppController
        {
            get { return appController; }
            set { appController = value; }
        }
        public ErrorHandler ErrorProcessor
        {
            get { return errorProcessor; }
            set { errorProcessor = value; }
        }
    }
}
