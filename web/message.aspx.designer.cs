public partial class Message
{
    protected System.Web.UI.WebControls.DataList DataList1;
    protected AspNetPager.AspNetPager AspNetPager1;
    protected System.Web.UI.WebControls.TextBox w1;
    protected System.Web.UI.WebControls.TextBox w2;
    protected System.Web.UI.WebControls.TextBox w3;
    protected System.Web.UI.WebControls.RadioButtonList images;
    protected System.Web.UI.WebControls.Button save;
}
