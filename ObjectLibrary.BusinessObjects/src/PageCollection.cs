/*
 * Holds Page rows in the order they were added, behind a typed Add and a read-only typed indexer;
 * Clone and GetIndex both walk the list from front to back.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class PageCollection : CollectionBase
    {
        public PageCollection()
        {

        }

        public void Add(Page page)
        {
            List.Add(page);
        }

        public PageCollection Clone()
        {
            PageCollection pagesCollection = new PageCollection();
            foreach (Page page in this)
            {
                pagesCollection.Add(page);
            }
            return pagesCollection;
        }

        /// <summary>
        /// Starting at -1 makes the first match report position 0. A page not yet saved has PageID
        /// 0, so a search for 0 finds the first unsaved page.
        /// </summary>
        public int GetIndex(int pageID)
        {
            int index = -1;
            foreach (Page page in this)
            {
                index++;
                if (page.PageID == pageID)
                {
                    return index;
                }
            }
            return -1;  // Value not found.
        }

        public Page this[int Index]
        {
            get { return (Page)List[Index]; }
        }
    }
}
