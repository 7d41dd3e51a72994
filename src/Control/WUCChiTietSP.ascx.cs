/*
 * Product detail control. On first load it parses the id query value and binds that product, with
 * its category name, to one DataList. It then looks up the product's category and binds every
 * product of that category to a second list.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
namespace TalroDex.Control
{
    public partial class WUCChiTietSP : System.Web.UI.UserControl
    {
         #region khai bao bien
        DataProvider dt = new DataProvider();
       #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadChiTiet();
            }
        }
        public void LoadChiTiet()
        {
            #region phan chi tiet sp
            int ms;
            // Failed parsing leaves ms at 0, so unless a product has that code the detail list
            // binds an empty table and the related list is skipped.
            int.TryParse(Request.QueryString["id"], out ms);
            string sql = "SELECT MaSanPham, TenSanPham, ChiTiet, Gia,SanPham.MaTheLoai,TheLoai.TenTheLoai, HinhAnh, NgayDang FROM  SanPham,TheLoai WHERE SanPham.MaTheLoai=TheLoai.MaTheLoai AND (MaSanPham = '" + ms + "')";

            if (dt.MoKetNoi())
            {
                DTLChiTiet.DataSource = dt.ExecuteQuery(sql, null);
                DTLChiTiet.DataBind();
            }

            #endregion
            #region load sanpham lien quan
            string sp = "Select * from SanPham Where MaSanPham='" + ms + "'";
            DataTable tblSP = dt.ExecuteQuery(sp, null);

            #endregion
            // phan san pham lien quan
            if(tblSP != null && tblSP.Rows.Count>0)
                {
                  // The related list includes the shown product itself, because the query filters
                  // only by category.
                  int maLoai=int.Parse(tblSP.Rows[0]["MaTheLoai"].ToString());
                  string spLienQuan = "Select * from SanPham Where MaTheLoai='" + maLoai + "'";
                  DTLShowsp.DataSource = dt.ExecuteQuery(spLienQuan, null);
                  DTLShowsp.DataBind();
                }
        }
    }
}
