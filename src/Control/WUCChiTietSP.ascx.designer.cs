namespace TalroDex.Control {
    
    
    public partial class WUCChiTietSP {
        
        /// <summary>
        /// ToolkitScriptManager1 control.
        /// </summary>
        protected global::AjaxControlToolkit.ToolkitScriptManager ToolkitScriptManager1;
        
        /// <summary>
        /// UpdatePanel1 control.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        
        /// <summary>
        /// DTLChiTiet control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DataList DTLChiTiet;
        
        /// <summary>
        /// DTLShowsp control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DataList DTLShowsp;
    }
}
