namespace CountWidgetWeb
{
    public partial class VideoPage
    {
        /// <summary>
        /// MenuControl control.
        /// </summary>
        protected global::LorriFen.Web.Controls.MenuControl MenuControl;
    }
}
