namespace LorriFen.Web.Controls
{
    #region delegate ButtonClickHandler
    /// <summary>
    /// This delegate is used for Button Click Handling
    /// </summary>
    public delegate bool ButtonClickHandler(int buttonNumber, string buttonText, System.Web.UI.WebControls.WebControl button);
    #endregion
}
