// The images the controls ask for with GetWebResourceUrl (blank placeholders).
using System.Web.UI;

[assembly: WebResource("LorriFen.Web.Controls.Resources.BlueArrowDown.png", "image/png")]
[assembly: WebResource("LorriFen.Web.Controls.Resources.BlueArrowUp.png", "image/png")]
[assembly: WebResource("LorriFen.Web.Controls.Resources.BrownArrowDown.png", "image/png")]
[assembly: WebResource("LorriFen.Web.Controls.Resources.BrownArrowUp.png", "image/png")]
[assembly: WebResource("LorriFen.Web.Controls.Resources.Calendar.png", "image/png")]
