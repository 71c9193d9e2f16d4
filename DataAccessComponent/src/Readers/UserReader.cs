namespace DataAccessComponent.DataManager.Readers
{
    using ObjectLibrary.BusinessObjects;
    using System.Data;

    public class UserReader
    {
        /// <summary>
        /// Fourteen positional columns from Activated at 0 to UserName at 13. The key sits at 12,
        /// after UniqueID, so it must not be confused with LoginID at 8.
        /// </summary>
        public static User Load(DataRow dataRow)
        {
            User user = new User();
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
            // If any field throws, the user is returned with only the earlier fields filled.
            // Callers relying on IsAdmin or UniqueID get their defaults in that case.
            try
            {
                user.Activated = DataHelper.ParseBoolean(dataRow.ItemArray[num], false);
                user.AddressID = DataHelper.ParseInteger(dataRow.ItemArray[num2], 0);
                user.CompanyID = DataHelper.ParseInteger(dataRow.ItemArray[num3], 0);
                user.CompanyName = DataHelper.ParseString(dataRow.ItemArray[num4]);
                user.CreatedDate = DataHelper.ParseDate(dataRow.ItemArray[num5]);
                user.EmailAddress = DataHelper.ParseString(dataRow.ItemArray[num6]);
                user.IsAdmin = DataHelper.ParseBoolean(dataRow.ItemArray[num7], false);
                user.IsCompany = DataHelper.ParseBoolean(dataRow.ItemArray[num8], false);
                user.LoginID = DataHelper.ParseInteger(dataRow.ItemArray[num9], 0);
                user.Name = DataHelper.ParseString(dataRow.ItemArray[num10]);
                user.Phone = DataHelper.ParseString(dataRow.ItemArray[num11]);
                user.UniqueID = DataHelper.ParseGuid(dataRow.ItemArray[num12]);
                user.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[num13], 0));
                user.UserName = DataHelper.ParseString(dataRow.ItemArray[num14]);
                return user;
            }
            catch
            {
                return user;
            }
        }

        /// <summary>
        /// Each row yields a user, partial or not. A null table returns an empty collection.
        /// </summary>
        public static UserCollection LoadCollection(DataTable dataTable)
        {
            UserCollection users = new UserCollection();
            try
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    User item = Load(row);
                    users.Add(item);
                }
                return users;
            }
            catch
            {
                return users;
            }
        }
    }
}
