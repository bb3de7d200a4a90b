public partial class Top_Left
{
    protected System.Web.UI.WebControls.Repeater new1;
}
