/*
 * Lists widget views through the ApplicationController's data bridge; nothing here inserts,
 * updates or deletes them. FetchAll wraps the supplied widget view in a one-element
 * PolymorphicObjectCollection, binds WidgetViewMethods.FetchAll as a DataOperationMethod, and
 * passes both to PerformDataOperation. It returns the collection only when the result really is a
 * WidgetViewCollection. Any exception is logged through ErrorProcessor when set, and null is
 * returned.
 */
using System;
using ApplicationLogicComponent.Logging;
using ApplicationLogicComponent.DataBridge;
using ApplicationLogicComponent.DataOperations;

namespace ApplicationLogicComponent.Controllers
{
    public class WidgetViewController
    {
        private ErrorHandler errorProcessor;
        private ApplicationController appController;

        public WidgetViewController(ErrorHandler errorProcessorArg, ApplicationController appControllerArg)
        {
            this.ErrorProcessor = errorProcessorArg;
            this.AppController = appControllerArg;
        }

        /// <summary>
        /// Produces the single-entry argument list WidgetViewMethods.FetchAll expects. The widget
        /// view, even if null, becomes the ObjectValue of the only PolymorphicObject.
        /// </summary>
        private PolymorphicObjectCollection CreateWidgetViewParameter(ObjectLibrary.BusinessObjects.WidgetView widgetView)
        {
            PolymorphicObjectCollection parameterCollection = new PolymorphicObjectCollection();
            PolymorphicObject widgetViewParameter = new PolymorphicObject();
            widgetViewParameter.ObjectValue = widgetView;
            parameterCollection.Add(widgetViewParameter);

            return parameterCollection;
        }

        #region DataOps
        /// <summary>
        /// No null check is made on the argument, so a null widget view is forwarded as is. The
        /// result is null when the bridge returns nothing, returns something other than a
        /// WidgetViewCollection, or an exception is caught.
        /// </summary>
        public ObjectLibrary.BusinessObjects.WidgetViewCollection FetchAll(ObjectLibrary.BusinessObjects.WidgetView tempWidgetView)
        {
            ObjectLibrary.BusinessObjects.WidgetViewCollection widgetViews = null;
            String methodName = "FetchAll";
            String className = "ApplicationLogicComponent.Controllers";

            try
            {
                ApplicationController.DataOperationMethod fetchMethod = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.WidgetViewMethods.FetchAll);
                PolymorphicObjectCollection parameterCollection = CreateWidgetViewParameter(tempWidgetView);
                PolymorphicObject result = this.AppController.DataBridge.PerformDataOperation(methodName, className, fetchMethod, parameterCollection);

                // The as-test prevents an InvalidCastException. A null or wrongly typed
                // ObjectValue simply leaves widgetViews null.
                if ((result != null) && (result.ObjectValue as ObjectLibrary.BusinessObjects.WidgetViewCollection) != null)
                {
                    widgetViews = (ObjectLibrary.BusinessObjects.WidgetViewCollection)result.ObjectValue;
                }
            }
            catch (Exception ee) { if (ErrorProcessor != null) { ErrorProcessor.LogError(methodName, className, ee); } }

            return widgetViews;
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
