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
            OutBox outBox = new OutBox();
            // These indexes are fixed column positions. Index 16 (0x10) is SubscriberListID and
            // index 19 (0x13) is ToPhoneNumber.
            int num = 0;
            int num2 = 1;
            int num3 = 2;
            int num4 = 3;
            int num5 = 4;
            int num6 = 5;
            int num7 = 6;
            int num8 = 7;
            int num9 = 8;
            int num10 = 9;
            int num11 = 10;
            int num12 = 11;
            int num13 = 12;
            int num14 = 13;
            int num15 = 14;
            int num16 = 15;
            int num17 = 0x10;
            int num18 = 0x11;
            int num19 = 0x12;
            int num20 = 0x13;
            int num21 = 0x14;
            // If a step throws, fields set before it keep their values and the rest stay at
            // constructor defaults. The caller cannot tell a partial object from a complete one.
            try
            {
                outBox.Attempts = DataHelper.ParseInteger(dataRow.ItemArray[num], 0);
                outBox.Cancelled = DataHelper.ParseBoolean(dataRow.ItemArray[num2], false);
                outBox.CancelledReason = DataHelper.ParseString(dataRow.ItemArray[num3]);
                outBox.CompanyID = DataHelper.ParseInteger(dataRow.ItemArray[num4], 0);
                outBox.EmailAccountID = DataHelper.ParseInteger(dataRow.ItemArray[num5], 0);
                outBox.FromEmail = DataHelper.ParseString(dataRow.ItemArray[num6]);
                outBox.FromName = DataHelper.ParseString(dataRow.ItemArray[num7]);
                outBox.ImagePath = DataHelper.ParseString(dataRow.ItemArray[num8]);
                // The stored integer is cast to the enum without a range check, so an undefined
                // number passes through as an unnamed enum value.
                outBox.ImagePlacement = (ImagePlacementEnum) DataHelper.ParseInteger(dataRow.ItemArray[num9], 0);
                outBox.MessageBody = DataHelper.ParseString(dataRow.ItemArray[num10]);
                // The row key goes through UpdateIdentity rather than a setter, at position 10.
                outBox.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[num11], 0));
                outBox.SendTime = DataHelper.ParseDate(dataRow.ItemArray[num12]);
                outBox.Sent = DataHelper.ParseBoolean(dataRow.ItemArray[num13], false);
                outBox.SentTime = DataHelper.ParseDate(dataRow.ItemArray[num14]);
                outBox.SiteID = DataHelper.ParseInteger(dataRow.ItemArray[num15], 0);
                outBox.Subject = DataHelper.ParseString(dataRow.ItemArray[num16]);
                outBox.SubscriberListID = DataHelper.ParseInteger(dataRow.ItemArray[num17], 0);
                outBox.ToEmail = DataHelper.ParseString(dataRow.ItemArray[num18]);
                outBox.ToName = DataHelper.ParseString(dataRow.ItemArray[num19]);
                outBox.ToPhoneNumber = DataHelper.ParseString(dataRow.ItemArray[num20]);
                outBox.LicenseKey = DataHelper.ParseString(dataRow.ItemArray[num21]);
                return outBox;
            }
            catch
            {
                return outBox;
            }
        }

        /// <summary>
        /// Load catches its own errors, so this catch only sees failures outside it, such as a null
        /// table. It then returns whatever was added before the failure, or an empty collection.
        /// </summary>
        public static OutBoxCollection LoadCollection(DataTable dataTable)
        {
            OutBoxCollection outBoxs = new OutBoxCollection();
            try
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    OutBox item = Load(row);
                    outBoxs.Add(item);
                }
                return outBoxs;
            }
            catch
            {
                return outBoxs;
            }
        }
    }
}
