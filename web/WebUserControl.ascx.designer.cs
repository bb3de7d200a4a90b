public partial class Top_main
{
    protected System.Web.UI.WebControls.Repeater new1;
    protected System.Web.UI.WebControls.DropDownList link1;
}
