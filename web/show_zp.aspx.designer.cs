public partial class show_zp
{
    protected System.Web.UI.WebControls.TextBox t1;
    protected System.Web.UI.WebControls.TextBox t2;
    protected System.Web.UI.WebControls.TextBox t3;
    protected System.Web.UI.WebControls.FileUpload loup;
    protected System.Web.UI.WebControls.Button B1;
}
