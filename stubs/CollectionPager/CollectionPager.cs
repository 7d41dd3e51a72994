// Stand-in for the CollectionPager package, which NuGet does not serve here:
// only the members that TalroDex's code calls. It pages DataSource with the
// framework's PagedDataSource, the page number taken from the query string ("Page"),
// and renders a link to each page.
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SiteUtils
{
    public class CollectionPager : System.Web.UI.Control
    {
        readonly PagedDataSource paged = new PagedDataSource { AllowPaging = true };

        public int PageSize { get { return paged.PageSize; } set { paged.PageSize = value; } }
        public object DataSource { get; set; }
        public System.Web.UI.Control BindToControl { get; set; }

        public PagedDataSource DataSourcePaged
        {
            get
            {
                paged.DataSource = (IEnumerable)DataSource;
                int page;
                int.TryParse(Context.Request.QueryString["Page"], out page);
                paged.CurrentPageIndex = System.Math.Max(0, System.Math.Min(page - 1, paged.PageCount - 1));
                return paged;
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            for (int i = 1; i <= paged.PageCount; i++)
            {
                if (i == paged.CurrentPageIndex + 1)
                    writer.Write("<b>" + i + "</b> ");
                else
                    writer.Write("<a href=\"?Page=" + i + "\">" + i + "</a> ");
            }
        }
    }
}
