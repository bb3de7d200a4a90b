public partial class News
{
    protected AspNetPager.AspNetPager AspNetPager1;
    protected System.Web.UI.WebControls.Repeater bin1;
}
