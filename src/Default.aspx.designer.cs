namespace TalroDex {
    
    
    public partial class Default {
        
        /// <summary>
        /// ShowSanPham1 control.
        /// </summary>
        protected global::TalroDex.Control.ShowSanPham ShowSanPham1;
    }
}
