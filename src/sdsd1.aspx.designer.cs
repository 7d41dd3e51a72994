namespace TalroDex {
    
    
    public partial class sdsd1 {
        
        /// <summary>
        /// ShowSanPham1 control.
        /// </summary>
        protected global::TalroDex.Control.ShowSanPham ShowSanPham1;
    }
}
