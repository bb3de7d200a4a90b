public partial class Rooms
{
    protected AspNetPager.AspNetPager AspNetPager1;
    protected System.Web.UI.WebControls.Repeater bin1;
}
