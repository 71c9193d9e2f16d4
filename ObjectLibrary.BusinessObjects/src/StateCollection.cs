/*
 * Keeps State rows for lookup by position or by StateID. GetIndex gives the position the indexer
 * expects, or -1 when no state has that key.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class StateCollection : CollectionBase
    {
        public StateCollection()
        {

        }

        public void Add(State state)
        {
            List.Add(state);
        }

        public StateCollection Clone()
        {
            StateCollection statesCollection = new StateCollection();
            foreach (State state in this)
            {
                statesCollection.Add(state);
            }
            return statesCollection;
        }

        /// <summary>
        /// Returns at the first match, so duplicate keys report the earliest one; for example, keys
        /// 2, 5 searched for 5 give 1.
        /// </summary>
        public int GetIndex(int stateID)
        {
            int index = -1;
            foreach (State state in this)
            {
                index++;
                if (state.StateID == stateID)
                {
                    return index;
                }
            }
            return -1;  // Value not found.
        }

        public State this[int Index]
        {
            get { return (State)List[Index]; }
        }
    }
}
