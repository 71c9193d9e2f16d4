namespace LorriFen.Web.Interfaces
{
    #region interface IPrimaryKey
    /// <summary>
    /// This interface is used by objects that have a primary key (LabelComboBoxControl.LoadItems
    /// uses it as the value of each item)
    /// </summary>
    public interface IPrimaryKey
    {
        #region PrimaryKeyValue
        /// <summary>
        /// This property returns the PrimaryKeyValue
        /// </summary>
        int PrimaryKeyValue { get; }
        #endregion
    }
    #endregion
}
