/*
 * Builds the stored procedure objects for deleting, finding, inserting, updating and listing
 * Country rows, using SqlClient parameters taken from a Country's Name and CountryID. The public
 * factories delegate to the internal parameter builders. Delete and find use the key alone, insert
 * sends only Name, and update sends Name and then the key. All members are static and stateless. A
 * null Country makes the find, insert and update factories return null, while delete returns a
 * procedure whose single parameter slot is null.
 */
using Microsoft.ApplicationBlocks.Data;
using ObjectLibrary;
using ObjectLibrary.BusinessObjects;
using DataAccessComponent.StoredProcedureManager;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;
namespace DataAccessComponent.DataManager.Writers{
/// <summary>
/// A class for handling database operations on the Country table.
/// </summary>
	public class CountryWriterBase{
///<summary>
/// Method to create the primary key parameters
/// </summary>
        internal static System.Data.SqlClient.SqlParameter[] CreatePrimaryKeyParameter(Country country)
        {
            // There is one slot. It is left null when country is null, so the array length stays 1
            // in every case.
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];

            System.Data.SqlClient.SqlParameter parameter;
            if (country != null)
            {
                parameter = new System.Data.SqlClient.SqlParameter("@CountryID", country.CountryID);
                parameters[0] = parameter;
            }
            return parameters;
        }
        
///<summary>
/// Method to create an DeleteStoredProcedure
/// </summary>
        public static DeleteCountryStoredProcedure CreateDeleteCountryStoredProcedure(Country country)
        {
            // There is no null test here, so a procedure is returned even for a null country,
            // carrying a one-element array that holds null.
            DeleteCountryStoredProcedure storedProcedure = new DeleteCountryStoredProcedure();
            storedProcedure.Parameters = CreatePrimaryKeyParameter(country);
            return storedProcedure;
        }
        
///<summary>
/// Method to create an FindStoredProcedure
/// </summary>
        public static FindCountryStoredProcedure CreateFindCountryStoredProcedure(Country country)
        {
            // Null input gives a null procedure; otherwise the procedure gets the one-element key
            // array.
            FindCountryStoredProcedure storedProcedure = null;
            if (country != null)
            {
                storedProcedure = new FindCountryStoredProcedure();
                storedProcedure.Parameters = CreatePrimaryKeyParameter(country);
            }
            return storedProcedure;
        }
        
///<summary>
/// Method to create the insert parameters
/// </summary>
        internal static System.Data.SqlClient.SqlParameter[] CreateInsertParameters(Country country)
        {
            // Name is the only column sent on insert. CountryID is not passed, so its value on the
            // Country object plays no part in an insert.
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];

            System.Data.SqlClient.SqlParameter parameter = null;
            if (country != null)
            {
                parameter = new System.Data.SqlClient.SqlParameter("@Name", country.Name );
                parameters[0] = parameter;
            }
            return parameters;
        }
        
///<summary>
/// Method to create an InsertStoredProcedure
/// </summary>
        public static InsertCountryStoredProcedure CreateInsertCountryStoredProcedure(Country country)
        {
            InsertCountryStoredProcedure storedProcedure = null;
            if (country != null)
            {
                storedProcedure = new InsertCountryStoredProcedure();
                storedProcedure.Parameters = CreateInsertParameters(country);
            }
            
            return storedProcedure;
        }
        
///<summary>
/// Method to create the update parameters
/// </summary>
        internal static System.Data.SqlClient.SqlParameter[] CreateUpdateParameters(Country country)
        {
            // There are two slots: Name at index 0, as on insert, and the key CountryID at index
            // 1.
            System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[2];

            System.Data.SqlClient.SqlParameter parameter = null;
            if (country != null)
            {
                parameter = new System.Data.SqlClient.SqlParameter("@Name", country.Name );
                parameters[0] = parameter;
                parameter = new System.Data.SqlClient.SqlParameter("@CountryID", country.CountryID);
                parameters[1] = parameter;
            }
            return parameters;
        }
        
///<summary>
/// Method to create an UpdateStoredProcedure
/// </summary>
        public static UpdateCountryStoredProcedure CreateUpdateCountryStoredProcedure(Country country)
        {
            // A null country returns null; callers must check the result before executing it.
            UpdateCountryStoredProcedure storedProcedure = null;
            if (country != null)
            {
                storedProcedure = new UpdateCountryStoredProcedure();
                storedProcedure.Parameters = CreateUpdateParameters(country);
            }
            
            return storedProcedure;
        }
        
///<summary>
/// Method to create an FetchAllStoredProcedure
/// </summary>
        public static FetchAllCountrysStoredProcedure CreateFetchAllCountrysStoredProcedure(Country country)
        {
            // The country argument is not used, and no parameters are set on the returned
            // procedure.
            FetchAllCountrysStoredProcedure storedProcedure = new FetchAllCountrysStoredProcedure();
            return storedProcedure;
        }
        
	}
}
