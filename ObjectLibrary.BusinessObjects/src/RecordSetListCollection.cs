/*
 * Stores RecordSetList rows in the order they were added. GetIndex and the indexer both count from
 * the front of the same underlying list, so a position from GetIndex holds only until the list
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class RecordSetListCollection : CollectionBase
    {
        public RecordSetListCollection()
        {

        }

        public void Add(RecordSetList recordSetList)
        {
            List.Add(recordSetList);
        }

        /// <summary>
        /// The clone is a new list over the same RecordSetList objects. Adding to the clone leaves
        /// this list alone, but edits to an item show in both.
        /// </summary>
        public RecordSetListCollection Clone()
        {
            RecordSetListCollection recordSetListsCollection = new RecordSetListCollection();
            foreach (RecordSetList recordSetList in this)
            {
                recordSetListsCollection.Add(recordSetList);
            }
            return recordSetListsCollection;
        }

        public int GetIndex(int recordSetListID)
        {
            int index = -1;
            foreach (RecordSetList recordSetList in this)
            {
                index++;
                if (recordSetList.RecordSetListID == recordSetListID)
                {
                    return index;
                }
            }
            return -1;  // Value not found.
        }

        public RecordSetList this[int Index]
        {
            get { return (RecordSetList)List[Index]; }
        }
    }
}
