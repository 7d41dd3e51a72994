namespace TalroDex.Control {
    
    
    public partial class WUCBinhLuan {
        
        /// <summary>
        /// ScriptManager1 control.
        /// </summary>
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        
        /// <summary>
        /// UpdatePanel1 control.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        
        /// <summary>
        /// DTLBinhLuan control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DataList DTLBinhLuan;
        
        /// <summary>
        /// TextBox1 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox TextBox1;
    }
}
