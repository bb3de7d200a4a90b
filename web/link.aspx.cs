/*
 * Inserts a link submission from m1, m2 and m3 into the link table when b1 is clicked, with audit
 * fixed at 2, and confirms with an alert.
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
public partial class link : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void bindm()
    {
        SqlConnection mycon = DataAccess.mycon();
        try
        {
            mycon.Open();
            SqlCommand com = new SqlCommand("insert into link (name,www,photo,audit) values (@m1,@m2,@m3,@m4)", mycon);
            com.Parameters.Add("@m1", SqlDbType.VarChar, 50).Value = m1.Text;
            com.Parameters.Add("@m2", SqlDbType.VarChar, 50).Value = m2.Text;
            com.Parameters.Add("@m3", SqlDbType.VarChar, 50).Value = m3.Text;
            // The string "2" is given to an Int parameter, so every new row gets audit 2 whatever
            // the user typed.
            com.Parameters.Add("@m4", SqlDbType.Int).Value = "2";
            com.ExecuteNonQuery();
            Response.Write("<script language='javascript'>alert('提交成功，请等待审核')</script>");
            // The boxes are cleared only after a successful insert, so after a SqlException the
            // typed values remain.
            m1.Text = "";
            m2.Text = "";
            m3.Text = "";
        }
        catch (SqlException ex)
        {
            // Only SqlException is caught here; the finally block still closes the connection when
            // any other exception escapes.
            Response.Write(ex.Message);
        }
        finally
        {
            mycon.Close();
        }


    }
    protected void b1_Click(object sender, EventArgs e)
    {
        bindm();
    }
}
