namespace TalroDex.Admin {
    
    
    public partial class QuanLySP {
        
        /// <summary>
        /// ToolkitScriptManager1 control.
        /// </summary>
        protected global::AjaxControlToolkit.ToolkitScriptManager ToolkitScriptManager1;
        
        /// <summary>
        /// UpdatePanel1 control.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        
        /// <summary>
        /// LbAdd control.
        /// </summary>
        protected global::System.Web.UI.WebControls.LinkButton LbAdd;
        
        /// <summary>
        /// grvDanhSachSP control.
        /// </summary>
        protected global::System.Web.UI.WebControls.GridView grvDanhSachSP;
        
        /// <summary>
        /// HidHanhDong control.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField HidHanhDong;
        
        /// <summary>
        /// HidMaSanPham control.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField HidMaSanPham;
        
        /// <summary>
        /// btn_PU control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btn_PU;
        
        /// <summary>
        /// mdpeEdit control.
        /// </summary>
        protected global::AjaxControlToolkit.ModalPopupExtender mdpeEdit;
        
        /// <summary>
        /// PnlEdit control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel PnlEdit;
        
        /// <summary>
        /// PnlEdit_hand control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel PnlEdit_hand;
        
        /// <summary>
        /// UpdatePanel2 control.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        
        /// <summary>
        /// txtMaSP control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtMaSP;
        
        /// <summary>
        /// txtTenSP control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtTenSP;
        
        /// <summary>
        /// drdLoaiSP control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList drdLoaiSP;
        
        /// <summary>
        /// drdNgay control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList drdNgay;
        
        /// <summary>
        /// drdThang control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList drdThang;
        
        /// <summary>
        /// txtNam control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtNam;
        
        /// <summary>
        /// txtChiTietSP control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtChiTietSP;
        
        /// <summary>
        /// FulHinhAnh control.
        /// </summary>
        protected global::System.Web.UI.WebControls.FileUpload FulHinhAnh;
        
        /// <summary>
        /// txtGia control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtGia;
        
        /// <summary>
        /// UpdatePanel3 control.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel UpdatePanel3;
        
        /// <summary>
        /// LbtSave control.
        /// </summary>
        protected global::System.Web.UI.WebControls.LinkButton LbtSave;

        /// <summary>
        /// UpdatePanel4 control.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel UpdatePanel4;

        /// <summary>
        /// LbtUpdate control.
        /// </summary>
        protected global::System.Web.UI.WebControls.LinkButton LbtUpdate;

        /// <summary>
        /// lbtThoat control.
        /// </summary>
        protected global::System.Web.UI.WebControls.LinkButton lbtThoat;
    }
}
