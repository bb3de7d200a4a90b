/*
 * On first load, binds new1 to every News id and name (newest first) and link1 from the link
 * table, writing any error message into the page. Choosing a link opens its value in a new window
 * and returns to default.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Top_main : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string sAllName = "select id,name from News order by date desc";
        string sLink = "select name,www from link";
        if (!IsPostBack)
        {
            try
            {
                new1.DataSource = DataAccess.GetDS(sAllName);
                new1.DataBind();
                BusinessLogic.BinderDS(sLink, link1);
            }
            catch (Exception ex)
            {
                Response.Write(ex.Message);
            }
        }
    }
    protected void link_SelectedIndexChanged(object sender, EventArgs e)
    {
        for (int i = 0; i < this.link1.Items.Count; i++)
        {
            if (this.link1.Items[i].Selected)
            {
                // SelectedItem gives the first selected value, which is escaped before being
                // placed inside the quoted JavaScript string.
                Response.Write("<script language='javascript'>window.open('" + HttpUtility.JavaScriptStringEncode(link1.SelectedItem.Value) + "');location='default.aspx'</script>");
            }
        }
    }
}
