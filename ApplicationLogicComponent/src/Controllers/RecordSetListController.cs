/*
 * Routes RecordSetList business objects to and from the data layer via the application
 * controller's data bridge. Every data method follows the same path: the RecordSetList is wrapped
 * in a single-item PolymorphicObjectCollection, a delegate to the matching RecordSetList data
 * operation is created, and PerformDataOperation runs it under an operation name and source
 * string; the returned PolymorphicObject is then read as a Boolean flag, an integer, a
 * RecordSetList or a RecordSetListCollection. Exceptions stop inside each data method, where they
 * are logged if an error handler exists and become false, -1 or null. Save dispatches on IsNew to
 * Insert or Update.
 */
using System;
using ApplicationLogicComponent;
using ApplicationLogicComponent.DataBridge;
using ApplicationLogicComponent.DataOperations;
using ApplicationLogicComponent.Logging;
using ObjectLibrary.BusinessObjects;

namespace ApplicationLogicComponent.Controllers
{
    /// <summary>
    /// State is limited to the error handler and application controller; parameters are rebuilt on
    /// every call.
    /// </summary>
    public class RecordSetListController
    {
        private ErrorHandler errorProcessor;
        /// <summary>
        /// All data access goes through this controller's DataBridge; nothing here caches the
        /// bridge or its data operations between calls.
        /// </summary>
        private ApplicationController appController;

        /// <summary>
        /// Both references are stored unchecked through the properties; null values surface only
        /// when a method later uses them.
        /// </summary>
        public RecordSetListController(ErrorHandler errorProcessorArg, ApplicationController appControllerArg) 
        {
            this.ErrorProcessor = errorProcessorArg;
            this.AppController = appControllerArg;
        }

        /// <summary>
        /// Produces the one-entry argument list the RecordSetList operations receive, with the
        /// entity as that entry's ObjectValue; null is wrapped like any other value.
        /// </summary>
        private PolymorphicObjectCollection CreateRecordSetListParameter(RecordSetList recordSetList)
        {
            DataOperations.PolymorphicObjectCollection inParameter = new PolymorphicObjectCollection();
            PolymorphicObject recordSetListValue = new PolymorphicObject();  
            recordSetListValue.ObjectValue = recordSetList;                    
            inParameter.Add(recordSetListValue);            
            return inParameter;
        }
        /// <summary>
        /// Answers true only when the returned Boolean has Value True; null input skips the bridge,
        /// and a null answer, other flag or caught exception also give false.
        /// </summary>
        public Boolean Delete(RecordSetList tempRecordSetList)
        {
            Boolean returnValue = false;
            // Passed to both PerformDataOperation and LogError so the bridge and the error log
            // name the same operation.
            string operationName = "DeleteRecordSetList";
            string sourceClass = "ApplicationLogicComponent.Controllers";

            try
            {
                if (tempRecordSetList != null)
                {
                    ApplicationController.DataOperationMethod dao = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.RecordSetListMethods.DeleteRecordSetList);
                    PolymorphicObjectCollection inParameter = CreateRecordSetListParameter(tempRecordSetList);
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
        /// Unlike Find, Delete, Insert and Update, this method sends the argument even when it is
        /// null.
        /// </summary>
        public RecordSetListCollection FetchAll(RecordSetList tempRecordSetList)
        {
            RecordSetListCollection returnValue = null;
            string operationName = "FetchAll";
            string sourceClass = "ApplicationLogicComponent.Controllers";

            try
            {
                ApplicationController.DataOperationMethod dao = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.RecordSetListMethods.FetchAll);
                PolymorphicObjectCollection inParameter = CreateRecordSetListParameter(tempRecordSetList);
                PolymorphicObject objectReturned = this.AppController.DataBridge.PerformDataOperation(operationName, sourceClass, dao, inParameter);
                // A null answer or an ObjectValue that is not a RecordSetListCollection yields
                // null, as does a caught exception; callers cannot tell these apart from the
                // result alone.
                if (objectReturned != null && objectReturned.ObjectValue as RecordSetListCollection != null)
                {
                    returnValue = (RecordSetListCollection)objectReturned.ObjectValue;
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
        /// Null argument, an answer without a RecordSetList, or an exception give null; a match
        /// returns the instance from the answer, not the argument.
        /// </summary>
        public RecordSetList Find(RecordSetList tempRecordSetList)
        {
            RecordSetList returnValue = null;
            string operationName = "Find";
            string sourceClass = "ApplicationLogicComponent.Controllers";

            try
            {
                if (tempRecordSetList != null)
                {
                    ApplicationController.DataOperationMethod dao = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.RecordSetListMethods.FindRecordSetList);
                    PolymorphicObjectCollection inParameter = CreateRecordSetListParameter(tempRecordSetList);
                    PolymorphicObject objectReturned = this.AppController.DataBridge.PerformDataOperation(operationName, sourceClass, dao, inParameter);
                    if (objectReturned != null && objectReturned.ObjectValue as RecordSetList != null)
                    {
                        returnValue = (RecordSetList)objectReturned.ObjectValue;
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
        public Int32 Insert(RecordSetList recordSetList)
        {
            // -1 is what callers see for a null argument, a null answer or an exception; a
            // returned IntegerValue is passed on without checks.
            Int32 returnValue = -1;
            string operationName = "Insert";
            string sourceClass = "ApplicationLogicComponent.Controllers";

            try
            {
                if (recordSetList != null)
                {
                    ApplicationController.DataOperationMethod dao = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.RecordSetListMethods.InsertRecordSetList);
                    PolymorphicObjectCollection inParameter = CreateRecordSetListParameter(recordSetList);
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
        /// Failures are reported only by the false result, since Insert and Update catch and log
        /// errors themselves.
        /// </summary>
        public Boolean Save(ref RecordSetList recordSetList)
        {
            Boolean returnValue = false;
            if (recordSetList != null)
            {
                if (recordSetList.IsNew)
                {
                    // For example, an Insert result of 3 triggers UpdateIdentity(3) and returns
                    // true; 0 or -1 skips the identity update and returns false.
                    Int32 newIdentity = Insert(recordSetList);
                    if (newIdentity > 0)
                    {
                        recordSetList.UpdateIdentity(newIdentity);
                        returnValue = true;
                    }
                }
                else
                {
                    returnValue = Update(recordSetList);
                }
            }
            return returnValue;
        }
        public Boolean Update(RecordSetList recordSetList)
        {
            Boolean returnValue = false;
            string operationName = "Update";
            string sourceClass = "ApplicationLogicComponent.Controllers";

            try
            {
                if (recordSetList != null)
                {
                    ApplicationController.DataOperationMethod dao = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.RecordSetListMethods.UpdateRecordSetList);
                    PolymorphicObjectCollection inParameter = CreateRecordSetListParameter(recordSetList);
                    PolymorphicObject objectReturned = this.AppController.DataBridge.PerformDataOperation(operationName, sourceClass, dao, inParameter);
                    // Boolean is tested for null before its Value, so a reply carrying no flag is
                    // a plain failure rather than an exception.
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
        /// Checked for null in every catch block; with no handler, errors disappear and only the
        /// default result remains.
        /// </summary>
        public ErrorHandler ErrorProcessor
        {
            get { return errorProcessor; }
            set { errorProcessor = value; }
        }
    }
}
