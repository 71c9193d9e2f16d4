/*
 * Keeps BooleanField rows in a CollectionBase list; Clone shares the field objects, GetIndex
 * searches by FieldID in list order and the indexer casts each stored item back.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class BooleanFieldCollection : CollectionBase
    {
        public BooleanFieldCollection()
        {

        }

        public void Add(BooleanField booleanField)
        {
            List.Add(booleanField);
        }

        public BooleanFieldCollection Clone()
        {
            BooleanFieldCollection booleanFieldsCollection = new BooleanFieldCollection();
            foreach (BooleanField booleanField in this)
            {
                booleanFieldsCollection.Add(booleanField);
            }
            return booleanFieldsCollection;
        }

        /// <summary>
        /// Scans the whole list on each call; with FieldIDs 3, 7, 7 it returns 1 for 7, and -1 when
        /// none match.
        /// </summary>
        public int GetIndex(int fieldID)
        {
            int index = -1;
            foreach (BooleanField booleanField in this)
            {
                index++;
                if (booleanField.FieldID == fieldID)
                {
                    return index;
                }
            }
            return -1;  // Value not found.
        }

        public BooleanField this[int Index]
        {
            // An index below 0 or past Count throws instead of returning null.
            get { return (BooleanField)List[Index]; }
        }
    }
}
