namespace DataAccessComponent.DataManager.Readers
{
    using ObjectLibrary.BusinessObjects;
    using System.Data;

    public class StateReader
    {
        /// <summary>
        /// Four columns in fixed order: CountryID, StateCode, key, StateName. A row with fewer
        /// items throws on indexing, leaving the rest unset.
        /// </summary>
        public static State Load(DataRow dataRow)
        {
            State state = new State();
            int num = 0;
            int num2 = 1;
            int num3 = 2;
            int num4 = 3;
            try
            {
                state.CountryID = DataHelper.ParseInteger(dataRow.ItemArray[num], 0);
                state.StateCode = DataHelper.ParseString(dataRow.ItemArray[num2]);
                state.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[num3], 0));
                state.StateName = DataHelper.ParseString(dataRow.ItemArray[num4]);
                return state;
            }
            catch
            {
                return state;
            }
        }

        /// <summary>
        /// A null table yields an empty collection rather than an exception.
        /// </summary>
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
                return states;
            }
        }
    }
}
