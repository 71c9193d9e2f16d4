/*
 * Wraps the list that CollectionBase owns so it takes and returns Country objects, and finds an
 * item's position by CountryID. Clone gives a second list over the same Country objects, so an
 * edit to a Country shows in both.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class CountryCollection : CollectionBase
    {
        public CountryCollection()
        {

        }

        public void Add(Country country)
        {
            List.Add(country);
        }

        public CountryCollection Clone()
        {
            CountryCollection countrysCollection = new CountryCollection();
            foreach (Country country in this)
            {
                countrysCollection.Add(country);
            }
            return countrysCollection;
        }

        public int GetIndex(int countryID)
        {
            // Begins at -1 because it is raised before each test: a match on the first item gives
            // 0.
            int index = -1;
            foreach (Country country in this)
            {
                index++;
                if (country.CountryID == countryID)
                {
                    return index;
                }
            }
            return -1;  // Value not found.
        }

        public Country this[int Index]
        {
            get { return (Country)List[Index]; }
        }
    }
}
