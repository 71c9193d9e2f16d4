/*
 * Routes PolymorphicObject requests to Company stored procedures. Each internal method first
 * requires a connected DataConnector and takes a Company from parameters[0]. It has
 * CompanyWriterBase produce the stored procedure, runs it through DataManager.CompanyManager, and
 * packs the outcome into a new PolymorphicObject. Delete and update answer with a NullableBoolean,
 * insert with an integer, and find and fetch-all with an ObjectValue. The DataManager reference is
 * the only state the methods share.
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
    /// Holds only the DataManager, so successive operations on one instance do not affect each
    /// other's results.
    /// </summary>
    public class CompanyMethods
    { 
        /// <summary>
        /// Data Manager from Data Access Component
        /// </summary>
        private DataManager dataManager;

        public CompanyMethods( DataManager dataManagerArg )
        {
           // No null check is made; a null DataManager fails only when an operation dereferences
           // CompanyManager.
           DataManager = dataManagerArg;
        }

        #region Internal Interface

        /// <summary>
        /// Needs a Company in parameters[0]. Any other value leaves the procedure null, so the
        /// method returns without deleting, without throwing and without setting Boolean.
        /// </summary>
        internal PolymorphicObject DeleteCompany( PolymorphicObjectCollection parameters, DataConnector dataConnector )
        {
			// Set return object
			PolymorphicObject outputParameters = new PolymorphicObject();

			if ( dataConnector != null && dataConnector.Connected )
			{
				DeleteCompanyStoredProcedure targetStoredProcedure = null;

				// Check for correct object
				if ( parameters[0].ObjectValue as Company != null )
				{
					Company company = ( Company )parameters[0].ObjectValue;

					if ( company != null )
					{
						targetStoredProcedure = CompanyWriterBase.CreateDeleteCompanyStoredProcedure( company );
					}
				}

				if ( targetStoredProcedure != null )
				{
                    // The result is mapped below so that true yields NullableBooleanEnum.True and
                    // false yields NullableBooleanEnum.False.
                    bool result = DataManager.CompanyManager.DeleteCompany( targetStoredProcedure, dataConnector );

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
        /// Treats the Company as optional: a value of another type becomes null, and that null is
        /// still passed to CreateFetchAllCompanysStoredProcedure.
        /// </summary>
        internal PolymorphicObject FetchAll( PolymorphicObjectCollection parameters, DataConnector dataConnector )
        {
			// Set return object
			PolymorphicObject outputParameters = new PolymorphicObject();

			// Set Target ObjectLibrary.BusinessObjects.Company object
			CompanyCollection target = null;
			FetchAllCompanysStoredProcedure targetStoredProcedure = null;

			if ( dataConnector != null && dataConnector.Connected )
			{
				// Check for correct object
				Company company = null;

				if ( parameters[0].ObjectValue as Company != null )
				{
					company = ( Company )parameters[0].ObjectValue;
				}

				targetStoredProcedure = CompanyWriterBase.CreateFetchAllCompanysStoredProcedure( company );
			}

			// Reaching the else branch means no procedure exists, whether because the connector
			// was missing or disconnected or because the writer returned null. Both cases report
			// the connection message.
			if ( targetStoredProcedure != null )
			{
                target = DataManager.CompanyManager.FetchAllCompanys( targetStoredProcedure, dataConnector );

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
        /// Rejects a non-Company parameter with an exception. A search that finds nothing returns
        /// normally, leaving ObjectValue unset for the caller to test.
        /// </summary>
        internal PolymorphicObject FindCompany( PolymorphicObjectCollection parameters, DataConnector dataConnector )
        {
			// Set return object
			PolymorphicObject outputParameters = new PolymorphicObject();
			Company target = null;

			if ( dataConnector != null && dataConnector.Connected )
			{
				FindCompanyStoredProcedure targetStoredProcedure = null;

				// Check for correct object
				if ( parameters[0].ObjectValue as Company != null )
				{
					Company company = ( Company )parameters[0].ObjectValue;

					if ( company != null )
					{
						targetStoredProcedure = CompanyWriterBase.CreateFindCompanyStoredProcedure( company );
					}

					if ( targetStoredProcedure != null )
					{
                        target = DataManager.CompanyManager.FindCompany( targetStoredProcedure, dataConnector );

						if ( target != null )
						{
							outputParameters.ObjectValue = target;
						}
					}
				}
				else
				{
					throw new Exception( "The parameter is not a Company." );
				}
			}
			else
			{
				throw new Exception( "The database connection is not available." );
			}
			return outputParameters;
        }

        /// <summary>
        /// Stores the integer returned by CompanyManager.InsertCompany in IntegerValue. When no
        /// procedure is built, IntegerValue is not assigned.
        /// </summary>
        internal PolymorphicObject InsertCompany( PolymorphicObjectCollection parameters, DataConnector dataConnector )
        {
			// Set return object
			PolymorphicObject outputParameters = new PolymorphicObject();
			Company target = null;

			if ( dataConnector != null && dataConnector.Connected )
			{
				InsertCompanyStoredProcedure targetStoredProcedure = null;

				// Check for correct object
				if ( parameters[0].ObjectValue as Company != null )
				{
					target = ( Company )parameters[0].ObjectValue;

					if ( target != null )
					{
						targetStoredProcedure = CompanyWriterBase.CreateInsertCompanyStoredProcedure( target );
					}

					if ( targetStoredProcedure != null )
					{
						outputParameters.IntegerValue = DataManager.CompanyManager.InsertCompany( targetStoredProcedure, dataConnector );
					}
				}
				else
				{
					throw new Exception( "The parameter is not a Company." );
				}
			}
			else
			{
				throw new Exception( "The database connection is not available." );
			}

			return outputParameters;
        }

        /// <summary>
        /// A procedure that was not built raises an exception. A parameter that is not a Company
        /// returns an empty object instead, since that check has no else branch.
        /// </summary>
        internal PolymorphicObject UpdateCompany( PolymorphicObjectCollection parameters, DataConnector dataConnector )
        {
			// Set return object
			PolymorphicObject outputParameters = new PolymorphicObject();
			Company target = null;

			if ( dataConnector != null && dataConnector.Connected )
			{
				UpdateCompanyStoredProcedure targetStoredProcedure = null;

				// Check for correct object
				if ( parameters[0].ObjectValue as Company != null )
				{
					target = ( Company )parameters[0].ObjectValue;

					if ( target != null )
					{
						targetStoredProcedure = CompanyWriterBase.CreateUpdateCompanyStoredProcedure( target );
					}

					if ( targetStoredProcedure != null )
					{
                        // Reached only with a built procedure, so Boolean is populated exactly
                        // when the update ran.
                        bool result = DataManager.CompanyManager.UpdateCompany( targetStoredProcedure, dataConnector );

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
        /// Read on each call, so assigning a new DataManager changes where every later operation
        /// goes.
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
