/*
 * Persists text field business objects through the application's data bridge. Each data method
 * wraps the text field in a one-element PolymorphicObjectCollection, binds the matching
 * TextFieldMethods operation as a DataOperationMethod delegate, and passes both to
 * PerformDataOperation on AppController.DataBridge. The PolymorphicObject that comes back is
 * unwrapped into a bool, an int, a single text field or a collection. A caught exception is logged
 * through ErrorProcessor when one is set and becomes the method's default return value (false, -1
 * or null). Save picks Insert or Update from IsNew and writes a new identity back onto the object.
 */
using System;
using ApplicationLogicComponent.Logging;
using ApplicationLogicComponent.DataBridge;
using ApplicationLogicComponent.DataOperations;

namespace ApplicationLogicComponent.Controllers
{
    public class TextFieldController
    {
        /// <summary>
        /// Optional logger. When it is null, exceptions caught in the data methods are dropped
        /// without any record, and the caller sees only the default return value.
        /// </summary>
        private ErrorHandler errorProcessor;
        /// <summary>
        /// Read fresh on every operation, so replacing it through AppController affects later
        /// calls. If it is null, dereferencing DataBridge throws inside the try block, and that
        /// exception is handled like any other failure.
        /// </summary>
        private ApplicationController appController;

        /// <summary>
        /// Both dependencies are stored through the properties without checks, so a null argument
        /// is accepted here and shows up only when an operation runs.
        /// </summary>
        public TextFieldController(ErrorHandler errorProcessorArg, ApplicationController appControllerArg)
        {
            this.ErrorProcessor = errorProcessorArg;
            this.AppController = appControllerArg;
        }

        /// <summary>
        /// Builds the argument list every TextFieldMethods operation receives: exactly one
        /// PolymorphicObject whose ObjectValue is the given text field, or null if FetchAll was
        /// called with null.
        /// </summary>
        private PolymorphicObjectCollection CreateTextFieldParameter(ObjectLibrary.BusinessObjects.TextField textField)
        {
            PolymorphicObjectCollection parameterCollection = new PolymorphicObjectCollection();
            PolymorphicObject textFieldParameter = new PolymorphicObject();
            textFieldParameter.ObjectValue = textField;
            parameterCollection.Add(textFieldParameter);

            return parameterCollection;
        }

        #region DataOps
        /// <summary>
        /// Returns true only when the bridge answers with a result whose Boolean value is
        /// NullableBooleanEnum.True. A null argument, a null result, any other Boolean value or a
        /// caught exception all give false.
        /// </summary>
        public bool Delete(ObjectLibrary.BusinessObjects.TextField tempTextField)
        {
            bool deleted = false;
            // This label is passed to both PerformDataOperation and LogError, and it does not
            // match the public method name.
            String methodName = "DeleteTextField";
            String className = "ApplicationLogicComponent.Controllers";

            try
            {
                if (tempTextField != null)
                {
                    // The delegate is only bound here. Invoking it is left to
                    // PerformDataOperation, which also receives the labels and the parameter list.
                    ApplicationController.DataOperationMethod deleteMethod = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.TextFieldMethods.DeleteTextField);
                    PolymorphicObjectCollection parameterCollection = CreateTextFieldParameter(tempTextField);
                    PolymorphicObject result = this.AppController.DataBridge.PerformDataOperation(methodName, className, deleteMethod, parameterCollection);

                    if (result != null)
                    {
                        if (result.Boolean.Value == NullableBooleanEnum.True) { deleted = true; } else { deleted = false; }
                    }
                }
            }
            catch (Exception ee) { if (ErrorProcessor != null) { ErrorProcessor.LogError(methodName, className, ee); } }

            return deleted;
        }

        /// <summary>
        /// Unlike the other data methods, FetchAll does not check its argument for null. A null
        /// text field is still wrapped and handed to TextFieldMethods.FetchAll, so that operation
        /// decides what a null filter means.
        /// </summary>
        public ObjectLibrary.BusinessObjects.TextFieldCollection FetchAll(ObjectLibrary.BusinessObjects.TextField tempTextField)
        {
            ObjectLibrary.BusinessObjects.TextFieldCollection textFields = null;
            String methodName = "FetchAll";
            String className = "ApplicationLogicComponent.Controllers";

            try
            {
                ApplicationController.DataOperationMethod fetchMethod = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.TextFieldMethods.FetchAll);
                PolymorphicObjectCollection parameterCollection = CreateTextFieldParameter(tempTextField);
                PolymorphicObject result = this.AppController.DataBridge.PerformDataOperation(methodName, className, fetchMethod, parameterCollection);

                // The as-test guards the cast. If ObjectValue is null or of another type,
                // textFields stays null rather than an InvalidCastException being raised.
                if ((result != null) && (result.ObjectValue as ObjectLibrary.BusinessObjects.TextFieldCollection) != null)
                {
                    textFields = (ObjectLibrary.BusinessObjects.TextFieldCollection)result.ObjectValue;
                }
            }
            catch (Exception ee) { if (ErrorProcessor != null) { ErrorProcessor.LogError(methodName, className, ee); } }

            return textFields;
        }

        /// <summary>
        /// Returns the text field produced by FindTextField. The result is null when the argument
        /// is null, the bridge returns nothing, ObjectValue is not a TextField, or an exception is
        /// caught.
        /// </summary>
        public ObjectLibrary.BusinessObjects.TextField Find(ObjectLibrary.BusinessObjects.TextField tempTextField)
        {
            ObjectLibrary.BusinessObjects.TextField textField = null;
            String methodName = "Find";
            String className = "ApplicationLogicComponent.Controllers";

            try
            {
                if (tempTextField != null)
                {
                    ApplicationController.DataOperationMethod fetchMethod = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.TextFieldMethods.FindTextField);
                    PolymorphicObjectCollection parameterCollection = CreateTextFieldParameter(tempTextField);
                    PolymorphicObject result = this.AppController.DataBridge.PerformDataOperation(methodName, className, fetchMethod, parameterCollection);

                    if ((result != null) && (result.ObjectValue as ObjectLibrary.BusinessObjects.TextField) != null)
                    {
                        textField = (ObjectLibrary.BusinessObjects.TextField)result.ObjectValue;
                    }
                }
            }
            catch (Exception ee) { if (ErrorProcessor != null) { ErrorProcessor.LogError(methodName, className, ee); } }

            return textField;
        }

        /// <summary>
        /// Returns the bridge's IntegerValue as it stands. It returns -1 when the argument is null,
        /// no result comes back or an exception is caught. Save accepts only values above zero as a
        /// new identity.
        /// </summary>
        public int Insert(ObjectLibrary.BusinessObjects.TextField textField)
        {
            int insertedId = -1;
            String methodName = "Insert";
            String className = "ApplicationLogicComponent.Controllers";

            try
            {
                if (textField != null)
                {
                    ApplicationController.DataOperationMethod insertMethod = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.TextFieldMethods.InsertTextField);
                    PolymorphicObjectCollection parameterCollection = CreateTextFieldParameter(textField);
                    PolymorphicObject result = this.AppController.DataBridge.PerformDataOperation(methodName, className, insertMethod, parameterCollection);

                    if (result != null)
                    {
                        insertedId = result.IntegerValue;
                    }
                }
            }
            catch (Exception ee) { if (ErrorProcessor != null) { ErrorProcessor.LogError(methodName, className, ee); } }

            return insertedId;
        }

        /// <summary>
        /// Has no try block of its own, because Insert and Update already catch and log. Save only
        /// interprets their results. The object behind the ref argument is changed in place by
        /// UpdateIdentity, and the reference itself is never reassigned.
        /// </summary>
        public bool Save(ref ObjectLibrary.BusinessObjects.TextField textField)
        {
            bool saved = false;
            int insertedId;

            if (textField != null)
            {
                if (textField.IsNew == true)
                {
                    insertedId = this.Insert(textField);
                    // Example: if Insert returns 42, UpdateIdentity(42) runs and Save returns
                    // true. A return of -1 or 0 leaves the object untouched and Save returns
                    // false.
                    if (insertedId > 0) { textField.UpdateIdentity(insertedId); saved = true; }
                }
                else
                {
                    saved = this.Update(textField);
                }
            }

            return saved;
        }

        /// <summary>
        /// Uses the same success rule as Delete, with an extra check that result.Boolean is not
        /// null. A result carrying no Boolean therefore gives false.
        /// </summary>
        public bool Update(ObjectLibrary.BusinessObjects.TextField textField)
        {
            bool updated = false;
            String methodName = "Update";
            String className = "ApplicationLogicComponent.Controllers";

            try
            {
                if (textField != null)
                {
                    ApplicationController.DataOperationMethod updateMethod = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.TextFieldMethods.UpdateTextField);
                    PolymorphicObjectCollection parameterCollection = CreateTextFieldParameter(textField);
                    PolymorphicObject result = this.AppController.DataBridge.PerformDataOperation(methodName, className, updateMethod, parameterCollection);

                    if (result != null && result.Boolean != null)
                    {
                        if (result.Boolean.Value == NullableBooleanEnum.True) { updated = true; } else { updated = false; }
                    }
                }
            }
            catch (Exception ee) { if (ErrorProcessor != null) { ErrorProcessor.LogError(methodName, className, ee); } }

            return updated;
        }
        #endregion DataOps

        #region Properties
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
        #endregion Properties
    }
}
