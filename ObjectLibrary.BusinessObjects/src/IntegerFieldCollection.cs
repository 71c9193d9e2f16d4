/*
 * Gives the list CollectionBase owns a typed face for IntegerField objects, with Add, a read-only
 * indexer, a shallow Clone and a lookup of position by FieldID.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class IntegerFieldCollection : CollectionBase
    {
        public IntegerFieldCollection()
        {

        }

        public void Add(IntegerField integerField)
        {
            List.Add(integerField);
        }

        public IntegerFieldCollection Clone()
        {
            IntegerFieldCollection integerFieldsCollection = new IntegerFieldCollection();
            foreach (IntegerField integerField in this)
            {
                integerFieldsCollection.Add(integerField);
            }
            return integerFieldsCollection;
        }

        public int GetIndex(int fieldID)
        {
            // Raised before each comparison, so it always holds the zero-based position of the
            // item being tested.
            int index = -1;
            foreach (IntegerField integerField in this)
            {
                index++;
                if (integerField.FieldID == fieldID)
                {
                    return index;
                }
            }
            // An empty collection reaches here at once.
            return -1;  // Value not found.
        }

        public IntegerField this[int Index]
        {
            get { return (IntegerField)List[Index]; }
        }
    }
}
