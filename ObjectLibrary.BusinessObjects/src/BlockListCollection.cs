/*
 * Keeps BlockList items in a typed wrapper over CollectionBase's untyped list, with shallow
 * copying and lookup of an item's position by its BlockListID.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class BlockListCollection : CollectionBase
    {
        public BlockListCollection()
        {

        }

        public void Add(BlockList blockList)
        {
            List.Add(blockList);
        }

        /// <summary>
        /// The copy is shallow, so both collections share the same BlockList objects.
        /// </summary>
        public BlockListCollection Clone()
        {
            BlockListCollection blockListsCollection = new BlockListCollection();
            foreach (BlockList blockList in this)
            {
                blockListsCollection.Add(blockList);
            }
            return blockListsCollection;
        }

        public int GetIndex(int blockListID)
        {
            // Starts at -1 so the first item gets index 0. The first match wins, and -1 means no
            // match or an empty collection.
            int index = -1;
            foreach (BlockList blockList in this)
            {
                index++;
                if (blockList.BlockListID == blockListID)
                {
                    return index;
                }
            }
            return -1;  // Value not found.
        }

        public BlockList this[int Index]
        {
            // An index outside 0 to Count-1 throws ArgumentOutOfRangeException.
            get { return (BlockList)List[Index]; }
        }
    }
}
