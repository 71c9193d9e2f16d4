/*
 * Carries out delete, fetch-all, find, insert and update operations on DecimalField objects
 * through the application controller's data bridge, and adds a Save that picks between insert and
 * update. Every data operation follows one pattern: wrap the DecimalField in a one-entry
 * PolymorphicObjectCollection, bind a DataOperationMethod delegate to the corresponding
 * DecimalFieldMethods member, and call PerformDataOperation with both plus a function name and
 * area. The returned PolymorphicObject is then checked and unpacked. Exceptions are contained in
 * each method, logged through ErrorProcessor when one exists, and replaced by the default of
 * false, null or -1.
 */
using System;

using ObjectLibrary.BusinessObjects;
using ApplicationLogicComponent.DataOperations;
using ApplicationLogicComponent.Logging;


namespace ApplicationLogicComponent.Controllers
{
    public class DecimalFieldController
    {
        /// <summary>
        /// Logger for caught exceptions; when left null, failures pass without any record.
        /// </summary>
        ErrorHandler errorProcessor;
        ApplicationController appController;

        /// <summary>
        /// Sets both collaborators via the properties and checks neither; a null controller causes
        /// an exception only later, which the data method catches and logs.
        /// </summary>
        public DecimalFieldController(ErrorHandler errorProcessorArg, ApplicationController appControllerArg)
        {
            this.ErrorProcessor = errorProcessorArg;
            this.AppController = appControllerArg;
        }
    #region Helper functions

        /// <summary>
        /// Wraps the DecimalField as the ObjectValue of one PolymorphicObject in a fresh
        /// collection, the argument form PerformDataOperation takes; a null decimalField still
        /// yields one element.
        /// </summary>
        PolymorphicObjectCollection CreateDecimalFieldParameter(DecimalField decimalField)
        {
            PolymorphicObjectCollection poc = new PolymorphicObjectCollection();
            PolymorphicObject p = new PolymorphicObject();
            p.ObjectValue = decimalField;

            poc.Add(p);

            return poc;
        }

        #endregion Helper functions

        #region Public Methods

        /// <summary>
        /// Reports true only if the bridge result has a Boolean whose Value equals
        /// NullableBooleanEnum.True; a null argument, a null result, any other value or a caught
        /// exception all leave false.
        /// </summary>
        public bool Delete(DecimalField tempDecimalField)
        {
            bool result = false;

            // This funcName and funcArea are reused for PerformDataOperation and for LogError, so
            // both the call and any logged failure carry the same identifiers.
            string funcName = "DeleteDecimalField";
            string funcArea = "ApplicationLogicComponent.Controllers";

            try
            {
                if (tempDecimalField != null)
                {
                    ApplicationController.DataOperationMethod dataOperationMethod = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.DecimalFieldMethods.DeleteDecimalField);
                    PolymorphicObjectCollection p = CreateDecimalFieldParameter(tempDecimalField);

                    PolymorphicObject returnObject = AppController.DataBridge.PerformDataOperation(funcName, funcArea, dataOperationMethod, p);

                    if (returnObject != null)
                    {
                        if (returnObject.Boolean.Value == DataBridge.NullableBooleanEnum.True)
                        {
                            result = true;
                        }
                    }
                }
            }
            catch (Exception error)
            {
                // When ErrorProcessor is null nothing is logged; in either case the exception
                // stops here and result remains false.
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(funcName, funcArea, error);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the DecimalFieldCollection from the bridge, or null if the result is null, holds
        /// a different type, or an exception is caught; the argument is not null-checked, so a null
        /// DecimalField is still wrapped and passed to DecimalFieldMethods.FetchAll.
        /// </summary>
        public DecimalFieldCollection FetchAll(DecimalField tempDecimalField)
        {
            DecimalFieldCollection resultCollection = null;

            string funcName = "FetchAll";
            string funcArea = "ApplicationLogicComponent.Controllers";

            try
            {
                ApplicationController.DataOperationMethod dataOperationMethod = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.DecimalFieldMethods.FetchAll);
                PolymorphicObjectCollection p = CreateDecimalFieldParameter(tempDecimalField);

                PolymorphicObject returnObject = AppController.DataBridge.PerformDataOperation(funcName, funcArea, dataOperationMethod, p);

                // The as-test screens out a null or differently typed ObjectValue, so the cast
                // that follows cannot fail.
                if (returnObject != null && returnObject.ObjectValue as DecimalFieldCollection != null)
                {
                    resultCollection = (DecimalFieldCollection)returnObject.ObjectValue;
                }
            }
            catch (Exception error)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(funcName, funcArea, error);
                }
            }

            return resultCollection;
        }

        /// <summary>
        /// Returns the DecimalField produced by the bridge, or null for a null argument, a null or
        /// non-DecimalField result, or a caught exception.
        /// </summary>
        public DecimalField Find(DecimalField tempDecimalField)
        {
            DecimalField decimalField = null;

            string funcName = "Find";
            string funcArea = "ApplicationLogicComponent.Controllers";

            try
            {
                if (tempDecimalField != null)
                {
                    ApplicationController.DataOperationMethod dataOperationMethod = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.DecimalFieldMethods.FindDecimalField);
                    PolymorphicObjectCollection p = CreateDecimalFieldParameter(tempDecimalField);

                    PolymorphicObject returnObject = AppController.DataBridge.PerformDataOperation(funcName, funcArea, dataOperationMethod, p);

                    if (returnObject != null && returnObject.ObjectValue as DecimalField != null)
                    {
                        decimalField = (DecimalField)returnObject.ObjectValue;
                    }
                }
            }
            catch (Exception error)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(funcName, funcArea, error);
                }
            }

            return decimalField;
        }

        /// <summary>
        /// Returns IntegerValue from the bridge result; the -1 default is kept when the argument or
        /// result is null or an exception is caught.
        /// </summary>
        public int Insert(DecimalField decimalField)
        {
            int result = -1;

            string funcName = "Insert";
            string funcArea = "ApplicationLogicComponent.Controllers";

            try
            {
                if (decimalField != null)
                {
                    ApplicationController.DataOperationMethod dataOperationMethod = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.DecimalFieldMethods.InsertDecimalField);
                    PolymorphicObjectCollection p = CreateDecimalFieldParameter(decimalField);

                    PolymorphicObject returnObject = AppController.DataBridge.PerformDataOperation(funcName, funcArea, dataOperationMethod, p);

                    if (returnObject != null)
                    {
                        result = returnObject.IntegerValue;
                    }
                }
            }
            catch (Exception error)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(funcName, funcArea, error);
                }
            }

            return result;
        }

        /// <summary>
        /// IsNew selects the path: a new object is inserted, an existing one updated. For instance,
        /// Insert returning 25 passes the greater-than-zero test, so UpdateIdentity(25) runs and
        /// true is returned; 0 or -1 returns false and leaves the object unchanged. A null argument
        /// returns false and makes no data call.
        /// </summary>
        public bool Save(ref DecimalField decimalField)
        {
            bool result = false;
            int insertResult;

            if (decimalField != null)
            {
                if (decimalField.IsNew)
                {
                    insertResult = this.Insert(decimalField);
                    if (insertResult > 0)
                    {
                        decimalField.UpdateIdentity(insertResult);
                        result = true;
                    }
                }
                else
                {
                    result = this.Update(decimalField);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true only when both the bridge result and its Boolean are non-null and
        /// Boolean.Value equals NullableBooleanEnum.True; everything else, including a null
        /// argument or a caught exception, returns false.
        /// </summary>
        public bool Update(DecimalField decimalField)
        {
            bool result = false;

            string funcName = "Update";
            string funcArea = "ApplicationLogicComponent.Controllers";

            try
            {
                if (decimalField != null)
                {
                    ApplicationController.DataOperationMethod dataOperationMethod = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.DecimalFieldMethods.UpdateDecimalField);
                    PolymorphicObjectCollection p = CreateDecimalFieldParameter(decimalField);

                    PolymorphicObject returnObject = AppController.DataBridge.PerformDataOperation(funcName, funcArea, dataOperationMethod, p);

                    // Checking Boolean for null before reading Value makes a result without a
                    // Boolean count as failure rather than throw.
                    if (returnObject != null && returnObject.Boolean != null &&
                        returnObject.Boolean.Value == DataBridge.NullableBooleanEnum.True)
                    {
                        result = true;
                    }
                }
            }
            catch (Exception error)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(funcName, funcArea, error);
                }
            }

            return result;
        }

        #endregion Public Methods

        #region Properties

        /// <summary>
        /// Gets or sets the factory with which this controller should
        /// perform data operations.
        /// </summary>
        public ApplicationController AppController
        {
            get
            {
                return this.appController;
            }
            set
            {
                this.appController = value;
            }
        }

        /// <summary>
        /// Gets or sets the ErrorProcessor that will be used to purpose any errors
        /// that may occur while executing any of the methods in this class.
        /// </summary>
        public ErrorHandler ErrorProcessor
        {
            get
            {
                return errorProcessor;
            }
            set
            {
                errorProcessor = value;
            }
        }
        #endregion Properties
 	}
}
