namespace CountWidgetControl
{

    #region enum LookupTypeEnum
    /// <summary>
    /// This enumeration names what the lookupID passed to CountWidget.UpdateCount is:
    /// CombinationID is a Widget, the combination of a site and a page.
    /// </summary>
    public enum LookupTypeEnum : int
    {
        CombinationID
    }
    #endregion

}
