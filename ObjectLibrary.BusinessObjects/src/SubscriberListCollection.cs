/*
 * A list of SubscriberList rows on CollectionBase: callers add lists, read them by zero-based
 * position, copy the list with Clone, or turn a SubscriberListID into a position with GetIndex.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class SubscriberListCollection : CollectionBase
    {
        public SubscriberListCollection()
        {

        }

        public void Add(SubscriberList subscriberList)
        {
            List.Add(subscriberList);
        }

        /// <summary>
        /// Copies only the list: each SubscriberList in the clone is the same object as in this
        /// collection.
        /// </summary>
        public SubscriberListCollection Clone()
        {
            SubscriberListCollection subscriberListsCollection = new SubscriberListCollection();
            foreach (SubscriberList subscriberList in this)
            {
                subscriberListsCollection.Add(subscriberList);
            }
            return subscriberListsCollection;
        }

        public int GetIndex(int subscriberListID)
        {
            int index = -1;
            foreach (SubscriberList subscriberList in this)
            {
                index++;
                if (subscriberList.SubscriberListID == subscriberListID)
                {
                    return index;
                }
            }
            return -1;  // Value not found.
        }

        /// <summary>
        /// Only a getter is offered, so items enter through Add; a bad Index throws.
        /// </summary>
        public SubscriberList this[int Index]
        {
            get { return (SubscriberList)List[Index]; }
        }
    }
}
