/*
 * Keeps GuidField objects in the list CollectionBase owns, exposing them through a typed Add and
 * indexer and locating one by FieldID. Clone and GetIndex both walk the items in insertion order.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class GuidFieldCollection : CollectionBase
    {
        public GuidFieldCollection()
        {

        }

        public void Add(GuidField guidField)
        {
            List.Add(guidField);
        }

        public GuidFieldCollection Clone()
        {
            GuidFieldCollection guidFieldsCollection = new GuidFieldCollection();
            foreach (GuidField guidField in this)
            {
                // Each GuidField is added as is, so the clone and this collection share the same
                // objects.
                guidFieldsCollection.Add(guidField);
            }
            return guidFieldsCollection;
        }

        public int GetIndex(int fieldID)
        {
            int index = -1;
            foreach (GuidField guidField in this)
            {
                index++;
                if (guidField.FieldID == fieldID)
                {
                    return index;
                }
            }
            return -1;  // Value not found.
        }

        public GuidField this[int Index]
        {
            get { return (GuidField)List[Index]; }
        }
    }
}
