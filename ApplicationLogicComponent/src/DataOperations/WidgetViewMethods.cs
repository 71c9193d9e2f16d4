/*
 * Fetches a collection of widget views and hands it back inside a PolymorphicObject. The
 * constructor stores the DataManager, and FetchAll checks that the connector is open, takes an
 * optional WidgetView from parameters[0], has the writer build the fetch procedure, then runs it
 * through WidgetViewManager on the same connector.
 */
using System;

namespace ApplicationLogicComponent.DataOperations
{
    public class WidgetViewMethods
    {
        private DataAccessComponent.DataManager.DataManager dataManager;

        #region Constructor
        public WidgetViewMethods(DataAccessComponent.DataManager.DataManager dataManagerArg)
        {
            DataManager = dataManagerArg;
        }
        #endregion

        #region Internal Methods

        #region FetchAll
        /// <summary>
        /// parameters must hold at least one entry, since parameters[0] is read with no count check
        /// before use.
        /// </summary>
        internal PolymorphicObject FetchAll(PolymorphicObjectCollection parameters, DataAccessComponent.DataManager.DataConnector dataConnector)
        {
            PolymorphicObject result = new PolymorphicObject();
            ObjectLibrary.BusinessObjects.WidgetViewCollection collection = null;

            //Isolate variables
            DataAccessComponent.StoredProcedureManager.FetchProcedures.FetchAllWidgetViewsStoredProcedure storedProcedureParameters = null;
            ObjectLibrary.BusinessObjects.WidgetView widgetViewObject;

            //Test the dataConnector for null and Connected state
            if (dataConnector == null || dataConnector.Connected == false)
            {
                throw new Exception("The database connection is not available.");
            }
            else
            {
                // Starting from null means a parameters[0] that is not a WidgetView is passed to
                // the writer as null, so the fetch still runs instead of throwing.
                widgetViewObject = null;
                //Assign the parameters to variables
                if (parameters[0].ObjectValue as ObjectLibrary.BusinessObjects.WidgetView != null)
                {
                    widgetViewObject = (ObjectLibrary.BusinessObjects.WidgetView)parameters[0].ObjectValue;
                }

                //Create the Procedure Parameters Object
                storedProcedureParameters =
                    DataAccessComponent.DataManager.Writers.WidgetViewWriterBase.
                    CreateFetchAllWidgetViewsStoredProcedure(widgetViewObject);
            }

            if (storedProcedureParameters != null)
            {//Execute the command and retrieve the collection
                // The same open connector checked above is handed to the manager to run the
                // procedure.
                collection = DataManager.WidgetViewManager.FetchAllWidgetViews(storedProcedureParameters, dataConnector);

                //Assign the collection to the polymorphic result parameter
                if (collection != null)
                {
                    // When the manager returns null, ObjectValue stays unset, so the caller gets
                    // an empty result rather than an exception.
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

        #endregion

        #region Properties
        /// <summary>
        /// This must be set before FetchAll runs, because FetchAll reaches WidgetViewManager
        /// through it.
        /// </summary>
        public DataAccessComponent.DataManager.DataManager DataManager
        {
            set { dataManager = value; }
            get { return dataManager; }
        }
        #endregion
    }
}
