using System;

namespace ObjectLibrary.Enumerations
{

    #region enum EditorTypeEnum
    /// <summary>
    /// This enumeration names the list editor an AddEditDeleteControl belongs to.
    /// </summary>
    public enum EditorTypeEnum : int
    {
        NotSet,
        SiteList,
        PageList,
        WidgetList
    }
    #endregion

}
