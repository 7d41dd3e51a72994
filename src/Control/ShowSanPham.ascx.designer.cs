namespace TalroDex.Control {
    
    
    public partial class ShowSanPham {
        
        /// <summary>
        /// DTLShowsp control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DataList DTLShowsp;
        
        /// <summary>
        /// PhanTrang control.
        /// </summary>
        protected global::SiteUtils.CollectionPager PhanTrang;
    }
}
