/*
 * Binds query results to ASP.NET Repeater, GridView and DropDownList controls, getting the data
 * through DataAccess. The reader-based methods bind a live SqlDataReader and close it in finally,
 * so DataBind must consume all rows before the reader is released. The DataSet-based methods bind
 * data that is already filled and no longer tied to a connection.
 */
using System.Linq;
using System.Web;

/// <summary>
/// BusinessLogic 的摘要说明
/// </summary>
public class BusinessLogic
{
	public BusinessLogic()
	{
	}
    /// <summary>
    /// 数据库绑定 适用于单标绑定方法1
    /// </summary>
    public static void BinderConcent(string table, System.Web.UI.WebControls.Repeater r1)
    {
        // The table argument is spliced directly after FROM, so it must be text that forms a valid
        // FROM target on its own.
        string myst = "select * from " + table + "";
        System.Data.SqlClient.SqlDataReader mydr = DataAccess.GetDataReader(myst);
        try
        {
            r1.DataSource = mydr;
            r1.DataBind();
        }
        finally
        {
            // Closing the reader also closes its connection, because GetDataReader opens the
            // reader with CommandBehavior.CloseConnection.
            mydr.Close();
            mydr.Dispose();
        }
    }
    public static void themebind(string sql, System.Web.UI.WebControls.Repeater r1)
    {
        System.Data.SqlClient.SqlDataReader mydr = DataAccess.GetDataReader(sql);
        try
        {
            r1.DataSource = mydr;
            r1.DataBind();
        }
        finally
        {
            mydr.Close();
            mydr.Dispose();
        }
    }

    /// <summary>
    /// 数据库绑定 适用于单标绑定方法2
    /// </summary>
    public static void BinderConcent(string table, System.Web.UI.WebControls.GridView g1)
    {
        string myst = "select * from " + table + "";
        System.Data.SqlClient.SqlDataReader mydr = DataAccess.GetDataReader(myst);
        try
        {
            g1.DataSource = mydr;
            g1.DataBind();
        }
        finally
        {
            mydr.Close();
            mydr.Dispose();
        }
    }
    public static void BinderDs(string sql, System.Web.UI.WebControls.GridView g1)
    {
        System.Data.DataSet ds = DataAccess.GetDS(sql);
        g1.DataSource = ds;
        g1.DataBind();
    }

    public static void BinderDS(string sql, System.Web.UI.WebControls.DropDownList dl)
    {
        System.Data.DataSet ds = DataAccess.GetDS(sql);
        dl.DataSource = ds;
        // The first table in the DataSet must have columns named "name" and "www", which become
        // each item's display text and value; otherwise DataBind fails.
        dl.DataTextField = "name";
        dl.DataValueField = "www";
        dl.DataBind();
    }
}
