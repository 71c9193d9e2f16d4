using System;

namespace ObjectLibrary.BusinessObjects
{

    #region class RecordSetList
    /// <summary>
    /// This class represents a RecordSetList: one row of the RecordSetList table.
    /// </summary>
    [Serializable]
    public class RecordSetList
    {

        #region Private Variables
        private int recordSetListID;
        #endregion

        #region Methods

            #region UpdateIdentity(int id)
            /// <summary>
            /// This method sets the RecordSetListID, the only way the key is set (after an insert or a load).
            /// </summary>
            public void UpdateIdentity(int id)
            {
                // set the key
                this.recordSetListID = id;
            }
            #endregion

        #endregion

        #region Properties

            public int CompanyID { get; set; }
            public bool IsSchema { get; set; }
            public int ListOrder { get; set; }
            public int ParentRecordSetID { get; set; }
            public int RecordSetID { get; set; }

            #region RecordSetListID
            /// <summary>
            /// The key: set only through UpdateIdentity.
            /// </summary>
            public int RecordSetListID
            {
                get { return this.recordSetListID; }
            }
            #endregion

            public string RecordSetListName { get; set; }
            public Guid RecordSetListTag { get; set; }
            public int SiteID { get; set; }
            public int TargetRecordSetID { get; set; }
            public int UserID { get; set; }

            #region IsNew
            /// <summary>
            /// True while the RecordSetListID is not set (less than 1): Save inserts a new row, else it updates.
            /// </summary>
            public bool IsNew
            {
                get { return (this.recordSetListID < 1); }
            }
            #endregion

        #endregion

    }
    #endregion

}
