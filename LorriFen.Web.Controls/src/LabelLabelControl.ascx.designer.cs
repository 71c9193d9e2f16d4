namespace LorriFen.Web.Controls
{
    public partial class LabelLabelControl
    {
        protected global::System.Web.UI.WebControls.Panel LabelLabelMainPanel;
        protected global::System.Web.UI.WebControls.Label Label;
        protected global::System.Web.UI.WebControls.Label ValueLabel;
    }
}
