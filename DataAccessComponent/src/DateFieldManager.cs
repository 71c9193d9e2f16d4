//NAMESPACES ADDED:
using System.Data;
using DataAccessComponent.DataManager.Readers;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using ObjectLibrary.BusinessObjects;
//END NAMESPACES ADDED

namespace DataAccessComponent.DataManager
{
    /// <summary>
    /// Runs date-field stored procedures through a DataHelper and turns their results into
    /// DateField objects. Every public method first checks that the connector is non-null and
    /// Connected; if it is not, the method returns a default value and never calls the helper.
    /// </summary>
    public class DateFieldManager
    {
        #region Private Members
        
        /// <summary>
        /// The DataManager passed to the constructor, reachable through the DataManager property.
        /// </summary>
        private DataManager dataManager;
        /// <summary>
        /// Created by Init. Every public method calls it, so it must be set before any of them
        /// runs.
        /// </summary>
        private DataHelper dataHelper;

        #endregion Private Members

        #region Constructors
		#region Constructor
        
        /// <summary>
        /// Stores the manager and then calls Init. Init creates the DataHelper, so a new instance
        /// is ready to run procedures as soon as it is built.
        /// </summary>
        public DateFieldManager(DataManager dataManagerArg)
        {
		    DataManager = dataManagerArg;
		    Init();
        }
        #endregion Constructor
        #endregion Constructors

        #region Private Methods
        #region Init
        
        private void Init()
        {
            DataHelper = new DataHelper();
        }

        #endregion Init		
        #endregion Private Methods

        #region Public Methods
        #region Delete
        /// <summary>
        /// Returns false without touching the database when the connector is null or not connected.
        /// Otherwise it returns whatever DeleteRecord reports.
        /// </summary>
        public bool DeleteDateField(DeleteDateFieldStoredProcedure deleteDateFieldProc, DataConnector databaseConnector)
        {
	        bool isSuccessful = false;
	        if( databaseConnector != null && databaseConnector.Connected )
	        {
		        isSuccessful = DataHelper.DeleteRecord(deleteDateFieldProc, databaseConnector);
	        }
	        return isSuccessful;
        }
        #endregion Delete

        #region Fetch
		#region FetchAll Procedure
        /// <summary>
        /// Returns null in three cases: the connector is unusable, LoadDataSet returns null, or the
        /// data set has no first table. Only the first table is read. An existing but empty table
        /// is still handed to DateFieldReader.LoadCollection.
        /// </summary>
        public DateFieldCollection FetchAllDateFields(FetchAllDateFieldsStoredProcedure fetchAllDateFieldsProc, DataConnector databaseConnector)
        {
            DateFieldCollection dateFieldCollection = null;
	        if( databaseConnector != null && databaseConnector.Connected )
	        {
                DataSet dateFieldDataSet = DataHelper.LoadDataSet(fetchAllDateFieldsProc, databaseConnector);
		        if ( dateFieldDataSet != null )
		        {
			        DataTable dateFieldsTable = DataHelper.ReturnFirstTable( dateFieldDataSet );
			        if( dateFieldsTable != null )
			        {
				        dateFieldCollection = DateFieldReader.LoadCollection(dateFieldsTable);
			        }
		        }
            }
            return dateFieldCollection;
        }

        #endregion FetchAll Procedure
        #region FindDateField Procedure
		/// <summary>
		/// Loads a data set and reads only its first row, so any extra rows are ignored. Returns
		/// null when the connector is unusable, no data set comes back, or there is no first row.
		/// </summary>
		public DateField FindDateField(FindDateFieldStoredProcedure findDateFieldProc, DataConnector databaseConnector)
        {
            DateField dateField = null;
	        if( databaseConnector != null && databaseConnector.Connected )
	        {
                DataSet dateFieldDataSet = DataHelper.LoadDataSet(findDateFieldProc, databaseConnector);
		        if ( dateFieldDataSet != null )
		        {
			        DataRow dateFieldRow = DataHelper.ReturnFirstRow(dateFieldDataSet);
			        if( dateFieldRow != null )
			        {
				        dateField = DateFieldReader.Load(dateFieldRow);
			        }
		        }
	        }
	        return dateField;
        }

        #endregion FindDateField Procedure

		#endregion Fetch
        #region Insert
        /// <summary>
        /// Returns -1 when the connector is null or not connected. Otherwise it passes on the value
        /// InsertRecord returns.
        /// </summary>
        public int InsertDateField(InsertDateFieldStoredProcedure insertDateFieldProc, DataConnector databaseConnector)
        {
	        int recordAddedID = -1;
	        if( databaseConnector != null && databaseConnector.Connected )
	        {
		        recordAddedID = DataHelper.InsertRecord(insertDateFieldProc, databaseConnector);
	        }
	        return recordAddedID;
        }
        #endregion Insert
        #region Update
        /// <summary>
        /// Returns false without calling the helper when the connector is unusable. Otherwise it
        /// returns UpdateRecord's result.
        /// </summary>
        public bool UpdateDateField(UpdateDateFieldStoredProcedure updateDateFieldProc, DataConnector databaseConnector)
        {
            bool isSuccessful = false;
	        if( databaseConnector != null && databaseConnector.Connected )
	        {
		        isSuccessful = DataHelper.UpdateRecord(updateDateFieldProc, databaseConnector);
	        }
	        return isSuccessful;
        }
        #endregion Update
        #endregion Public Methods

        #region Public Properties

        /// <summary>
        /// Internal and settable, so code in the same assembly can swap the helper after
        /// construction.
        /// </summary>
        internal DataHelper DataHelper
        {
	        get { return dataHelper; }
	        set	{dataHelper = value;}
	
        }

        internal DataManager DataManager
        {
            get { return dataManager; }
            set{dataManager = value;}
        }

        #endregion Public Properties
    }
}
