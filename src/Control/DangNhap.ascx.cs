using System;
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
        #region load du lieu
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        #endregion
        protected void btndangnhap_Click(object sender, EventArgs e)
        {

        }
    }
}
