/*
 * Converts PolymorphicObject requests into BooleanField database operations. Every internal method
 * requires a connected DataConnector and reads a BooleanField from parameters[0]. It builds the
 * stored procedure through BooleanFieldWriterBase and executes it via
 * DataManager.BooleanFieldManager. It returns the outcome in a fresh PolymorphicObject: a
 * NullableBoolean for delete and update, an integer for insert, and an ObjectValue for find and
 * fetch-all. The DataManager reference set in the constructor is the only shared state; the
 * operations can be called in any order.
 */
using System;
using DataAccessComponent.DataManager;
using ObjectLibrary.BusinessObjects;
using DataAccessComponent.DataManager.Readers;
using DataAccessComponent.DataManager.Writers;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;
using ApplicationLogicComponent.DataBridge;

namespace ApplicationLogicComponent.DataOperations
{
    /// <summary>
    /// Each call builds its own output object and stored procedure, so nothing carries over between
    /// requests except the DataManager.
    /// </summary>
    public class BooleanFieldMethods
    { 
        /// <summary>
        /// Data Manager from Data Access Component
        /// </summary>
        private DataManager dataManager;

        public BooleanFieldMethods( DataManager dataManagerArg )
        {
           // Assigns through the property. Passing null does not fail here; it fails on the first
           // operation that reaches DataManager.BooleanFieldManager.
           DataManager = dataManagerArg;
        }

        #region Internal Interface

        /// <summary>
        /// If parameters[0] is not a BooleanField, targetStoredProcedure stays null and the delete
        /// is skipped. The caller receives an object whose Boolean was never created, with no
        /// exception.
        /// </summary>
        internal PolymorphicObject DeleteBooleanField( PolymorphicObjectCollection parameters, DataConnector dataConnector )
        {
			// Set return object
			PolymorphicObject outputParameters = new PolymorphicObject();

			if ( dataConnector != null && dataConnector.Connected )
			{
				DeleteBooleanFieldStoredProcedure targetStoredProcedure = null;

				// Check for correct object
				if ( parameters[0].ObjectValue as BooleanField != null )
				{
					BooleanField booleanField = ( BooleanField )parameters[0].ObjectValue;

					if ( booleanField != null )
					{
						targetStoredProcedure = BooleanFieldWriterBase.CreateDeleteBooleanFieldStoredProcedure( booleanField );
					}
				}

				if ( targetStoredProcedure != null )
				{
                    // The bool from the manager is re-expressed as a NullableBoolean: false, for
                    // example, ends up as NullableBooleanEnum.False.
                    bool result = DataManager.BooleanFieldManager.DeleteBooleanField( targetStoredProcedure, dataConnector );

					// Set up a single return parameter
					outputParameters.Boolean = new ApplicationLogicComponent.DataBridge.NullableBoolean();

					// Convert bool to NullableBoolean
					if ( result == true )
					{
						outputParameters.Boolean.Value = ApplicationLogicComponent.DataBridge.NullableBooleanEnum.True;
					}
					else
					{
						outputParameters.Boolean.Value = ApplicationLogicComponent.DataBridge.NullableBooleanEnum.False;
					}
				}
			}
			else
			{
				throw new Exception( "The database connection is not available." );
			}

			return outputParameters;
        }
        
        /// <summary>
        /// Accepts a missing filter: when parameters[0] is not a BooleanField, null is handed to
        /// CreateFetchAllBooleanFieldsStoredProcedure and the fetch still runs.
        /// </summary>
        internal PolymorphicObject FetchAll( PolymorphicObjectCollection parameters, DataConnector dataConnector )
        {
			// Set return object
			PolymorphicObject outputParameters = new PolymorphicObject();

			// Set Target ObjectLibrary.BusinessObjects.BooleanField object
			BooleanFieldCollection target = null;
			FetchAllBooleanFieldsStoredProcedure targetStoredProcedure = null;

			if ( dataConnector != null && dataConnector.Connected )
			{
				// Check for correct object
				BooleanField booleanField = null;

				if ( parameters[0].ObjectValue as BooleanField != null )
				{
					booleanField = ( BooleanField )parameters[0].ObjectValue;
				}

				targetStoredProcedure = BooleanFieldWriterBase.CreateFetchAllBooleanFieldsStoredProcedure( booleanField );
			}

			// Both a disconnected connector and a writer returning null leave the procedure null.
			// Both cases end in the same connection exception.
			if ( targetStoredProcedure != null )
			{
                target = DataManager.BooleanFieldManager.FetchAllBooleanFields( targetStoredProcedure, dataConnector );

				// A null collection from the manager is not an error; the returned object simply
				// has no ObjectValue.
				if ( target != null )
				{
					outputParameters.ObjectValue = target;
				}
			}
			else
			{
				throw new Exception( "The database connection is not available." );
			}

			return outputParameters;
        }

        /// <summary>
        /// A parameter of the wrong type throws "The parameter is not a BooleanField." A lookup
        /// that finds nothing returns normally with ObjectValue unset.
        /// </summary>
        internal PolymorphicObject FindBooleanField( PolymorphicObjectCollection parameters, DataConnector dataConnector )
        {
			// Set return object
			PolymorphicObject outputParameters = new PolymorphicObject();
			BooleanField target = null;

			if ( dataConnector != null && dataConnector.Connected )
			{
				FindBooleanFieldStoredProcedure targetStoredProcedure = null;

				// Check for correct object
				if ( parameters[0].ObjectValue as BooleanField != null )
				{
					BooleanField booleanField = ( BooleanField )parameters[0].ObjectValue;

					if ( booleanField != null )
					{
						targetStoredProcedure = BooleanFieldWriterBase.CreateFindBooleanFieldStoredProcedure( booleanField );
					}

					if ( targetStoredProcedure != null )
					{
                        target = DataManager.BooleanFieldManager.FindBooleanField( targetStoredProcedure, dataConnector );

						if ( target != null )
						{
							outputParameters.ObjectValue = target;
						}
					}
				}
				else
				{
					throw new Exception( "The parameter is not a BooleanField." );
				}
			}
			else
			{
				throw new Exception( "The database connection is not available." );
			}
			return outputParameters;
        }

        /// <summary>
        /// IntegerValue holds the integer returned by BooleanFieldManager.InsertBooleanField. It
        /// stays unassigned if no procedure was built.
        /// </summary>
        internal PolymorphicObject InsertBooleanField( PolymorphicObjectCollection parameters, DataConnector dataConnector )
        {
			// Set return object
			PolymorphicObject outputParameters = new PolymorphicObject();
			BooleanField target = null;

			if ( dataConnector != null && dataConnector.Connected )
			{
				InsertBooleanFieldStoredProcedure targetStoredProcedure = null;

				// Check for correct object
				if ( parameters[0].ObjectValue as BooleanField != null )
				{
					target = ( BooleanField )parameters[0].ObjectValue;

					if ( target != null )
					{
						targetStoredProcedure = BooleanFieldWriterBase.CreateInsertBooleanFieldStoredProcedure( target );
					}

					if ( targetStoredProcedure != null )
					{
						outputParameters.IntegerValue = DataManager.BooleanFieldManager.InsertBooleanField( targetStoredProcedure, dataConnector );
					}
				}
				else
				{
					throw new Exception( "The parameter is not a BooleanField." );
				}
			}
			else
			{
				throw new Exception( "The database connection is not available." );
			}

			return outputParameters;
        }

        /// <summary>
        /// A failed procedure build throws "The update procedure could not be built." A parameter
        /// that is not a BooleanField skips the whole block and returns an empty object, because
        /// that if has no else.
        /// </summary>
        internal PolymorphicObject UpdateBooleanField( PolymorphicObjectCollection parameters, DataConnector dataConnector )
        {
			// Set return object
			PolymorphicObject outputParameters = new PolymorphicObject();
			BooleanField target = null;

			if ( dataConnector != null && dataConnector.Connected )
			{
				UpdateBooleanFieldStoredProcedure targetStoredProcedure = null;

				// Check for correct object
				if ( parameters[0].ObjectValue as BooleanField != null )
				{
					target = ( BooleanField )parameters[0].ObjectValue;

					if ( target != null )
					{
						targetStoredProcedure = BooleanFieldWriterBase.CreateUpdateBooleanFieldStoredProcedure( target );
					}

					if ( targetStoredProcedure != null )
					{
                        // This runs only after the procedure exists, so the Boolean output is set
                        // exactly when the update was attempted.
                        bool result = DataManager.BooleanFieldManager.UpdateBooleanField( targetStoredProcedure, dataConnector );

						// Set up a single return parameter
						outputParameters.Boolean = new ApplicationLogicComponent.DataBridge.NullableBoolean();

						// Convert bool to NullableBoolean
						if ( result == true )
						{
							outputParameters.Boolean.Value = ApplicationLogicComponent.DataBridge.NullableBooleanEnum.True;
						}
						else
						{
							outputParameters.Boolean.Value = ApplicationLogicComponent.DataBridge.NullableBooleanEnum.False;
						}
					}
					else
					{
						throw new Exception( "The update procedure could not be built." );
					}
				}
			}
			else
			{
				throw new Exception( "The database connection is not available." );
			}

			return outputParameters;  
        }
        #endregion

        #region Public Interface
        /// <summary>
        /// Every operation reads this property at call time, so replacing it redirects all
        /// subsequent calls.
        /// </summary>
        public DataManager DataManager
        {
            get
            {
                return dataManager;
            }

            set
            {
                dataManager = value;
            }
        }

        #endregion
    }
}
