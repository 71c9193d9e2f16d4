using System;
using ApplicationLogicComponent.DataBridge;
using ApplicationLogicComponent.DataOperations;
using ApplicationLogicComponent.Logging;
using ApplicationLogicComponent.Utilities;
using ObjectLibrary.BusinessObjects;

namespace ApplicationLogicComponent.Controllers
{
    #region SubscriberListController
    /// <summary>
    /// Contains methods for manipulating SubscriberList objects.
    /// </summary>
    public class SubscriberListController
    {
        #region Fields (2) 
        
        // Private

        private ErrorHandler errorProcessor;
        /// <summary>
        /// Both collaborators come in through the constructor or the public properties and may be
        /// null. Each public method reads them at call time, so replacing one takes effect on the
        /// next call.
        /// </summary>
        private ApplicationController appController;
        
        #endregion Fields 

		#region Constructors (1) 
        /// <summary>
        /// Creates a new instance of the SubscriberListController class.
        /// </summary>
		/// <param name="errorProcessorArg"></param>
		/// <param name="appControllerArg"></param>
        public SubscriberListController(ErrorHandler errorProcessorArg, ApplicationController appControllerArg)
        {
            // Neither argument is checked. With a null ErrorHandler, caught exceptions are dropped
            // without a log entry. With a null ApplicationController, every data call throws
            // inside its try block, and the method returns its failure value instead.
            this.ErrorProcessor = errorProcessorArg;
			this.AppController = appControllerArg;
        }

        #endregion Constructors 
		
		#region PrivateMethods (1) 
        /// <summary>
        /// Creates a parameter containing a SubscriberList object.
        /// </summary>
        /// <param name="subscriberList">A SubscriberList object.</param>
        /// <returns>The parameter containing a SubscriberList object.</returns>
        private PolymorphicObjectCollection CreateSubscriberListParameter(SubscriberList subscriberList)
        {
           
			// Every data operation receives a collection with exactly one entry, which wraps the
			// business object. A null argument still produces that one entry, with a null
			// ObjectValue.
			PolymorphicObjectCollection parameters = new PolymorphicObjectCollection();
            PolymorphicObject po = new PolymorphicObject();
            po.ObjectValue = subscriberList;
            parameters.Add(po);
            return parameters;
        }

        #endregion PrivateMethods 
		
		#region PublicMethods (7) 
        /// <summary>
        /// Deletes a SubscriberList from the database, using the primary key specified.
        /// </summary>
        /// <param name="tempSubscriberList">A SubscriberList object using which to delete an object referenced by the primary key field.</param>
        /// <returns>True if object was deleted, False otherwise.</returns>
        public bool Delete(SubscriberList tempSubscriberList)
        {
            
			bool returnValue = false;
            // Both strings are passed to the data bridge and to the error log, so they identify
            // this operation in both places.
            string methodName = "DeleteSubscriberList";
            string fullClassName = "ApplicationLogicComponent.Controllers";
            
			try
            {
                if (tempSubscriberList != null)
                {
                    ApplicationController.DataOperationMethod method = new 						ApplicationController.DataOperationMethod 						(AppController.DataBridge.DataOperations.SubscriberListMethods.DeleteSubscriberList);
                    PolymorphicObjectCollection parameters = CreateSubscriberListParameter(tempSubscriberList);
                    PolymorphicObject result = AppController.DataBridge.PerformDataOperation						(methodName, fullClassName, method, parameters);

                    if (result != null)
                    {
                        // Only an explicit True from the bridge counts as deleted. A null result
                        // or any other NullableBooleanEnum value leaves false as the answer.
                        if (result.Boolean.Value == NullableBooleanEnum.True)
                        {
                            returnValue = true; 
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(methodName, fullClassName, exc);
                }    
            }
            
			return returnValue;
        }


        /// <summary>
        /// Returns a list of all SubscriberLists.
        /// </summary>
        /// <param name="tempSubscriberList">The SubscriberList to use to retrieve the list of all SubscriberLists.</param>
        /// <returns>A list of all SubscriberLists.</returns>
        public SubscriberListCollection FetchAll(SubscriberList tempSubscriberList)
        {
            
			SubscriberListCollection returnValue = null;
            string methodName = "FetchAll";
            string fullClassName = "ApplicationLogicComponent.Controllers";
            
			try
            {
                // The argument is not checked for null here. A null object is still wrapped and
                // sent to the bridge.
                ApplicationController.DataOperationMethod method = new 				ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.SubscriberListMethods.FetchAll);
                PolymorphicObjectCollection parameters = CreateSubscriberListParameter(tempSubscriberList);
                PolymorphicObject result = AppController.DataBridge.PerformDataOperation					(methodName, fullClassName, method, parameters);
                
				// The 'as' test guards the cast below, so a result of another type yields null
				// rather than an InvalidCastException. Null therefore stands for a failed call, a
				// logged error or an unexpected type alike. An empty collection from the bridge is
				// returned as it is.
				if (result != null && result.ObjectValue as SubscriberListCollection != null)
                {
                    returnValue = (SubscriberListCollection)result.ObjectValue;
                }
            }
            catch (Exception exc)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(methodName, fullClassName, exc);
                }    
            }
            
			return returnValue;
        }

        /// <summary>
        /// Retrieves a single SubscriberList, using the primary key provided.
        /// </summary>
        /// <param name="tempSubscriberList">The SubscriberList to use to retrieve the object referenced by the primary key.</param>
        /// <returns>A single SubscriberList, or NULL if one was not found.</returns>
        public SubscriberList Find(SubscriberList tempSubscriberList)
        {
            
			SubscriberList returnValue = null;
            string methodName = "Find";
            string fullClassName = "ApplicationLogicComponent.Controllers";
            
			try
            {
                if (tempSubscriberList != null)
                {
                    ApplicationController.DataOperationMethod method = new 					ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.SubscriberListMethods.FindSubscriberList);
                    PolymorphicObjectCollection parameters = CreateSubscriberListParameter(tempSubscriberList);
                    PolymorphicObject result = AppController.DataBridge.PerformDataOperation						(methodName, fullClassName, method, parameters);

                    // Null comes back for a null argument, a missing row, a result of another type
                    // or a logged error. The return value does not tell these cases apart.
                    if (result != null && result.ObjectValue as SubscriberList != null)
                    {
                        returnValue = (SubscriberList)result.ObjectValue;
                    }
                }
            }
            catch (Exception exc)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(methodName, fullClassName, exc);
                }    
            }
            
            return returnValue;
        }
        
        /// <summary>
        /// Inserts a SubscriberList into the database and returns the new identity.
        /// </summary>
        /// <param name="subscriberList">The SubscriberList to use to insert a new object.</param>
        /// <returns>The integer identity of the inserted row, or -1 if failed.</returns>
        public int Insert(SubscriberList subscriberList)
        {
            
			// -1 marks failure. Once the bridge answers, its IntegerValue is passed through
			// unchecked, so zero or a negative number can also come back. Save treats only values
			// above zero as a new identity.
			int returnValue = -1;
            string methodName = "Insert";
            string fullClassName = "ApplicationLogicComponent.Controllers";
            
			try
            {
                if (subscriberList != null)
                {
                    ApplicationController.DataOperationMethod method = new 					ApplicationController.DataOperationMethod					(AppController.DataBridge.DataOperations.SubscriberListMethods.InsertSubscriberList);
                    PolymorphicObjectCollection parameters = 						CreateSubscriberListParameter(subscriberList);
                    PolymorphicObject result = AppController.DataBridge.PerformDataOperation						(methodName, fullClassName, method, parameters);
                    
					if (result != null)
                    {
                        returnValue = result.IntegerValue;
                    }
                }
            }
            catch (Exception exc)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(methodName, fullClassName, exc);
                }    
            }
            
			return returnValue;
        }

        /// <summary>
        /// Saves a SubscriberList via Insert if it's new or Update if it already exists in the database.
        /// </summary>
        /// <param name="subscriberList">The SubscriberList to save.</param>
        /// <returns>True if object was saved, False otherwise.</returns>
        public bool Save(ref SubscriberList subscriberList)
        {
            //True--if we needed to insert and it worked, or we didn't need to insert because the object is already in the database
            bool returnValue = false;
            // There is no try block here. Insert and Update log their own errors and report
            // failure through their return values, so only exceptions from IsNew or UpdateIdentity
            // reach the caller. A null argument returns false without touching the database.
            int result;

            if (subscriberList != null)
            {
                if (subscriberList.IsNew)
                {
                    result = Insert(subscriberList);
                    // The identity is set only after a positive result. For example, Insert
                    // returning 42 sets identity 42 and Save returns true. Returning -1 or 0
                    // leaves the object's identity unchanged and Save returns false.
                    if (result > 0)
                    {
                        // This changes the object the caller already holds. The ref reference
                        // itself is never reassigned.
                        subscriberList.UpdateIdentity(result);
                        returnValue = true;
                    }
                }
                else
                {
                    // For an existing object, Save returns whatever Update reports.
                    returnValue = Update(subscriberList);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Updates a SubscriberList in the database.
        /// </summary>
        /// <param name="subscriberList">The SubscriberList to use to update an existing object.</param>
        /// <returns>True if object was updated, False otherwise.</returns>
        public bool Update(SubscriberList subscriberList)
        {
            
			bool returnValue = false;
            string methodName = "Update";
            string fullClassName = "ApplicationLogicComponent.Controllers";
            
            try
            {
                if (subscriberList != null)
                {
                    ApplicationController.DataOperationMethod method = new 					ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.SubscriberListMethods.UpdateSubscriberList);
                    PolymorphicObjectCollection parameters = CreateSubscriberListParameter(subscriberList);
                    PolymorphicObject result = AppController.DataBridge.PerformDataOperation						(methodName, fullClassName, method, parameters);

                    // A result without a Boolean counts as not updated, and so does any value
                    // other than True.
                    if (result != null && result.Boolean != null)
                    {
                        if (result.Boolean.Value == NullableBooleanEnum.True)
                        {
                            returnValue = true; 
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                if (ErrorProcessor != null)
                {
                    ErrorProcessor.LogError(methodName, fullClassName, exc);
                }    
            }
            
			return returnValue;
        }
        
		#endregion PublicMethods 

        #region Properties (2) 
        
        // Public
        
        /// <summary>
        /// Holds an instance of the ApplicationController used to perform data operations.
        /// </summary>
        public ApplicationController AppController
        {
			get { return appController; }
			set { appController = value; }
        }
        
        /// <summary>
        /// Holds an instance of the ErrorHandler used to process caught exceptions.
        /// </summary>
        public ErrorHandler ErrorProcessor
        {
            get { return errorProcessor; }
            set { errorProcessor = value; }
        }
        
        #endregion Properties 
    }
    #endregion SubscriberListController
} // end of namespace ApplicationLogicComponent.Controllers
