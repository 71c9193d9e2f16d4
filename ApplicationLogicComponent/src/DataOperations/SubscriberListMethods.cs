using System;

namespace ApplicationLogicComponent.DataOperations
{
    /// <summary>
    /// Business-layer operations on subscriber lists. Each method reads its subject from
    /// parameters[0], has the writer build the stored procedure parameters, runs them through
    /// DataManager.SubscriberListManager and wraps the outcome in a PolymorphicObject.
    /// </summary>
    public class SubscriberListMethods
    {
        /// <summary>
        /// Every database call goes through this, so it must be set before any method runs.
        /// </summary>
        private DataAccessComponent.DataManager.DataManager dataManager;

        #region Constructor
        /// <summary>
        /// The data manager is stored through the property with no null check.
        /// </summary>
        public SubscriberListMethods(DataAccessComponent.DataManager.DataManager dataManagerArg)
        {
            DataManager = dataManagerArg;
        }
        #endregion

        #region Internal Methods

        #region DeleteSubscriberList
        /// <summary>
        /// Deletes the subscriber list in parameters[0]. A null or closed connector throws. If
        /// parameters[0] is not a SubscriberList, nothing runs and result.Boolean stays unset.
        /// Callers must therefore treat a missing Boolean as "not attempted", which is distinct
        /// from False.
        /// </summary>
        internal PolymorphicObject DeleteSubscriberList(PolymorphicObjectCollection parameters,
            DataAccessComponent.DataManager.DataConnector dataConnector)
        {
            PolymorphicObject result = new PolymorphicObject();

            //Isolate variables
            bool blnStatus;
            DataAccessComponent.StoredProcedureManager.DeleteProcedures.DeleteSubscriberListStoredProcedure deleteProcedureParameters
                = null;
            ObjectLibrary.BusinessObjects.SubscriberList subscriberListObject;

            //Test the dataConnector for null and Connected state
            if (dataConnector == null || dataConnector.Connected == false)
            {
                // This check comes before any parameter is read, so no procedure is built without
                // a live connection.
                throw new Exception("The database connection is not available.");
            }
            else
            {
                //Assign the parameters to variables
                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.SubscriberList != null)
                {
                    subscriberListObject = (ObjectLibrary.BusinessObjects.SubscriberList)parameters[0].ObjectValue;

                    //Continue if the subscriber list is not null
                    if (subscriberListObject != null)
                    {
                        //Create the Procedure Parameters Object
                        deleteProcedureParameters =
                            DataAccessComponent.DataManager.Writers.SubscriberListWriterBase
                            .CreateDeleteSubscriberListStoredProcedure(subscriberListObject);
                    }
                }

                // This is still null when parameters[0] held no SubscriberList, and then the
                // delete is skipped.
                if (deleteProcedureParameters != null)
                {
                    //Execute the command and retrieve the indicator of success
                    blnStatus = DataManager.SubscriberListManager.DeleteSubscriberList(deleteProcedureParameters, dataConnector);

                    //Assign the bolean result to the polymorphic result parameter
                    result.Boolean = new ApplicationLogicComponent.DataBridge.NullableBoolean();
                    if (blnStatus == true)
                    {
                        result.Boolean.Value = ApplicationLogicComponent.DataBridge.NullableBooleanEnum.True;
                    }
                    else
                    {
                        result.Boolean.Value = ApplicationLogicComponent.DataBridge.NullableBooleanEnum.False;
                    }
                }
            }

            return result;
        } 
        #endregion

        #region FetchAll
        /// <summary>
        /// Lists subscriber lists, with parameters[0] as an optional filter. Any value that is not
        /// a SubscriberList sends null to the writer instead of failing. If the manager returns
        /// null, result.ObjectValue stays unset.
        /// </summary>
        internal PolymorphicObject FetchAll(PolymorphicObjectCollection parameters, DataAccessComponent.DataManager.DataConnector dataConnector)
        {
            PolymorphicObject result = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.SubscriberListCollection collection = null;

            //Isolate variables
            DataAccessComponent.StoredProcedureManager.FetchProcedures.FetchAllSubscriberListsStoredProcedure storedProcedureParameters = null;
            ObjectLibrary.BusinessObjects.SubscriberList subscriberListObject;

            //Test the dataConnector for null and Connected state
            if (dataConnector == null || dataConnector.Connected == false)
            {
                throw new Exception("The database connection is not available.");
            }
            else
            {
                // This explicit null keeps the variable definitely assigned when the type test
                // fails. Without it the writer call below would not compile.
                subscriberListObject = null;
                //Assign the parameters to variables
                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.SubscriberList != null)
                {
                    subscriberListObject = (ObjectLibrary.BusinessObjects.SubscriberList)parameters[0].ObjectValue;
                }

                //Create the Procedure Parameters Object
                storedProcedureParameters =
                    DataAccessComponent.DataManager.Writers.SubscriberListWriterBase.
                    CreateFetchAllSubscriberListsStoredProcedure(subscriberListObject);
            }

            // A null from the writer throws as well, so this method never returns without the
            // fetch having run.
            if (storedProcedureParameters != null)
            {//Execute the command and retrieve the collection
                collection = DataManager.SubscriberListManager.FetchAllSubscriberLists(storedProcedureParameters, dataConnector);

                //Assign the collection to the polymorphic result parameter
                if (collection != null)
                {
                    result.ObjectValue = collection;
                }
            }
            else
            {
                throw new Exception("The database connection is not available.");
            }

            return result;
        }
        #endregion

        #region FindSubscriberList
        /// <summary>
        /// Looks up one subscriber list, using parameters[0] as the key. A parameters[0] that is
        /// not a SubscriberList throws. A null or closed connector throws as well. ObjectValue
        /// holds the match, or stays unset when none is found.
        /// </summary>
        internal PolymorphicObject FindSubscriberList(PolymorphicObjectCollection parameters, DataAccessComponent.DataManager.DataConnector dataConnector)
        {
            PolymorphicObject result = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.SubscriberList subscriberListObject = null;

            //Isolate variables
            DataAccessComponent.StoredProcedureManager.FetchProcedures.FindSubscriberListStoredProcedure storedProcedureParameters = null;

            //Test the dataConnector for null and Connected state
            if (dataConnector != null && dataConnector.Connected == true)
            {
                //Assign the parameters to variables
                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.SubscriberList != null)
                {
                    subscriberListObject = (ObjectLibrary.BusinessObjects.SubscriberList)parameters[0].ObjectValue;

                    //Continue if the subscriber list is not null
                    if (subscriberListObject != null)
                    {
                        //Create the Procedure Parameters Object
                        storedProcedureParameters =
                            DataAccessComponent.DataManager.Writers.SubscriberListWriterBase.
                            CreateFindSubscriberListStoredProcedure(subscriberListObject);
                    }

                    if (storedProcedureParameters != null)
                    {//Execute the command and retrieve the subscriber list
                        // The input variable is reused for the found object. From here on it no
                        // longer refers to the caller's argument.
                        subscriberListObject = DataManager.SubscriberListManager.FindSubscriberList(storedProcedureParameters, dataConnector);

                        //Assign the found subscriber list to the polymorphic result parameter
                        if (subscriberListObject != null)
                        {
                            result.ObjectValue = subscriberListObject;
                        }
                    }
                }
                else
                {
                    throw new Exception("The parameter is not a SubscriberList.");
                }
            }
            else
            {
                throw new Exception("The database connection is not available.");
            }

            return result;
        }
        #endregion

        #region InsertSubscriberList
        /// <summary>
        /// Inserts the subscriber list in parameters[0], and result.IntegerValue carries the
        /// manager's return value. A parameters[0] that is not a SubscriberList throws. A null or
        /// closed connector throws as well.
        /// </summary>
        internal PolymorphicObject InsertSubscriberList(PolymorphicObjectCollection parameters,
            DataAccessComponent.DataManager.DataConnector dataConnector)
        {
            PolymorphicObject result = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.SubscriberList subscriberListObject = null;

            //Isolate variables
            DataAccessComponent.StoredProcedureManager.InsertProcedures.InsertSubscriberListStoredProcedure insertProcedureParameters
                = null;

            //Test the dataConnector for null and Connected state
            if (dataConnector != null && dataConnector.Connected == true)
            {
                //Assign the parameters to variables
                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.SubscriberList != null)
                {
                    subscriberListObject = (ObjectLibrary.BusinessObjects.SubscriberList)parameters[0].ObjectValue;

                    //Continue if the subscriber list is not null
                    if (subscriberListObject != null)
                    {
                        //Create the Procedure Parameters Object
                        insertProcedureParameters =
                            DataAccessComponent.DataManager.Writers.SubscriberListWriterBase.
                            CreateInsertSubscriberListStoredProcedure(subscriberListObject);
                    }

                    if (insertProcedureParameters != null)
                    {
                        //Execute the command and retrieve the integer result
                        result.IntegerValue = DataManager.SubscriberListManager.InsertSubscriberList(insertProcedureParameters, dataConnector);
                    }
                }
                else
                {
                    throw new Exception("The parameter is not a SubscriberList.");
                }
            }
            else
            {
                throw new Exception("The database connection is not available.");
            }

            return result;
        }
        #endregion

        #region UpdateSubscriberList
        /// <summary>
        /// Updates the subscriber list in parameters[0] and sets result.Boolean to True or False
        /// from the outcome. When the writer returns null, this throws. When parameters[0] is not a
        /// SubscriberList, an empty result comes back without an exception. A connector that is
        /// down throws.
        /// </summary>
        internal PolymorphicObject UpdateSubscriberList(PolymorphicObjectCollection parameters,
            DataAccessComponent.DataManager.DataConnector dataConnector)
        {
            PolymorphicObject result = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.SubscriberList subscriberListObject = null;

            //Isolate variables
            bool blnStatus;
            DataAccessComponent.StoredProcedureManager.UpdateProcedures.UpdateSubscriberListStoredProcedure updateProcedureParameters
                = null;

            //Test the dataConnector for null and Connected state
            if (dataConnector != null && dataConnector.Connected == true)
            {
                //Assign the parameters to variables
                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.SubscriberList != null)
                {
                    subscriberListObject = (ObjectLibrary.BusinessObjects.SubscriberList)parameters[0].ObjectValue;

                    //Continue if the subscriber list is not null
                    if (subscriberListObject != null)
                    {
                        //Create the Procedure Parameters Object
                        updateProcedureParameters =
                            DataAccessComponent.DataManager.Writers.SubscriberListWriterBase.
                            CreateUpdateSubscriberListStoredProcedure(subscriberListObject);
                    }

                    // A null writer result lands in the else branch and throws.
                    if (updateProcedureParameters != null)
                    {
                        //Execute the command and retrieve the indicator of success
                        blnStatus = DataManager.SubscriberListManager.UpdateSubscriberList(updateProcedureParameters, dataConnector);

                        //Assign the bolean result to the polymorphic result parameter
                        result.Boolean = new ApplicationLogicComponent.DataBridge.NullableBoolean();
                        if (blnStatus == true)
                        {
                            result.Boolean.Value = ApplicationLogicComponent.DataBridge.NullableBooleanEnum.True;
                        }
                        else
                        {
                            result.Boolean.Value = ApplicationLogicComponent.DataBridge.NullableBooleanEnum.False;
                        }
                    }
                    else
                    {
                        throw new Exception("The update procedure could not be built.");
                    }
                }
            }
            else
            {
                throw new Exception("The database connection is not available.");
            }

            return result;
        }
        #endregion

        #endregion

        #region Properties
        /// <summary>
        /// The setter is public, so the data manager can be swapped after construction. The new one
        /// serves every later call on this instance.
        /// </summary>
        public DataAccessComponent.DataManager.DataManager DataManager
        {
            set { dataManager = value; }
            get { return dataManager; }
        }
        #endregion
    }
}
