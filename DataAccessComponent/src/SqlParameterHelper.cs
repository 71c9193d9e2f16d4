/*
 * Packs name and value pairs into SqlParameter arrays sized exactly to the number of pairs given,
 * with each parameter placed in argument order.
 */
using System.Data.SqlClient;

namespace DataAccessComponent.DataManager
{
    public class SqlParameterHelper
    {
        /// <summary>
        /// Returns a one-element array. The value is passed to the SqlParameter constructor exactly
        /// as given.
        /// </summary>
        internal static SqlParameter[] CreateSqlParameters(
            string parameterName,
            object parameterValue)
        {
            SqlParameter[] sqlParameters = new SqlParameter[1];

            SqlParameter sqlParameterId = new SqlParameter(parameterName, parameterValue);
            sqlParameters[0] = sqlParameterId;

            return sqlParameters;
        }

        /// <summary>
        /// Element 0 holds the first pair and element 1 holds the second pair.
        /// </summary>
        internal static SqlParameter[] CreateSqlParameters(
            string parameterName,
            object parameterValue,
            string parameterName2,
            object parameterValue2)
        {
            SqlParameter[] sqlParameters = new SqlParameter[2];

            SqlParameter sqlParameterId = new SqlParameter(parameterName, parameterValue);
            sqlParameters[0] = sqlParameterId;
            SqlParameter sqlParameterName = new SqlParameter(parameterName2, parameterValue2);
            sqlParameters[1] = sqlParameterName;

            return sqlParameters;
        }
    }
}
