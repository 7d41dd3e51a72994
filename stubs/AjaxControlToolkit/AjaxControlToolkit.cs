// Stand-in for the AjaxControlToolkit package, which NuGet does not serve here:
// only the members that TalroDex's code calls or its markup sets.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    // Stands in for the toolkit's script manager: a plain ScriptManager.
    public class ToolkitScriptManager : ScriptManager
    {
    }

    // Stands in for the toolkit's modal popup: the panel named by PopupControlID
    // is shown on the page rendered after Show() and hidden otherwise.
    public class ModalPopupExtender : System.Web.UI.Control
    {
        bool shown;
        public string TargetControlID { get; set; }
        public string PopupControlID { get; set; }

        public void Show() { shown = true; }
        public void Hide() { shown = false; }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            ((WebControl)NamingContainer.FindControl(PopupControlID)).Style["display"] = shown ? "block" : "none";
        }
    }
}
