/*
 * Declares the concrete GuidField writer, which adds nothing of its own and gets every stored
 * procedure factory method from GuidFieldWriterBase by inheritance.
 */
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;		// Data Access Application Block

using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;

using ObjectLibrary.BusinessObjects;

namespace DataAccessComponent.DataManager.Writers {
	public class GuidFieldWriter : GuidFieldWriterBase {

	}
}
