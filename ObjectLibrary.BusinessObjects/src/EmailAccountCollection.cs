/*
 * Stores EmailAccount objects in the list that CollectionBase owns, adding a typed Add and
 * indexer, a shallow Clone and a search by EmailAccountID. Positions from GetIndex follow
 * insertion order, the same order the indexer uses.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class EmailAccountCollection : CollectionBase
    {
        public EmailAccountCollection()
        {

        }

        public void Add(EmailAccount emailAccount)
        {
            List.Add(emailAccount);
        }

        public EmailAccountCollection Clone()
        {
            EmailAccountCollection emailAccountsCollection = new EmailAccountCollection();
            foreach (EmailAccount emailAccount in this)
            {
                emailAccountsCollection.Add(emailAccount);
            }
            return emailAccountsCollection;
        }

        public int GetIndex(int emailAccountID)
        {
            int index = -1;
            foreach (EmailAccount emailAccount in this)
            {
                index++;
                // When two accounts share an EmailAccountID the earlier one wins; with three
                // accounts and a match only on the last, the result is 2.
                if (emailAccount.EmailAccountID == emailAccountID)
                {
                    return index;
                }
            }
            return -1;  // Value not found.
        }

        public EmailAccount this[int Index]
        {
            get { return (EmailAccount)List[Index]; }
        }
    }
}
