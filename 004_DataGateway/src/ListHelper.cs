using System.Collections;
using System.Collections.Generic;

namespace DataGateway
{
    public class ListHelper
    {
        /// <summary>
        /// The result is a List&lt;T&gt; returned as object.
        /// </summary>
        public static object ConvertToListOf<T>(IList sourceList)
        {
            IList<T> newList = new List<T>();
            // A null source gives an empty list; items not of type T throw InvalidCastException.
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
            if (list != null && list.Count > 0)
            {
                hasOneOrMoreItems = true;
            }
            return hasOneOrMoreItems;
        }
    }
}
