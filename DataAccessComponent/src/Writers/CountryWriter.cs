using Microsoft.ApplicationBlocks.Data;
using ObjectLibrary;
using ObjectLibrary.BusinessObjects;
using DataAccessComponent.StoredProcedureManager;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;
namespace DataAccessComponent.DataManager.Writers {
/// <summary>
/// A class for handling database operations on the Country table.
/// </summary>
	public class CountryWriter : CountryWriterBase{

        /// <summary>
        /// Empty constructor; the static members come from the base class.
        /// </summary>
        public CountryWriter() {
        }
    }
}
