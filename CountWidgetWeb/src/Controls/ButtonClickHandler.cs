#region using statements


#endregion

namespace CountWidgetWeb.Controls
{
    #region delegate ButtonClickHandler
    /// <summary>
    /// This delegate is used for Button Click Handling
    /// </summary>
    public delegate void ButtonClickHandler(int buttonNumber, string buttonText);
    #endregion
}
