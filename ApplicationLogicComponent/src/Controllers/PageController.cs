/*
 * Moves Page business objects between callers and the data layer by way of the application
 * controller's data bridge. For each request a method packs the Page into a one-item parameter
 * collection, creates a delegate to the matching Page data operation, and passes both, with an
 * operation name and source string, to PerformDataOperation; the returned PolymorphicObject is
 * then read as a flag, an integer, a Page or a PageCollection. Errors raised in these data methods
 * are caught there, logged through the error handler if one is set, and the caller gets false, -1
 * or null. Save routes new Pages to Insert and existing ones to Update.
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
    /// Keeps only the two collaborators passed to the constructor; every method builds its own
    /// parameters, so calls share no per-call state.
    /// </summary>
    public class PageController
    {
        /// <summary>
        /// May be null, in which case caught exceptions are dropped silently.
        /// </summary>
        private ErrorHandler errorProcessor;
        private ApplicationController appController;

        public PageController(ErrorHandler errorProcessorArg, ApplicationController appControllerArg) 
        {
            this.ErrorProcessor = errorProcessorArg;
            this.AppController = appControllerArg;
        }

        /// <summary>
        /// Each Page operation here takes exactly one item: the Page itself stored as ObjectValue.
        /// </summary>
        private PolymorphicObjectCollection CreatePageParameter(Page page)
        {
            DataOperations.PolymorphicObjectCollection inParameter = new PolymorphicObjectCollection();
            PolymorphicObject pageValue = new PolymorphicObject();  
            pageValue.ObjectValue = page;                    
            inParameter.Add(pageValue);            
            return inParameter;
        }
        /// <summary>
        /// Result is false unless the data operation answers with a Boolean whose Value is True; a
        /// null Page returns false before the bridge is touched.
        /// </summary>
        public Boolean Delete(Page tempPage)
        {
            Boolean returnValue = false;
            string operationName = "DeletePage";
            string sourceClass = "ApplicationLogicComponent.Controllers";

            try
            {
                if (tempPage != null)
                {
                    // The delegate is bound to the data operations object reached through
                    // AppController.DataBridge at call time, so a replaced controller takes effect
                    // on the next call.
                    ApplicationController.DataOperationMethod dao = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.PageMethods.DeletePage);
                    PolymorphicObjectCollection inParameter = CreatePageParameter(tempPage);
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
        /// No null test on the argument: a null Page is wrapped and sent, leaving its handling to
        /// the PageMethods.FetchAll operation.
        /// </summary>
        public PageCollection FetchAll(Page tempPage)
        {
            PageCollection returnValue = null;
            string operationName = "FetchAll";
            string sourceClass = "ApplicationLogicComponent.Controllers";

            try
            {
                ApplicationController.DataOperationMethod dao = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.PageMethods.FetchAll);
                PolymorphicObjectCollection inParameter = CreatePageParameter(tempPage);
                PolymorphicObject objectReturned = this.AppController.DataBridge.PerformDataOperation(operationName, sourceClass, dao, inParameter);
                // Only an ObjectValue that is a PageCollection is returned; anything else,
                // including a null answer, gives null, which is also the result after an
                // exception.
                if (objectReturned != null && objectReturned.ObjectValue as PageCollection != null)
                {
                    returnValue = (PageCollection)objectReturned.ObjectValue;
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
        /// A null argument or an answer without a Page yields null; otherwise the Page from the
        /// answer is returned, not the argument.
        /// </summary>
        public Page Find(Page tempPage)
        {
            Page returnValue = null;
            string operationName = "Find";
            string sourceClass = "ApplicationLogicComponent.Controllers";

            try
            {
                if (tempPage != null)
                {
                    ApplicationController.DataOperationMethod dao = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.PageMethods.FindPage);
                    PolymorphicObjectCollection inParameter = CreatePageParameter(tempPage);
                    PolymorphicObject objectReturned = this.AppController.DataBridge.PerformDataOperation(operationName, sourceClass, dao, inParameter);
                    if (objectReturned != null && objectReturned.ObjectValue as Page != null)
                    {
                        returnValue = (Page)objectReturned.ObjectValue;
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
        public Int32 Insert(Page page)
        {
            // Starts at -1 so a skipped call, a null answer or a logged exception all return -1;
            // the answer's IntegerValue is passed through without a range check.
            Int32 returnValue = -1;
            string operationName = "Insert";
            string sourceClass = "ApplicationLogicComponent.Controllers";

            try
            {
                if (page != null)
                {
                    ApplicationController.DataOperationMethod dao = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.PageMethods.InsertPage);
                    PolymorphicObjectCollection inParameter = CreatePageParameter(page);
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
        /// Insert's identity counts as success only when above zero: with 7 the Page gets
        /// UpdateIdentity(7) and true comes back, with 0 or -1 nothing changes and false comes
        /// back.
        /// </summary>
        public Boolean Save(ref Page page)
        {
            Boolean returnValue = false;
            if (page != null)
            {
                if (page.IsNew)
                {
                    Int32 newIdentity = Insert(page);
                    if (newIdentity > 0)
                    {
                        page.UpdateIdentity(newIdentity);
                        returnValue = true;
                    }
                }
                else
                {
                    // Update already returns false on any failure, so its result is passed back
                    // unchanged.
                    returnValue = Update(page);
                }
            }
            return returnValue;
        }
        public Boolean Update(Page page)
        {
            Boolean returnValue = false;
            string operationName = "Update";
            string sourceClass = "ApplicationLogicComponent.Controllers";

            try
            {
                if (page != null)
                {
                    ApplicationController.DataOperationMethod dao = new ApplicationController.DataOperationMethod(this.AppController.DataBridge.DataOperations.PageMethods.UpdatePage);
                    PolymorphicObjectCollection inParameter = CreatePageParameter(page);
                    PolymorphicObject objectReturned = this.AppController.DataBridge.PerformDataOperation(operationName, sourceClass, dao, inParameter);
                    // Testing Boolean for null first keeps an answer with no flag from raising
                    // inside the try and simply yields false.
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
        /// Read on every data call; setting it to null makes each later call fall into its catch
        /// block and return its default.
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
