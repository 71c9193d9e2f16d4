#region using statements

using System.Web.UI.WebControls;

#endregion

namespace LorriFen.Web.Controls
{
    #region class TipControl
    /// <summary>
    /// This class shows a tip (its Text is set in the page markup)
    /// </summary>
    public class TipControl : WebBaseControl
    {
        #region Methods

            #region FrameworkInitialize()
            /// <summary>
            /// This method is used to initialize a new instance of the Control.
            /// </summary>
            protected override void FrameworkInitialize()
            {
                // The base must build the child controls before the lookups below can find them.
                base.FrameworkInitialize();

                // Look up all controls by their variable name
                this.TipControlMainPanel = this.FindControl("TipControlMainPanel") as Panel;
                this.TipLabel = this.FindControl("TipLabel") as Label;
            }
            #endregion

        #endregion

        #region Properties

            #region Text
            /// <summary>
            /// This property gets or sets the text of the tip
            /// </summary>
            public string Text
            {
                get { return this.TipLabel.Text; }
                set { this.TipLabel.Text = value; }
            }
            #endregion

            #region Controls
            protected Panel TipControlMainPanel;
            protected Label TipLabel;
            #endregion

        #endregion
    }
    #endregion
}
