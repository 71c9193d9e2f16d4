namespace LorriFen.Web.Controls
{
    #region delegate ExpandButtonClickHandler
    /// <summary>
    /// This delegate is used for Expand Button Click Handling
    /// </summary>
    public delegate void ExpandButtonClickHandler(object sender, bool expanded);
    #endregion
}
