namespace LorriFen.Web.Enumerations
{
    #region enum ColorEnum
    /// <summary>
    /// This enumeration is the color theme of a CollapsiblePanelControl
    /// </summary>
    public enum ColorEnum
    {
        Blue,
        Brown
    }
    #endregion
}
