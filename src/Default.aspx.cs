/*
 * Home page hosting the product list control; constructing its DataProvider field reads the DB
 * connection string, though the empty load handler never uses it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
namespace TalroDex
{
    public partial class Default : System.Web.UI.Page
    {
        DataProvider dp = new DataProvider();
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
