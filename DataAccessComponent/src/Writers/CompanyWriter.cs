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
/// A class for handling database operations on the Company table.
/// </summary>
	public class CompanyWriter : CompanyWriterBase{

        /// <summary>
        /// Adds nothing; all behaviour comes from the static builders of the base class.
        /// </summary>
        public CompanyWriter() {
        }
    }
}
