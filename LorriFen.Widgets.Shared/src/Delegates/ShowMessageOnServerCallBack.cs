namespace LorriFen.Widgets.Shared.Delegates
{
    #region delegate ShowMessageOnServerCallBack
    /// <summary>
    /// This delegate is used by the widget services to show a message on the server that hosts them
    /// </summary>
    public delegate void ShowMessageOnServerCallBack(string message);
    #endregion
}
