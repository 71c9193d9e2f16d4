#region using statements

using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

#endregion

namespace LorriFen.Web.Controls
{
    #region class LabelComboBoxControl
    /// <summary>
    /// This class is used for the LabelComboBoxControl
    /// </summary>
    public partial class LabelComboBoxControl : WebBaseControl
    {

        #region Private Variables
        /// <summary>
        /// Holds the page's callback for selection changes. It stays null until the host page
        /// assigns it, and a null value means ComboBoxSelectedIndexChanged notifies nobody.
        /// </summary>
        private SelectedIndexChanged onSelectedIndexChangedEvent;
        #endregion

        #region Methods

            #region ComboBoxSelectedIndexChanged(object sender, EventArgs e)
            /// <summary>
            /// method is used to pass up to the parent control
            /// </summary>
            protected void ComboBoxSelectedIndexChanged(object sender, EventArgs e)
            {
                // If the parent control wants notification
                if (this.HasOnSelectedIndexChangedEvent)
                {
                    // notify the parent
                    this.OnSelectedIndexChangedEvent(ComboBox.SelectedItem);
                }
            }
           #endregion

            #region Page_Load(object sender, EventArgs e)
            /// <summary>
            /// This method is used for the Page Load
            /// </summary>
            protected void Page_Load(object sender, EventArgs e)
            {
                // need postback
                ComboBox.AutoPostBack = true;
            }
            #endregion

            #region FindItemIndexByValue(string itemValue, bool alowPartialMatch)
            /// <summary>
            /// This method returns the item index by Value 
            /// </summary>
            public int FindItemIndexByValue(string itemValue, bool alowPartialMatch = false)
            {
                // initial value
                int itemIndex = -1;
                // Counts the position of the item being tested. It starts at -1 and is incremented
                // before each test, so the first item is index 0.
                int index = -1;
                // Lower-cased value of the current item, compared exactly or, with partial
                // matching on, by substring.
                string itemValueToCheck = "";
                // The same lower-cased value with underscores turned into spaces. This lets a
                // caller pass an enum-style name as it is displayed, for example "Not Set" matches
                // the value "Not_Set".
                string itemValueToCheckAlt = "";
                // Lower-cased target. The method returns -1 without looking at any item when
                // itemValue is null or empty, so an empty string never matches.
                string itemValueLower = "";

                // If the itemValue is not invalid
                if (!String.IsNullOrEmpty(itemValue))
                {
                    // convert the target to lower case
                    itemValueLower = itemValue.ToLower();

                    // Loop over each item in the Items collection
                    foreach (ListItem testItem in ComboBox.Items)
                    {
                        // Increment the index
                        index++;

                        // If the value for this item is valid
                        if ((testItem.Value != null))
                        {
                            // Convert both values to lower case
                            itemValueToCheck = testItem.Value.ToLower();
                            // Matching order per item is exact first, then underscore-to-space,
                            // then partial. The first item that passes any test wins, so with
                            // partial matching on, "ab" returns the index of "cab" if it comes
                            // before "ab" in the list.
                            itemValueToCheckAlt = testItem.Value.ToLower().Replace("_", " ");

                            // If we found the itemValue
                            if (itemValueToCheck == itemValueLower)
                            {
                                // Store the index to return
                                itemIndex = index;

                                // break out now
                                break;
                            }
                            else if(itemValueToCheckAlt == itemValueLower)
                            {
                                // Store the index to return
                                itemIndex = index;

                                // break out now
                                break;
                            }
                            else if((alowPartialMatch) && (itemValueToCheck.Contains(itemValueLower)))
                            {
                                // Store the index to return
                                itemIndex = index;

                                // break out now
                                break;
                            }
                        }
                    }
                }
                    
                // return value
                return itemIndex;
            }
            #endregion

            #region FrameworkInitialize()
            /// <summary>
            /// This method is used to initialize a new instance of the Control.
            /// </summary>
            protected override void FrameworkInitialize()
            {
                // Let the base build the child controls first, because the FindControl lookups
                // below only find what the base has already created.
                base.FrameworkInitialize();

                // Set to true
                this.EnableViewState = true;

                // Look up all controls by their variable name, and assign them to the local variables
                LabelComboBoxMainPanel = this.FindControl("LabelComboBoxMainPanel") as Panel;
                // Each lookup uses "as", so a missing or differently typed child leaves the field
                // null. Most properties below check for null and fall back to a default instead of
                // throwing.
                ControlsContainer = this.FindControl("ControlsContainer") as Panel;
                // The caption label. A null here makes LabelText and LabelWidth return their
                // defaults and ignore sets.
                Label = this.FindControl("Label") as Label;
                // The ComboBox is used directly on the next line, so it must exist in the markup.
                // A null here throws during initialization.
                ComboBox = this.FindControl("ComboBox") as DropDownList;

                // need postback
                ComboBox.AutoPostBack = true;

                // Create the event handler
                ComboBox.SelectedIndexChanged += new System.EventHandler(ComboBoxSelectedIndexChanged);
            }
            #endregion

            #region LoadItems(Type enumType)
            /// <summary>
            /// This method loads the Items from the enumType specified from the parent page.
            /// </summary>
            /// <param name="enumType">The type of enum loaded into the ComboBox.</param>
            public void LoadItems(Type enumType)
            {
                // Clear the Items collection
                ComboBox.Items.Clear();

                // If the Type is an Enum Type.
                if (enumType.IsEnum)
                {
                    // Load the enum names into the array
                    string[] list = Enum.GetNames(enumType);

                    // load the array of enum values
                    Array array = Enum.GetValues(enumType);
                    // Display text for the item being built. The ListItem takes the spaced enum
                    // name as its text and the enum value's string as its value.
                    string name = "";
                    // Position in the values array. It starts at -1 and is incremented before use,
                    // so the first name pairs with element 0. Enum.GetNames and Enum.GetValues
                    // both return members in the same order, sorted by underlying value.
                    int value = -1;
                    // The enum name with underscores replaced by spaces. FindItemIndexByValue
                    // applies the same replacement, so a caller can search with either form.
                    string tempValue = "";

                    // If the list is valid
                    if ((list != null) && (list.Length > 0) && (array != null))
                    {
                        // If both arrays are the same length
                        if (array.Length == list.Length)
                        {
                            // Loop over each name of the enum
                            foreach (string listItem in list)
                            {
                                // Increment the value
                                value++;

                                // Convert to a string
                                name = array.GetValue(value).ToString();

                                // get the new value
                                tempValue = listItem.Replace("_", " ");

                                // Create a new ListItem
                                ListItem item = new ListItem(tempValue, name);

                                // Add this item to the Items collection of the ComboBox.
                                ComboBox.Items.Add(item);
                            }
                        }
                    }
                }

            }
            #endregion

            #region LoadItems<T>(List<T> items, bool addEmptyRowAtTop = false)
            /// <summary>
            /// This method is loaded the ComboBox with items
            /// </summary>
            public void LoadItems<T>(List<T> items, bool addEmptyRowAtTop = false)
            {

                // Clear the Items collection
                ComboBox.Items.Clear();

                // If the list is valid
                if ((items != null) && (items.Count() > 0))
                {
                    // If an empty row should be added at the top
                    if(addEmptyRowAtTop)
                    {
                        // add an empty row at the top
                        this.ComboBox.Items.Add("");
                    }

                    // Loop ing the T types
                    foreach (T item in items)
                    {
                        // Make sure the item is valid
                        if (item != null)
                        {
                            // Cast the object to interface 
                            LorriFen.Web.Interfaces.IPrimaryKey interfaceClass = item as LorriFen.Web.Interfaces.IPrimaryKey;

                            // If the interface is valid
                            if (interfaceClass != null)
                            {
                                // Create a ListItem
                                ListItem listItem = new ListItem(item.ToString(), interfaceClass.PrimaryKeyValue.ToString());

                                // Add this item to the Items collection of the ComboBox.
                                ComboBox.Items.Add(listItem);
                            }
                            else
                            {
                                // just add the string representation of this object
                                ComboBox.Items.Add(item.ToString());
                            }
                        }
                    }
                }
            }
            #endregion

            #region SelectItemByValue(string itemValue)
            /// <summary>
            /// This method selects the item by its item value
            /// </summary>
            internal void SelectItemByValue(string itemValue)
            {

                // initial value
                int index = -1;

                // make sure there is at least one item in the combobox
                if (ComboBox.Items.Count > 0)
                {
                    // get the index
                    index = FindItemIndexByValue(itemValue, false);

                    // Select this item
                    ComboBox.SelectedIndex = index;
                }
                    
            }
            #endregion

            #region SetFocusToComboBox()
            /// <summary>
            /// This method returns the Focus to ComboBox
            /// </summary>
            public void SetFocusToComboBox()
            {
                // Pass the call on to the System Control
                ComboBox.Focus();
            }
            #endregion

        #endregion

        #region Properties

            #region ComboBoxCssClass
            /// <summary>
            /// This property returns the ComboBox CssClass value
            /// </summary>
            public string ComboBoxCssClass
            {
                // Returns an empty string rather than null when the ComboBox was not found.
                get
                {
                    // initial value
                    string comboBoxCssClass = "";

                    // if the ComboBox object is valid
                    if (this.ComboBox != null)
                    {
                        // return this value
                        comboBoxCssClass = ComboBox.CssClass;
                    }

                    // return value
                    return comboBoxCssClass;
                }
                // Does nothing when the ComboBox was not found, so the assignment is silently
                // dropped.
                set
                {
                    // If the ComboBox object is valid
                    if (this.ComboBox != null)
                    {
                        // set this value
                        ComboBox.CssClass = value;
                    }
                }
            }
            #endregion

            #region ComboBoxWidth
            /// <summary>
            /// This property gets or sets the ComboBoxWidth. 
            /// </summary>
            public Unit ComboBoxWidth
            {
                // Returns a zero Unit when the ComboBox is missing, which a caller cannot tell
                // apart from an unset width.
                get
                {
                    // initial value
                    Unit comboBoxWidth = 0;

                    // if the ComboBox object is valid
                    if (this.ComboBox != null)
                    {
                        // Set the return value
                        comboBoxWidth = this.ComboBox.Width;
                    }

                    // return value
                    return comboBoxWidth;
                }
                // Ignored when the ComboBox is missing.
                set
                {
                    // if the ComboBox object is valid
                    if (this.ComboBox != null)
                    {
                        // Assign the value from the parent first
                        this.ComboBox.Width = value;
                    }
                }
            }
            #endregion

            #region ComboBoxText
            /// <summary>
            /// This property returns the ComboBox Text value
            /// </summary>
            public string ComboBoxText
            {
                // DropDownList.Text reads the selected item's value, not its display text.
                get
                {
                    // initial value
                    string comboBoxText = "";

                    // if the ComboBox object is valid
                    if (this.ComboBox != null)
                    {
                        // return this value
                        comboBoxText = ComboBox.Text;
                    }

                    // return value
                    return comboBoxText;
                }
                // DropDownList.Text selects the item whose value equals the given string.
                set
                {
                    // If the ComboBox object is valid
                    if (this.ComboBox != null)
                    {
                        // set this value
                        ComboBox.Text = value;
                    }
                }
            }
            #endregion

            #region ControlsContainerCssClass
            /// <summary>
            /// This property returns the ControlsContainerCssClass value
            /// </summary>
            public string ControlsContainerCssClass
            {
                // ControlsContainer wraps the label and the list, so its class styles both
                // together, separately from the outer panel.
                get
                {
                    // initial value
                    string controlsContainerCssClass = "";

                    // if the ControlsContainer object is valid
                    if (this.ControlsContainer != null)
                    {
                        // Get the value from the Controls Container
                        controlsContainerCssClass = ControlsContainer.CssClass;
                    }

                    // return value
                    return controlsContainerCssClass;
                }
                // Ignored when the container panel is missing.
                set
                {
                    // The ControlsContainer is valid
                    if (this.ControlsContainer != null)
                    {
                        // set this value
                        ControlsContainer.CssClass = value;
                    }
                }
            }
            #endregion

            #region CssClass
            /// <summary>
            /// This property returns the CssClass value
            /// </summary>
            public string CssClass
            {
                // Styles the outer panel that holds the whole control.
                get
                {
                    // initial value
                    string cssClass = "";

                    // if the LabelComboBoxMainPanel object is valid
                    if (LabelComboBoxMainPanel != null)
                    {
                        // return the CssClass from the Main Panel
                        cssClass = LabelComboBoxMainPanel.CssClass;
                    }

                    // return value
                    return cssClass;
                }
                // Ignored when the outer panel is missing.
                set
                {
                    // If the LabelComboBoxMainPanel is valid
                    if (this.LabelComboBoxMainPanel != null)
                    {
                        // Pass the call to the main panel
                        LabelComboBoxMainPanel.CssClass = value;
                    }                        
                }
            }
            #endregion

            #region Enabled
            /// <summary>
            /// This property gets or sets the value for 'Enabled'.
            /// </summary>
            public bool Enabled
            {
                // Reports false when the outer panel is missing, the same as a disabled control.
                get
                {
                    // initial value
                    bool enabled = false;

                    // if the LabelComboBoxMainPanel object is valid
                    if (LabelComboBoxMainPanel != null)
                    {
                        // return the value for 'Enabled' from the main panel 
                        enabled = LabelComboBoxMainPanel.Enabled;
                    }

                    // return value
                    return enabled;
                }
                // Disabling the outer panel also disables every child inside it, including the
                // list.
                set
                {
                    // if the LabelComboBoxMainPanel object is valid
                    if (LabelComboBoxMainPanel != null)
                    {
                        // Pass the call to the main panel
                        LabelComboBoxMainPanel.Enabled = value;
                    }
                }
            }
             #endregion

           #region HasOnSelectedIndexChangedEvent
                /// <summary>
                /// This property returns true if this object has a 'OnSelectedIndexChangedEvent' property.
                /// </summary>
                public bool HasOnSelectedIndexChangedEvent
                {
                    // True as soon as a callback has been assigned. ComboBoxSelectedIndexChanged
                    // checks this before invoking it.
                    get
                    {
                        // initial value
                        bool hasOnSelectedIndexChangedEvent = (this.OnSelectedIndexChangedEvent != null);
                    
                        // return value
                        return hasOnSelectedIndexChangedEvent;
                    }
                }
            #endregion

           #region Items
            /// <summary>
            /// This property returns the Items in the ComboBox
            /// </summary>
            public ListItemCollection Items
            {
                // Not null-guarded, unlike the other members, so it needs the ComboBox to exist.
                get
                {
                    // return the items
                    return ComboBox.Items;
                }
            }
           #endregion

            #region LabelCssClass
            /// <summary>
            /// This property gets or sets the value for 'Label CssClass'.
            /// </summary>
            public string LabelCssClass
            {
                // Empty string when the caption label is missing.
                get
                {
                    // initial value
                    string labelCssClass = "";

                    // if the Label object is valid
                    if (Label != null)
                    {
                        // return the value for 'LabelCssClass' 
                        labelCssClass = Label.CssClass;
                    }

                    // return value
                    return labelCssClass;
                }
                // Ignored when the caption label is missing.
                set
                {
                    // if the Label object is valid
                    if (Label != null)
                    {
                        // Set the value
                        Label.CssClass = value;
                    }
                }
            }
            #endregion

            #region LabelText
            /// <summary>
            /// This property gets or sets the value for 'LabelText'.
            /// </summary>
            public string LabelText
            {
                // Empty string when the caption label is missing.
                get
                {
                    // initial value
                    string labelText = "";

                    // if the Label object is valid
                    if (Label != null)
                    {
                        // return the value for 'LabelText'
                        labelText = Label.Text;
                    }

                    // return value
                    return labelText;
                }
                // Ignored when the caption label is missing.
                set
                {
                    // if the this.Label object is valid
                    if (Label != null)
                    {
                        // set the value
                        Label.Text = value;
                    }
                }
            }
            #endregion

            #region LabelWidth
            /// <summary>
            /// This property gets or sets the value for 'LabelWidth'.
            /// </summary>
            public Unit LabelWidth
            {
                // Zero Unit when the caption label is missing.
                get
                {
                    // initial value
                    Unit labelWidth = 0;

                    // if the Label object is valid
                    if (Label != null)
                    {
                        // return the Width of the Label
                        labelWidth = Label.Width;
                    }

                    // return value
                    return labelWidth;
                }
                // Ignored when the caption label is missing.
                set
                {
                    // if the Label object is valid
                    if (Label != null)
                    {
                        // Pass the call to the Label
                        Label.Width = value;                        
                    }
                }
            }
            #endregion

           #region OnSelectedIndexChangedEvent
                /// <summary>
                /// This property gets or sets the value for 'OnSelectedIndexChangedEvent'.
                /// </summary>
                public SelectedIndexChanged OnSelectedIndexChangedEvent
            {
                    // Stored only in a field, not in view state, so the host page has to assign it
                    // again on every request.
                    get
                    {
                        // return value
                        return onSelectedIndexChangedEvent;
                    }
                    // Assigning null turns notification off.
                    set
                    {
                        // Set the value
                        onSelectedIndexChangedEvent = value;
                    }
                }
             #endregion

            #region SelectedIndex
            /// <summary>
            /// This property gets or sets the value for 'SelectedIndex'.
            /// </summary>
            public int SelectedIndex
            {
                // -1 means there is no list or no selection.
                get
                {
                    // initial value
                    int selectedIndex = -1;

                    // if the ComboBox object is valid
                    if (ComboBox != null)
                    {
                        // Set the return value
                        selectedIndex = this.ComboBox.SelectedIndex;
                    }

                    // return value
                    return selectedIndex;
                }
                // Ignored when the ComboBox is missing. An index that is out of range is handled
                // by DropDownList itself.
                set
                {
                    // if the ComboBox object is valid
                    if (this.ComboBox != null)
                    {
                        // Assign the value from the parent first
                        this.ComboBox.SelectedIndex = value;
                    }
                }
            }
            #endregion

            #region SelectedItem
            /// <summary>
            /// This property gets the value for 'SelectedItem'.
            /// </summary>
            public Object SelectedItem
            {
                // Null when there is no ComboBox or nothing is selected. The object returned is
                // the ListItem.
                get
                {
                    // initial value
                    Object selectedItem = null;

                    // if the ComboBox object is valid
                    if (ComboBox != null)
                    {
                        // Set the return value
                        selectedItem = this.ComboBox.SelectedItem;
                    }

                    // return value
                    return selectedItem;
                }
            }
            #endregion

            #region SelectedIntValue
            /// <summary>
            /// This property gets the value for 'SelectedIntValue'.
            /// </summary>
            public int SelectedIntValue
            {
                // Returns 0 when nothing is selected, when the value is empty, and when it does
                // not parse. A real value of 0 therefore looks the same as "no value".
                get
                {
                    // initial value
                    int value = 0;
                    // Receives the TryParse result. It is only copied to the return value when
                    // parsing succeeds.
                    int intValue = 0;
                    // Records whether the selected value parsed as an Int32. Non-numeric text or
                    // overflowing numbers give false.
                    bool success = false;
                    // Read from SelectedValue, which for LoadItems with IPrimaryKey items is the
                    // primary key string.
                    string selectedValue = null;

                    // if the SelectedItem object is valid
                    if (this.SelectedItem != null)
                    {
                        // Set the return value
                        selectedValue = ComboBox.SelectedValue;

                        // If the string is valid
                        if (!String.IsNullOrEmpty(selectedValue))
                        {
                            // try to convert the string to an int
                            success = Int32.TryParse(selectedValue, out intValue);

                            // If true
                            if (success)
                            {
                                // set as the return value
                                value = intValue;
                            }
                            else
                            {
                                // set the return value
                                value = 0;
                            }
                        }
                    }

                    // return value
                    return value;
                }
            }
            #endregion

           #region SelectedStringValue
                /// <summary>
                /// This property gets the value for 'SelectedStringValue'.
                /// </summary>
                public string SelectedStringValue
                {
                    // Reads ComboBox directly, so it needs the ComboBox to exist. Returns an empty
                    // string when nothing is selected.
                    get
                    {
                        // Get this value
                        string selectedStringValue = ComboBox.SelectedValue;                        
                        
                        // return value
                        return selectedStringValue;
                    }
                }
            #endregion

            #region Text
            /// <summary>
            /// This property gets or sets the value for 'ComboBoxText'.
            /// </summary>
            public string Text
            {
                // Same source as ComboBoxText: the selected item's value.
                get
                {
                    // initial value
                    string text = "";

                    // if the ComboBox object is valid
                    if (ComboBox != null)
                    {
                        // Set the return value
                        text = this.ComboBox.Text;
                    }

                    // return value
                    return text;
                }
                // Selects by value, the same as ComboBoxText.
                set
                {
                    // if the ComboBox object is valid
                    if (this.ComboBox != null)
                    {
                        // Assign the value from the parent first
                        this.ComboBox.Text = value;
                    }
                }
            }
            #endregion

            #region Width
            /// <summary>
            /// This property returns the Width property of the LabelComboBoxMainPanel control
            /// </summary>
            public Unit Width
            {
                // Width of the outer panel, which is separate from ComboBoxWidth and LabelWidth.
                get
                {
                    // Create the return value
                    Unit width = 0;

                    // If the LabelComboBoxMainPanel is valid
                    if (LabelComboBoxMainPanel != null)
                    {
                        // Set the return value
                        width = LabelComboBoxMainPanel.Width;
                    }
                    
                    // return value
                    return width;
                }
                // Ignored when the outer panel is missing.
                set
                {
                    // If the LabelComboBoxMainPanel is valid
                    if (LabelComboBoxMainPanel != null)
                    {
                        // Assign the value from the parent first
                        LabelComboBoxMainPanel.Width = value;
                    }                        
                }
            }
            #endregion
            
        #endregion
    }
    #endregion

}
