namespace TalroDex {
    
    
    public partial class WebForm2 {
        
        /// <summary>
        /// wucDangKy1 control.
        /// </summary>
        protected global::TalroDex.Control.wucDangKy wucDangKy1;
    }
}
