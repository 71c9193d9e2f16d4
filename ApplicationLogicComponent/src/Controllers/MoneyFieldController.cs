/*
 * Reads and writes MoneyField entities through the application controller's data bridge,
 * converting each typed request into a generic operation call and back. Each data method selects a
 * MoneyFieldMethods delegate and passes the entity as the only PolymorphicObject in a parameter
 * collection. It then validates the reply before extracting a Boolean, an IntegerValue or a
 * MoneyField or MoneyFieldCollection. Save decides between Insert and Update from IsNew, and after
 * a successful insert it stores the returned identity on the entity. Errors are caught per method,
 * sent to the ErrorHandler when present, and reported to the caller as false, -1 or null.
 */
using System;
using System.Collections.Generic;

using ObjectLibrary.BusinessObjects;

using ApplicationLogicComponent.DataOperations;
using ApplicationLogicComponent.Logging;

namespace ApplicationLogicComponent.Controllers
{
    /// <summary>
    /// Carries only its two dependencies, so repeated calls share no data except through the bridge
    /// itself.
    /// </summary>
    public class MoneyFieldController
    {
        #region Declarations

        /// <summary>
        /// Optional: each catch block checks it for null before logging.
        /// </summary>
        private ErrorHandler            errorProcessor;
        /// <summary>
        /// Every data call dereferences this to reach DataBridge; a null value ends the call in its
        /// catch block with the default result.
        /// </summary>
        private ApplicationController   appController;

        #endregion

        #region Constructor

        /// <summary>
        /// Accepts both dependencies as given; a null one is not detected until it is used.
        /// </summary>
        public MoneyFieldController( ErrorHandler errorProcessorArg, ApplicationController appControllerArg )
        {
            this.ErrorProcessor = errorProcessorArg;
            this.AppController = appControllerArg;
        }

        #endregion

        #region Parameter Creation Methods

        /// <summary>
        /// Produces the single-element parameter collection used by every MoneyField operation
        /// here, with the entity as that element's ObjectValue.
        /// </summary>
        private PolymorphicObjectCollection CreateMoneyFieldParameter( MoneyField moneyField )
        {
            PolymorphicObjectCollection parameterObjects = new PolymorphicObjectCollection();

            PolymorphicObject moneyFieldParameter = new PolymorphicObject();
            moneyFieldParameter.ObjectValue = moneyField;
            parameterObjects.Add( moneyFieldParameter );
            
            return parameterObjects;
        }

        #endregion

        #region Data Methods

        /// <summary>
        /// Returns true only if the argument is non-null, a reply comes back, and its Boolean value
        /// is NullableBooleanEnum.True. Exceptions are caught and give false.
        /// </summary>
        public bool Delete( MoneyField tempMoneyField )
        {
            bool boolIsSuccessful = false;

            // The label passed to the bridge and to LogError for this operation.
            const string methodName     = "DeleteMoneyField";
            const string namespaceName  = "ApplicationLogicComponent.Controllers";

            try
            {
                if ( tempMoneyField != null )
                {
                    // Get the Data Method
                    ApplicationController.DataOperationMethod dataOperation = AppController.DataBridge.DataOperations.MoneyFieldMethods.DeleteMoneyField;

                    // Create the Parameter List
                    PolymorphicObjectCollection parameterObjects = this.CreateMoneyFieldParameter( tempMoneyField );

                    // Make the Data Call
                    PolymorphicObject resultObject = AppController.DataBridge.PerformDataOperation( methodName, namespaceName, dataOperation, parameterObjects );

                    // A missing reply leaves false in place; otherwise only the Boolean value
                    // decides success.
                    if ( resultObject != null )
                        if ( resultObject.Boolean.Value == DataBridge.NullableBooleanEnum.True )
                            boolIsSuccessful = true;
                }
            }
            catch ( Exception exceptionError )
            {
                // When no handler is set, the caught exception is dropped and only the false
                // return shows that something failed.
                if ( ErrorProcessor != null )
                    ErrorProcessor.LogError( methodName, namespaceName, exceptionError );
            }

            return boolIsSuccessful;
        }

        /// <summary>
        /// The argument goes to the bridge even when null. Null comes back on failure, on a caught
        /// exception, or when ObjectValue is not a MoneyFieldCollection.
        /// </summary>
        public MoneyFieldCollection FetchAll( MoneyField tempMoneyField )
        {
            MoneyFieldCollection moneyFieldCollection = null;

            const string methodName     = "FetchAll";
            const string namespaceName  = "ApplicationLogicComponent.Controllers";

            try
            {
                // Get the Data Method
                ApplicationController.DataOperationMethod dataOperation = AppController.DataBridge.DataOperations.MoneyFieldMethods.FetchAll;

                // Create the Parameter List
                PolymorphicObjectCollection parameterObjects = this.CreateMoneyFieldParameter( tempMoneyField );

                // Make the Data Call
                PolymorphicObject resultObject = AppController.DataBridge.PerformDataOperation( methodName, namespaceName, dataOperation, parameterObjects );

                // The as-test filters out wrong reply types before the cast, so the cast cannot
                // throw.
                if ( ( resultObject != null ) && ( resultObject.ObjectValue as MoneyFieldCollection != null ) )
                    moneyFieldCollection = (MoneyFieldCollection) resultObject.ObjectValue;
            }
            catch ( Exception exceptionError )
            {
                if ( ErrorProcessor != null )
                    ErrorProcessor.LogError( methodName, namespaceName, exceptionError );
            }

            return moneyFieldCollection;
        }

        /// <summary>
        /// Returns the matched MoneyField, or null for a null argument, a missing or mistyped
        /// reply, or a caught exception.
        /// </summary>
        public MoneyField Find( MoneyField tempMoneyField )
        {
            MoneyField resultMoneyField = null;

            const string methodName     = "Find";
            const string namespaceName  = "ApplicationLogicComponent.Controllers";

            try
            {
                if ( tempMoneyField != null )
                {
                    // Get the Data Method
                    ApplicationController.DataOperationMethod dataOperation = AppController.DataBridge.DataOperations.MoneyFieldMethods.FindMoneyField;

                    // Create the Parameter List
                    PolymorphicObjectCollection parameterObjects = this.CreateMoneyFieldParameter( tempMoneyField );

                    // Make the Data Call
                    PolymorphicObject resultObject = AppController.DataBridge.PerformDataOperation( methodName, namespaceName, dataOperation, parameterObjects );

                    if ( ( resultObject != null ) && ( resultObject.ObjectValue as MoneyField != null ) )
                        resultMoneyField = (MoneyField) resultObject.ObjectValue;
                }
            }
            catch ( Exception exceptionError )
            {
                if ( ErrorProcessor != null )
                    ErrorProcessor.LogError( methodName, namespaceName, exceptionError );
            }

            return resultMoneyField;
        }

        /// <summary>
        /// Reports the reply's IntegerValue without checking it, so the caller can receive 0 or a
        /// negative number as well as the -1 default.
        /// </summary>
        public int Insert( MoneyField moneyField )
        {
            // -1 signals that no insert result was obtained; Save rejects it along with any other
            // value not above zero.
            int integerUniqueField = -1;

            const string methodName     = "Insert";
            const string namespaceName  = "ApplicationLogicComponent.Controllers";

            try
            {
                if ( moneyField != null )
                {
                    // Get the Data Method
                    ApplicationController.DataOperationMethod dataOperation = AppController.DataBridge.DataOperations.MoneyFieldMethods.InsertMoneyField;

                    // Create the Parameter List
                    PolymorphicObjectCollection parameterObjects = this.CreateMoneyFieldParameter( moneyField );

                    // Make the Data Call
                    PolymorphicObject resultObject = AppController.DataBridge.PerformDataOperation( methodName, namespaceName, dataOperation, parameterObjects );

                    if ( resultObject != null )
                        integerUniqueField = resultObject.IntegerValue;
                }
            }
            catch ( Exception exceptionError )
            {
                if ( ErrorProcessor != null )
                    ErrorProcessor.LogError( methodName, namespaceName, exceptionError );
            }

            return integerUniqueField;
        }

        /// <summary>
        /// Returns false for a null entity without calling the bridge; otherwise the entity is
        /// routed by IsNew.
        /// </summary>
        public bool Save( ref MoneyField moneyField )
        {
            bool boolIsSuccessful = false;

            if ( moneyField != null )
            {
                if ( moneyField.IsNew == true )
                {
                    int integerUniqueField = Insert( moneyField );

                    // Example: Insert returning 101 sets identity 101 and returns true; -1 or 0
                    // sets nothing and returns false.
                    if ( integerUniqueField > 0 )
                    {
                        // Stores the identity from Insert on the caller's MoneyField.
                        moneyField.UpdateIdentity( integerUniqueField );

                        boolIsSuccessful = true;
                    }
                }
                else
                {
                    // For an entity that is not new, Update's result decides the outcome.
                    boolIsSuccessful = Update( moneyField );
                }
            }

            return boolIsSuccessful;
        }

        /// <summary>
        /// Success needs a non-null argument and reply, a non-null Boolean, and the value
        /// NullableBooleanEnum.True.
        /// </summary>
        public bool Update( MoneyField moneyField )
        {
            bool boolIsSuccessful = false;

            const string methodName     = "Update";
            const string namespaceName  = "ApplicationLogicComponent.Controllers";

            try
            {
                if ( moneyField != null )
                {
                    // Get the Data Method
                    ApplicationController.DataOperationMethod dataOperation = AppController.DataBridge.DataOperations.MoneyFieldMethods.UpdateMoneyField;

                    // Create the Parameter List
                    PolymorphicObjectCollection parameterObjects = this.CreateMoneyFieldParameter( moneyField );

                    // Make the Data Call
                    PolymorphicObject resultObject = AppController.DataBridge.PerformDataOperation( methodName, namespaceName, dataOperation, parameterObjects );

                    // A reply whose Boolean is null fails this test and leaves the result false.
                    if ( ( resultObject != null ) && ( resultObject.Boolean != null ) )
                        if ( resultObject.Boolean.Value == DataBridge.NullableBooleanEnum.True )
                            boolIsSuccessful = true;
                }
            }
            catch ( Exception exceptionError )
            {
                if ( ErrorProcessor != null )
                    ErrorProcessor.LogError( methodName, namespaceName, exceptionError );
            }

            return boolIsSuccessful;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Can be replaced at any time; the next data call uses the new controller.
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

        #endregion
    }
}
