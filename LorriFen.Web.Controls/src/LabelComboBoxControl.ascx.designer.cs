namespace LorriFen.Web.Controls
{
    public partial class LabelComboBoxControl
    {
        protected global::System.Web.UI.WebControls.Panel LabelComboBoxMainPanel;
        protected global::System.Web.UI.WebControls.Panel ControlsContainer;
        protected global::System.Web.UI.WebControls.Label Label;
        protected global::System.Web.UI.WebControls.DropDownList ComboBox;
    }
}
