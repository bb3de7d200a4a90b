public partial class jzadmin_login
{
    protected System.Web.UI.WebControls.TextBox k1;
    protected System.Web.UI.WebControls.TextBox k2;
    protected System.Web.UI.WebControls.TextBox sn;
    protected MyControl.SN Sn1;
    protected System.Web.UI.WebControls.ImageButton go;
}
