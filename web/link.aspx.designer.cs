public partial class link
{
    protected System.Web.UI.WebControls.TextBox m1;
    protected System.Web.UI.WebControls.TextBox m2;
    protected System.Web.UI.WebControls.TextBox m3;
    protected System.Web.UI.WebControls.Button b1;
}
