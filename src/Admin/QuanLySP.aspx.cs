/*
 * Admin product page. On first load it fills the product grid with non-deleted rows, the day and
 * month lists, and the category list. Row buttons store the product code in the HidMaSanPham
 * hidden field, which the later delete and update handlers read, and open a modal form filled from
 * the database. Save and update validate the image, build a day/month/year date text, write the
 * row and rebind the grid. Errors in the edit, delete, save and update handlers appear as browser
 * alerts.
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
namespace TalroDex.Admin
{
    public partial class QuanLySP : System.Web.UI.Page
    {
        DataProvider dt = new DataProvider();
        #region load du lieu
        protected void Page_Load(object sender, EventArgs e)
        {
            // Lists are filled only on the first request; view state keeps their items on
            // postbacks, so refilling them would duplicate the day and month entries.
            if (!IsPostBack)
            {
                LoadSanPham();
                LoadNgayThang();
                LoadLoaiSanPham();
            }
        }
        #endregion
        public void LoadSanPham()
        {
            string sql = "select * from SanPham Where isDelete=0";
            // Binds only when the connection can open; ExecuteQuery then reopens and closes it
            // itself.
            if (dt.MoKetNoi())
            {
                grvDanhSachSP.DataSource = dt.ExecuteQuery(sql, null);
                grvDanhSachSP.DataBind();
            }
        }
        public void LoadNgayThang()
        {
            // Item text and value are both the plain number, e.g. "7", which LoadFromCapNhat
            // relies on when it selects by value.
            for (int i = 1; i <= 31; i++)
                drdNgay.Items.Add(i.ToString());
            for (int i = 1; i <= 12; i++)
                drdThang.Items.Add(i.ToString());
        }
        public void LoadLoaiSanPham()
        {
            string sql = "Select * from TheLoai";
            // The list shows TenTheLoai and posts MaTheLoai, so SelectedValue is the category code
            // saved with the product.
            drdLoaiSP.DataSource = dt.ExecuteQuery(sql, null);
            drdLoaiSP.DataTextField = "TenTheLoai";
            drdLoaiSP.DataValueField = "MaTheLoai";
            drdLoaiSP.DataBind();
        }

        protected void LbEdit_Click(object sender, EventArgs e)
        {
            try
            {
                LinkButton lbEdit = (LinkButton)sender;
                // Finds the LbMaSanPham label in the clicked row; if the row has no such label the
                // result is null, and the catch shows the error.
                Label lbMaSP = (Label)lbEdit.Parent.FindControl("LbMaSanPham");
                // The code is kept in the hidden field because LbtUpdate_Click runs on a later
                // postback and needs it to target the row.
                HidMaSanPham.Value = lbMaSP.Text;
                mdpeEdit.Show();
                LoadFromCapNhat(HidMaSanPham.Value);
            }
            catch (Exception err)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "redirectMe", "alert('" + HttpUtility.JavaScriptStringEncode(err.ToString()) + "');", true);
            }
        }
        public void LuuThongTinSanPham()
        {
            try
            {
                if (!HinhAnhHopLe())
                    return;
                // The file keeps its client file name, so an upload whose name already exists
                // replaces that file under ~/Upload.
                string filename = Server.MapPath("~/Upload/" + FulHinhAnh.FileName);
                FulHinhAnh.SaveAs(filename);
                string Hinh = "Upload/" + FulHinhAnh.FileName;

                // The date is stored as d/m/yyyy text, e.g. day 5, month 3 and year 2020 give
                // "5/3/2020"; LoadFromCapNhat splits it back on '/'.
                string NgayDang = drdNgay.SelectedItem.ToString() + "/" + drdThang.SelectedItem.ToString() + "/" + txtNam.Text;
                string str = "INSERT INTO SanPham(TenSanPham,ChiTiet,Gia,MaTheLoai,HinhAnh,NgayDang)";
                str = str + " VALUES(@TenSanPham,@ChiTiet,@Gia,@MaTheLoai,@HinhAnh,@NgayDang)";
                SqlParameter[] param = new SqlParameter[]
                {
                    new SqlParameter("@TenSanPham", txtTenSP.Text),
                    new SqlParameter("@ChiTiet", txtChiTietSP.Text),
                    new SqlParameter("@Gia", txtGia.Text),
                    new SqlParameter("@MaTheLoai", drdLoaiSP.SelectedValue),
                    new SqlParameter("@HinhAnh", Hinh),
                    new SqlParameter("@NgayDang", NgayDang)
                };
                // int.Parse throws on an empty or non-numeric year, and the catch turns that into
                // an alert; a year above the current one or not positive stops before the insert.
                int nam = int.Parse(txtNam.Text);
                if (nam > DateTime.Now.Year || nam <= 0)
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "redirectMe", "alert('Năm không hợp lệ');", true);
                    return;
                }
                dt.ExecuteQuery(str, param);
                // Clearing the form and then rebinding shows the new row and leaves the form empty
                // for the next add.
                ResetFromCapNhat();
                LoadSanPham();
            }
            catch (Exception err)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "redirectMe", "alert('" + HttpUtility.JavaScriptStringEncode(err.ToString()) + "');", true);
            }
        }
        // chi luu vao Upload file anh; khong chon file thi hop le
        bool HinhAnhHopLe()
        {
            string duoi = System.IO.Path.GetExtension(FulHinhAnh.FileName).ToLower();
            // The extension is lowercased before the lookup, so "a.PNG" passes as ".png" while
            // "a.pdf" fails and raises the alert.
            if (!FulHinhAnh.HasFile || Array.IndexOf(new string[] { ".jpg", ".jpeg", ".png", ".gif", ".bmp" }, duoi) >= 0)
                return true;
            ScriptManager.RegisterStartupScript(this, this.GetType(), "redirectMe", "alert('Hình ảnh không hợp lệ');", true);
            return false;
        }
        public void ResetFromCapNhat()
        {
            txtMaSP.Text = "";
            txtTenSP.Text = "";
            txtChiTietSP.Text = "";
            txtGia.Text = "";
            drdLoaiSP.ClearSelection();
            drdNgay.ClearSelection();
            drdThang.ClearSelection();
            txtNam.Text = "";
        }
        void LoadFromCapNhat(string MaSanPham)
        {
            // The join fetches the category name, which is used to select the list item by text
            // rather than by code.
            string sql = "SELECT SanPham.MaSanPham, SanPham.TenSanPham, SanPham.ChiTiet, SanPham.Gia, TheLoai.TenTheLoai, SanPham.NgayDang";
            sql += " FROM  SanPham INNER JOIN";
            sql += " TheLoai ON SanPham.MaTheLoai = TheLoai.MaTheLoai";
            sql = sql + " WHERE (SanPham.MaSanPham = @MaSanPham)";

            DataTable dtTable = dt.ExecuteQuery(sql, new SqlParameter[] { new SqlParameter("@MaSanPham", MaSanPham ?? "") });
            if (dtTable.Rows.Count > 0)
            {
                // Concatenating with "" turns DBNull into an empty string instead of throwing.
                txtMaSP.Text = dtTable.Rows[0]["MaSanPham"] + "";
                txtMaSP.ReadOnly = true;
                txtTenSP.Text = dtTable.Rows[0]["TenSanPham"] + "";
                txtChiTietSP.Text = dtTable.Rows[0]["ChiTiet"] + "";
                // If no item has that text, FindByText returns null, the index is -1, and that
                // clears the selection.
                drdLoaiSP.SelectedIndex = drdLoaiSP.Items.IndexOf(drdLoaiSP.Items.FindByText(dtTable.Rows[0]["TenTheLoai"] + ""));
                txtGia.Text = dtTable.Rows[0]["Gia"] + "";
                string[] ngayDang = (dtTable.Rows[0]["NgayDang"] + "").Split('/');
                // Only dates with exactly three parts are loaded; day and month must match list
                // values like "5", because setting SelectedValue to an absent value such as "05"
                // throws.
                if (ngayDang.Length == 3)
                {
                    drdNgay.SelectedValue = ngayDang[0];
                    drdThang.SelectedValue = ngayDang[1];
                    txtNam.Text = ngayDang[2];
                }
            }
        }
        protected void LbDelete_Click(object sender, EventArgs e)
        {
            try
            {
                LinkButton lbD = (LinkButton)sender;
                Label lbMaSP = (Label)lbD.Parent.FindControl("LbMaSanPham");
                HidMaSanPham.Value = lbMaSP.Text;
                // Soft delete: the row stays, but isDelete=1 hides it from this grid and from the
                // storefront list, since both filter on isDelete=0.
                string sql = "Update SanPham set isDelete=1 Where MaSanPham=@MaSanPham";
                dt.ExecuteQuery(sql, new SqlParameter[] { new SqlParameter("@MaSanPham", HidMaSanPham.Value ?? "") });
                ScriptManager.RegisterStartupScript(this, this.GetType(), "redirectMe", "alert('Xóa Thành Công');", true);
                LoadSanPham();
            }
            catch (Exception err)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "redirectMe", "alert('" + HttpUtility.JavaScriptStringEncode(err.ToString()) + "');", true);
            }
        }
        protected void LbAdd_Click(object sender, EventArgs e)
        {
            mdpeEdit.Show();
            // The INSERT omits MaSanPham, so the code box is read-only and ignored when adding.
            txtMaSP.ReadOnly = true;
        }
        protected void LbtSave_Click(object sender, EventArgs e)
        {
            mdpeEdit.Hide();
            LuuThongTinSanPham();
        }

        #region UpdatePanel
        protected void lbtThoat_Click(object sender, EventArgs e)
        {
        }

        protected void btn_PU_Click(object sender, EventArgs e)
        {
        }
        #endregion
        protected void LbtUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                if (!HinhAnhHopLe())
                    return;
                string filename = Server.MapPath("~/Upload/" + FulHinhAnh.FileName);
                string Hinh = "Upload/" + FulHinhAnh.FileName;
                // Without a new file the current image path is read back, so the update keeps it;
                // a product code with no row makes Rows[0] throw, which the catch below reports.
                if (FulHinhAnh.HasFile)
                    FulHinhAnh.SaveAs(filename);
                else
                    Hinh = dt.ExecuteQuery("select HinhAnh from SanPham where MaSanPham=@MaSanPham", new SqlParameter[] { new SqlParameter("@MaSanPham", HidMaSanPham.Value ?? "") }).Rows[0]["HinhAnh"] + "";

                string NgayDang = drdNgay.SelectedItem.ToString() + "/" + drdThang.SelectedItem.ToString() + "/" + txtNam.Text;
                string str = "Update SanPham set TenSanPham=@TenSanPham,ChiTiet=@ChiTiet,Gia=@Gia,MaTheLoai=@MaTheLoai,HinhAnh=@HinhAnh,NgayDang=@NgayDang Where MaSanPham=@MaSanPham";
                SqlParameter[] param = new SqlParameter[]
                {
                    new SqlParameter("@TenSanPham", txtTenSP.Text),
                    new SqlParameter("@ChiTiet", txtChiTietSP.Text),
                    new SqlParameter("@Gia", txtGia.Text),
                    new SqlParameter("@MaTheLoai", drdLoaiSP.SelectedValue),
                    new SqlParameter("@HinhAnh", Hinh),
                    new SqlParameter("@NgayDang", NgayDang),
                    new SqlParameter("@MaSanPham", HidMaSanPham.Value ?? "")
                };
                // The WHERE clause uses the hidden field set by LbEdit_Click, so an update must
                // follow an edit on the same page.
                dt.ExecuteQuery(str, param);
                LoadSanPham();
            }
            catch (Exception err)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "redirectMe", "alert('" + HttpUtility.JavaScriptStringEncode(err.ToString()) + "');", true);
            }
        }
    }
}
