/*
 * Saves a form submission through DataAccess.ExecuteInfo when Button1 is clicked, then reports
 * success or the exception message in a browser alert.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.Common;
public partial class Info : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        try
        {
            // Only T1 is trimmed; T6 contributes its selected item's text, and the submission time
            // is sent as DateTime.Now formatted by the server's current culture.
            DataAccess.ExecuteInfo(T1.Text.Trim(),T2.Text,T3.Text,T4.Text,T5.Text,T6.SelectedItem.Text,T7.Text,T8.Text,DateTime.Now.ToString());
            // Setting location after the alert loads Info.aspx anew.
            Response.Write("<script language='javascript'>alert('预定申请成功!我们会及时与你联系!');location='Info.aspx'</script>");
        }
        catch (Exception ex)
        {
            Response.Write("<script language='javascript'>alert('错误!错误表现为" + ex.Message + "')</script>");
        }
    }
}
