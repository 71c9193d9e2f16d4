/*
 * Saves, loads and deletes User objects by wrapping each user in a one-element
 * PolymorphicObjectCollection and handing it, with a UserMethods delegate, to the DataBridge of
 * the ApplicationController. The bridge's PolymorphicObject result is turned into a typed value: a
 * boolean from its Boolean, a User or UserCollection from its ObjectValue, or an identity from its
 * IntegerValue. Save chooses between Insert and Update by the user's IsNew flag, and after an
 * insert it writes the returned identity back onto the user.
 */
using System;
using ObjectLibrary.BusinessObjects;
using ApplicationLogicComponent.DataOperations;

namespace ApplicationLogicComponent.Controllers
{
    /// <summary>
    /// Passes users to the data layer through ApplicationController.DataBridge. Each public
    /// method logs any exception it catches and returns a failure value instead of throwing, except
    /// Save.
    /// </summary>
    public class UserController
    {
        #region Variables
        /// <summary>
        /// Optional; when it is null, every caught exception is dropped without being logged and
        /// the method only returns its failure value.
        /// </summary>
        ApplicationLogicComponent.Logging.ErrorHandler errorProcessor;
        /// <summary>
        /// Supplies the DataBridge that each data call goes through. If it is null, the access
        /// throws inside the try block, so the method logs and returns its failure value.
        /// </summary>
        ApplicationController appController;
        #endregion

        #region Constructors
        /// <summary>
        /// Both arguments go through the property setters, and either may be null.
        /// </summary>
        public UserController(Logging.ErrorHandler errorProcessorArg, ApplicationController appControllerArg)
        {
            ErrorProcessor = errorProcessorArg;
            AppController = appControllerArg;
        }
        #endregion

        #region Methods
        /// <summary>
        /// The user becomes the only element of the parameter collection that each data
        /// operation reads.
        /// </summary>
        PolymorphicObjectCollection CreateUserParameter(User user)
        {
            PolymorphicObjectCollection newPolymorphicObjectCollection = new PolymorphicObjectCollection();
            PolymorphicObject newPolymorphicObject = new PolymorphicObject();
            newPolymorphicObject.ObjectValue = user;
            newPolymorphicObjectCollection.Add(newPolymorphicObject);
            return newPolymorphicObjectCollection;
        }

        /// <summary>
        /// Returns true only when the bridge reports NullableBooleanEnum.True. A null user, a null
        /// result, a False outcome or an exception all give false.
        /// </summary>
        public bool Delete(User tempUser)
        {
            bool result = false;
            // This name, not "Delete", is the one passed to the bridge and used when an exception
            // is logged.
            string funcName = "DeleteUser";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                if (tempUser != null)
                {
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.UserMethods.DeleteUser;
                    PolymorphicObjectCollection tempParamCol = CreateUserParameter(tempUser);
                    // Exceptions thrown by the data operation are not caught by
                    // PerformDataOperation, so they reach the catch block below.
                    PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                    if (resultPolymorphicObject != null)
                    {
                        // Boolean is read here without a null check. A result that carries no
                        // Boolean throws, reaches the catch block and leaves result false.
                        if (resultPolymorphicObject.Boolean.Value == DataBridge.NullableBooleanEnum.True)
                        {
                            result = true;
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
        /// Returns null on failure or when the result is not a UserCollection.
        /// </summary>
        public UserCollection FetchAll(User tempUser)
        {
            UserCollection result = null;
            string funcName = "FetchAll";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.UserMethods.FetchAll;
                // Unlike the other methods, this one does not check the user for null, so a null
                // user is wrapped and passed on as the single parameter.
                PolymorphicObjectCollection tempParamCol = CreateUserParameter(tempUser);
                PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                if (resultPolymorphicObject != null)
                {
                    // The as-test leaves result null when ObjectValue is null or holds some other
                    // type, so a missing collection is not an error here.
                    if (resultPolymorphicObject.ObjectValue as UserCollection != null)
                    {
                        result = (UserCollection)resultPolymorphicObject.ObjectValue;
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
        /// Returns the user loaded by the data operation, not the argument. It returns null for a
        /// null argument, an empty or non-User result, or an exception.
        /// </summary>
        public User Find(User tempUser)
        {
            User result = null;
            string funcName = "Find";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                if (tempUser != null)
                {
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.UserMethods.FindUser;
                    PolymorphicObjectCollection tempParamCol = CreateUserParameter(tempUser);
                    PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                    if (resultPolymorphicObject != null)
                    {
                        // A result whose ObjectValue is null means nothing was found, and the
                        // method then returns null.
                        if (resultPolymorphicObject.ObjectValue as User != null)
                        {
                            result = (User)resultPolymorphicObject.ObjectValue;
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
        /// Returns the new identity, or -1 for a null user, a null bridge result or an exception.
        /// </summary>
        public int Insert(User user)
        {
            // -1 is kept for a null user, a null result or an exception. Otherwise IntegerValue is
            // returned unchanged, even when it is 0 or negative.
            int result = -1;
            string funcName = "Insert";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                if (user != null)
                {
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.UserMethods.InsertUser;
                    PolymorphicObjectCollection tempParamCol = CreateUserParameter(user);
                    PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                    if (resultPolymorphicObject != null)
                    {
                        // The value is not range-checked here. Save accepts it only if it is
                        // positive.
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
        /// Inserts a new user and stores its identity on it, or updates an existing one.
        /// </summary>
        public bool Save(ref User user)
        {
            // There is no try block here because Insert and Update catch and log their own
            // exceptions, so Save only combines their return values.
            bool result = false;
            if (user != null)
            {
                // IsNew decides between inserting and updating, so a user whose IsNew is wrong is
                // sent to the other operation.
                if (user.IsNew == true)
                {
                    int newIdentity = Insert(user);
                    // If Insert returns, for example, 0 or -1, the user keeps its old identity and
                    // Save returns false. A return of 42 is stored with UpdateIdentity, and Save
                    // returns true.
                    if (newIdentity > 0)
                    {
                        user.UpdateIdentity(newIdentity);
                        result = true;
                    }
                }
                else
                {
                    // Update returns false for a missing or False Boolean in the result, so a
                    // failed update is reported the same way as a failed insert.
                    result = Update(user);
                }
            }
            return result;
        }
        public bool Update(User user)
        {
            bool result = false;
            string funcName = "Update";
            string baseName = "ApplicationLogicComponent.Controllers";
            try
            {
                if (user != null)
                {
                    ApplicationController.DataOperationMethod tempMethod = AppController.DataBridge.DataOperations.UserMethods.UpdateUser;
                    PolymorphicObjectCollection tempParamCol = CreateUserParameter(user);
                    PolymorphicObject resultPolymorphicObject = AppController.DataBridge.PerformDataOperation(funcName, baseName, tempMethod, tempParamCol);
                    // All three checks are needed. A null result or a null Boolean means no
                    // operation ran, and only True counts as success.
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
        /// A plain field accessor. Replacing it after construction changes which bridge later calls
        /// use.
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
