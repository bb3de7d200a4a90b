/*
 * Page load blocks visitors lacking the administrator session key, sending back an
 * alert-and-redirect script.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class jzadmin_jz_main : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        if (Session["AdministratorsLoginUsers"] == null)
        {
            Response.Write("<script language='javascript'>alert('非法,IP被记录');location='../err.aspx'</script>");
            // Ending the response here keeps the rest of the admin page from rendering after the
            // redirect script.
            Response.End();
        }
    }

}
