/*
 * Handles create, read, update and delete of Login entities by forwarding each request to the data
 * bridge on the application controller. Every data method wraps the Login in a one-element
 * PolymorphicObjectCollection and runs a LoginMethods delegate through PerformDataOperation. It
 * then reads the reply as a Boolean, an IntegerValue or a typed ObjectValue. Save ties Insert and
 * Update together, choosing by IsNew and writing a newly assigned identity back onto the caller's
 * Login. Exceptions inside the data methods do not propagate; they are passed to the ErrorHandler
 * when one is set and become false, -1 or null.
 */
using System;
using System.Collections.Generic;

using ObjectLibrary.BusinessObjects;

using ApplicationLogicComponent.DataOperations;
using ApplicationLogicComponent.Logging;

namespace ApplicationLogicComponent.Controllers
{
    /// <summary>
    /// Each data method resolves its delegate through AppController at call time, so the controller
    /// needs no setup beyond its two dependencies.
    /// </summary>
    public class LoginController
    {
        #region Declarations

        /// <summary>
        /// Used only inside catch blocks, and always null-checked there first.
        /// </summary>
        private ErrorHandler            errorProcessor;
        /// <summary>
        /// Gives access to DataBridge and the LoginMethods delegates; if it is null, the data calls
        /// fail inside their try blocks.
        /// </summary>
        private ApplicationController   appController;

        #endregion

        #region Constructor

        /// <summary>
        /// Assigns through the properties, with no null checks on either argument.
        /// </summary>
        public LoginController( ErrorHandler errorProcessorArg, ApplicationController appControllerArg )
        {
            this.ErrorProcessor = errorProcessorArg;
            this.AppController = appControllerArg;
        }

        #endregion

        #region Parameter Creation Methods

        /// <summary>
        /// Builds the single-parameter list that every Login operation here receives, with the
        /// Login itself as its ObjectValue.
        /// </summary>
        private PolymorphicObjectCollection CreateLoginParameter( Login login )
        {
            PolymorphicObjectCollection parameterObjects = new PolymorphicObjectCollection();

            PolymorphicObject loginParameter = new PolymorphicObject();
            loginParameter.ObjectValue = login;
            parameterObjects.Add( loginParameter );
            
            return parameterObjects;
        }

        #endregion

        #region Data Methods

        /// <summary>
        /// A null Login, a null reply, a Boolean other than NullableBooleanEnum.True, or a caught
        /// exception all leave the result false.
        /// </summary>
        public bool Delete( Login tempLogin )
        {
            bool boolIsSuccessful = false;

            // Sent to the bridge and to LogError, so failures of this delete are recorded under
            // this label.
            const string methodName     = "DeleteLogin";
            const string namespaceName  = "ApplicationLogicComponent.Controllers";

            try
            {
                if ( tempLogin != null )
                {
                    // Get the Data Method
                    ApplicationController.DataOperationMethod dataOperation = AppController.DataBridge.DataOperations.LoginMethods.DeleteLogin;

                    // Create the Parameter List
                    PolymorphicObjectCollection parameterObjects = this.CreateLoginParameter( tempLogin );

                    // Make the Data Call
                    PolymorphicObject resultObject = AppController.DataBridge.PerformDataOperation( methodName, namespaceName, dataOperation, parameterObjects );

                    // Only a present reply is examined, and only its Boolean value decides
                    // success.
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
        /// Sends the argument on without a null check, unlike Find, Insert, Update and Delete. A
        /// null return covers failure, a caught exception and a reply that is not a
        /// LoginCollection.
        /// </summary>
        public LoginCollection FetchAll( Login tempLogin )
        {
            LoginCollection loginCollection = null;

            const string methodName     = "FetchAll";
            const string namespaceName  = "ApplicationLogicComponent.Controllers";

            try
            {
                // Get the Data Method
                ApplicationController.DataOperationMethod dataOperation = AppController.DataBridge.DataOperations.LoginMethods.FetchAll;

                // Create the Parameter List
                PolymorphicObjectCollection parameterObjects = this.CreateLoginParameter( tempLogin );

                // Make the Data Call
                PolymorphicObject resultObject = AppController.DataBridge.PerformDataOperation( methodName, namespaceName, dataOperation, parameterObjects );

                // Type-tests ObjectValue before casting, so an unexpected reply gives null rather
                // than an InvalidCastException.
                if ( ( resultObject != null ) && ( resultObject.ObjectValue as LoginCollection != null ) )
                    loginCollection = (LoginCollection) resultObject.ObjectValue;
            }
            catch ( Exception exceptionError )
            {
                if ( ErrorProcessor != null )
                    ErrorProcessor.LogError( methodName, namespaceName, exceptionError );
            }

            return loginCollection;
        }

        /// <summary>
        /// Returns the Login in the reply, or null when the argument is null, the reply is missing
        /// or of another type, or an exception is caught.
        /// </summary>
        public Login Find( Login tempLogin )
        {
            Login resultLogin = null;

            const string methodName     = "Find";
            const string namespaceName  = "ApplicationLogicComponent.Controllers";

            try
            {
                if ( tempLogin != null )
                {
                    // Get the Data Method
                    ApplicationController.DataOperationMethod dataOperation = AppController.DataBridge.DataOperations.LoginMethods.FindLogin;

                    // Create the Parameter List
                    PolymorphicObjectCollection parameterObjects = this.CreateLoginParameter( tempLogin );

                    // Make the Data Call
                    PolymorphicObject resultObject = AppController.DataBridge.PerformDataOperation( methodName, namespaceName, dataOperation, parameterObjects );

                    if ( ( resultObject != null ) && ( resultObject.ObjectValue as Login != null ) )
                        resultLogin = (Login) resultObject.ObjectValue;
                }
            }
            catch ( Exception exceptionError )
            {
                if ( ErrorProcessor != null )
                    ErrorProcessor.LogError( methodName, namespaceName, exceptionError );
            }

            return resultLogin;
        }

        /// <summary>
        /// Gives back the reply's IntegerValue as is; -1 means the argument or reply was null or
        /// the call threw.
        /// </summary>
        public int Insert( Login login )
        {
            int integerUniqueField = -1;

            const string methodName     = "Insert";
            const string namespaceName  = "ApplicationLogicComponent.Controllers";

            try
            {
                if ( login != null )
                {
                    // Get the Data Method
                    ApplicationController.DataOperationMethod dataOperation = AppController.DataBridge.DataOperations.LoginMethods.InsertLogin;

                    // Create the Parameter List
                    PolymorphicObjectCollection parameterObjects = this.CreateLoginParameter( login );

                    // Make the Data Call
                    PolymorphicObject resultObject = AppController.DataBridge.PerformDataOperation( methodName, namespaceName, dataOperation, parameterObjects );

                    // No range check is made here; Save is where values up to zero are treated as
                    // failure.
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
        /// Null input returns false immediately. New Logins go to Insert and existing ones to
        /// Update.
        /// </summary>
        public bool Save( ref Login login )
        {
            bool boolIsSuccessful = false;

            if ( login != null )
            {
                if ( login.IsNew == true )
                {
                    int integerUniqueField = Insert( login );

                    // Example: Insert returning 15 assigns identity 15 and gives true, while -1 or
                    // 0 assigns nothing and gives false.
                    if ( integerUniqueField > 0 )
                    {
                        // Gives the caller's Login the identity that Insert returned.
                        login.UpdateIdentity( integerUniqueField );

                        boolIsSuccessful = true;
                    }
                }
                else
                {
                    // The Update result is returned unchanged for Logins that are not new.
                    boolIsSuccessful = Update( login );
                }
            }

            return boolIsSuccessful;
        }

        /// <summary>
        /// True only when a reply arrives with a non-null Boolean equal to
        /// NullableBooleanEnum.True.
        /// </summary>
        public bool Update( Login login )
        {
            bool boolIsSuccessful = false;

            const string methodName     = "Update";
            const string namespaceName  = "ApplicationLogicComponent.Controllers";

            try
            {
                if ( login != null )
                {
                    // Get the Data Method
                    ApplicationController.DataOperationMethod dataOperation = AppController.DataBridge.DataOperations.LoginMethods.UpdateLogin;

                    // Create the Parameter List
                    PolymorphicObjectCollection parameterObjects = this.CreateLoginParameter( login );

                    // Make the Data Call
                    PolymorphicObject resultObject = AppController.DataBridge.PerformDataOperation( methodName, namespaceName, dataOperation, parameterObjects );

                    // Checking the reply and its Boolean first means a partial reply counts as
                    // failure, not an exception.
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
        /// Can be set to null; logging is then skipped in every catch block.
        /// </summary>
        public ErrorHandler ErrorProcessor
        {
            get { return errorProcessor; }
            set { errorProcessor = value; }
        }

        #endregion
    }
}
