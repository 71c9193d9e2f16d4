using ApplicationLogicComponent.DataOperations;
using DataAccessComponent.DataManager;

namespace ApplicationLogicComponent.Controllers
{
    /// <summary>
    /// The entry point of the logic layer. It opens the database connection named by the program's
    /// "CountWidget" connection string, and builds the controllers and the data bridge they share.
    /// </summary>
    public class ApplicationController
    {
        #region Delegates
        /// <summary>
        /// A data operation: it reads its record from parameters[0] and runs on dataConnector.
        /// </summary>
        public delegate PolymorphicObject DataOperationMethod(PolymorphicObjectCollection parameters, DataConnector dataConnector);
        #endregion

        #region Variables
        Logging.ErrorHandler errorProcessor;
        ApplicationLogicComponent.DataBridge.DataBridgeManager dataBridge;
        ControllerManager controllerManager;
        #endregion

        #region Constructors
        public ApplicationController()
        {
            Init();
        }
        #endregion

        #region Methods
        /// <summary>
        /// When the database does not answer, the connector stays closed: every data operation
        /// then fails with "The database connection is not available.", which the controllers log.
        /// </summary>
        void Init()
        {
            ErrorProcessor = new Logging.ErrorHandler();
            DataBridge = new ApplicationLogicComponent.DataBridge.DataBridgeManager();
            DataBridge.DataManager.DataConnector.Open();
            ControllerManager = new ControllerManager(ErrorProcessor, this);
        }
        #endregion

        #region Properties
        public ControllerManager ControllerManager
        {
            get { return controllerManager; }
            set { controllerManager = value; }
        }
        public ApplicationLogicComponent.DataBridge.DataBridgeManager DataBridge
        {
            get { return dataBridge; }
            set { dataBridge = value; }
        }
        public Logging.ErrorHandler ErrorProcessor
        {
            get { return errorProcessor; }
            set { errorProcessor = value; }
        }
        #endregion
    }
}
