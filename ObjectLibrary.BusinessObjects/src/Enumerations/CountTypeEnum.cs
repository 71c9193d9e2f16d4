using System;

namespace ObjectLibrary.Enumerations
{

    #region enum CountTypeEnum
    /// <summary>
    /// This enumeration names the count asked for: the month, year or total count of a company,
    /// site, page or widget, the storage counts of a company, or From_Database, which the site's
    /// count widgets send.
    /// </summary>
    public enum CountTypeEnum : int
    {
        Month,
        Year,
        Total,
        StorageMonth,
        StorageYear,
        StorageTotal,
        From_Database
    }
    #endregion

}
