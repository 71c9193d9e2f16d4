using System;
using ApplicationLogicComponent.DataBridge;
using ApplicationLogicComponent.DataOperations;
using ApplicationLogicComponent.Logging;
using ApplicationLogicComponent.Utilities;
using ObjectLibrary.BusinessObjects;

namespace ApplicationLogicComponent.Controllers
{
    #region SubscriberListDetailController
    /// <summary>
    /// Contains methods for manipulating SubscriberListDetail objects.
    /// </summary>
    public class SubscriberListDetailController
    {
        #region Fields (2) 
        
        // Private

        private ErrorHandler errorProcessor;
        /// <summary>
        /// Both collaborators may be null and can be swapped through the properties at any time.
        /// Every operation reads them afresh when it runs.
        /// </summary>
        private ApplicationController appController;
        
        #endregion Fields 

		#region Constructors (1) 
        /// <summary>
        /// Creates a new instance of the SubscriberListDetailController class.
        /// </summary>
		/// <param name="errorProcessorArg"></param>
		/// <param name="appControllerArg"></param>
        public SubscriberListDetailController(ErrorHandler errorProcessorArg, ApplicationController appControllerArg)
        {
            // No argument is validated. Without an ErrorHandler, exceptions are swallowed
            // silently. Without an ApplicationController, each data call throws inside its try
            // block, and the method returns false, null or -1.
            this.ErrorProcessor = errorProcessorArg;
			this.AppController = appControllerArg;
        }

        #endregion Constructors 
		
		#region PrivateMethods (1) 
        /// <summary>
        /// Creates a parameter containing a SubscriberListDetail object.
        /// </summary>
        /// <param name="subscriberListDetail">A SubscriberListDetail object.</param>
        /// <returns>The parameter containing a SubscriberListDetail object.</returns>
        private PolymorphicObjectCollection CreateSubscriberListDetailParameter(SubscriberListDetail subscriberListDetail)
        {
           
			// The bridge always receives a single-entry collection wrapping the detail object. A
			// null detail still gives one entry, whose ObjectValue is null.
			PolymorphicObjectCollection parameters = new PolymorphicObjectCollection();
            PolymorphicObject po = new PolymorphicObject();
            po.ObjectValue = subscriberListDetail;
            parameters.Add(po);
            return parameters;
        }

        #endregion PrivateMethods 
		
		#region PublicMethods (7) 
        /// <summary>
        /// Deletes a SubscriberListDetail from the database, using the primary key specified.
        /// </summary>
        /// <param name="tempSubscriberListDetail">A SubscriberListDetail object using which to delete an object referenced by the primary key field.</param>
        /// <returns>True if object was deleted, False otherwise.</returns>
        public bool Delete(SubscriberListDetail tempSubscriberListDetail)
        {
            
			bool returnValue = false;
            // This method name and class name are what the bridge and the error log receive, so
            // they are what identifies a delete of a detail entry.
            string methodName = "DeleteSubscriberListDetail";
            string fullClassName = "ApplicationLogicComponent.Controllers";
            
			try
            {
                if (tempSubscriberListDetail != null)
                {
                    ApplicationController.DataOperationMethod method = new 						ApplicationController.DataOperationMethod 						(AppController.DataBridge.DataOperations.SubscriberListDetailMethods.DeleteSubscriberListDetail);
                    PolymorphicObjectCollection parameters = 						CreateSubscriberListDetailParameter(tempSubscriberListDetail);
                    PolymorphicObject result = AppController.DataBridge.PerformDataOperation						(methodName, fullClassName, method, parameters);

                    if (result != null)
                    {
                        // Deletion is reported only when the bridge answers True. Any other enum
                        // value, or no result at all, gives false.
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
        /// Returns a list of all SubscriberListDetails.
        /// </summary>
        /// <param name="tempSubscriberListDetail">The SubscriberListDetail to use to retrieve the list of all SubscriberListDetails.</param>
        /// <returns>A list of all SubscriberListDetails.</returns>
        public SubscriberListDetailCollection FetchAll(SubscriberListDetail tempSubscriberListDetail)
        {
            
			SubscriberListDetailCollection returnValue = null;
            string methodName = "FetchAll";
            string fullClassName = "ApplicationLogicComponent.Controllers";
            
			try
            {
                // The detail argument is forwarded even when it is null, wrapped as an entry with
                // a null ObjectValue.
                ApplicationController.DataOperationMethod method = new 				ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.SubscriberListDetailMethods.FetchAll);
                PolymorphicObjectCollection parameters = CreateSubscriberListDetailParameter(tempSubscriberListDetail);
                PolymorphicObject result = AppController.DataBridge.PerformDataOperation					(methodName, fullClassName, method, parameters);
                
				// The type test keeps the cast from throwing. Any other result type, a missing
				// result or a logged error all end in null. A collection the bridge returns empty
				// is passed back unchanged.
				if (result != null && result.ObjectValue as SubscriberListDetailCollection != null)
                {
                    returnValue = (SubscriberListDetailCollection)result.ObjectValue;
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
        /// Retrieves a single SubscriberListDetail, using the primary key provided.
        /// </summary>
        /// <param name="tempSubscriberListDetail">The SubscriberListDetail to use to retrieve the object referenced by the primary key.</param>
        /// <returns>A single SubscriberListDetail, or NULL if one was not found.</returns>
        public SubscriberListDetail Find(SubscriberListDetail tempSubscriberListDetail)
        {
            
			SubscriberListDetail returnValue = null;
            string methodName = "Find";
            string fullClassName = "ApplicationLogicComponent.Controllers";
            
			try
            {
                if (tempSubscriberListDetail != null)
                {
                    ApplicationController.DataOperationMethod method = new 					ApplicationController.DataOperationMethod(AppController.DataBridge.DataOperations.SubscriberListDetailMethods.FindSubscriberListDetail);
                    PolymorphicObjectCollection parameters = CreateSubscriberListDetailParameter(tempSubscriberListDetail);
                    PolymorphicObject result = AppController.DataBridge.PerformDataOperation						(methodName, fullClassName, method, parameters);

                    // A null argument, no matching entry, a result of another type and a logged
                    // exception all produce null, so a caller sees the same outcome for each.
                    if (result != null && result.ObjectValue as SubscriberListDetail != null)
                    {
                        returnValue = (SubscriberListDetail)result.ObjectValue;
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
        /// Inserts a SubscriberListDetail into the database and returns the new identity.
        /// </summary>
        /// <param name="subscriberListDetail">The SubscriberListDetail to use to insert a new object.</param>
        /// <returns>The integer identity of the inserted row, or -1 if failed.</returns>
        public int Insert(SubscriberListDetail subscriberListDetail)
        {
            
			// The -1 stays only when the call fails or the argument is null. Any IntegerValue from
			// the bridge is returned as it is, including zero or a negative number, and Save
			// accepts only values above zero.
			int returnValue = -1;
            string methodName = "Insert";
            string fullClassName = "ApplicationLogicComponent.Controllers";
            
			try
            {
                if (subscriberListDetail != null)
                {
                    ApplicationController.DataOperationMethod method = new 					ApplicationController.DataOperationMethod					(AppController.DataBridge.DataOperations.SubscriberListDetailMethods.InsertSubscriberListDetail);
                    PolymorphicObjectCollection parameters = 						CreateSubscriberListDetailParameter(subscriberListDetail);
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
        /// Saves a SubscriberListDetail via Insert if it's new or Update if it already exists in the database.
        /// </summary>
        /// <param name="subscriberListDetail">The SubscriberListDetail to save.</param>
        /// <returns>True if object was saved, False otherwise.</returns>
        public bool Save(ref SubscriberListDetail subscriberListDetail)
        {
            //True--if we needed to insert and it worked, or we didn't need to insert because the object is already in the database
            bool returnValue = false;
            // Save has no exception handling of its own. Insert and Update already log their
            // errors and report failure through their results, so only exceptions raised by IsNew
            // or UpdateIdentity propagate. A null detail returns false at once.
            int result;

            if (subscriberListDetail != null)
            {
                if (subscriberListDetail.IsNew)
                {
                    result = Insert(subscriberListDetail);
                    // The identity is written back only for a positive result. For example, 17
                    // from Insert gives identity 17 and true. A result of 0 or -1 keeps the old
                    // identity and returns false, so the detail can be saved again.
                    if (result > 0)
                    {
                        // The new identity is set on the object the caller passed in. The ref
                        // variable keeps pointing at that same object.
                        subscriberListDetail.UpdateIdentity(result);
                        returnValue = true;
                    }
                }
                else
                {
                    // For a detail that already exists, the outcome of Save is exactly the outcome
                    // of Update.
                    returnValue = Update(subscriberListDetail);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Updates a SubscriberListDetail in the database.
        /// </summary>
        /// <param name="subscriberListDetail">The SubscriberListDetail to use to update an existing object.</param>
        /// <returns>True if object was updated, False otherwise.</returns>
        public bool Update(SubscriberListDetail subscriberListDetail)
        {
            
			bool returnValue = false;
            string methodName = "Update";
            string fullClassName = "ApplicationLogicComponent.Controllers";
            
            try
            {
                if (subscriberListDetail != null)
                {
                    ApplicationController.DataOperationMethod method = new 					ApplicationController.DataOperationMethod					(AppController.DataBridge.DataOperations.SubscriberListDetailMethods.UpdateSubscriberListDetail);
                    PolymorphicObjectCollection parameters = 						CreateSubscriberListDetailParameter(subscriberListDetail);
                    PolymorphicObject result = AppController.DataBridge.PerformDataOperation						(methodName, fullClassName, method, parameters);

                    // A missing Boolean on the result is read as not updated, as is every value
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
    #endregion SubscriberListDetailController
} // end of namespace ApplicationLogicComponent.Controllers
