/*
 * Maps generic PolymorphicObject requests onto BlockList stored-procedure calls. Each internal
 * method checks that the DataConnector is present and connected, then reads a BlockList from the
 * first parameter. It asks BlockListWriterBase to build the matching procedure object, runs it
 * through DataManager.BlockListManager and wraps the outcome in a new PolymorphicObject. Delete
 * and update report a NullableBoolean, insert an integer, and find and fetch-all an ObjectValue.
 * The only state is the DataManager reference, which every method reads; the methods do not depend
 * on one another.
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
    /// Keeps no per-call state, since each method creates its own output object, so one instance
    /// can serve any number of successive requests.
    /// </summary>
    public class BlockListMethods
    { 
        /// <summary>
        /// Data Manager from Data Access Component
        /// </summary>
        private DataManager dataManager;

        public BlockListMethods( DataManager dataManagerArg )
        {
           // A null argument is accepted here and only shows up later, when a method dereferences
           // DataManager.BlockListManager.
           DataManager = dataManagerArg;
        }

        #region Internal Interface

        /// <summary>
        /// Expects the BlockList in parameters[0]. If that element holds another type, no procedure
        /// is built and nothing is deleted. The returned object then carries no Boolean, and no
        /// exception is thrown.
        /// </summary>
        internal PolymorphicObject DeleteBlockList( PolymorphicObjectCollection parameters, DataConnector dataConnector )
        {
			// Set return object
			PolymorphicObject outputParameters = new PolymorphicObject();

			if ( dataConnector != null && dataConnector.Connected )
			{
				DeleteBlockListStoredProcedure targetStoredProcedure = null;

				// Check for correct object
				if ( parameters[0].ObjectValue as BlockList != null )
				{
					BlockList blockList = ( BlockList )parameters[0].ObjectValue;

					if ( blockList != null )
					{
						targetStoredProcedure = BlockListWriterBase.CreateDeleteBlockListStoredProcedure( blockList );
					}
				}

				if ( targetStoredProcedure != null )
				{
                    // The manager's bool is translated below, so a true result becomes
                    // NullableBooleanEnum.True and false becomes NullableBooleanEnum.False in
                    // outputParameters.Boolean.Value.
                    bool result = DataManager.BlockListManager.DeleteBlockList( targetStoredProcedure, dataConnector );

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
        /// The BlockList is optional here: a parameter of another type leaves blockList null, and
        /// that null is still passed to the writer. Find and Insert throw in the same situation
        /// instead.
        /// </summary>
        internal PolymorphicObject FetchAll( PolymorphicObjectCollection parameters, DataConnector dataConnector )
        {
			// Set return object
			PolymorphicObject outputParameters = new PolymorphicObject();

			// Set Target ObjectLibrary.BusinessObjects.BlockList object
			BlockListCollection target = null;
			FetchAllBlockListsStoredProcedure targetStoredProcedure = null;

			if ( dataConnector != null && dataConnector.Connected )
			{
				// Check for correct object
				BlockList blockList = null;

				if ( parameters[0].ObjectValue as BlockList != null )
				{
					blockList = ( BlockList )parameters[0].ObjectValue;
				}

				targetStoredProcedure = BlockListWriterBase.CreateFetchAllBlockListsStoredProcedure( blockList );
			}

			// A null procedure reaches the else branch in two cases, a missing or disconnected
			// connector and a writer that returned null. Both produce the same connection message.
			if ( targetStoredProcedure != null )
			{
                target = DataManager.BlockListManager.FetchAllBlockLists( targetStoredProcedure, dataConnector );

				// When the manager returns no collection, the caller gets an object with
				// ObjectValue unset rather than an exception.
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
        /// Throws when parameters[0] is not a BlockList. When the lookup finds no row, the returned
        /// object has ObjectValue unset, so callers must test it before casting.
        /// </summary>
        internal PolymorphicObject FindBlockList( PolymorphicObjectCollection parameters, DataConnector dataConnector )
        {
			// Set return object
			PolymorphicObject outputParameters = new PolymorphicObject();
			BlockList target = null;

			if ( dataConnector != null && dataConnector.Connected )
			{
				FindBlockListStoredProcedure targetStoredProcedure = null;

				// Check for correct object
				if ( parameters[0].ObjectValue as BlockList != null )
				{
					BlockList blockList = ( BlockList )parameters[0].ObjectValue;

					if ( blockList != null )
					{
						targetStoredProcedure = BlockListWriterBase.CreateFindBlockListStoredProcedure( blockList );
					}

					if ( targetStoredProcedure != null )
					{
                        target = DataManager.BlockListManager.FindBlockList( targetStoredProcedure, dataConnector );

						if ( target != null )
						{
							outputParameters.ObjectValue = target;
						}
					}
				}
				else
				{
					throw new Exception( "The parameter is not a BlockList." );
				}
			}
			else
			{
				throw new Exception( "The database connection is not available." );
			}
			return outputParameters;
        }

        /// <summary>
        /// Puts whatever integer BlockListManager.InsertBlockList returns into IntegerValue. If the
        /// writer builds no procedure, IntegerValue is never assigned.
        /// </summary>
        internal PolymorphicObject InsertBlockList( PolymorphicObjectCollection parameters, DataConnector dataConnector )
        {
			// Set return object
			PolymorphicObject outputParameters = new PolymorphicObject();
			BlockList target = null;

			if ( dataConnector != null && dataConnector.Connected )
			{
				InsertBlockListStoredProcedure targetStoredProcedure = null;

				// Check for correct object
				if ( parameters[0].ObjectValue as BlockList != null )
				{
					target = ( BlockList )parameters[0].ObjectValue;

					if ( target != null )
					{
						targetStoredProcedure = BlockListWriterBase.CreateInsertBlockListStoredProcedure( target );
					}

					if ( targetStoredProcedure != null )
					{
						outputParameters.IntegerValue = DataManager.BlockListManager.InsertBlockList( targetStoredProcedure, dataConnector );
					}
				}
				else
				{
					throw new Exception( "The parameter is not a BlockList." );
				}
			}
			else
			{
				throw new Exception( "The database connection is not available." );
			}

			return outputParameters;
        }

        /// <summary>
        /// A procedure that cannot be built throws here, unlike in Delete. A parameter that is not
        /// a BlockList has no else branch, though, so it returns an empty object silently.
        /// </summary>
        internal PolymorphicObject UpdateBlockList( PolymorphicObjectCollection parameters, DataConnector dataConnector )
        {
			// Set return object
			PolymorphicObject outputParameters = new PolymorphicObject();
			BlockList target = null;

			if ( dataConnector != null && dataConnector.Connected )
			{
				UpdateBlockListStoredProcedure targetStoredProcedure = null;

				// Check for correct object
				if ( parameters[0].ObjectValue as BlockList != null )
				{
					target = ( BlockList )parameters[0].ObjectValue;

					if ( target != null )
					{
						targetStoredProcedure = BlockListWriterBase.CreateUpdateBlockListStoredProcedure( target );
					}

					if ( targetStoredProcedure != null )
					{
                        bool result = DataManager.BlockListManager.UpdateBlockList( targetStoredProcedure, dataConnector );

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
        /// Read on every call, so assigning a different DataManager after construction sends all
        /// later operations to the new instance.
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
