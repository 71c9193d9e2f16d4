#region using statements

#endregion

namespace CountWidgetWeb.Controls
{
    #region delegate OnCheckChangedHandler
    /// <summary>
    /// This delegate is used for CheckBox Click Handling
    /// </summary>
    public delegate void OnCheckChangedHandler(object sender, bool isChecked);
    #endregion
}
