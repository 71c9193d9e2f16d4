/*
 * A CollectionBase list of RecordSet rows: Add appends, the indexer casts items back, Clone copies
 * the list, and GetIndex finds a row's position from its RecordSetID.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class RecordSetCollection : CollectionBase
    {
        public RecordSetCollection()
        {

        }

        public void Add(RecordSet recordSet)
        {
            List.Add(recordSet);
        }

        public RecordSetCollection Clone()
        {
            RecordSetCollection recordSetsCollection = new RecordSetCollection();
            foreach (RecordSet recordSet in this)
            {
                recordSetsCollection.Add(recordSet);
            }
            return recordSetsCollection;
        }

        /// <summary>
        /// Linear scan that returns the first match, so with keys 3, 8, 8 a search for 8 gives 1. A
        /// missing key gives -1 rather than an exception.
        /// </summary>
        public int GetIndex(int recordSetID)
        {
            int index = -1;
            foreach (RecordSet recordSet in this)
            {
                index++;
                if (recordSet.RecordSetID == recordSetID)
                {
                    return index;
                }
            }
            return -1;  // Value not found.
        }

        public RecordSet this[int Index]
        {
            get { return (RecordSet)List[Index]; }
        }
    }
}
