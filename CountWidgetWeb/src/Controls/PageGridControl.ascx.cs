/*
 * Shows a list of Page objects in a grid: the hosting code passes the list to DisplayPages, which
 * binds it, and loading the control does no work of its own.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Security.Principal;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Data.SqlClient;

using CountWidgetWeb;
using CountWidgetWeb.Code.Base;
using LorriFen.Core.UltimateHelper;
using ObjectLibrary.BusinessObjects;
using ObjectLibrary.Enumerations;
using Page = ObjectLibrary.BusinessObjects.Page;


namespace CountWidgetWeb.Controls
{
    #region class PageGridControl : UserControl
    /// <summary>
    /// This class represents a PageGridControl
    /// </summary>
    public class PageGridControl : UserControl
    {
        #region Controls
        protected Panel PagesGridPanel;
        /// <summary>
        /// Grid that receives its rows only through DisplayPages.
        /// </summary>
        protected GridView PagesGrid;
        #endregion

        #region Methods
            
            #region Page_Load()
            /// <summary>
            /// Does nothing, so the grid shows no rows from this control until DisplayPages is
            /// called.
            /// </summary>
            protected void Page_Load(object sender, EventArgs e)
            {

            }
            #endregion
        
            #region DisplayPages(List<Page> pages)
            /// <summary>
            /// This method display the pages in the PagesGrid
            /// </summary>
            public void DisplayPages(List<Page> pages)
            {
                // Make sure the collection exists
                if (ListHelper.HasOneOrMoreItems(pages))
                {
                    // Set the DataSource and DataBind the grid
                    this.PagesGrid.DataSource = pages;
                    // Binding runs only when the list has at least one item; a null or empty list
                    // skips it, so the grid is not rebound or cleared.
                    this.PagesGrid.DataBind();
                }
            }
            #endregion
        #endregion
    }
    #endregion
}
