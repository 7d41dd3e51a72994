/*
 * Login control. On click it looks up the account by user name and re-hashes the typed password
 * with the stored salt through wucDangKy.MaHoaMatKhau. On a match it stores the name in session
 * and redirects home; otherwise it shows an alert.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
namespace TalroDex.Control
{
    public partial class DangNhap : System.Web.UI.UserControl
    {
        DataProvider dp = new DataProvider();
        #region load du lieu
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        #endregion
        protected void btndangnhap_Click(object sender, EventArgs e)
        {
            string sql = "select * from TaiKhoan where UserName=@UserName";
            DataTable tbl = dp.ExecuteQuery(sql, new SqlParameter[] { new SqlParameter("@UserName", TextBox1.Text) });
            // Equal strings mean the password matches, because the stored salt is reused; a
            // missing user or a null table fails here before any hashing.
            if (tbl != null && tbl.Rows.Count > 0 && wucDangKy.MaHoaMatKhau(TextBox2.Text, tbl.Rows[0]["PassWord"] + "") == tbl.Rows[0]["PassWord"] + "")
            {
                Session["UserName"] = TextBox1.Text;
                Response.Redirect("~/Default.aspx");
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "redirectMe", "alert('Sai tên đăng nhập hoặc mật khẩu');", true);
            }
        }
    }
}
