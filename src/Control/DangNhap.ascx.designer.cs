namespace TalroDex.Control {
    
    
    public partial class DangNhap {
        
        /// <summary>
        /// TextBox1 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox TextBox1;
        
        /// <summary>
        /// TextBox2 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox TextBox2;
        
        /// <summary>
        /// btndangnhap control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btndangnhap;
    }
}
