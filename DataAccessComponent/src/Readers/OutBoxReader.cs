/*
 * Turns outbox query results into OutBox objects. LoadCollection passes each DataRow of a
 * DataTable to Load and adds each result to a new OutBoxCollection. Load reads each value by its
 * fixed position and converts it through the DataHelper parse methods. The methods share no state,
 * so they can be called in any order. Both methods catch every exception and return what they have
 * built so far, so callers never see a failure here, only fields or items left unset.
 */
namespace DataAccessComponent.DataManager.Readers
{
    using ObjectLibrary.BusinessObjects;
    using ObjectLibrary.Enumerations;
    using System.Data;

    public class OutBoxReader
    {
        /// <summary>
        /// Maps one outbox row by column position, so the query must return its twenty-one columns in
        /// exactly this order: 0 Attempts through 19 ToPhoneNumber, then 20 LicenseKey. If a column is
        /// added or reordered upstream, every later field shifts silently.
        /// </summary>
        public static OutBox Load(DataRow dataRow)
        {
            // Created outside the try so that the catch below can still return it.
            OutBox outBox = new OutBox();
            const int COL_ATTEMPTS = 0;
            const int COL_CANCELLED = 1;
            const int COL_CANCELLEDREASON = 2;
            const int COL_COMPANYID = 3;
            const int COL_EMAILACCOUNTID = 4;
            const int COL_FROMEMAIL = 5;
            const int COL_FROMNAME = 6;
            const int COL_IMAGEPATH = 7;
            const int COL_IMAGEPLACEMENT = 8;
            const int COL_MESSAGEBODY = 9;
            const int COL_ID = 10;
            const int COL_SENDTIME = 11;
            const int COL_SENT = 12;
            const int COL_SENTTIME = 13;
            const int COL_SITEID = 14;
            const int COL_SUBJECT = 15;
            // The hexadecimal constants continue the decimal run: 0x10 is 16, 0x11 is 17, 0x12 is
            // 18, 0x13 is 19 and 0x14 is 20.
            const int COL_SUBSCRIBERLISTID = 0x10;
            const int COL_TOEMAIL = 0x11;
            const int COL_TONAME = 0x12;
            const int COL_TOPHONENUMBER = 0x13;
            const int COL_LICENSEKEY = 0x14;
            try
            {
                outBox.Attempts = DataHelper.ParseInteger(dataRow.ItemArray[COL_ATTEMPTS], 0);
                outBox.Cancelled = DataHelper.ParseBoolean(dataRow.ItemArray[COL_CANCELLED], false);
                outBox.CancelledReason = DataHelper.ParseString(dataRow.ItemArray[COL_CANCELLEDREASON]);
                outBox.CompanyID = DataHelper.ParseInteger(dataRow.ItemArray[COL_COMPANYID], 0);
                outBox.EmailAccountID = DataHelper.ParseInteger(dataRow.ItemArray[COL_EMAILACCOUNTID], 0);
                outBox.FromEmail = DataHelper.ParseString(dataRow.ItemArray[COL_FROMEMAIL]);
                outBox.FromName = DataHelper.ParseString(dataRow.ItemArray[COL_FROMNAME]);
                outBox.ImagePath = DataHelper.ParseString(dataRow.ItemArray[COL_IMAGEPATH]);
                // C# does not range-check enum casts, so whatever integer ParseInteger returns is
                // stored even when no ImagePlacementEnum member has that value.
                outBox.ImagePlacement = (ImagePlacementEnum) DataHelper.ParseInteger(dataRow.ItemArray[COL_IMAGEPLACEMENT], 0);
                outBox.MessageBody = DataHelper.ParseString(dataRow.ItemArray[COL_MESSAGEBODY]);
                // The ID is set through UpdateIdentity rather than a property setter, and it is
                // read from column 10, not from the first column.
                outBox.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[COL_ID], 0));
                outBox.SendTime = DataHelper.ParseDate(dataRow.ItemArray[COL_SENDTIME]);
                outBox.Sent = DataHelper.ParseBoolean(dataRow.ItemArray[COL_SENT], false);
                outBox.SentTime = DataHelper.ParseDate(dataRow.ItemArray[COL_SENTTIME]);
                outBox.SiteID = DataHelper.ParseInteger(dataRow.ItemArray[COL_SITEID], 0);
                outBox.Subject = DataHelper.ParseString(dataRow.ItemArray[COL_SUBJECT]);
                outBox.SubscriberListID = DataHelper.ParseInteger(dataRow.ItemArray[COL_SUBSCRIBERLISTID], 0);
                outBox.ToEmail = DataHelper.ParseString(dataRow.ItemArray[COL_TOEMAIL]);
                outBox.ToName = DataHelper.ParseString(dataRow.ItemArray[COL_TONAME]);
                outBox.ToPhoneNumber = DataHelper.ParseString(dataRow.ItemArray[COL_TOPHONENUMBER]);
                outBox.LicenseKey = DataHelper.ParseString(dataRow.ItemArray[COL_LICENSEKEY]);
                return outBox;
            }
            catch
            {
                // Reached when an index or a parse throws, for example when the row has fewer than
                // 21 columns. Fields assigned before the failing line keep their values, and the
                // rest keep what the OutBox constructor gave them.
                return outBox;
            }
        }

        public static OutBoxCollection LoadCollection(DataTable dataTable)
        {
            OutBoxCollection outBoxs = new OutBoxCollection();
            try
            {
                // Rows are visited in table order, so the collection keeps the query's ordering,
                // and an empty table yields an empty collection.
                foreach (DataRow row in dataTable.Rows)
                {
                    // Load never throws, so a malformed row still produces a partly filled OutBox,
                    // and that OutBox is added rather than skipped.
                    OutBox item = Load(row);
                    outBoxs.Add(item);
                }
                return outBoxs;
            }
            catch
            {
                // Catches failures outside Load, such as a null dataTable, which yields an empty
                // collection, and returns the items added up to that point.
                return outBoxs;
            }
        }
    }
}
