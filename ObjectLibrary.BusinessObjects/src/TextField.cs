using System;

namespace ObjectLibrary.BusinessObjects
{

    #region class TextField
    /// <summary>
    /// This class represents a TextField: one row of the TextField table.
    /// </summary>
    [Serializable]
    public class TextField
    {

        #region Private Variables
        private int fieldID;
        #endregion

        #region Methods

            #region UpdateIdentity(int id)
            /// <summary>
            /// This method sets the FieldID, the only way the key is set (after an insert or a load).
            /// </summary>
            public void UpdateIdentity(int id)
            {
                // set the key
                this.fieldID = id;
            }
            #endregion

        #endregion

        #region Properties

            public int DateType { get; set; }
            public string DefaultValue { get; set; }

            #region FieldID
            /// <summary>
            /// The key: set only through UpdateIdentity.
            /// </summary>
            public int FieldID
            {
                get { return this.fieldID; }
            }
            #endregion

            public string FieldName { get; set; }
            public int FieldOrder { get; set; }
            public string FieldValue { get; set; }
            public int RecordSetID { get; set; }

            #region IsNew
            /// <summary>
            /// True while the FieldID is not set (less than 1): Save inserts a new row, else it updates.
            /// </summary>
            public bool IsNew
            {
                get { return (this.fieldID < 1); }
            }
            #endregion

        #endregion

    }
    #endregion

}
