/*
 * Lets a logged-in administrator view one row of the message table, chosen by the id query
 * parameter, and save a reply to it. Page_Load fills three read-only text boxes from the row and
 * keeps its id in idd. Because Page_Load runs on every request, including the postback from btn1,
 * btn1_Click can use idd to store the reply and set zip to 1. Database errors show as a JavaScript
 * alert.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Collections.Specialized; //用于NameValueCollection
using System.Threading; //用于线程
using AspNetPager;
using MyControl;

public partial class veniceadmin_show_mesg : System.Web.UI.Page
{
    /// <summary>
    /// Set by Page_Load from the row read; stays null when no row matches, so btn1_Click then
    /// matches an empty id.
    /// </summary>
    public string idd;
    protected System.Web.UI.WebControls.TextBox a1;
    protected System.Web.UI.WebControls.TextBox a2;
    protected System.Web.UI.WebControls.TextBox a3;
    protected FreeTextBoxControls.FreeTextBox FreeTextBox1;
    protected System.Web.UI.WebControls.Button btn1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["AdministratorsLoginUsers"] == null)
        {
            Response.Write("<script language='javascript'>alert('非法,IP被记录');location='../err.aspx'</script>");
            // Ends the response so a request without an administrator session never reaches the
            // query.
            Response.End();
        }
        // 因为后面要用到，所以在这里退行赋值
        string s1 = Request.QueryString["id"];
        int nid;
        // A missing or non-numeric id leaves nid at 0, so only an integer goes into the query.
        int.TryParse(s1, out nid);
        //try catch 可以截获错误并处理你所需要的操作
        string strsql = "select id,theme,name,contents,reply from message where id=" + nid + "";
        try
        {
            SqlDataReader sd1;//使用只读记录集
            sd1 = DataAccess.GetDataReader(strsql);
            while (sd1.Read())
            {
                idd = sd1["id"].ToString();
                a1.Text = sd1["theme"].ToString();
                a2.Text = sd1["name"].ToString();
                a3.Text = sd1["contents"].ToString();
                a1.Enabled = false;
                a2.Enabled = false;
                a3.Enabled = false;
            }
            sd1.Close();
            sd1.Dispose();
        }
        catch (Exception exp1)
        {
            Response.Write("<script language='javascript'>alert('错误，错误表现为" + HttpUtility.JavaScriptStringEncode(exp1.Message) + "')</script>");
        }
    }

    protected void btn1_Click(object sender, System.EventArgs e)
    {
        // Single quotes are doubled so the reply text and id stay inside their SQL string
        // literals.
        string sql = "update message set reply='" + FreeTextBox1.Text.Replace("'", "''") + "',zip=1 where id='" + (idd ?? "").Replace("'", "''") + "'";
        try
        {
            DataAccess.Execute(sql);

        }
        catch (Exception exp)
        {
            Response.Write("<script language='javascript'>alert('错误，错误表现为" + HttpUtility.JavaScriptStringEncode(exp.Message) + "')</script>");
            return;
        }
        Response.Write("<script language='javascript'>alert('回复成功!页面已锁定!请直接打开左边栏目 ');</script>");
        // Hiding the editor and disabling the button blocks a second reply from this page view.
        FreeTextBox1.Visible = false;
        btn1.Enabled = false;
    }
}
