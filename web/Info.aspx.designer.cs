public partial class Info
{
    protected System.Web.UI.WebControls.TextBox T1;
    protected System.Web.UI.WebControls.TextBox T2;
    protected System.Web.UI.WebControls.TextBox T3;
    protected System.Web.UI.WebControls.TextBox T4;
    protected System.Web.UI.WebControls.TextBox T5;
    protected System.Web.UI.WebControls.DropDownList T6;
    protected System.Web.UI.WebControls.TextBox T7;
    protected System.Web.UI.WebControls.TextBox T8;
    protected System.Web.UI.WebControls.Button Button1;
}
