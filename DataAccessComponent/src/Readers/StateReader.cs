/*
 * Reads state rows into State objects. Load maps four positional columns, and LoadCollection
 * repeats this for every row of a DataTable, in order.
 */
namespace DataAccessComponent.DataManager.Readers
{
    using ObjectLibrary.BusinessObjects;
    using System.Data;

    public class StateReader
    {
        /// <summary>
        /// The column order is 0 CountryID, 1 StateCode, 2 ID, 3 StateName.
        /// </summary>
        public static State Load(DataRow dataRow)
        {
            State state = new State();
            const int COL_COUNTRYID = 0;
            const int COL_STATECODE = 1;
            const int COL_ID = 2;
            const int COL_STATENAME = 3;
            try
            {
                state.CountryID = DataHelper.ParseInteger(dataRow.ItemArray[COL_COUNTRYID], 0);
                state.StateCode = DataHelper.ParseString(dataRow.ItemArray[COL_STATECODE]);
                // The identity is applied through UpdateIdentity from column 2, between the code
                // and the name.
                state.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[COL_ID], 0));
                state.StateName = DataHelper.ParseString(dataRow.ItemArray[COL_STATENAME]);
                return state;
            }
            catch
            {
                // Any exception returns the State with only the fields set before it.
                return state;
            }
        }

        public static StateCollection LoadCollection(DataTable dataTable)
        {
            StateCollection states = new StateCollection();
            try
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    State item = Load(row);
                    states.Add(item);
                }
                return states;
            }
            catch
            {
                // A null table yields an empty StateCollection rather than an exception.
                return states;
            }
        }
    }
}
