public partial class theme1
{
    protected AspNetPager.AspNetPager AspNetPager1;
    protected System.Web.UI.WebControls.Repeater bin1;
}
