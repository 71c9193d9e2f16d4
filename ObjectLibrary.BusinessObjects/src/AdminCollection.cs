/*
 * Holds Admin objects in a CollectionBase list with a typed Add, a Clone that shares its Admin
 * objects with the original, a linear search by AdminID and a typed indexer.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class AdminCollection : CollectionBase
    {
        public AdminCollection()
        {

        }

        public void Add(Admin admin)
        {
            List.Add(admin);
        }

        public AdminCollection Clone()
        {
            AdminCollection adminsCollection = new AdminCollection();
            foreach (Admin admin in this)
            {
                adminsCollection.Add(admin);
            }
            return adminsCollection;
        }

        public int GetIndex(int adminID)
        {
            int index = -1;
            foreach (Admin admin in this)
            {
                index++;
                // Returns the first match; new admins all have AdminID 0, so searching for 0 finds
                // the earliest unsaved one.
                if (admin.AdminID == adminID)
                {
                    return index;
                }
            }
            return -1;  // Value not found.
        }

        /// <summary>
        /// Get-only; casts the stored item back to Admin.
        /// </summary>
        public Admin this[int Index]
        {
            get { return (Admin)List[Index]; }
        }
    }
}
