/*
 * Lists zp rows in a Repeater by page and sends a clicked button's CommandArgument to show_zp.aspx
 * as the name query value.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.Common;
public partial class Recruitment : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        AspNetPager1.RecordCount = DataAccess.ExecuteScaler("select count(*) from zp");
    }
    /// <summary>
    /// No exception handling here, so a failed query or binding propagates out of the PageChanged
    /// event.
    /// </summary>
    private void BinderRepeater() 
    {
        string fen = "select * from zp";
        int index = AspNetPager1.PageSize * (AspNetPager1.CurrentPageIndex - 1);
        int count = AspNetPager1.PageSize;
        DataSet ds = DataAccess.GetDS(fen, index, count, "zp");
        this.Repeater1.DataSource = ds.Tables["zp"];
        this.Repeater1.DataBind();
    }
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        BinderRepeater();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // The argument is URL-encoded so spaces and symbols survive in the query string;
        // show_zp.aspx decodes it on arrival.
        string data = Server.UrlEncode(((Button)sender).CommandArgument);
        Response.Redirect("show_zp.aspx?name=" + data); 
    }
}
