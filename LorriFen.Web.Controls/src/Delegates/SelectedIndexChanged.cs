namespace LorriFen.Web.Controls
{
    #region delegate SelectedIndexChanged
    /// <summary>
    /// This delegate is used to pass the selected item up to the parent
    /// </summary>
    public delegate void SelectedIndexChanged(object selectedItem);
    #endregion
}
