/*
 * Comment list control: on first load it reads the id query value, selects each comment's text
 * with the author's name and id, and binds them to a DataList.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
namespace TalroDex.Control
{
    public partial class WUCBinhLuan : System.Web.UI.UserControl
    {
        #region khai bao bien
        DataProvider dt = new DataProvider();
        #endregion
        public void LoadBinhLuan()
        {
            int id;
            // A missing or non-numeric id leaves 0, so the query matches product 0; only the
            // parsed integer is embedded in the SQL text.
            int.TryParse(Request.QueryString["id"], out id);
            string sql = "SELECT BinhLuan.NoiDung, TaiKhoan.UserName,TaiKhoan.UserID";
            sql += " FROM BinhLuan INNER JOIN";
            sql += " TaiKhoan ON BinhLuan.UserID = TaiKhoan.UserID";
            sql = sql + " WHERE (BinhLuan.MaSanPham = '" + id + "')";

            DTLBinhLuan.DataSource = dt.ExecuteQuery(sql, null);
            DTLBinhLuan.DataBind();
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadBinhLuan();
            }
        }
    }
}
