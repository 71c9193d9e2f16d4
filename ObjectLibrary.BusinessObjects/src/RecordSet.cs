using System;

namespace ObjectLibrary.BusinessObjects
{

    #region class RecordSet
    /// <summary>
    /// This class represents a RecordSet: one row of the RecordSet table.
    /// </summary>
    [Serializable]
    public class RecordSet
    {

        #region Private Variables
        private int recordSetID;
        #endregion

        #region Methods

            #region UpdateIdentity(int id)
            /// <summary>
            /// This method sets the RecordSetID, the only way the key is set (after an insert or a load).
            /// </summary>
            public void UpdateIdentity(int id)
            {
                // set the key
                this.recordSetID = id;
            }
            #endregion

        #endregion

        #region Properties

            public int CompanyID { get; set; }
            public bool IsSchema { get; set; }
            public string Name { get; set; }
            public int ParentRecordSetID { get; set; }

            #region RecordSetID
            /// <summary>
            /// The key: set only through UpdateIdentity.
            /// </summary>
            public int RecordSetID
            {
                get { return this.recordSetID; }
            }
            #endregion

            public int RecordSetListID { get; set; }
            public Guid RecordSetTag { get; set; }
            public int SiteID { get; set; }
            public string TableName { get; set; }
            public DateTime TimeStamp { get; set; }
            public int UserID { get; set; }
            public string ViewName { get; set; }

            #region IsNew
            /// <summary>
            /// True while the RecordSetID is not set (less than 1): Save inserts a new row, else it updates.
            /// </summary>
            public bool IsNew
            {
                get { return (this.recordSetID < 1); }
            }
            #endregion

        #endregion

    }
    #endregion

}
