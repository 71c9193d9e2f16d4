/*
 * Persists IntegerField entities by routing each request through the data bridge held by the
 * application controller. Delete, FetchAll, Find, Insert and Update share one pattern. Each takes
 * an IntegerField operation delegate, wraps the entity as the only element of a parameter
 * collection, runs PerformDataOperation under a method and namespace label, and accepts the reply
 * only if it has the expected shape. Save is the entry point for callers that do not track whether
 * a record exists: it inserts new entities and assigns their identity, and updates the rest.
 * Caught exceptions are logged if an ErrorHandler is present and turn into a false, -1 or null
 * result.
 */
using System;
using System.Collections.Generic;

using ObjectLibrary.BusinessObjects;

using ApplicationLogicComponent.DataOperations;
using ApplicationLogicComponent.Logging;

namespace ApplicationLogicComponent.Controllers
{
    /// <summary>
    /// Its only state is the error handler and application controller, so its results depend
    /// entirely on the bridge reply for each call.
    /// </summary>
    public class IntegerFieldController
    {
        #region Declarations

        private ErrorHandler            errorProcessor;
        /// <summary>
        /// Read on every data call to reach DataBridge. A null value causes an exception inside the
        /// try block, which is then reported through the default result.
        /// </summary>
        private ApplicationController   appController;

        #endregion

        #region Constructor

        /// <summary>
        /// No validation is done here, so a controller built with null arguments only fails when a
        /// data method runs.
        /// </summary>
        public IntegerFieldController( ErrorHandler errorProcessorArg, ApplicationController appControllerArg )
        {
            this.ErrorProcessor = errorProcessorArg;
            this.AppController = appControllerArg;
        }

        #endregion

        #region Parameter Creation Methods

        /// <summary>
        /// Places the entity in ObjectValue of a fresh PolymorphicObject, and that object is the
        /// only item in the returned collection.
        /// </summary>
        private PolymorphicObjectCollection CreateIntegerFieldParameter( IntegerField integerField )
        {
            PolymorphicObjectCollection parameterObjects = new PolymorphicObjectCollection();

            PolymorphicObject integerFieldParameter = new PolymorphicObject();
            integerFieldParameter.ObjectValue = integerField;
            parameterObjects.Add( integerFieldParameter );
            
            return parameterObjects;
        }

        #endregion

        #region Data Methods

        /// <summary>
        /// Success requires a non-null argument, a non-null reply and a Boolean value equal to
        /// NullableBooleanEnum.True; every other outcome, including a caught exception, is false.
        /// </summary>
        public bool Delete( IntegerField tempIntegerField )
        {
            bool boolIsSuccessful = false;

            // This string labels both the bridge call and any error logged for it.
            const string methodName     = "DeleteIntegerField";
            const string namespaceName  = "ApplicationLogicComponent.Controllers";

            try
            {
                // A null entity never reaches the bridge; the method just returns false.
                if ( tempIntegerField != null )
                {
                    // Get the Data Method
                    ApplicationController.DataOperationMethod dataOperation = AppController.DataBridge.DataOperations.IntegerFieldMethods.DeleteIntegerField;

                    // Create the Parameter List
                    PolymorphicObjectCollection parameterObjects = this.CreateIntegerFieldParameter( tempIntegerField );

                    // Make the Data Call
                    PolymorphicObject resultObject = AppController.DataBridge.PerformDataOperation( methodName, namespaceName, dataOperation, parameterObjects );

                    if ( resultObject != null )
                        if ( resultObject.Boolean.Value == DataBridge.NullableBooleanEnum.True )
                            boolIsSuccessful = true;
                }
            }
            catch ( Exception exceptionError )
            {
                // Without an ErrorProcessor, the exception is discarded, and false is the caller's
                // only sign of failure.
                if ( ErrorProcessor != null )
                    ErrorProcessor.LogError( methodName, namespaceName, exceptionError );
            }

            return boolIsSuccessful;
        }

        /// <summary>
        /// Passes the argument to the bridge even when it is null. A null result means the call
        /// failed, threw, or returned something other than an IntegerFieldCollection.
        /// </summary>
        public IntegerFieldCollection FetchAll( IntegerField tempIntegerField )
        {
            IntegerFieldCollection integerFieldCollection = null;

            const string methodName     = "FetchAll";
            const string namespaceName  = "ApplicationLogicComponent.Controllers";

            try
            {
                // Get the Data Method
                ApplicationController.DataOperationMethod dataOperation = AppController.DataBridge.DataOperations.IntegerFieldMethods.FetchAll;

                // Create the Parameter List
                PolymorphicObjectCollection parameterObjects = this.CreateIntegerFieldParameter( tempIntegerField );

                // Make the Data Call
                PolymorphicObject resultObject = AppController.DataBridge.PerformDataOperation( methodName, namespaceName, dataOperation, parameterObjects );

                // Both the null reply and a reply of the wrong type are filtered here, so the cast
                // below cannot throw.
                if ( ( resultObject != null ) && ( resultObject.ObjectValue as IntegerFieldCollection != null ) )
                    integerFieldCollection = (IntegerFieldCollection) resultObject.ObjectValue;
            }
            catch ( Exception exceptionError )
            {
                if ( ErrorProcessor != null )
                    ErrorProcessor.LogError( methodName, namespaceName, exceptionError );
            }

            return integerFieldCollection;
        }

        /// <summary>
        /// Looks up one IntegerField, with the given entity as the sole parameter; any failure,
        /// including a wrong reply type, yields null.
        /// </summary>
        public IntegerField Find( IntegerField tempIntegerField )
        {
            IntegerField resultIntegerField = null;

            const string methodName     = "Find";
            const string namespaceName  = "ApplicationLogicComponent.Controllers";

            try
            {
                if ( tempIntegerField != null )
                {
                    // Get the Data Method
                    ApplicationController.DataOperationMethod dataOperation = AppController.DataBridge.DataOperations.IntegerFieldMethods.FindIntegerField;

                    // Create the Parameter List
                    PolymorphicObjectCollection parameterObjects = this.CreateIntegerFieldParameter( tempIntegerField );

                    // Make the Data Call
                    PolymorphicObject resultObject = AppController.DataBridge.PerformDataOperation( methodName, namespaceName, dataOperation, parameterObjects );

                    if ( ( resultObject != null ) && ( resultObject.ObjectValue as IntegerField != null ) )
                        resultIntegerField = (IntegerField) resultObject.ObjectValue;
                }
            }
            catch ( Exception exceptionError )
            {
                if ( ErrorProcessor != null )
                    ErrorProcessor.LogError( methodName, namespaceName, exceptionError );
            }

            return resultIntegerField;
        }

        /// <summary>
        /// Returns whatever IntegerValue the reply carries, or -1 when the argument or reply is
        /// null or an exception is caught.
        /// </summary>
        public int Insert( IntegerField integerField )
        {
            // Save treats anything not above zero as failure, so this default and a returned 0
            // both mean no identity is assigned.
            int integerUniqueField = -1;

            const string methodName     = "Insert";
            const string namespaceName  = "ApplicationLogicComponent.Controllers";

            try
            {
                if ( integerField != null )
                {
                    // Get the Data Method
                    ApplicationController.DataOperationMethod dataOperation = AppController.DataBridge.DataOperations.IntegerFieldMethods.InsertIntegerField;

                    // Create the Parameter List
                    PolymorphicObjectCollection parameterObjects = this.CreateIntegerFieldParameter( integerField );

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
        /// A null entity gives false with no data call. Exceptions are caught inside Insert and
        /// Update, not here.
        /// </summary>
        public bool Save( ref IntegerField integerField )
        {
            bool boolIsSuccessful = false;

            if ( integerField != null )
            {
                if ( integerField.IsNew == true )
                {
                    int integerUniqueField = Insert( integerField );

                    // Example: an Insert result of 7 sets identity 7 and gives true; a result of
                    // -1 leaves the identity untouched and gives false.
                    if ( integerUniqueField > 0 )
                    {
                        // Writes the identity from Insert back onto the caller's object.
                        integerField.UpdateIdentity( integerUniqueField );

                        boolIsSuccessful = true;
                    }
                }
                else
                {
                    boolIsSuccessful = Update( integerField );
                }
            }

            return boolIsSuccessful;
        }

        /// <summary>
        /// Reports true only when the reply exists, its Boolean is non-null, and that value is
        /// NullableBooleanEnum.True.
        /// </summary>
        public bool Update( IntegerField integerField )
        {
            bool boolIsSuccessful = false;

            const string methodName     = "Update";
            const string namespaceName  = "ApplicationLogicComponent.Controllers";

            try
            {
                if ( integerField != null )
                {
                    // Get the Data Method
                    ApplicationController.DataOperationMethod dataOperation = AppController.DataBridge.DataOperations.IntegerFieldMethods.UpdateIntegerField;

                    // Create the Parameter List
                    PolymorphicObjectCollection parameterObjects = this.CreateIntegerFieldParameter( integerField );

                    // Make the Data Call
                    PolymorphicObject resultObject = AppController.DataBridge.PerformDataOperation( methodName, namespaceName, dataOperation, parameterObjects );

                    // The Boolean null check guards the Value read, so a reply without a Boolean
                    // simply leaves the result false.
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
        /// Settable after construction; any replacement is used by the next data call.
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
