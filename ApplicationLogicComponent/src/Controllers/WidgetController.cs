/*
 * Persists widget business objects by routing each request through the data bridge held by the
 * ApplicationController. Every data method puts the widget alone into a
 * PolymorphicObjectCollection, wraps the relevant WidgetMethods operation in a DataOperationMethod
 * delegate, and calls PerformDataOperation. It then converts the returned PolymorphicObject into
 * the method's own return type. Exceptions are caught per method, logged when ErrorProcessor is
 * set, and replaced by false, -1 or null. Save is the entry point that chooses between Insert and
 * Update and copies a new identity onto the widget.
 */
using System;
using ApplicationLogicComponent.Logging;
using ApplicationLogicComponent.DataBridge;
using ApplicationLogicComponent.DataOperations;

namespace ApplicationLogicComponent.Controllers
{
    public class WidgetController
    {
        /// <summary>
        /// May be null. In that case caught exceptions are swallowed silently and only the default
        /// return value signals a problem.
        /// </summary>
        private ErrorHandler errorProcessor;
        /// <summary>
        /// Each operation reaches the data bridge through this reference at call time. A null value
        /// causes a NullReferenceException inside the try block, which is then logged and converted
        /// to the default result.
        /// </summary>
        private ApplicationController appController;

        /// <summary>
        /// No validation is done here. Null dependencies are stored as given and fail only when a
        /// data method runs.
        /// </summary>
        public WidgetController(ErrorHandler errorProcessorArg, ApplicationController appControllerArg)
        {
            this.ErrorProcessor = errorProcessorArg;
            this.AppController = appControllerArg;
        }

        /// <summary>
        /// Every WidgetMethods operation is called with this shape: a collection holding one
        /// PolymorphicObject whose ObjectValue is the widget. The widget may be null when it comes
        /// from FetchAll.
        /// </summary>
        private PolymorphicObjectCollection CreateWidgetParameter(ObjectLibrary.BusinessObjects.Widget widget)
        {
            PolymorphicObjectCollection parameterCollection = new PolymorphicObjectCollection();
            PolymorphicObject widgetParameter = new PolymorphicObject();
            widgetParameter.ObjectValue = widget;
            parameterCollection.Add(widgetParameter);

            return parameterCollection;
        }

        #region DataOps
        /// <summary>
        /// Succeeds only if the bridge returns a result whose Boolean value equals
        /// NullableBooleanEnum.True. A null widget, a null result, any other value or a caught
        /// exception leaves deleted false.
        /// </summary>
        public bool Delete(ObjectLibrary.BusinessObjects.Widget tempWidget)
        {
            bool deleted = false;
            // This label is passed to PerformDataOperation and LogError, and it differs from the
            // public name Delete.
            String methodName = "DeleteWidget";
            String className = "ApplicationLogicComponent.Controllers";

            try
            {
                if (tempWidget != null)
                {
                    // Binding the delegate does not run the delete. PerformDataOperation receives
                    // it together with the labels and parameters.
                    ApplicationController.DataOperationMethod deleteMethod = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.WidgetMethods.DeleteWidget);
                    PolymorphicObjectCollection parameterCollection = CreateWidgetParameter(tempWidget);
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
        /// The argument is not checked for null. A null widget is still wrapped and passed to
        /// WidgetMethods.FetchAll, which determines the outcome.
        /// </summary>
        public ObjectLibrary.BusinessObjects.WidgetCollection FetchAll(ObjectLibrary.BusinessObjects.Widget tempWidget)
        {
            ObjectLibrary.BusinessObjects.WidgetCollection widgets = null;
            String methodName = "FetchAll";
            String className = "ApplicationLogicComponent.Controllers";

            try
            {
                ApplicationController.DataOperationMethod fetchMethod = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.WidgetMethods.FetchAll);
                PolymorphicObjectCollection parameterCollection = CreateWidgetParameter(tempWidget);
                PolymorphicObject result = this.AppController.DataBridge.PerformDataOperation(methodName, className, fetchMethod, parameterCollection);

                // Checking with as before casting means a null or differently typed ObjectValue
                // yields a null return instead of an InvalidCastException.
                if ((result != null) && (result.ObjectValue as ObjectLibrary.BusinessObjects.WidgetCollection) != null)
                {
                    widgets = (ObjectLibrary.BusinessObjects.WidgetCollection)result.ObjectValue;
                }
            }
            catch (Exception ee) { if (ErrorProcessor != null) { ErrorProcessor.LogError(methodName, className, ee); } }

            return widgets;
        }

        /// <summary>
        /// The result is null if the argument is null, the bridge returns nothing, the returned
        /// value is not a Widget, or an exception is caught.
        /// </summary>
        public ObjectLibrary.BusinessObjects.Widget Find(ObjectLibrary.BusinessObjects.Widget tempWidget)
        {
            ObjectLibrary.BusinessObjects.Widget widget = null;
            String methodName = "Find";
            String className = "ApplicationLogicComponent.Controllers";

            try
            {
                if (tempWidget != null)
                {
                    ApplicationController.DataOperationMethod fetchMethod = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.WidgetMethods.FindWidget);
                    PolymorphicObjectCollection parameterCollection = CreateWidgetParameter(tempWidget);
                    PolymorphicObject result = this.AppController.DataBridge.PerformDataOperation(methodName, className, fetchMethod, parameterCollection);

                    if ((result != null) && (result.ObjectValue as ObjectLibrary.BusinessObjects.Widget) != null)
                    {
                        widget = (ObjectLibrary.BusinessObjects.Widget)result.ObjectValue;
                    }
                }
            }
            catch (Exception ee) { if (ErrorProcessor != null) { ErrorProcessor.LogError(methodName, className, ee); } }

            return widget;
        }

        /// <summary>
        /// The bridge's IntegerValue is returned unchanged, while -1 marks a null argument, a
        /// missing result or a caught exception. Only positive values count as a new identity in
        /// Save.
        /// </summary>
        public int Insert(ObjectLibrary.BusinessObjects.Widget widget)
        {
            int insertedId = -1;
            String methodName = "Insert";
            String className = "ApplicationLogicComponent.Controllers";

            try
            {
                if (widget != null)
                {
                    ApplicationController.DataOperationMethod insertMethod = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.WidgetMethods.InsertWidget);
                    PolymorphicObjectCollection parameterCollection = CreateWidgetParameter(widget);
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
        /// Relies on Insert and Update for exception handling, so it has no catch of its own. The
        /// widget is modified in place through UpdateIdentity, and the ref reference is not
        /// reassigned.
        /// </summary>
        public bool Save(ref ObjectLibrary.BusinessObjects.Widget widget)
        {
            bool saved = false;
            int insertedId;

            if (widget != null)
            {
                if (widget.IsNew == true)
                {
                    insertedId = this.Insert(widget);
                    // Example: an insert returning 7 calls UpdateIdentity(7) and Save returns
                    // true. A return of 0 or -1 skips UpdateIdentity and Save returns false.
                    if (insertedId > 0) { widget.UpdateIdentity(insertedId); saved = true; }
                }
                else
                {
                    saved = this.Update(widget);
                }
            }

            return saved;
        }

        /// <summary>
        /// Like Delete, this reports true only for NullableBooleanEnum.True. It also checks
        /// result.Boolean for null first, so a result without a Boolean gives false.
        /// </summary>
        public bool Update(ObjectLibrary.BusinessObjects.Widget widget)
        {
            bool updated = false;
            String methodName = "Update";
            String className = "ApplicationLogicComponent.Controllers";

            try
            {
                if (widget != null)
                {
                    ApplicationController.DataOperationMethod updateMethod = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.WidgetMethods.UpdateWidget);
                    PolymorphicObjectCollection parameterCollection = CreateWidgetParameter(widget);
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
