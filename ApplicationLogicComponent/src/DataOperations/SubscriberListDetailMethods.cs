/*
 * Does for SubscriberListDetail records what the RecordSet operations do: it takes the entity from
 * the first parameter, turns it into a stored-procedure command, runs the command and wraps the
 * answer. The delete and fetch-all commands come from SubscriberListDetailWriter, and the find,
 * insert and update commands come from SubscriberListDetailWriterBase. Every command is executed
 * by the SubscriberListDetailManager of the one DataManager held by the instance. Callers must
 * pass a connected DataConnector; each method checks it first and throws when it is null or
 * closed.
 */
using System;

using ApplicationLogicComponent;
using ObjectLibrary.BusinessObjects;
using DataAccessComponent.DataManager;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using DataAccessComponent.FilterParameterManager;

namespace ApplicationLogicComponent.DataOperations
{
    /// <summary>
    /// An instance only forwards work to its DataManager, so it must receive a manager before any
    /// method runs.
    /// </summary>
    public class SubscriberListDetailMethods
    {
        #region Fields (1) 

        /// <summary>
        /// Shared by all five operations; replacing it through the property redirects every later
        /// call.
        /// </summary>
        private DataAccessComponent.DataManager.DataManager dataManager = null;

        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// Accepts whatever manager it is given, including null, and defers any failure to the
        /// first operation that reaches the manager.
        /// </summary>
        public SubscriberListDetailMethods(DataAccessComponent.DataManager.DataManager dataManagerArg)
        {
            this.DataManager = dataManagerArg;
        }

        #endregion Constructors 

        #region Methods (5) 

        /// <summary>
        /// Returns a PolymorphicObject whose Boolean reports whether the manager deleted the row.
        /// If the first parameter is not a SubscriberListDetail, no command is built and the object
        /// comes back with Boolean unset and no exception.
        /// </summary>
        internal PolymorphicObject DeleteSubscriberListDetail(PolymorphicObjectCollection parameters, DataAccessComponent.DataManager.DataConnector dataConnector)
        {
            PolymorphicObject value = new PolymorphicObject();
            DataAccessComponent.StoredProcedureManager.DeleteProcedures.DeleteSubscriberListDetailStoredProcedure sqlDeleteCommand = null;
            SubscriberListDetail aSubscriberListDetail;

            if ((null != dataConnector) && (dataConnector.Connected))
            {
                sqlDeleteCommand = null;
                // The 'as' test rejects both a null ObjectValue and a value of any other type, so
                // the explicit cast is only reached for a real SubscriberListDetail.
                if (null != parameters[0].ObjectValue as SubscriberListDetail)
                {
                    aSubscriberListDetail = (SubscriberListDetail)parameters[0].ObjectValue;
                    if (null != aSubscriberListDetail)
                    {
                        sqlDeleteCommand = DataAccessComponent.DataManager.Writers.SubscriberListDetailWriter.CreateDeleteSubscriberListDetailStoredProcedure(aSubscriberListDetail);
                    }
                }

                if (null != sqlDeleteCommand)
                {
                    bool isDeleted = this.DataManager.SubscriberListDetailManager.DeleteSubscriberListDetail(sqlDeleteCommand, dataConnector);
                    // The wrapper is created only after the manager has answered, so a caller can
                    // tell "not attempted" (null Boolean) from "attempted and failed" (False).
                    value.Boolean = new ApplicationLogicComponent.DataBridge.NullableBoolean();

                    if (isDeleted)
                    {
                        value.Boolean.Value = ApplicationLogicComponent.DataBridge.NullableBooleanEnum.True;
                    }
                    else
                    {
                        value.Boolean.Value = ApplicationLogicComponent.DataBridge.NullableBooleanEnum.False;
                    }
                }
            }
            else
            {
                throw new System.Exception("The database connection is not available.");
            }

            return value;
        }

        /// <summary>
        /// The first parameter acts as an optional input to the writer: if it is absent or of the
        /// wrong type, null goes to CreateFetchAllSubscriberListDetailsStoredProcedure instead of
        /// throwing.
        /// </summary>
        internal PolymorphicObject FetchAll(PolymorphicObjectCollection parameters, DataAccessComponent.DataManager.DataConnector dataConnector)
        {
            PolymorphicObject value = new PolymorphicObject();
            SubscriberListDetailCollection aSubscriberListDetailCollection = null;
            DataAccessComponent.StoredProcedureManager.FetchProcedures.FetchAllSubscriberListDetailsStoredProcedure sqlFetchCommand = null;

            if ((null != dataConnector) && (dataConnector.Connected))
            {
                SubscriberListDetail aSubscriberListDetail = null;

                if (null != parameters[0].ObjectValue as SubscriberListDetail)
                {
                    aSubscriberListDetail = (SubscriberListDetail)parameters[0].ObjectValue;
                }

                sqlFetchCommand = DataAccessComponent.DataManager.Writers.SubscriberListDetailWriter.CreateFetchAllSubscriberListDetailsStoredProcedure(aSubscriberListDetail);
            }

            // sqlFetchCommand is only assigned inside the connection check, so reaching this test
            // with null means the connector was missing or closed, or the writer returned null;
            // both cases end in the connection exception.
            if (null != sqlFetchCommand)
            {
                aSubscriberListDetailCollection = this.DataManager.SubscriberListDetailManager.FetchAllSubscriberListDetails(sqlFetchCommand, dataConnector);

                // When the manager returns null the result stays empty rather than holding a null
                // collection.
                if (null != aSubscriberListDetailCollection)
                {
                    value.ObjectValue = aSubscriberListDetailCollection;
                }
            }
            else
            {
                throw new System.Exception("The database connection is not available.");
            }

            return value;
        }

        /// <summary>
        /// Requires a SubscriberListDetail as the first parameter and throws otherwise. A valid
        /// search that finds nothing still returns normally, with ObjectValue left unset.
        /// </summary>
        internal PolymorphicObject FindSubscriberListDetail(PolymorphicObjectCollection parameters, DataAccessComponent.DataManager.DataConnector dataConnector)
        {
            PolymorphicObject value = new PolymorphicObject();
            SubscriberListDetail aSubscriberListDetail = null;
            DataAccessComponent.StoredProcedureManager.FetchProcedures.FindSubscriberListDetailStoredProcedure sqlFetchCommand = null;

            if ((null != dataConnector) && (dataConnector.Connected))
            {
                sqlFetchCommand = null;
                if (null != parameters[0].ObjectValue as SubscriberListDetail)
                {
                    aSubscriberListDetail = (SubscriberListDetail)parameters[0].ObjectValue;
                    if (null != aSubscriberListDetail)
                    {
                        sqlFetchCommand = DataAccessComponent.DataManager.Writers.SubscriberListDetailWriterBase.CreateFindSubscriberListDetailStoredProcedure(aSubscriberListDetail);
                    }

                    if (null != sqlFetchCommand)
                    {
                        // Reuses the input variable for the fetched entity, so from here on it
                        // refers to the database result and not to the caller's search object.
                        aSubscriberListDetail = this.DataManager.SubscriberListDetailManager.FindSubscriberListDetail(sqlFetchCommand, dataConnector);

                        if (null != aSubscriberListDetail)
                        {
                            value.ObjectValue = aSubscriberListDetail;
                        }
                    }
                }
                else
                {
                    throw new System.Exception("The parameter is not a SubscriberListDetail.");
                }
            }
            else
            {
                throw new System.Exception("The database connection is not available.");
            }

            return value;
        }

        /// <summary>
        /// The id the manager returns for the inserted row goes into IntegerValue; a manager answer
        /// of 7, for example, yields value.IntegerValue == 7.
        /// </summary>
        internal PolymorphicObject InsertSubscriberListDetail(PolymorphicObjectCollection parameters, DataAccessComponent.DataManager.DataConnector dataConnector)
        {
            PolymorphicObject value = new PolymorphicObject();
            SubscriberListDetail aSubscriberListDetail = null;
            DataAccessComponent.StoredProcedureManager.InsertProcedures.InsertSubscriberListDetailStoredProcedure sqlInsertCommand = null;

            if ((null != dataConnector) && (dataConnector.Connected))
            {
                sqlInsertCommand = null;
                if (null != parameters[0].ObjectValue as SubscriberListDetail)
                {
                    aSubscriberListDetail = (SubscriberListDetail)parameters[0].ObjectValue;
                    if (null != aSubscriberListDetail)
                    {
                        sqlInsertCommand = DataAccessComponent.DataManager.Writers.SubscriberListDetailWriterBase.CreateInsertSubscriberListDetailStoredProcedure(aSubscriberListDetail);
                    }

                    // A null command from the writer skips the insert silently, so the returned
                    // object then carries no id assigned by this method.
                    if (null != sqlInsertCommand)
                    {
                        int id = this.DataManager.SubscriberListDetailManager.InsertSubscriberListDetail(sqlInsertCommand, dataConnector);
                        value.IntegerValue = id;
                    }
                }
                else
                {
                    // Unlike the delete, a wrong-typed or null first parameter is an error here.
                    throw new System.Exception("The parameter is not a SubscriberListDetail.");
                }
            }
            else
            {
                throw new System.Exception("The database connection is not available.");
            }

            return value;
        }

        /// <summary>
        /// Throws in two distinct cases: no connection, and a writer that returns null for a valid
        /// SubscriberListDetail. A first parameter of another type matches neither check and
        /// returns an empty result.
        /// </summary>
        internal PolymorphicObject UpdateSubscriberListDetail(PolymorphicObjectCollection parameters, DataAccessComponent.DataManager.DataConnector dataConnector)
        {
            PolymorphicObject value = new PolymorphicObject();
            SubscriberListDetail aSubscriberListDetail = null;
            DataAccessComponent.StoredProcedureManager.UpdateProcedures.UpdateSubscriberListDetailStoredProcedure sqlUpdateCommand = null;

            if ((null != dataConnector) && (dataConnector.Connected))
            {
                sqlUpdateCommand = null;
                if (null != parameters[0].ObjectValue as SubscriberListDetail)
                {
                    aSubscriberListDetail = (SubscriberListDetail)parameters[0].ObjectValue;
                    if (null != aSubscriberListDetail)
                    {
                        sqlUpdateCommand = DataAccessComponent.DataManager.Writers.SubscriberListDetailWriterBase.CreateUpdateSubscriberListDetailStoredProcedure(aSubscriberListDetail);
                    }

                    if (null != sqlUpdateCommand)
                    {
                        // The manager's bool is turned into the three-state wrapper below: true
                        // gives NullableBooleanEnum.True and false gives False.
                        bool isUpdated = this.DataManager.SubscriberListDetailManager.UpdateSubscriberListDetail(sqlUpdateCommand, dataConnector);
                        value.Boolean = new ApplicationLogicComponent.DataBridge.NullableBoolean();

                        if (isUpdated)
                        {
                            value.Boolean.Value = ApplicationLogicComponent.DataBridge.NullableBooleanEnum.True;
                        }
                        else
                        {
                            value.Boolean.Value = ApplicationLogicComponent.DataBridge.NullableBooleanEnum.False;
                        }
                    }
                    else
                    {
                        // Reached only when a genuine SubscriberListDetail was supplied but no
                        // update command came back from SubscriberListDetailWriterBase.
                        throw new System.Exception("The update procedure could not be built.");
                    }
                }
            }
            else
            {
                throw new System.Exception("The database connection is not available.");
            }

            return value;
        }

        #endregion Methods 

        #region Properties (1) 

        /// <summary>
        /// Plain read/write access to the shared manager; no validation happens on set.
        /// </summary>
        public DataAccessComponent.DataManager.DataManager DataManager
        {
            get
            {
                return this.dataManager;
            }
            set
            {
                this.dataManager = value;
            }
        }

        #endregion Properties 
    }
}
