/*
 * A typed list of MoneyField rows built on CollectionBase: Add appends, the indexer reads an item
 * back by position with a cast, and GetIndex maps a FieldID key to its position.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class MoneyFieldCollection : CollectionBase
    {
        public MoneyFieldCollection()
        {

        }

        public void Add(MoneyField moneyField)
        {
            List.Add(moneyField);
        }

        /// <summary>
        /// Shallow copy: the new collection holds the same MoneyField instances, so a change made
        /// to a field through one collection shows in the other.
        /// </summary>
        public MoneyFieldCollection Clone()
        {
            MoneyFieldCollection moneyFieldsCollection = new MoneyFieldCollection();
            foreach (MoneyField moneyField in this)
            {
                moneyFieldsCollection.Add(moneyField);
            }
            return moneyFieldsCollection;
        }

        /// <summary>
        /// Scans from the front and returns the first match, so with keys 4, 7, 7 a search for 7
        /// gives 1.
        /// </summary>
        public int GetIndex(int fieldID)
        {
            int index = -1;
            foreach (MoneyField moneyField in this)
            {
                index++;
                if (moneyField.FieldID == fieldID)
                {
                    return index;
                }
            }
            return -1;  // Value not found.
        }

        public MoneyField this[int Index]
        {
            get { return (MoneyField)List[Index]; }
        }
    }
}
