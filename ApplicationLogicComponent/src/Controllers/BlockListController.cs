/*
 * Runs every BlockList data request through DataBridge.PerformDataOperation. Each public operation
 * wraps its argument in a one-item PolymorphicObjectCollection and takes a DataOperationMethod
 * delegate from AppController.DataBridge.DataOperations.BlockListMethods. It then unpacks the
 * returned PolymorphicObject: the Boolean flag for Delete and Update, IntegerValue for Insert, and
 * a typed ObjectValue for Find and FetchAll. Exceptions inside those operations are caught and
 * sent to ErrorProcessor when one is set, so callers see only the default result (false, -1 or
 * null). Save chooses Insert or Update from IsNew and writes a returned identity back into the
 * object.
 */
using System;
using ObjectLibrary;
using ObjectLibrary.BusinessObjects;
using ApplicationLogicComponent.DataOperations;

namespace ApplicationLogicComponent.Controllers
{
    /// <summary>
    /// Holds only the two shared dependencies. No other state is kept between calls, so any
    /// operation can be called in any order once AppController is set.
    /// </summary>
    public class BlockListController
    {
        #region Variables
        /// <summary>
        /// Optional. When null, caught exceptions are dropped without logging, and the method still
        /// returns its default value.
        /// </summary>
        ApplicationLogicComponent.Logging.ErrorHandler errorProcessor;
        /// <summary>
        /// Supplies DataBridge, which is both where the operation delegates are looked up and where
        /// they are run.
        /// </summary>
        ApplicationController appController;
        #endregion

        #region Constructors
        /// <summary>
        /// Both arguments are stored as given, with no null check. A null appControllerArg only
        /// surfaces later, as an exception caught inside each data operation.
        /// </summary>
        public BlockListController(Logging.ErrorHandler errorProcessorArg, ApplicationController appControllerArg)
        {
            ErrorProcessor = errorProcessorArg;
            AppController = appControllerArg;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Data calls take their arguments as a collection, so this builds a new collection whose
        /// single element carries blockList in ObjectValue. A null blockList still gives a
        /// one-element collection.
        /// </summary>
        PolymorphicObjectCollection CreateBlockListParameter(BlockList blockList)
        {
            PolymorphicObjectCollection newPolymorphicObjectCollection = new PolymorphicObjectCollection();
            PolymorphicObject newPolymorphicObject = new PolymorphicObject();
            newPolymorphicObject.ObjectValue = blockList;
            newPolymorphicObjectCollection.Add(newPolymorphicObject);
            return newPolymorphicObjectCollection;
        }

        /// <summary>
        /// Returns true only when the data layer reports NullableBooleanEnum.True. A null argument,
        /// a null result or any other flag value gives false.
        /// </summary>
        public bool Delete(BlockList tempBlockList)
        {
            bool result = false;
            // funcName and baseName are passed both to PerformDataOperation and to LogError, so a
            // logged failure names this operation.
            string funcName = "DeleteBlockList";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                if (tempBlockList != null)
                {
                    // The delegate is only referenced here, not invoked. PerformDataOperation runs
                    // it with the parameter collection.
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.BlockListMethods.DeleteBlockList;
                    PolymorphicObjectCollection tempParamCol = CreateBlockListParameter(tempBlockList);
                    PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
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
                // With no error handler the exception is discarded, and false is returned the same
                // as for a delete the data layer did not confirm.
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(funcName, baseName, err);
                }
            }
            return result;
        }
        /// <summary>
        /// Returns the collection only when ObjectValue holds a BlockListCollection; anything else,
        /// including null, gives null.
        /// </summary>
        public BlockListCollection FetchAll(BlockList tempBlockList)
        {
            BlockListCollection result = null;
            string funcName = "FetchAll";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                // There is no null check on tempBlockList here, so a null argument is still
                // wrapped and passed to the FetchAll operation.
                ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.BlockListMethods.FetchAll;
                PolymorphicObjectCollection tempParamCol = CreateBlockListParameter(tempBlockList);
                PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                if (resultPolymorphicObject != null)
                {
                    // The as-test guards the cast below, so a value of another type yields null
                    // rather than an InvalidCastException.
                    if (resultPolymorphicObject.ObjectValue as BlockListCollection != null)
                    {
                        result = (BlockListCollection)resultPolymorphicObject.ObjectValue;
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
        /// tempBlockList is the lookup argument. The returned BlockList is whatever object the data
        /// layer places in ObjectValue, or null when it returns none or another type.
        /// </summary>
        public BlockList Find(BlockList tempBlockList)
        {
            BlockList result = null;
            string funcName = "Find";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                if (tempBlockList != null)
                {
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.BlockListMethods.FindBlockList;
                    PolymorphicObjectCollection tempParamCol = CreateBlockListParameter(tempBlockList);
                    PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                    if (resultPolymorphicObject != null)
                    {
                        if (resultPolymorphicObject.ObjectValue as BlockList != null)
                        {
                            result = (BlockList)resultPolymorphicObject.ObjectValue;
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
        /// Returns the result's IntegerValue, which Save treats as the new identity. The value
        /// stays -1 when the argument is null, the bridge returns null, or an exception is caught.
        /// </summary>
        public int Insert(BlockList blockList)
        {
            int result = -1;
            string funcName = "Insert";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                if (blockList != null)
                {
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.BlockListMethods.InsertBlockList;
                    PolymorphicObjectCollection tempParamCol = CreateBlockListParameter(blockList);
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
        /// For example, a new item whose Insert yields 17 gets UpdateIdentity(17) and true is
        /// returned. If Insert yields 0 or -1, the item is left unchanged and false is returned.
        /// Items that are not new go straight to Update. The method never reassigns the ref
        /// argument; it only changes the object.
        /// </summary>
        public bool Save(ref BlockList blockList)
        {
            bool result = false;
            if (blockList != null)
            {
                if (blockList.IsNew == true)
                {
                    int newIdentity = Insert(blockList);
                    // Only positive values count as an identity, which also filters out Insert's
                    // -1 failure value.
                    if (newIdentity > 0)
                    {
                        blockList.UpdateIdentity(newIdentity);
                        result = true;
                    }
                }
                else
                {
                    result = Update(blockList);
                }
            }
            return result;
        }
        public bool Update(BlockList blockList)
        {
            bool result = false;
            string funcName = "Update";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                if (blockList != null)
                {
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.BlockListMethods.UpdateBlockList;
                    PolymorphicObjectCollection tempParamCol = CreateBlockListParameter(blockList);
                    PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                    // Result and Boolean are both checked for null before the comparison, so an
                    // empty answer gives false instead of raising an exception.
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
        /// Each operation reads this property when it runs, so replacing it after construction
        /// redirects every later call.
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
