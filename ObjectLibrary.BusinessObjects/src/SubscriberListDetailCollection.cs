/*
 * Holds SubscriberListDetail rows in the order they were added. Add, the typed indexer, Clone and
 * GetIndex all share the single list that CollectionBase keeps, so a position from GetIndex can be
 * passed straight to the indexer.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class SubscriberListDetailCollection : CollectionBase
    {
        public SubscriberListDetailCollection()
        {

        }

        public void Add(SubscriberListDetail subscriberListDetail)
        {
            List.Add(subscriberListDetail);
        }

        public SubscriberListDetailCollection Clone()
        {
            SubscriberListDetailCollection subscriberListDetailsCollection = new SubscriberListDetailCollection();
            foreach (SubscriberListDetail subscriberListDetail in this)
            {
                subscriberListDetailsCollection.Add(subscriberListDetail);
            }
            return subscriberListDetailsCollection;
        }

        /// <summary>
        /// Counts each item visited and stops at the first equal SubscriberListDetailID. Details
        /// not yet saved all have key 0, so a search for 0 finds the earliest of them.
        /// </summary>
        public int GetIndex(int subscriberListDetailID)
        {
            int index = -1;
            foreach (SubscriberListDetail subscriberListDetail in this)
            {
                index++;
                if (subscriberListDetail.SubscriberListDetailID == subscriberListDetailID)
                {
                    return index;
                }
            }
            return -1;  // Value not found.
        }

        public SubscriberListDetail this[int Index]
        {
            get { return (SubscriberListDetail)List[Index]; }
        }
    }
}
