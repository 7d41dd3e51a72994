/*
 * Registration control. The click handler reads raw form fields and checks that name, password and
 * full name are present, that the two passwords match and that the user name is free. It then
 * inserts the account with a salted PBKDF2 hash and redirects home. The login control also calls
 * MaHoaMatKhau to check a password against its stored value, so both rely on the same salt and
 * hash layout.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Security.Cryptography;
namespace TalroDex.Control
{
    public partial class wucDangKy : System.Web.UI.UserControl
    {
        
        DataProvider dp = new DataProvider();
        #region load du lieu
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        #endregion
        protected void Button1_Click(object sender, EventArgs e)
        {
            // Fields come from Request.Form by input name, so a missing field is null; null passes
            // the != string.Empty check, and ?? "" turns it into an empty string for the insert.
            string username = Request.Form["txtusername"];
            string hoten = Request.Form["txthoten"];
            string pw = Request.Form["Password"];
            string pwm = Request.Form["pwordm"];
            string email = Request.Form["txtemail"];
            string diachi = Request.Form["txtdiachi"];
            string sdt = Request.Form["txtsdt"];
            if (username != string.Empty && pw != string.Empty && hoten != string.Empty)
            {
                // Checks run in order: required fields, matching passwords, then a free user name;
                // the first failure sets the message label and nothing is inserted.
                if (pw == pwm)
                {
                    
                    if(KiemTraTaiKhoan(username))
                    {
                        
                        string sql;
                        sql = "INSERT INTO TaiKhoan(UserName,[PassWord],HoTen,DiaChi,DienThoai,Email)"
                           + "VALUES(@UserName,@PassWord,@HoTen,@DiaChi,@DienThoai,@Email)";
                        SqlParameter[] param = new SqlParameter[]
                        {
                            new SqlParameter("@UserName", username ?? ""),
                            new SqlParameter("@PassWord", MaHoaMatKhau(pw ?? "", null)),
                            new SqlParameter("@HoTen", hoten ?? ""),
                            new SqlParameter("@DiaChi", diachi ?? ""),
                            new SqlParameter("@DienThoai", sdt ?? ""),
                            new SqlParameter("@Email", email ?? "")
                        };

                        // ExecuteNonQuery returns false only when the connection cannot open; SQL
                        // errors throw instead of reaching the failure message.
                        if (dp.ExecuteNonQuery(sql, param))
                        {
                            Response.Redirect("~/Default.aspx");//chuyen trang
                        }
                        else
                        {
                            txtthongbao.Text = "Đăng ký thất bại <br/> có thể bạn chưa điền đầy đủ thông tin bắt buộc của chúng tôi";
                        }
                    }
                    else
                    {
                        txtthongbao.Text = "Bạn đã đăng ký với tên tài khoản đã tồn tại <br/> hãy đăng ký lại nhé";
                    }
                }
                else
                {
                    txtthongbao.Text = "Bạn không thể đăng ký vì mật khẩu nhập lại không đúng";
                }
            }
            else
            {
                txtthongbao.Text = "Vui lòng nhập đầy đủ thông tin";
            }
        }
        /// <summary>
        /// Returns true when no row matches, meaning the name is free; a null table from a failed
        /// connection also counts as free.
        /// </summary>
        public bool KiemTraTaiKhoan(string username)
        {
            bool check = false;
            string sql = "select * from TaiKhoan where Username=@UserName";
            DataTable tbl = dp.ExecuteQuery(sql, new SqlParameter[] { new SqlParameter("@UserName", username ?? "") });
            if (tbl != null && tbl.Rows.Count > 0)
            {
                check = false; // ten tai khoan da ton tai
            }
            else
            {
                check = true; // ten tai khoan chua ton tai
            }
            return check;
        }
        // mat khau luu dang PBKDF2 (HMAC-SHA1, 10000 vong): 16 byte muoi roi 20 byte bam, ma base64 (48 ky tu)
        // daLuu = null: muoi moi (dang ky); daLuu = mat khau da luu: bam lai voi muoi cua no (dang nhap)
        public static string MaHoaMatKhau(string matKhau, string daLuu)
        {
            // The 36 bytes hold the salt at 0–15 and the hash at 16–35; with a new salt the whole
            // buffer is random, and its tail is then overwritten.
            byte[] luu = new byte[36];
            if (daLuu == null)
                new RNGCryptoServiceProvider().GetBytes(luu);
            else
                luu = Convert.FromBase64String(daLuu);
            // For a stored value, the decoded array replaces the buffer, so it must be valid
            // base64 of at least 36 bytes or the copies throw.
            byte[] muoi = new byte[16];
            Array.Copy(luu, muoi, 16);
            // The same password, salt and iteration count give the same 20 bytes, so re-encoding a
            // stored value reproduces it exactly when the password is right.
            Array.Copy(new Rfc2898DeriveBytes(matKhau, muoi, 10000).GetBytes(20), 0, luu, 16, 20);
            return Convert.ToBase64String(luu);
        }
    }
}
