using ApplicationLogicComponent.Controllers;
using ApplicationLogicComponent.DataOperations;

namespace ApplicationLogicComponent.DataBridge
{
    /// <summary>
    /// The data bridge of an ApplicationController: it holds the DataManager, whose DataConnector
    /// the ApplicationController opens, exposes the data operations, and runs each one on that
    /// connector.
    /// </summary>
    public class DataBridgeManager
    {
        #region Variables
        DataAccessComponent.DataManager.DataManager dataManager;
        DataOperationsManager dataOperations;
        #endregion

        #region Constructors
        public DataBridgeManager()
        {
            DataManager = new DataAccessComponent.DataManager.DataManager();
            DataOperations = new DataOperationsManager(DataManager);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Runs the data operation with its parameters on the data manager's connector and returns
        /// its result. The operation's exceptions reach the calling controller, which logs them
        /// under methodName and objectName.
        /// </summary>
        public PolymorphicObject PerformDataOperation(string methodName, string objectName, ApplicationController.DataOperationMethod dataOperationMethod, PolymorphicObjectCollection parameters)
        {
            return dataOperationMethod(parameters, DataManager.DataConnector);
        }
        #endregion

        #region Properties
        public DataAccessComponent.DataManager.DataManager DataManager
        {
            get { return dataManager; }
            set { dataManager = value; }
        }
        public DataOperationsManager DataOperations
        {
            get { return dataOperations; }
            set { dataOperations = value; }
        }
        #endregion
    }
}
