/*
 * Exposes the DecimalField stored procedure factories through a class that adds nothing to
 * DecimalFieldWriterBase beyond a public instance constructor.
 */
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
/// A class for handling database operations on the DecimalField table.
/// </summary>
	public class DecimalFieldWriter : DecimalFieldWriterBase{

        /// <summary>
        /// This constructor does nothing, because every factory method is static and comes from the
        /// base class.
        /// </summary>
        public DecimalFieldWriter() {
        }
    }
}
