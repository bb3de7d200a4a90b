/*
 * Lists news items page by page, selecting only id, name and date with the newest date first; the
 * count on each load feeds AspNetPager1, and binderGrid binds the chosen page when PageChanged
 * fires.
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
public partial class News : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        AspNetPager1.RecordCount = DataAccess.ExecuteScaler("select count(*) from News");
    }
    private void binderGrid() 
    {
        try
        {
            string fen = "select id,name,date from News order by date desc";
            // The offset skips the earlier pages: PageSize 15 on page 2 gives 15 * (2 - 1) = 15.
            int index = AspNetPager1.PageSize * (AspNetPager1.CurrentPageIndex - 1);
            int count = AspNetPager1.PageSize;
            DataSet ds = DataAccess.GetDS(fen, index, count, "News");
            this.bin1.DataSource = ds.Tables["News"];
            this.bin1.DataBind();
        }
        catch (Exception ex)
        {
            Response.Write("<script language='javascript'>alert('错误！错误表现为" + ex.Message + "')</script>");
        }
    }
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
        binderGrid();
    }
}
