public partial class theme2
{
    protected AspNetPager.AspNetPager AspNetPager1;
    protected System.Web.UI.WebControls.Repeater bin1;
}
