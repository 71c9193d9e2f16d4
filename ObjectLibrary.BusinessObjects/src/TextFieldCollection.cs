/*
 * Holds an ordered list of TextField items: Add appends, the read-only indexer casts back by
 * position, GetIndex finds the position of a FieldID and Clone copies the entries into a new list.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ObjectLibrary.BusinessObjects
{
    [Serializable]
    public class TextFieldCollection : CollectionBase
    {
        public TextFieldCollection()
        {

        }

        public void Add(TextField textField)
        {
            List.Add(textField);
        }

        public TextFieldCollection Clone()
        {
            TextFieldCollection textFieldsCollection = new TextFieldCollection();
            foreach (TextField textField in this)
            {
                textFieldsCollection.Add(textField);
            }
            return textFieldsCollection;
        }

        public int GetIndex(int fieldID)
        {
            int index = -1;
            foreach (TextField textField in this)
            {
                // Raised before the test, so a match on the third item returns 2; the first of
                // duplicate FieldIDs wins.
                index++;
                if (textField.FieldID == fieldID)
                {
                    return index;
                }
            }
            return -1;  // Value not found.
        }

        public TextField this[int Index]
        {
            get { return (TextField)List[Index]; }
        }
    }
}
