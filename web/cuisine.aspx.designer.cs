public partial class cuisine
{
    protected AspNetPager.AspNetPager AspNetPager1;
    protected System.Web.UI.WebControls.Repeater bin1;
}
