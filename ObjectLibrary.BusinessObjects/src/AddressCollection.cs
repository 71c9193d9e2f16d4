/*
 * Holds Address objects in a CollectionBase list with a typed Add, a shallow Clone, a search by
 * AddressID and a typed indexer.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class AddressCollection : CollectionBase
    {
        public AddressCollection()
        {

        }

        public void Add(Address address)
        {
            List.Add(address);
        }

        public AddressCollection Clone()
        {
            AddressCollection addresssCollection = new AddressCollection();
            // Copies references only: both collections share the same Address objects, but adding
            // or removing an item changes just one list.
            foreach (Address address in this)
            {
                addresssCollection.Add(address);
            }
            return addresssCollection;
        }

        public int GetIndex(int addressID)
        {
            int index = -1;
            foreach (Address address in this)
            {
                // The index rises before the test, so the first item is 0; with ids 5 and 9,
                // GetIndex(9) returns 1.
                index++;
                if (address.AddressID == addressID)
                {
                    return index;
                }
            }
            return -1;  // Value not found.
        }

        public Address this[int Index]
        {
            get { return (Address)List[Index]; }
        }
    }
}
