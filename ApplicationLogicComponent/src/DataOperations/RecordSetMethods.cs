/*
 * Turns requests about RecordSet records into stored-procedure calls and packs each outcome into a
 * PolymorphicObject. Each method reads the RecordSet from the first entry of the parameter
 * collection and has a static RecordSetWriterBase factory build the matching command. It then runs
 * that command through the RecordSetManager of the shared DataManager on the caller's
 * DataConnector. The connector must already be connected, or the method throws before it touches
 * the database. Deletes and updates report a NullableBoolean, inserts report the new integer id,
 * and fetches and finds hand back the business object or collection.
 */
using ObjectLibrary.BusinessObjects;
using System;

using ApplicationLogicComponent;
using DataAccessComponent.DataManager;
using DataAccessComponent.FilterParameterManager;

namespace ApplicationLogicComponent.DataOperations
{
    /// <summary>
    /// Holds no state of its own beyond the DataManager reference, so one instance can serve any
    /// number of calls as long as that reference is set.
    /// </summary>
    public class RecordSetMethods
    {
        #region Fields (1) 

        /// <summary>
        /// Stays null until the constructor or the DataManager setter assigns it; every method
        /// dereferences it once a command has been built, so a null here surfaces as a
        /// NullReferenceException.
        /// </summary>
        private DataAccessComponent.DataManager.DataManager dataManager = null;

        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// Stores the manager through the property so that field and property always hold the same
        /// reference.
        /// </summary>
        public RecordSetMethods(DataAccessComponent.DataManager.DataManager dataManagerArg)
        {
            this.DataManager = dataManagerArg;
        }

        #endregion Constructors 

        #region Methods (5) 

        /// <summary>
        /// The result's Boolean is set only when a delete command was built, so a caller gets an
        /// empty PolymorphicObject back when the first parameter is not a RecordSet, without an
        /// exception.
        /// </summary>
        internal PolymorphicObject DeleteRecordSet(PolymorphicObjectCollection parameters, DataAccessComponent.DataManager.DataConnector dataConnector)
        {
            PolymorphicObject value = new PolymorphicObject();
            DataAccessComponent.StoredProcedureManager.DeleteProcedures.DeleteRecordSetStoredProcedure sqlDeleteCommand = null;
            RecordSet aRecordSet;

            // Both checks are needed: a null connector would fail on Connected, and a disconnected
            // one would fail later inside the manager.
            if ((null != dataConnector) && (dataConnector.Connected))
            {
                sqlDeleteCommand = null;
                // The 'as' test yields null both for a null ObjectValue and for any other type, so
                // the cast below cannot throw.
                if (null != parameters[0].ObjectValue as RecordSet)
                {
                    aRecordSet = (RecordSet)parameters[0].ObjectValue;
                    if (null != aRecordSet)
                    {
                        sqlDeleteCommand = DataAccessComponent.DataManager.Writers.RecordSetWriterBase.CreateDeleteRecordSetStoredProcedure(aRecordSet);
                    }
                }

                // A null command here means no usable RecordSet was supplied; the method skips the
                // database and leaves the result empty.
                if (null != sqlDeleteCommand)
                {
                    bool isDeleted = this.DataManager.RecordSetManager.DeleteRecordSet(sqlDeleteCommand, dataConnector);
                    // Maps the manager's bool onto the three-state wrapper: true becomes
                    // NullableBooleanEnum.True and false becomes False. A missing wrapper
                    // therefore means the delete was never attempted.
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
        /// Unlike the other methods, this one accepts a missing or wrong-typed first parameter; it
        /// then passes null to the writer, which builds the fetch-all command without any RecordSet
        /// input.
        /// </summary>
        internal PolymorphicObject FetchAll(PolymorphicObjectCollection parameters, DataAccessComponent.DataManager.DataConnector dataConnector)
        {
            PolymorphicObject value = new PolymorphicObject();
            RecordSetCollection aRecordSetCollection = null;
            DataAccessComponent.StoredProcedureManager.FetchProcedures.FetchAllRecordSetsStoredProcedure sqlFetchCommand = null;

            if ((null != dataConnector) && (dataConnector.Connected))
            {
                RecordSet aRecordSet = null;

                if (null != parameters[0].ObjectValue as RecordSet)
                {
                    aRecordSet = (RecordSet)parameters[0].ObjectValue;
                }

                sqlFetchCommand = DataAccessComponent.DataManager.Writers.RecordSetWriterBase.CreateFetchAllRecordSetsStoredProcedure(aRecordSet);
            }

            // The command is built only inside the connection check, so a null connector or a
            // closed connection leaves it null and lands in this throw. So does a writer that
            // returns null.
            if (null != sqlFetchCommand)
            {
                aRecordSetCollection = this.DataManager.RecordSetManager.FetchAllRecordSets(sqlFetchCommand, dataConnector);

                // A null collection from the manager leaves ObjectValue unset rather than storing
                // null explicitly.
                if (null != aRecordSetCollection)
                {
                    value.ObjectValue = aRecordSetCollection;
                }
            }
            else
            {
                throw new System.Exception("The database connection is not available.");
            }

            return value;
        }

        /// <summary>
        /// Unlike DeleteRecordSet, a first parameter that is not a RecordSet throws here instead of
        /// returning an empty result.
        /// </summary>
        internal PolymorphicObject FindRecordSet(PolymorphicObjectCollection parameters, DataAccessComponent.DataManager.DataConnector dataConnector)
        {
            PolymorphicObject value = new PolymorphicObject();
            RecordSet aRecordSet = null;
            DataAccessComponent.StoredProcedureManager.FetchProcedures.FindRecordSetStoredProcedure sqlFetchCommand = null;

            if ((null != dataConnector) && (dataConnector.Connected))
            {
                sqlFetchCommand = null;
                if (null != parameters[0].ObjectValue as RecordSet)
                {
                    aRecordSet = (RecordSet)parameters[0].ObjectValue;
                    if (null != aRecordSet)
                    {
                        sqlFetchCommand = DataAccessComponent.DataManager.Writers.RecordSetWriterBase.CreateFindRecordSetStoredProcedure(aRecordSet);
                    }

                    if (null != sqlFetchCommand)
                    {
                        // The lookup result replaces the search RecordSet in the same variable, so
                        // after this line aRecordSet holds what the database returned, not what
                        // the caller passed.
                        aRecordSet = this.DataManager.RecordSetManager.FindRecordSet(sqlFetchCommand, dataConnector);

                        // No match leaves ObjectValue unset, so callers must test it for null
                        // rather than expect an exception.
                        if (null != aRecordSet)
                        {
                            value.ObjectValue = aRecordSet;
                        }
                    }
                }
                else
                {
                    throw new System.Exception("The parameter is not a RecordSet.");
                }
            }
            else
            {
                throw new System.Exception("The database connection is not available.");
            }

            return value;
        }

        /// <summary>
        /// On success the result carries only IntegerValue; for example, if the manager reports a
        /// new row id of 42, value.IntegerValue becomes 42.
        /// </summary>
        internal PolymorphicObject InsertRecordSet(PolymorphicObjectCollection parameters, DataAccessComponent.DataManager.DataConnector dataConnector)
        {
            PolymorphicObject value = new PolymorphicObject();
            RecordSet aRecordSet = null;
            DataAccessComponent.StoredProcedureManager.InsertProcedures.InsertRecordSetStoredProcedure sqlInsertCommand = null;

            if ((null != dataConnector) && (dataConnector.Connected))
            {
                sqlInsertCommand = null;
                if (null != parameters[0].ObjectValue as RecordSet)
                {
                    aRecordSet = (RecordSet)parameters[0].ObjectValue;
                    if (null != aRecordSet)
                    {
                        sqlInsertCommand = DataAccessComponent.DataManager.Writers.RecordSetWriterBase.CreateInsertRecordSetStoredProcedure(aRecordSet);
                    }

                    // If the writer returns null, no exception is raised and IntegerValue keeps
                    // whatever default PolymorphicObject gives it.
                    if (null != sqlInsertCommand)
                    {
                        int id = this.DataManager.RecordSetManager.InsertRecordSet(sqlInsertCommand, dataConnector);
                        value.IntegerValue = id;
                    }
                }
                else
                {
                    throw new System.Exception("The parameter is not a RecordSet.");
                }
            }
            else
            {
                throw new System.Exception("The database connection is not available.");
            }

            return value;
        }

        /// <summary>
        /// Only this method throws when the writer yields no command. A first parameter of the
        /// wrong type, though, skips the whole block and returns an empty result.
        /// </summary>
        internal PolymorphicObject UpdateRecordSet(PolymorphicObjectCollection parameters, DataAccessComponent.DataManager.DataConnector dataConnector)
        {
            PolymorphicObject value = new PolymorphicObject();
            RecordSet aRecordSet = null;
            DataAccessComponent.StoredProcedureManager.UpdateProcedures.UpdateRecordSetStoredProcedure sqlUpdateCommand = null;

            if ((null != dataConnector) && (dataConnector.Connected))
            {
                sqlUpdateCommand = null;
                if (null != parameters[0].ObjectValue as RecordSet)
                {
                    aRecordSet = (RecordSet)parameters[0].ObjectValue;
                    if (null != aRecordSet)
                    {
                        sqlUpdateCommand = DataAccessComponent.DataManager.Writers.RecordSetWriterBase.CreateUpdateRecordSetStoredProcedure(aRecordSet);
                    }

                    if (null != sqlUpdateCommand)
                    {
                        // isUpdated false still produces a populated wrapper set to
                        // NullableBooleanEnum.False. That is distinct from the empty result
                        // returned when no RecordSet was passed.
                        bool isUpdated = this.DataManager.RecordSetManager.UpdateRecordSet(sqlUpdateCommand, dataConnector);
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
        /// Public and settable, so the manager can be swapped after construction; later calls use
        /// whatever reference is current.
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
