namespace LorriFen.Web.Controls
{
    #region delegate OnTextChangedCallBack
    /// <summary>
    /// This delegate is used to pass changed text up to the parent
    /// </summary>
    public delegate void OnTextChangedCallBack(object sender, string textValue);
    #endregion
}
