/*
 * Holds DateField objects in the list CollectionBase owns, with a typed Add and indexer and a
 * search by FieldID. The search walks items in indexer order and returns the first match, so its
 * result can be used as an index.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class DateFieldCollection : CollectionBase
    {
        public DateFieldCollection()
        {

        }

        public void Add(DateField dateField)
        {
            List.Add(dateField);
        }

        public DateFieldCollection Clone()
        {
            DateFieldCollection dateFieldsCollection = new DateFieldCollection();
            foreach (DateField dateField in this)
            {
                dateFieldsCollection.Add(dateField);
            }
            return dateFieldsCollection;
        }

        public int GetIndex(int fieldID)
        {
            int index = -1;
            foreach (DateField dateField in this)
            {
                index++;
                // Fields never given an identity keep FieldID 0, so GetIndex(0) finds the first
                // unsaved field.
                if (dateField.FieldID == fieldID)
                {
                    return index;
                }
            }
            return -1;  // Value not found.
        }

        public DateField this[int Index]
        {
            get { return (DateField)List[Index]; }
        }
    }
}
