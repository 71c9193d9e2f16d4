/*
 * Static helpers that treat a null non-generic IList like an empty one, either copying its items
 * into a typed List<T> or reporting whether it holds any items.
 */
using System.Collections;
using System.Collections.Generic;

namespace DataGateway
{
    public class ListHelper
    {
        /// <summary>
        /// Copies the items of sourceList into a new List&lt;T&gt;.
        /// </summary>
        public static List<T> ConvertToListOf<T>(IList sourceList)
        {
            List<T> newList = new List<T>();
            // A null source gives an empty list, not null; foreach casts each item to T, so an
            // item of another type throws InvalidCastException.
            if (sourceList != null)
                foreach (T i in sourceList)
                {
                    newList.Add(i);
                }
            return newList;
        }

        public static bool HasOneOrMoreItems(IList list)
        {
            bool hasOneOrMoreItems = false;
            // The && short-circuits, so Count is never read on a null list.
            if (list != null && list.Count > 0)
            {
                hasOneOrMoreItems = true;
            }
            return hasOneOrMoreItems;
        }
    }
}
