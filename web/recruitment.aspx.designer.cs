public partial class Recruitment
{
    protected System.Web.UI.WebControls.Repeater Repeater1;
    protected AspNetPager.AspNetPager AspNetPager1;
}
