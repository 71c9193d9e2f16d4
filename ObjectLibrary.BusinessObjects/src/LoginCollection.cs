/*
 * Holds Login objects in the list CollectionBase owns, with a typed Add and indexer and a search
 * by LoginID that returns the first match's position or -1.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class LoginCollection : CollectionBase
    {
        public LoginCollection()
        {

        }

        public void Add(Login login)
        {
            List.Add(login);
        }

        public LoginCollection Clone()
        {
            // Shallow: the new collection lists the same Login objects, so a change to one shows
            // in both.
            LoginCollection loginsCollection = new LoginCollection();
            foreach (Login login in this)
            {
                loginsCollection.Add(login);
            }
            return loginsCollection;
        }

        public int GetIndex(int loginID)
        {
            int index = -1;
            foreach (Login login in this)
            {
                index++;
                if (login.LoginID == loginID)
                {
                    return index;
                }
            }
            return -1;  // Value not found.
        }

        public Login this[int Index]
        {
            get { return (Login)List[Index]; }
        }
    }
}
