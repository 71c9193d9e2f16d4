#region using statements

using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using CountWidgetWeb.CountWidgetService;
using ObjectLibrary.Enumerations;

#endregion

namespace CountWidgetControl
{

    #region class CountWidget : WebControl
    /// <summary>
    /// This class is the CountWidget server control: it shows a count, one number container per
    /// digit, and updates it through the CountWidgetService.
    /// </summary>
    [ToolboxData("<{0}:CountWidget runat=\"server\"></{0}:CountWidget>")]
    public class CountWidget : WebControl
    {

        #region Constructor
        /// <summary>
        /// Create a new instance of a CountWidget, rendered as a div.
        /// </summary>
        public CountWidget() : base(HtmlTextWriterTag.Div)
        {
        }
        #endregion

        #region Methods

            #region ApplyStyle(string countWidgetStyle, string numberContainerStyle)
            /// <summary>
            /// This method sets the CssClass of this widget and of its number containers.
            /// </summary>
            public void ApplyStyle(string countWidgetStyle, string numberContainerStyle)
            {
                // set the styles
                this.CssClass = countWidgetStyle;
                this.NumberContainerCssClass = numberContainerStyle;
            }
            #endregion

            #region DisplayCount(int count)
            /// <summary>
            /// This method shows the count passed in.
            /// </summary>
            public void DisplayCount(int count)
            {
                // set the value
                this.Count = count;
            }
            #endregion

            #region RenderContents(HtmlTextWriter writer)
            /// <summary>
            /// This method renders one number container for each digit of the Count.
            /// </summary>
            protected override void RenderContents(HtmlTextWriter writer)
            {
                // iterate the digits
                foreach (char digit in this.Count.ToString())
                {
                    // render the number container
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, this.NumberContainerCssClass);
                    writer.RenderBeginTag(HtmlTextWriterTag.Span);
                    writer.Write(digit);
                    writer.RenderEndTag();
                }
            }
            #endregion

            #region UpdateCount(int companyID, string licenseKey, LookupTypeEnum lookupType, int lookupID, CountTypeEnum countType)
            /// <summary>
            /// This method counts one more hit for the record the lookup names and shows the count
            /// the CountWidgetService returns for it. From_Database shows the record's stored total.
            /// </summary>
            public void UpdateCount(int companyID, string licenseKey, LookupTypeEnum lookupType, int lookupID, CountTypeEnum countType)
            {
                // the service has no case for From_Database: the stored total is its Total
                if (countType == CountTypeEnum.From_Database)
                {
                    // set the value
                    countType = CountTypeEnum.Total;
                }

                // create the client (its endpoint is in the web.config)
                CountWidgetServiceClient client = new CountWidgetServiceClient();

                // evaluate the lookupType
                switch (lookupType)
                {
                    case LookupTypeEnum.CombinationID:

                        // a CombinationID is a Widget: count it and get its count
                        this.DisplayCount(client.GetWidgetCount(companyID, licenseKey, lookupID, countType, true));
                        break;
                }

                // close the client
                client.Close();
            }
            #endregion

        #endregion

        #region Properties

            #region Count
            /// <summary>
            /// This property gets or sets the Count shown (kept in view state).
            /// </summary>
            public int Count
            {
                get
                {
                    // initial value
                    int count = 0;

                    // if the value exists
                    if (this.ViewState["Count"] != null)
                    {
                        // set the return value
                        count = (int) this.ViewState["Count"];
                    }

                    // return value
                    return count;
                }
                set
                {
                    // store the value
                    this.ViewState["Count"] = value;
                }
            }
            #endregion

            #region NumberContainerCssClass
            /// <summary>
            /// This property gets or sets the CssClass of the number containers (kept in view state).
            /// </summary>
            public string NumberContainerCssClass
            {
                get
                {
                    // return value
                    return (string) this.ViewState["NumberContainerCssClass"];
                }
                set
                {
                    // store the value
                    this.ViewState["NumberContainerCssClass"] = value;
                }
            }
            #endregion

        #endregion

    }
    #endregion

}
