/*
 * Turns user query rows into User objects. LoadCollection passes each DataRow of a DataTable to
 * Load in table order and adds each result to a UserCollection. Load reads fourteen columns by
 * position, mixing boolean, integer, string, date and Guid parses from DataHelper. Both methods
 * catch all exceptions and return what was built.
 */
namespace DataAccessComponent.DataManager.Readers
{
    using ObjectLibrary.BusinessObjects;
    using System.Data;

    public class UserReader
    {
        /// <summary>
        /// The column order is 0 Activated, 1 AddressID, 2 CompanyID, 3 CompanyName, 4 CreatedDate,
        /// 5 EmailAddress, 6 IsAdmin, 7 IsCompany, 8 LoginID, 9 Name, 10 Phone, 11 UniqueID, 12 ID,
        /// 13 UserName.
        /// </summary>
        public static User Load(DataRow dataRow)
        {
            User user = new User();
            const int COL_ACTIVATED = 0;
            const int COL_ADDRESSID = 1;
            const int COL_COMPANYID = 2;
            const int COL_COMPANYNAME = 3;
            const int COL_CREATEDDATE = 4;
            const int COL_EMAILADDRESS = 5;
            const int COL_ISADMIN = 6;
            const int COL_ISCOMPANY = 7;
            const int COL_LOGINID = 8;
            const int COL_NAME = 9;
            const int COL_PHONE = 10;
            const int COL_UNIQUEID = 11;
            const int COL_ID = 12;
            const int COL_USERNAME = 13;
            try
            {
                user.Activated = DataHelper.ParseBoolean(dataRow.ItemArray[COL_ACTIVATED], false);
                user.AddressID = DataHelper.ParseInteger(dataRow.ItemArray[COL_ADDRESSID], 0);
                user.CompanyID = DataHelper.ParseInteger(dataRow.ItemArray[COL_COMPANYID], 0);
                user.CompanyName = DataHelper.ParseString(dataRow.ItemArray[COL_COMPANYNAME]);
                user.CreatedDate = DataHelper.ParseDate(dataRow.ItemArray[COL_CREATEDDATE]);
                user.EmailAddress = DataHelper.ParseString(dataRow.ItemArray[COL_EMAILADDRESS]);
                // The IsAdmin and IsCompany flags pass false as the second argument to
                // ParseBoolean, as Activated does.
                user.IsAdmin = DataHelper.ParseBoolean(dataRow.ItemArray[COL_ISADMIN], false);
                user.IsCompany = DataHelper.ParseBoolean(dataRow.ItemArray[COL_ISCOMPANY], false);
                user.LoginID = DataHelper.ParseInteger(dataRow.ItemArray[COL_LOGINID], 0);
                user.Name = DataHelper.ParseString(dataRow.ItemArray[COL_NAME]);
                user.Phone = DataHelper.ParseString(dataRow.ItemArray[COL_PHONE]);
                // UniqueID is a Guid read from column 11, separate from the integer identity in
                // column 12 that follows.
                user.UniqueID = DataHelper.ParseGuid(dataRow.ItemArray[COL_UNIQUEID]);
                user.UpdateIdentity(DataHelper.ParseInteger(dataRow.ItemArray[COL_ID], 0));
                user.UserName = DataHelper.ParseString(dataRow.ItemArray[COL_USERNAME]);
                return user;
            }
            catch
            {
                // A failure leaves the later fields, possibly including the identity at column 12,
                // at their constructor values.
                return user;
            }
        }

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
                // A null table gives an empty collection, and otherwise the users added before the
                // failure are returned.
                return users;
            }
        }
    }
}
