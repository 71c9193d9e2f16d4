/*
 * A typed collection of Site rows: Add, Clone, GetIndex by SiteID and a get-only indexer all work
 * on the one list that CollectionBase keeps.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class SiteCollection : CollectionBase
    {
        public SiteCollection()
        {

        }

        public void Add(Site site)
        {
            List.Add(site);
        }

        public SiteCollection Clone()
        {
            SiteCollection sitesCollection = new SiteCollection();
            foreach (Site site in this)
            {
                sitesCollection.Add(site);
            }
            return sitesCollection;
        }

        public int GetIndex(int siteID)
        {
            int index = -1;
            foreach (Site site in this)
            {
                index++;
                if (site.SiteID == siteID)
                {
                    return index;
                }
            }
            return -1;  // Value not found.
        }

        /// <summary>
        /// Casts the stored entry back to Site. An Index below 0, or at or past Count, throws
        /// rather than returning null.
        /// </summary>
        public Site this[int Index]
        {
            get { return (Site)List[Index]; }
        }
    }
}
