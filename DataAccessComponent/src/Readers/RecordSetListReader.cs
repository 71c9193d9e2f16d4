/*
 * Builds RecordSetList objects from query rows. LoadCollection passes each DataRow of a DataTable
 * to Load in row order and collects the results. Load maps eleven positional columns through
 * DataHelper, reading the tag as a Guid. Any exception is caught in both methods, which return
 * what they built so far.
 */
namespace DataAccessComponent.DataManager.Readers
{
    using ObjectLibrary.BusinessObjects;
    using System.Data;

    public class RecordSetListReader
    {
        /// <summary>
        /// The column order is 0 CompanyID, 1 IsSchema, 2 ListOrder, 3 ParentRecordSetID, 4
        /// RecordSetID, 5 ID, 6 RecordSetListName, 7 RecordSetListTag, 8 SiteID, 9
        /// TargetRecordSetID, 10 UserID. Any change upstream must keep these positions.
        /// </summary>
        public static RecordSetList Load(DataRow dataRow)
        {
            RecordSetList list = new RecordSetList();
            const int COL_COMPANYID = 0;
            const int COL_ISSCHEMA = 1;
            const int COL_LISTORDER = 2;
            const int COL_PARENTRECORDSETID = 3;
            const int COL_RECORDSETID = 4;
            const int COL_ID = 5;
            const int COL_RECORDSETLISTNAME = 6;
            const int COL_RECORDSETLISTTAG = 7;
            const int COL_SITEID = 8;
            const int COL_TARGETRECORDSETID = 9;
            const int COL_USERID = 10;
            try
            {
                list.CompanyID = DataHelper.ParseInteger(dataRow.ItemArray[COL_COMPANYID], 0);
                list.IsSchema = DataHelper.ParseBoolean(dataRow.ItemArray[COL_ISSCHEMA], false);
                list.ListOrder = DataHelper.ParseInteger(dataRow.ItemArray[COL_LISTORDER], 0);
                list.ParentRecordSetID = DataHelper.ParseInteger(dataRow.ItemArray[COL_PARENTRECORDSETID], 0);
                list.RecordSetID = DataHelper.ParseInteger(dataRow.ItemArray[COL_RECORDSETID], 0);
                // The list's own identity comes from column 5. Column 4, just before it, is the
                // separate RecordSetID property, so swapping the two columns in the query would
                // swap these values without any error.
                list.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[COL_ID], 0));
                list.RecordSetListName = DataHelper.ParseString(dataRow.ItemArray[COL_RECORDSETLISTNAME]);
                // The tag is read with ParseGuid, unlike the integer IDs around it.
                list.RecordSetListTag = DataHelper.ParseGuid(dataRow.ItemArray[COL_RECORDSETLISTTAG]);
                list.SiteID = DataHelper.ParseInteger(dataRow.ItemArray[COL_SITEID], 0);
                list.TargetRecordSetID = DataHelper.ParseInteger(dataRow.ItemArray[COL_TARGETRECORDSETID], 0);
                list.UserID = DataHelper.ParseInteger(dataRow.ItemArray[COL_USERID], 0);
                return list;
            }
            catch
            {
                // Returns the list with the fields assigned before the exception, for example when
                // there are fewer than eleven columns.
                return list;
            }
        }

        public static RecordSetListCollection LoadCollection(DataTable dataTable)
        {
            RecordSetListCollection lists = new RecordSetListCollection();
            try
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    RecordSetList item = Load(row);
                    lists.Add(item);
                }
                return lists;
            }
            catch
            {
                // A null table lands here and yields an empty collection, and a failure partway
                // through keeps the items already added.
                return lists;
            }
        }
    }
}
