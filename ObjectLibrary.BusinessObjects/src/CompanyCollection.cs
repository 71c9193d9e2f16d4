/*
 * Keeps Company objects in the list that CollectionBase owns, with a typed Add, a read-only typed
 * indexer and a search by CompanyID. GetIndex counts items in the order the indexer reads them, so
 * a result other than -1 can be passed straight to this[].
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class CompanyCollection : CollectionBase
    {
        public CompanyCollection()
        {

        }

        public void Add(Company company)
        {
            List.Add(company);
        }

        public CompanyCollection Clone()
        {
            // A shallow copy: the new list holds the same Company objects, so an edit to one shows
            // through both.
            CompanyCollection companysCollection = new CompanyCollection();
            foreach (Company company in this)
            {
                companysCollection.Add(company);
            }
            return companysCollection;
        }

        public int GetIndex(int companyID)
        {
            int index = -1;
            foreach (Company company in this)
            {
                index++;
                if (company.CompanyID == companyID)
                {
                    return index;
                }
            }
            return -1;  // Value not found.
        }

        public Company this[int Index]
        {
            get { return (Company)List[Index]; }
        }
    }
}
