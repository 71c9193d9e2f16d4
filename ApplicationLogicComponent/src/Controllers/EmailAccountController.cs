/*
 * Sends delete, fetch-all, find, insert and update requests for EmailAccount objects through the
 * application controller's data bridge, with Save routing to insert or update. In every data call
 * the EmailAccount is wrapped in a one-item PolymorphicObjectCollection and a DataOperationMethod
 * delegate is bound to the matching EmailAccountMethods member. Both go, along with a function
 * name and area, to PerformDataOperation, and the returned PolymorphicObject is checked and
 * unpacked. Exceptions are caught in each method, logged when ErrorProcessor is available, and
 * turned into the default return of false, null or -1.
 */
using System;

using ObjectLibrary.BusinessObjects;
using ApplicationLogicComponent.DataOperations;
using ApplicationLogicComponent.Logging;


namespace ApplicationLogicComponent.Controllers
{
    public class EmailAccountController
    {
        /// <summary>
        /// Used to log exceptions caught by the data methods; a null value means errors go
        /// unrecorded.
        /// </summary>
        ErrorHandler errorProcessor;
        ApplicationController appController;

        /// <summary>
        /// Assigns both collaborators through the properties and does not check them, so a null
        /// controller only appears later as an exception caught by a data method.
        /// </summary>
        public EmailAccountController(ErrorHandler errorProcessorArg, ApplicationController appControllerArg)
        {
            this.ErrorProcessor = errorProcessorArg;
            this.AppController = appControllerArg;
        }
    #region Helper functions

        /// <summary>
        /// Creates the one-element parameter collection PerformDataOperation consumes, holding the
        /// EmailAccount as ObjectValue; even a null emailAccount gives a single entry.
        /// </summary>
        PolymorphicObjectCollection CreateEmailAccountParameter(EmailAccount emailAccount)
        {
            PolymorphicObjectCollection poc = new PolymorphicObjectCollection();
            PolymorphicObject p = new PolymorphicObject();
            p.ObjectValue = emailAccount;

            poc.Add(p);

            return poc;
        }

        #endregion Helper functions

        #region Public Methods

        /// <summary>
        /// Returns true only if the bridge result contains a Boolean whose Value equals
        /// NullableBooleanEnum.True; a null argument, a null result, any other value or a caught
        /// exception all produce false.
        /// </summary>
        public bool Delete(EmailAccount tempEmailAccount)
        {
            bool result = false;

            // funcName and funcArea are passed to PerformDataOperation and, when something fails,
            // to LogError, so the log entry names this same call.
            string funcName = "DeleteEmailAccount";
            string funcArea = "ApplicationLogicComponent.Controllers";

            try
            {
                if (tempEmailAccount != null)
                {
                    ApplicationController.DataOperationMethod dataOperationMethod = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.EmailAccountMethods.DeleteEmailAccount);
                    PolymorphicObjectCollection p = CreateEmailAccountParameter(tempEmailAccount);

                    PolymorphicObject returnObject = AppController.DataBridge.PerformDataOperation(funcName, funcArea, dataOperationMethod, p);

                    if (returnObject != null)
                    {
                        if (returnObject.Boolean.Value == DataBridge.NullableBooleanEnum.True)
                        {
                            result = true;
                        }
                    }
                }
            }
            catch (Exception error)
            {
                // If ErrorProcessor is null the exception is not logged; it still goes no further,
                // and result stays false.
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(funcName, funcArea, error);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the EmailAccountCollection from the bridge, or null if the result is null, has
        /// another type, or an exception is caught; because the argument is not null-checked, a
        /// null EmailAccount is wrapped and sent to EmailAccountMethods.FetchAll unchanged.
        /// </summary>
        public EmailAccountCollection FetchAll(EmailAccount tempEmailAccount)
        {
            EmailAccountCollection resultCollection = null;

            string funcName = "FetchAll";
            string funcArea = "ApplicationLogicComponent.Controllers";

            try
            {
                ApplicationController.DataOperationMethod dataOperationMethod = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.EmailAccountMethods.FetchAll);
                PolymorphicObjectCollection p = CreateEmailAccountParameter(tempEmailAccount);

                PolymorphicObject returnObject = AppController.DataBridge.PerformDataOperation(funcName, funcArea, dataOperationMethod, p);

                // The as-test filters out a missing or wrongly typed ObjectValue, so the following
                // cast cannot throw.
                if (returnObject != null && returnObject.ObjectValue as EmailAccountCollection != null)
                {
                    resultCollection = (EmailAccountCollection)returnObject.ObjectValue;
                }
            }
            catch (Exception error)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(funcName, funcArea, error);
                }
            }

            return resultCollection;
        }

        /// <summary>
        /// Returns the EmailAccount the bridge comes back with, or null when the argument is null,
        /// the result is null or not an EmailAccount, or an exception is caught.
        /// </summary>
        public EmailAccount Find(EmailAccount tempEmailAccount)
        {
            EmailAccount emailAccount = null;

            string funcName = "Find";
            string funcArea = "ApplicationLogicComponent.Controllers";

            try
            {
                if (tempEmailAccount != null)
                {
                    ApplicationController.DataOperationMethod dataOperationMethod = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.EmailAccountMethods.FindEmailAccount);
                    PolymorphicObjectCollection p = CreateEmailAccountParameter(tempEmailAccount);

                    PolymorphicObject returnObject = AppController.DataBridge.PerformDataOperation(funcName, funcArea, dataOperationMethod, p);

                    if (returnObject != null && returnObject.ObjectValue as EmailAccount != null)
                    {
                        emailAccount = (EmailAccount)returnObject.ObjectValue;
                    }
                }
            }
            catch (Exception error)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(funcName, funcArea, error);
                }
            }

            return emailAccount;
        }

        /// <summary>
        /// Returns the result's IntegerValue; -1 is kept if the argument or result is null or an
        /// exception is caught.
        /// </summary>
        public int Insert(EmailAccount emailAccount)
        {
            int result = -1;

            string funcName = "Insert";
            string funcArea = "ApplicationLogicComponent.Controllers";

            try
            {
                if (emailAccount != null)
                {
                    ApplicationController.DataOperationMethod dataOperationMethod = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.EmailAccountMethods.InsertEmailAccount);
                    PolymorphicObjectCollection p = CreateEmailAccountParameter(emailAccount);

                    PolymorphicObject returnObject = AppController.DataBridge.PerformDataOperation(funcName, funcArea, dataOperationMethod, p);

                    if (returnObject != null)
                    {
                        result = returnObject.IntegerValue;
                    }
                }
            }
            catch (Exception error)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(funcName, funcArea, error);
                }
            }

            return result;
        }

        /// <summary>
        /// Branches on IsNew, inserting new objects and updating existing ones. Example: Insert
        /// returns 42, which is above zero, so UpdateIdentity(42) is called and the method returns
        /// true; 0 or -1 gives false and the object is not touched. A null argument returns false
        /// without any data call.
        /// </summary>
        public bool Save(ref EmailAccount emailAccount)
        {
            bool result = false;
            int insertResult;

            if (emailAccount != null)
            {
                if (emailAccount.IsNew)
                {
                    insertResult = this.Insert(emailAccount);
                    if (insertResult > 0)
                    {
                        emailAccount.UpdateIdentity(insertResult);
                        result = true;
                    }
                }
                else
                {
                    result = this.Update(emailAccount);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true only when the result and its Boolean are both non-null and Boolean.Value
        /// equals NullableBooleanEnum.True; a null argument, any other value or a caught exception
        /// returns false.
        /// </summary>
        public bool Update(EmailAccount emailAccount)
        {
            bool result = false;

            string funcName = "Update";
            string funcArea = "ApplicationLogicComponent.Controllers";

            try
            {
                if (emailAccount != null)
                {
                    ApplicationController.DataOperationMethod dataOperationMethod = new ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.EmailAccountMethods.UpdateEmailAccount);
                    PolymorphicObjectCollection p = CreateEmailAccountParameter(emailAccount);

                    PolymorphicObject returnObject = AppController.DataBridge.PerformDataOperation(funcName, funcArea, dataOperationMethod, p);

                    // Boolean is checked for null before Value is read, so a result carrying no
                    // Boolean is treated as failure and does not throw.
                    if (returnObject != null && returnObject.Boolean != null &&
                        returnObject.Boolean.Value == DataBridge.NullableBooleanEnum.True)
                    {
                        result = true;
                    }
                }
            }
            catch (Exception error)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(funcName, funcArea, error);
                }
            }

            return result;
        }

        #endregion Public Methods

        #region Properties

        /// <summary>
        /// Gets or sets the factory with which this controller should
        /// perform data operations.
        /// </summary>
        public ApplicationController AppController
        {
            get
            {
                return this.appController;
            }
            set
            {
                this.appController = value;
            }
        }

        /// <summary>
        /// Gets or sets the ErrorProcessor that will be used to purpose any errors
        /// that may occur while executing any of the methods in this class.
        /// </summary>
        public ErrorHandler ErrorProcessor
        {
            get
            {
                return errorProcessor;
            }
            set
            {
                errorProcessor = value;
            }
        }
        #endregion Properties
 	}
}
