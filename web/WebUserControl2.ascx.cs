/*
 * On first load, binds new1 to the fifteen most recent News rows (id and name), writing any
 * exception message into the response instead.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Top_Left : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string sNew = "select top 15 id,name from News order by date desc";
        // Skipped on postback, where view state keeps the bound list.
        if (!IsPostBack)
        {
            try
            {
                new1.DataSource = DataAccess.GetDS(sNew);
                new1.DataBind();
            }
            catch (Exception ex)
            {
                Response.Write(ex.Message);
            }
        }
    }
}
