using System;
using ApplicationLogicComponent.DataBridge;
using DataAccessComponent.DataManager;

namespace ApplicationLogicComponent.DataOperations
{
    /// <summary>
    /// Connection check for the application layer. It holds no state and needs no data manager.
    /// </summary>
    public class SystemMethods
    {
        #region Constructor

        public SystemMethods()
        {
        }

        #endregion

        #region Internal Methods

        #region TestDataConnection
        /// <summary>
        /// Tests the database connection.  There could be issues with the database
        /// whether it is a network, hardware issue or other reasons.
        /// </summary>
        /// <param name="parameters">This is an empty parameter</param>
        /// <param name="dataConnector">The validated connection to the database</param>
        /// <returns>A polymorphic object that contains either a true or false outcome</returns>
        internal PolymorphicObject TestDataConnection(PolymorphicObjectCollection parameters,
            DataAccessComponent.DataManager.DataConnector dataConnector)
        {
            // parameters is never read here.
            PolymorphicObject result = new PolymorphicObject();

            //Assign a boolean value as an indication if the connection is available
            result.Boolean = new ApplicationLogicComponent.DataBridge.NullableBoolean();
            // A missing or closed connection yields False; an open connection yields True.
            if (dataConnector != null && dataConnector.Connected == true)
            {
                result.Boolean.Value = NullableBooleanEnum.True;
            }
            else
            {
                result.Boolean.Value = NullableBooleanEnum.False;
            }

            return result;
        }
        #endregion

        #endregion
    }
}
