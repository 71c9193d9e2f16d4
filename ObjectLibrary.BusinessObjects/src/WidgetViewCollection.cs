/*
 * Holds an ordered list of WidgetView rows: Add appends, the indexer reads by position, GetIndex
 * scans for a WidgetID and Clone builds a new list holding the same WidgetView objects.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class WidgetViewCollection : CollectionBase
    {
        public WidgetViewCollection()
        {

        }

        public void Add(WidgetView widgetView)
        {
            List.Add(widgetView);
        }

        public WidgetViewCollection Clone()
        {
            WidgetViewCollection widgetViewsCollection = new WidgetViewCollection();
            foreach (WidgetView widgetView in this)
            {
                widgetViewsCollection.Add(widgetView);
            }
            return widgetViewsCollection;
        }

        public int GetIndex(int widgetID)
        {
            int index = -1;
            foreach (WidgetView widgetView in this)
            {
                index++;
                // WidgetID is freely settable on a view, so rows may repeat it; the scan stops at
                // the earliest, e.g. IDs 5, 7, 7 give 1 for 7.
                if (widgetView.WidgetID == widgetID)
                {
                    return index;
                }
            }
            return -1;  // Value not found.
        }

        public WidgetView this[int Index]
        {
            get { return (WidgetView)List[Index]; }
        }
    }
}
