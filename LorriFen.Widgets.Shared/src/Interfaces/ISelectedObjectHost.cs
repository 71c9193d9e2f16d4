namespace LorriFen.Widgets.Shared.Interfaces
{
    #region interface ISelectedObjectHost
    /// <summary>
    /// This interface is implemented by a control that hosts a selected object that child controls edit
    /// </summary>
    public interface ISelectedObjectHost
    {
        #region Properties

            #region Editing
            /// <summary>
            /// This property returns true if the host is editing the SelectedObject.
            /// </summary>
            bool Editing { get; }
            #endregion

            #region SelectedObject
            /// <summary>
            /// This property returns the object that is selected in the host.
            /// </summary>
            object SelectedObject { get; }
            #endregion

        #endregion
    }
    #endregion
}
