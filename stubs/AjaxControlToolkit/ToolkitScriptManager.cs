// Stand-in for AjaxControlToolkit (not served by NuGet here): only the members that CountWidgetWeb and LorriFen.Web.Controls
// use, rendering plain HTML instead of the toolkit's client scripts.
using System.Web.UI;

namespace AjaxControlToolkit
{

    #region class ToolkitScriptManager
    /// <summary>
    /// This class is the toolkit's script manager: the ScriptManager itself
    /// </summary>
    public class ToolkitScriptManager : ScriptManager
    {
    }
    #endregion

}
