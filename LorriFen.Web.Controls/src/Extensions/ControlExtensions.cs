namespace LorriFen.Web.Controls.Extensions
{
    #region class ControlExtensions
    /// <summary>
    /// The site imports this namespace (PageEditorControl) and calls nothing from it; this empty
    /// class only makes the namespace exist.
    /// </summary>
    internal static class ControlExtensions
    {
    }
    #endregion
}
