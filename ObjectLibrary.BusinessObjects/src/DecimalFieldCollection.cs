/*
 * Gives the list CollectionBase owns a typed face for DecimalField objects: Add, a read-only
 * indexer, a copy, and a lookup of position by FieldID.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class DecimalFieldCollection : CollectionBase
    {
        public DecimalFieldCollection()
        {

        }

        public void Add(DecimalField decimalField)
        {
            List.Add(decimalField);
        }

        public DecimalFieldCollection Clone()
        {
            // The copy is shallow: both collections point at the same DecimalField objects.
            DecimalFieldCollection decimalFieldsCollection = new DecimalFieldCollection();
            foreach (DecimalField decimalField in this)
            {
                decimalFieldsCollection.Add(decimalField);
            }
            return decimalFieldsCollection;
        }

        public int GetIndex(int fieldID)
        {
            int index = -1;
            foreach (DecimalField decimalField in this)
            {
                index++;
                if (decimalField.FieldID == fieldID)
                {
                    return index;
                }
            }
            return -1;  // Value not found.
        }

        /// <summary>
        /// Read-only here; an index below 0, or at Count or above, makes the underlying list throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public DecimalField this[int Index]
        {
            get { return (DecimalField)List[Index]; }
        }
    }
}
