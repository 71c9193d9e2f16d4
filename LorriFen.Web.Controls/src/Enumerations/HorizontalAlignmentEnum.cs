namespace LorriFen.Web.Enumerations
{
    #region enum HorizontalAlignmentEnum
    /// <summary>
    /// This enumeration is the side a LabelCheckBoxControl shows its check box on
    /// </summary>
    public enum HorizontalAlignmentEnum
    {
        Left,
        Right
    }
    #endregion
}
