/*
 * Home product grid control. On first load it reads all non-deleted products, shortens long names,
 * and passes the table to a CollectionPager that feeds nine items per page to the DataList.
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
namespace TalroDex.Control
{
    public partial class ShowSanPham : System.Web.UI.UserControl
    {
        DataProvider dp = new DataProvider();
        #region load du lieu
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadSP();
            }
        }
        #endregion
        public void LoadSP()
        {
            string sql = "Select MaSanPham,TenSanPham,Gia,HinhAnh From SanPham Where isDelete = 0";
            DataTable tbl = new DataTable();
            // A null result, returned when the connection cannot open, falls back to the empty
            // table, so the loop and binding still run.
            tbl = dp.ExecuteQuery(sql, null) ?? tbl;
            
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                string temp = tbl.Rows[i][1].ToString();
                // Column 1 is TenSanPham; e.g. a 60-character name becomes its first 25 characters
                // plus four dots, while names up to 50 characters stay whole.
                if (temp.Length > 50)
                    tbl.Rows[i][1] = temp.Substring(0, 25) + "....";
            }
            PhanTrang.PageSize = 9;
            PhanTrang.DataSource = tbl.DefaultView;
            PhanTrang.BindToControl = DTLShowsp;
            DTLShowsp.DataSource = PhanTrang.DataSourcePaged;
            DTLShowsp.DataBind();
        }
    }
}
