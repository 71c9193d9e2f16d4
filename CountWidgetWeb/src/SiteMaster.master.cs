using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LorriFen.Core.UltimateHelper;

namespace CountWidgetWeb
{
    #region class SiteMaster : System.Web.UI.MasterPage
    /// <summary>
    /// This class is the code behind class for the SiteMaster Web Page.
    /// </summary>
    public class SiteMaster : MasterPage
    {
        
        #region Protected Variables

        /// <summary>
        /// Each field binds to the markup control whose ID matches its name, so renaming one
        /// without also changing that control ID leaves it null at run time.
        /// </summary>
        protected ContentPlaceHolder HeadArea;
        protected System.Web.UI.HtmlControls.HtmlForm MasterForm;
        /// <summary>
        /// GetScriptManager returns this as a plain ScriptManager, so callers see only the base
        /// type.
        /// </summary>
        protected AjaxControlToolkit.ToolkitScriptManager AjaxScriptManager;
        protected UpdatePanel MainUpdate;
        protected System.Web.UI.WebControls.Image Logo;
        /// <summary>
        /// Inside this class the simple name LorriFen means this field, not the LorriFen namespace.
        /// </summary>
        protected System.Web.UI.WebControls.Image LorriFen;
        protected ContentPlaceHolder MainContentArea;
        protected ContentPlaceHolder RightColumnContent;
        
        #endregion
    

        #region Events

            #region Page_Load(object sender, EventArgs e)
            /// <summary>
            /// This event fires when the Page loads.
            /// </summary>
            protected void Page_Load(object sender, EventArgs e)
            {
               
            }
            #endregion
    
        #endregion

        #region Methods

            #region GetMainUpdate()
            /// <summary>
            /// This method returns the MainUpdate
            /// </summary>
            internal UpdatePanel GetMainUpdate()
            {
                // Return value
                return MainUpdate;
            }
            #endregion

            #region GetScriptManager()
            /// <summary>
            /// This method returns the ScriptManager
            /// </summary>
            internal ScriptManager GetScriptManager()
            {
                // Return value
                return AjaxScriptManager;
            }
            #endregion

        #endregion
    }
    #endregion
 
}
