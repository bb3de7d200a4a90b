/*
 * On the first load, reads the News row chosen by the id query value and copies four of its
 * columns into the public fields a1 to a4.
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
public partial class ShowNews : System.Web.UI.Page
{
    public string a1;
    public string a2;
    public string a3;
    public string a4;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Leading and trailing !, $, @ and ^ are stripped from id, so "!12$" becomes "12"; a
        // missing id becomes an empty string.
        char[] trimChars = { '!', '$', '@', '^' };
        string Pid = Request.QueryString["id"] ?? "";
        string id = Pid.Trim(trimChars);
        string sql = "select * from News where id=@id";
        if (!Page.IsPostBack)
        {
            SqlConnection mycon = DataAccess.mycon();
            try
            {
                mycon.Open();
                SqlCommand com = new SqlCommand(sql, mycon);
                com.Parameters.AddWithValue("@id", id);
                // With CloseConnection, closing the reader also closes the connection; the finally
                // block closes it in case the reader was never opened.
                SqlDataReader rd = com.ExecuteReader(CommandBehavior.CloseConnection);
                while (rd.Read())
                {
                    // GetString needs text columns and throws on a null value, while columns 3 and
                    // 4 go through ToString, which yields an empty string for null. If several
                    // rows match the last one wins; with none the fields stay null.
                    a1 = rd.GetString(1);
                    a2 = rd.GetString(2);
                    a3 = rd[3].ToString();
                    a4 = rd[4].ToString();
                }
                rd.Close();
                rd.Dispose();
            }
            catch (Exception ex)
            {
                Response.Write("<script language='javascript'>alert('错误!错误表现为" + ex.Message + "')</script>");
            }
            finally
            {
                mycon.Close();
            }
        }
    }
}
