/*
 * Pages through the rows of the theme table. On every load the pager's record count comes from a
 * row count of the table, and each page change binds that page's rows to the grid through
 * binderGrid.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.Sql;
using System.Data.SqlClient;


public partial class Culture : System.Web.UI.Page
{ 
    protected void Page_Load(object sender, EventArgs e)
    {
        this.AspNetPager1.RecordCount = DataAccess.ExecuteScaler("select count(*) from theme");
    }
    #region 数据绑定
    private void binderGrid()
    {
        try
        {
            string sql = "select * from theme";
            // This is the number of rows to skip: with PageSize 10 on page 3, index is 20 and rows
            // 21 to 30 are fetched.
            int index = AspNetPager1.PageSize * (AspNetPager1.CurrentPageIndex - 1);
            int count = AspNetPager1.PageSize;
            DataSet ds = DataAccess.GetDS(sql, index, count, "theme");
            bin1.DataSource = ds.Tables["theme"];
            bin1.DataBind();
        }
        catch (Exception e)
        {
            // Any failure is shown to the user as a browser alert carrying the exception message.
            Response.Write("<script language='javascript'>alert('错误！错误表现为" + e.Message + "')</script>");
        }
    }
    #endregion
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)//内置分页事件
    {

        binderGrid();
    }
}
