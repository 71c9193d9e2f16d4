using LorriFen.Web.Interfaces;

namespace LorriFen.Web.Controls.Objects
{
    #region class PrimaryKeyObject
    /// <summary>
    /// This class holds a name and its primary key, for loading a LabelComboBoxControl
    /// </summary>
    public class PrimaryKeyObject : IPrimaryKey
    {
        #region Private Variables
        private string name;
        private int primaryKeyValue;
        #endregion

        #region Constructor
        /// <summary>
        /// Create a new instance of a PrimaryKeyObject
        /// </summary>
        public PrimaryKeyObject(string name, int primaryKeyValue)
        {
            // store the args
            this.name = name;
            this.primaryKeyValue = primaryKeyValue;
        }
        #endregion

        #region Methods

            #region ToString()
            /// <summary>
            /// This method returns the Name (the text of the item)
            /// </summary>
            public override string ToString()
            {
                // return value
                return this.name;
            }
            #endregion

        #endregion

        #region Properties

            #region PrimaryKeyValue
            /// <summary>
            /// This property returns the PrimaryKeyValue (the value of the item)
            /// </summary>
            public int PrimaryKeyValue
            {
                get { return primaryKeyValue; }
            }
            #endregion

        #endregion
    }
    #endregion
}
