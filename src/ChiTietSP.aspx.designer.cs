namespace TalroDex {
    
    
    public partial class ChiTietSP {
        
        /// <summary>
        /// WUCChiTietSP1 control.
        /// </summary>
        protected global::TalroDex.Control.WUCChiTietSP WUCChiTietSP1;
        
        /// <summary>
        /// WUCBinhLuan1 control.
        /// </summary>
        protected global::TalroDex.Control.WUCBinhLuan WUCBinhLuan1;
    }
}
