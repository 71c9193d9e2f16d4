using System;

namespace ApplicationLogicComponent.DataOperations
{
    /// <summary>
    /// Business-layer operations on widgets. Each method reads its subject from parameters[0], has
    /// a widget writer build the stored procedure parameters, runs them through
    /// DataManager.WidgetManager and wraps the outcome in a PolymorphicObject.
    /// </summary>
    public class WidgetMethods
    {
        /// <summary>
        /// Every database call goes through this, so it must be set before any method runs.
        /// </summary>
        private DataAccessComponent.DataManager.DataManager dataManager;

        #region Constructor
        /// <summary>
        /// The data manager is stored through the property with no null check.
        /// </summary>
        public WidgetMethods(DataAccessComponent.DataManager.DataManager dataManagerArg)
        {
            DataManager = dataManagerArg;
        }
        #endregion

        #region Internal Methods

        #region DeleteWidget
        /// <summary>
        /// Deletes the widget in parameters[0]. A null or closed connector throws. If parameters[0]
        /// is not a Widget, nothing runs and result.Boolean stays unset, which callers must not
        /// read as False.
        /// </summary>
        internal PolymorphicObject DeleteWidget(PolymorphicObjectCollection parameters,
            DataAccessComponent.DataManager.DataConnector dataConnector)
        {
            PolymorphicObject result = new PolymorphicObject();

            //Isolate variables
            bool blnStatus;
            DataAccessComponent.StoredProcedureManager.DeleteProcedures.DeleteWidgetStoredProcedure deleteProcedureParameters
                = null;
            ObjectLibrary.BusinessObjects.Widget widgetObject;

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
                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.Widget != null)
                {
                    widgetObject = (ObjectLibrary.BusinessObjects.Widget)parameters[0].ObjectValue;

                    //Continue if the widget is not null
                    if (widgetObject != null)
                    {
                        //Create the Procedure Parameters Object
                        deleteProcedureParameters =
                            DataAccessComponent.DataManager.Writers.WidgetWriterBase
                            .CreateDeleteWidgetStoredProcedure(widgetObject);
                    }
                }

                // This is still null when parameters[0] held no Widget, and then the delete is
                // skipped.
                if (deleteProcedureParameters != null)
                {
                    //Execute the command and retrieve the indicator of success
                    blnStatus = DataManager.WidgetManager.DeleteWidget(deleteProcedureParameters, dataConnector);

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
        /// Lists widgets, with parameters[0] as an optional filter. Any value that is not a Widget
        /// sends null to the writer. If the manager returns null, result.ObjectValue stays unset.
        /// </summary>
        internal PolymorphicObject FetchAll(PolymorphicObjectCollection parameters, DataAccessComponent.DataManager.DataConnector dataConnector)
        {
            PolymorphicObject result = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.WidgetCollection collection = null;

            //Isolate variables
            DataAccessComponent.StoredProcedureManager.FetchProcedures.FetchAllWidgetsStoredProcedure storedProcedureParameters = null;
            ObjectLibrary.BusinessObjects.Widget widgetObject;

            //Test the dataConnector for null and Connected state
            if (dataConnector == null || dataConnector.Connected == false)
            {
                throw new Exception("The database connection is not available.");
            }
            else
            {
                // This explicit null keeps the variable definitely assigned when the type test
                // fails, so the writer call compiles.
                widgetObject = null;
                //Assign the parameters to variables
                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.Widget != null)
                {
                    widgetObject = (ObjectLibrary.BusinessObjects.Widget)parameters[0].ObjectValue;
                }

                //Create the Procedure Parameters Object
                storedProcedureParameters =
                    DataAccessComponent.DataManager.Writers.WidgetWriter.
                    CreateFetchAllWidgetsStoredProcedure(widgetObject);
            }

            // A null from the writer throws as well, so no result is returned without the fetch
            // having run.
            if (storedProcedureParameters != null)
            {//Execute the command and retrieve the collection
                collection = DataManager.WidgetManager.FetchAllWidgets(storedProcedureParameters, dataConnector);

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

        #region FindWidget
        /// <summary>
        /// Looks up one widget, using parameters[0] as the key. A parameters[0] that is not a
        /// Widget throws. A null or closed connector throws as well.
        /// ObjectValue stays unset when nothing matches.
        /// </summary>
        internal PolymorphicObject FindWidget(PolymorphicObjectCollection parameters, DataAccessComponent.DataManager.DataConnector dataConnector)
        {
            PolymorphicObject result = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.Widget widgetObject = null;

            //Isolate variables
            DataAccessComponent.StoredProcedureManager.FetchProcedures.FindWidgetStoredProcedure storedProcedureParameters = null;

            //Test the dataConnector for null and Connected state
            if (dataConnector != null && dataConnector.Connected == true)
            {
                //Assign the parameters to variables
                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.Widget != null)
                {
                    widgetObject = (ObjectLibrary.BusinessObjects.Widget)parameters[0].ObjectValue;

                    //Continue if the widget is not null
                    if (widgetObject != null)
                    {
                        //Create the Procedure Parameters Object
                        storedProcedureParameters =
                            DataAccessComponent.DataManager.Writers.WidgetWriterBase.
                            CreateFindWidgetStoredProcedure(widgetObject);
                    }

                    if (storedProcedureParameters != null)
                    {//Execute the command and retrieve the widget
                        // The input variable now holds the found object instead of the caller's
                        // argument.
                        widgetObject = DataManager.WidgetManager.FindWidget(storedProcedureParameters, dataConnector);

                        //Assign the found widget to the polymorphic result parameter
                        if (widgetObject != null)
                        {
                            result.ObjectValue = widgetObject;
                        }
                    }
                }
                else
                {
                    throw new Exception("The parameter is not a Widget.");
                }
            }
            else
            {
                throw new Exception("The database connection is not available.");
            }

            return result;
        }
        #endregion

        #region InsertWidget
        /// <summary>
        /// Inserts the widget in parameters[0], and result.IntegerValue carries the manager's
        /// return value. A parameters[0] that is not a Widget throws. A null or closed connector
        /// throws as well.
        /// </summary>
        internal PolymorphicObject InsertWidget(PolymorphicObjectCollection parameters,
            DataAccessComponent.DataManager.DataConnector dataConnector)
        {
            PolymorphicObject result = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.Widget widgetObject = null;

            //Isolate variables
            DataAccessComponent.StoredProcedureManager.InsertProcedures.InsertWidgetStoredProcedure insertProcedureParameters
                = null;

            //Test the dataConnector for null and Connected state
            if (dataConnector != null && dataConnector.Connected == true)
            {
                //Assign the parameters to variables
                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.Widget != null)
                {
                    widgetObject = (ObjectLibrary.BusinessObjects.Widget)parameters[0].ObjectValue;

                    //Continue if the widget is not null
                    if (widgetObject != null)
                    {
                        //Create the Procedure Parameters Object
                        insertProcedureParameters =
                            DataAccessComponent.DataManager.Writers.WidgetWriterBase.
                            CreateInsertWidgetStoredProcedure(widgetObject);
                    }

                    if (insertProcedureParameters != null)
                    {
                        //Execute the command and retrieve the integer result
                        result.IntegerValue = DataManager.WidgetManager.InsertWidget(insertProcedureParameters, dataConnector);
                    }
                }
                else
                {
                    throw new Exception("The parameter is not a Widget.");
                }
            }
            else
            {
                throw new Exception("The database connection is not available.");
            }

            return result;
        }
        #endregion

        #region UpdateWidget
        /// <summary>
        /// Updates the widget in parameters[0] and sets result.Boolean to True or False. When the
        /// writer returns null, this throws. When parameters[0] is not a Widget, an empty
        /// result comes back without an exception. A connector that is down throws.
        /// </summary>
        internal PolymorphicObject UpdateWidget(PolymorphicObjectCollection parameters,
            DataAccessComponent.DataManager.DataConnector dataConnector)
        {
            PolymorphicObject result = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.Widget widgetObject = null;

            //Isolate variables
            bool blnStatus;
            DataAccessComponent.StoredProcedureManager.UpdateProcedures.UpdateWidgetStoredProcedure updateProcedureParameters
                = null;

            //Test the dataConnector for null and Connected state
            if (dataConnector != null && dataConnector.Connected == true)
            {
                //Assign the parameters to variables
                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.Widget != null)
                {
                    widgetObject = (ObjectLibrary.BusinessObjects.Widget)parameters[0].ObjectValue;

                    //Continue if the widget is not null
                    if (widgetObject != null)
                    {
                        //Create the Procedure Parameters Object
                        updateProcedureParameters =
                            DataAccessComponent.DataManager.Writers.WidgetWriter.
                            CreateUpdateWidgetStoredProcedure(widgetObject);
                    }

                    // A null writer result lands in the else branch and throws.
                    if (updateProcedureParameters != null)
                    {
                        //Execute the command and retrieve the indicator of success
                        blnStatus = DataManager.WidgetManager.UpdateWidget(updateProcedureParameters, dataConnector);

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
        /// The setter is public, so the data manager can be replaced after construction. The new
        /// one serves every later call.
        /// </summary>
        public DataAccessComponent.DataManager.DataManager DataManager
        {
            set { dataManager = value; }
            get { return dataManager; }
        }
        #endregion
    }
}
