/*
 * Holds an ordered list of User objects: Add appends, the indexer reads by position, GetIndex
 * finds a UserID's position and Clone builds a new list sharing the same User objects.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class UserCollection : CollectionBase
    {
        public UserCollection()
        {

        }

        public void Add(User user)
        {
            List.Add(user);
        }

        public UserCollection Clone()
        {
            UserCollection usersCollection = new UserCollection();
            foreach (User user in this)
            {
                usersCollection.Add(user);
            }
            return usersCollection;
        }

        public int GetIndex(int userID)
        {
            int index = -1;
            foreach (User user in this)
            {
                index++;
                // Users never given an identity all have UserID 0, so GetIndex(0) returns the
                // first of them.
                if (user.UserID == userID)
                {
                    return index;
                }
            }
            return -1;  // Value not found.
        }

        public User this[int Index]
        {
            get { return (User)List[Index]; }
        }
    }
}
