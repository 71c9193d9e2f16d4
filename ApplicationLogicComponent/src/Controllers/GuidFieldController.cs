/*
 * Stores, finds and lists GuidField records through the application's data bridge, and turns the
 * bridge's loosely typed reply into a bool, an int identity, an entity or a collection. Each data
 * method follows the same path. It picks a GuidField operation delegate, wraps the entity in a
 * one-item parameter collection, calls PerformDataOperation and checks the shape of the reply
 * before reading it. Save chooses between Insert and Update by the entity's IsNew flag. Exceptions
 * inside the data methods are caught, logged when an error handler is set, and reported as false,
 * -1 or null.
 */
using System;
using System.Collections.Generic;

using ObjectLibrary.BusinessObjects;

using ApplicationLogicComponent.DataOperations;
using ApplicationLogicComponent.Logging;

namespace ApplicationLogicComponent.Controllers
{
    /// <summary>
    /// Keeps no per-call state beyond its two collaborators, and each data method reads
    /// AppController again on every call, so replacing it through the property affects the next
    /// call.
    /// </summary>
    public class GuidFieldController
    {
        #region Declarations

        /// <summary>
        /// Receives the exceptions caught by the data methods; when it is null, those exceptions
        /// leave no record and the caller sees only the default result.
        /// </summary>
        private ErrorHandler            errorProcessor;
        /// <summary>
        /// Supplies the data bridge and its GuidField operation delegates. If it is null, a data
        /// call throws inside its try block and returns the method's default result.
        /// </summary>
        private ApplicationController   appController;

        #endregion

        #region Constructor

        /// <summary>
        /// Both dependencies are stored as given. ErrorProcessor is null-checked before each log
        /// call, while AppController is used directly.
        /// </summary>
        public GuidFieldController( ErrorHandler errorProcessorArg, ApplicationController appControllerArg )
        {
            this.ErrorProcessor = errorProcessorArg;
            this.AppController = appControllerArg;
        }

        #endregion

        #region Parameter Creation Methods

        /// <summary>
        /// Every GuidField operation here is called with this one-element collection. A null entity
        /// still produces one element, whose ObjectValue is null.
        /// </summary>
        private PolymorphicObjectCollection CreateGuidFieldParameter( GuidField guidField )
        {
            PolymorphicObjectCollection parameterObjects = new PolymorphicObjectCollection();

            PolymorphicObject guidFieldParameter = new PolymorphicObject();
            guidFieldParameter.ObjectValue = guidField;
            parameterObjects.Add( guidFieldParameter );
            
            return parameterObjects;
        }

        #endregion

        #region Data Methods

        /// <summary>
        /// Returns true only when the reply's Boolean value is NullableBooleanEnum.True. A null
        /// argument skips the call, and a null reply, any other value or a caught exception all
        /// give false.
        /// </summary>
        public bool Delete( GuidField tempGuidField )
        {
            bool boolIsSuccessful = false;

            // Passed both to the bridge call and to LogError, so this label is what identifies a
            // failed delete.
            const string methodName     = "DeleteGuidField";
            const string namespaceName  = "ApplicationLogicComponent.Controllers";

            try
            {
                if ( tempGuidField != null )
                {
                    // Get the Data Method
                    ApplicationController.DataOperationMethod dataOperation = AppController.DataBridge.DataOperations.GuidFieldMethods.DeleteGuidField;

                    // Create the Parameter List
                    PolymorphicObjectCollection parameterObjects = this.CreateGuidFieldParameter( tempGuidField );

                    // Make the Data Call
                    PolymorphicObject resultObject = AppController.DataBridge.PerformDataOperation( methodName, namespaceName, dataOperation, parameterObjects );

                    // A null reply leaves the result false; otherwise success rests only on the
                    // Boolean value.
                    if ( resultObject != null )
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

        /// <summary>
        /// Unlike the other data methods, it sends the argument even when it is null. Null is
        /// returned both on failure and when the reply holds something other than a
        /// GuidFieldCollection.
        /// </summary>
        public GuidFieldCollection FetchAll( GuidField tempGuidField )
        {
            GuidFieldCollection guidFieldCollection = null;

            const string methodName     = "FetchAll";
            const string namespaceName  = "ApplicationLogicComponent.Controllers";

            try
            {
                // Get the Data Method
                ApplicationController.DataOperationMethod dataOperation = AppController.DataBridge.DataOperations.GuidFieldMethods.FetchAll;

                // Create the Parameter List
                PolymorphicObjectCollection parameterObjects = this.CreateGuidFieldParameter( tempGuidField );

                // Make the Data Call
                PolymorphicObject resultObject = AppController.DataBridge.PerformDataOperation( methodName, namespaceName, dataOperation, parameterObjects );

                // The as-test checks the type before the cast, so a reply of another type leaves
                // the result null instead of throwing InvalidCastException.
                if ( ( resultObject != null ) && ( resultObject.ObjectValue as GuidFieldCollection != null ) )
                    guidFieldCollection = (GuidFieldCollection) resultObject.ObjectValue;
            }
            catch ( Exception exceptionError )
            {
                if ( ErrorProcessor != null )
                    ErrorProcessor.LogError( methodName, namespaceName, exceptionError );
            }

            return guidFieldCollection;
        }

        /// <summary>
        /// Returns null for a null argument, a null reply, a reply that is not a GuidField, or a
        /// caught exception.
        /// </summary>
        public GuidField Find( GuidField tempGuidField )
        {
            GuidField resultGuidField = null;

            const string methodName     = "Find";
            const string namespaceName  = "ApplicationLogicComponent.Controllers";

            try
            {
                if ( tempGuidField != null )
                {
                    // Get the Data Method
                    ApplicationController.DataOperationMethod dataOperation = AppController.DataBridge.DataOperations.GuidFieldMethods.FindGuidField;

                    // Create the Parameter List
                    PolymorphicObjectCollection parameterObjects = this.CreateGuidFieldParameter( tempGuidField );

                    // Make the Data Call
                    PolymorphicObject resultObject = AppController.DataBridge.PerformDataOperation( methodName, namespaceName, dataOperation, parameterObjects );

                    if ( ( resultObject != null ) && ( resultObject.ObjectValue as GuidField != null ) )
                        resultGuidField = (GuidField) resultObject.ObjectValue;
                }
            }
            catch ( Exception exceptionError )
            {
                if ( ErrorProcessor != null )
                    ErrorProcessor.LogError( methodName, namespaceName, exceptionError );
            }

            return resultGuidField;
        }

        /// <summary>
        /// Passes the reply's IntegerValue through unchecked, so 0 or a negative value can come
        /// back as well as the -1 default.
        /// </summary>
        public int Insert( GuidField guidField )
        {
            int integerUniqueField = -1;

            const string methodName     = "Insert";
            const string namespaceName  = "ApplicationLogicComponent.Controllers";

            try
            {
                if ( guidField != null )
                {
                    // Get the Data Method
                    ApplicationController.DataOperationMethod dataOperation = AppController.DataBridge.DataOperations.GuidFieldMethods.InsertGuidField;

                    // Create the Parameter List
                    PolymorphicObjectCollection parameterObjects = this.CreateGuidFieldParameter( guidField );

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
        /// A null entity returns false without a data call. This method has no try block and relies
        /// on Insert and Update to catch data-layer exceptions.
        /// </summary>
        public bool Save( ref GuidField guidField )
        {
            bool boolIsSuccessful = false;

            if ( guidField != null )
            {
                if ( guidField.IsNew == true )
                {
                    int integerUniqueField = Insert( guidField );

                    // Example: if Insert returns 42, the entity gets identity 42 and Save returns
                    // true. If it returns -1 or 0, no identity is assigned and Save returns false.
                    if ( integerUniqueField > 0 )
                    {
                        guidField.UpdateIdentity( integerUniqueField );

                        boolIsSuccessful = true;
                    }
                }
                else
                {
                    // An entity that is not new takes Update's result as it is.
                    boolIsSuccessful = Update( guidField );
                }
            }

            return boolIsSuccessful;
        }

        public bool Update( GuidField guidField )
        {
            bool boolIsSuccessful = false;

            const string methodName     = "Update";
            const string namespaceName  = "ApplicationLogicComponent.Controllers";

            try
            {
                if ( guidField != null )
                {
                    // Get the Data Method
                    ApplicationController.DataOperationMethod dataOperation = AppController.DataBridge.DataOperations.GuidFieldMethods.UpdateGuidField;

                    // Create the Parameter List
                    PolymorphicObjectCollection parameterObjects = this.CreateGuidFieldParameter( guidField );

                    // Make the Data Call
                    PolymorphicObject resultObject = AppController.DataBridge.PerformDataOperation( methodName, namespaceName, dataOperation, parameterObjects );

                    // Both null checks come first, so a reply without a Boolean counts as failure
                    // rather than being dereferenced.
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

        public ApplicationController AppController
        {
            get { return appController; }
            set { appController = value; }
        }

        /// <summary>
        /// May be null; every catch block tests it before logging.
        /// </summary>
        public ErrorHandler ErrorProcessor
        {
            get { return errorProcessor; }
            set { errorProcessor = value; }
        }

        #endregion
    }
}
