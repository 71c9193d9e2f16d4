#region REFERENCES

using System.Data.SqlClient;
using DataAccessComponent.StoredProcedureManager;
using DataAccessComponent.StoredProcedureManager.UpdateProcedures;
using DataAccessComponent.StoredProcedureManager.DeleteProcedures;
using DataAccessComponent.StoredProcedureManager.InsertProcedures;
using DataAccessComponent.StoredProcedureManager.FetchProcedures;
using ObjectLibrary.BusinessObjects;
using Microsoft.ApplicationBlocks.Data;

#endregion

namespace DataAccessComponent.DataManager.Writers
{
    /// <summary>
    /// No code is to go in this file, or be directly accessible from this class (other than constructors). 
    /// All code must be placed in the DataManager.cs excepting constructors to be placed here.
    /// </summary>
    public class UserWriter : UserWriterBase
    {
        #region Constructors
        #region Default Constructor

        #endregion // Default Constructor
        #endregion // Constructors
    }
}
