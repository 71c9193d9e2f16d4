using System.Data.SqlClient;

namespace DataAccessComponent.StoredProcedureManager
{
    /// <summary>
    /// The common base of the stored-procedure classes: the procedure DataHelper runs and the
    /// parameters the writers set. Each class starts with its default procedure name; the derived
    /// writers replace it for their own procedures.
    /// </summary>
    public class StoredProcedure
    {
        #region Private variables

        private string procedureName;
        private SqlParameter[] parameters;

        #endregion

        #region Constructor

        protected StoredProcedure(string procedureNameArg)
        {
            this.ProcedureName = procedureNameArg;
        }

        #endregion

        #region Properties

        public string ProcedureName
        {
            get { return procedureName; }
            set { procedureName = value; }
        }

        public SqlParameter[] Parameters
        {
            get { return parameters; }
            set { parameters = value; }
        }

        #endregion
    }
}
