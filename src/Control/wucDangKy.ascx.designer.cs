namespace TalroDex.Control {
    
    
    public partial class wucDangKy {
        
        /// <summary>
        /// txtthongbao control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label txtthongbao;
        
        /// <summary>
        /// Button1 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
