/*
 * Converts record-set query rows into RecordSet objects. LoadCollection passes each DataRow of a
 * DataTable to Load in table order and adds each result to a RecordSetCollection. Load reads
 * twelve columns by position through DataHelper, using ParseGuid for the tag and ParseDate for the
 * timestamp. Both methods swallow exceptions and return partial results.
 */
namespace DataAccessComponent.DataManager.Readers
{
    using ObjectLibrary.BusinessObjects;
    using System.Data;

    public class RecordSetReader
    {
        /// <summary>
        /// The column order is 0 CompanyID, 1 IsSchema, 2 Name, 3 ParentRecordSetID, 4 ID, 5
        /// RecordSetListID, 6 RecordSetTag, 7 SiteID, 8 TableName, 9 TimeStamp, 10 UserID, 11
        /// ViewName.
        /// </summary>
        public static RecordSet Load(DataRow dataRow)
        {
            RecordSet set = new RecordSet();
            const int COL_COMPANYID = 0;
            const int COL_ISSCHEMA = 1;
            const int COL_NAME = 2;
            const int COL_PARENTRECORDSETID = 3;
            const int COL_ID = 4;
            const int COL_RECORDSETLISTID = 5;
            const int COL_RECORDSETTAG = 6;
            const int COL_SITEID = 7;
            const int COL_TABLENAME = 8;
            const int COL_TIMESTAMP = 9;
            const int COL_USERID = 10;
            const int COL_VIEWNAME = 11;
            try
            {
                set.CompanyID = DataHelper.ParseInteger(dataRow.ItemArray[COL_COMPANYID], 0);
                set.IsSchema = DataHelper.ParseBoolean(dataRow.ItemArray[COL_ISSCHEMA], false);
                set.Name = DataHelper.ParseString(dataRow.ItemArray[COL_NAME]);
                set.ParentRecordSetID = DataHelper.ParseInteger(dataRow.ItemArray[COL_PARENTRECORDSETID], 0);
                // Here the identity is column 4, whereas RecordSetListReader reads its identity
                // from column 5, so each reader's positions must be checked against its own query.
                set.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[COL_ID], 0));
                set.RecordSetListID = DataHelper.ParseInteger(dataRow.ItemArray[COL_RECORDSETLISTID], 0);
                set.RecordSetTag = DataHelper.ParseGuid(dataRow.ItemArray[COL_RECORDSETTAG]);
                set.SiteID = DataHelper.ParseInteger(dataRow.ItemArray[COL_SITEID], 0);
                set.TableName = DataHelper.ParseString(dataRow.ItemArray[COL_TABLENAME]);
                // TimeStamp is parsed as a date, not as a row-version value.
                set.TimeStamp = DataHelper.ParseDate(dataRow.ItemArray[COL_TIMESTAMP]);
                set.UserID = DataHelper.ParseInteger(dataRow.ItemArray[COL_USERID], 0);
                set.ViewName = DataHelper.ParseString(dataRow.ItemArray[COL_VIEWNAME]);
                return set;
            }
            catch
            {
                // When a column is missing or a parse fails, the fields from that point on keep
                // the RecordSet constructor's values.
                return set;
            }
        }

        public static RecordSetCollection LoadCollection(DataTable dataTable)
        {
            RecordSetCollection sets = new RecordSetCollection();
            try
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    RecordSet item = Load(row);
                    sets.Add(item);
                }
                return sets;
            }
            catch
            {
                // Reached by a null table or a failing Add, and returns the sets collected so far.
                return sets;
            }
        }
    }
}
