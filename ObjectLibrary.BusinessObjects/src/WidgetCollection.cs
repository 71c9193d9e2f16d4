/*
 * Holds an ordered list of Widget objects: Add appends, the indexer reads by position, GetIndex
 * scans for a WidgetID and Clone builds a new list sharing the same Widget objects, so a change to
 * one widget shows in both lists.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class WidgetCollection : CollectionBase
    {
        public WidgetCollection()
        {

        }

        public void Add(Widget widget)
        {
            List.Add(widget);
        }

        public WidgetCollection Clone()
        {
            WidgetCollection widgetsCollection = new WidgetCollection();
            foreach (Widget widget in this)
            {
                widgetsCollection.Add(widget);
            }
            return widgetsCollection;
        }

        public int GetIndex(int widgetID)
        {
            int index = -1;
            foreach (Widget widget in this)
            {
                index++;
                if (widget.WidgetID == widgetID)
                {
                    return index;
                }
            }
            // Reached on an empty list or when no WidgetID matches.
            return -1;  // Value not found.
        }

        public Widget this[int Index]
        {
            get { return (Widget)List[Index]; }
        }
    }
}
