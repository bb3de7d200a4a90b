/*
 * Admin login page. go_Click applies three checks in order: the caller's address against the IP
 * table, then the sn text through Sn1.CheckSN, then name and password through Getadmin; it stores
 * the name in Session only when all pass. Sn1.Create runs on the first GET only, so the login
 * postback does not call it again before CheckSN.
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
public partial class jzadmin_login : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Sn1.Create();
        }
    }
    protected bool CheckIP() 
    {
        string ip = Request.UserHostAddress;
        // The caller counts as allowed only when ExecuteScaler returns a value above zero for the
        // IP-table query with this address.
        int ss = DataAccess.ExecuteScaler("select * from IP where usersnameIP='" + ip + "'");
        if (ss > 0)
        {
            return true;
        }
        else 
        {
            return false;
        }
    }
    protected bool Getadmin(string name,string password) 
    {
        using (SqlConnection mycon=DataAccess.mycon())
        {
            mycon.Open();
            SqlCommand mycom=new SqlCommand("select count(*) from vAdministratorsUsers where mid=@a1 and midpwd=@a2",mycon);
            mycom.Parameters.Add("@a1",SqlDbType.VarChar,30).Value=name;
            // The password goes through DataAccess.GetMD5, so midpwd is compared with that derived
            // value, not the typed text.
            mycom.Parameters.Add("@a2", SqlDbType.VarChar, 50).Value=DataAccess.GetMD5(password);
            int i=(int)mycom.ExecuteScalar();
            // Exactly one matching row is required; zero rows, or duplicate rows for the same name
            // and password, both fail the login.
            if (i == 1) 
            {
                return true;
            }
            else 
            {
               return false;
            }
        }
    }
    protected void go_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (CheckIP()) 
            {
                if (Sn1.CheckSN(sn.Text))
                {
                    if (Getadmin(k1.Text.Trim(), k2.Text.Trim()))
                    {
                        // The session keeps the untrimmed k1 text, while Getadmin checked the
                        // trimmed value.
                        Session["AdministratorsLoginUsers"] = k1.Text;
                        Response.Write("<script language='javascript'>alert('欢迎后台管理员" + Session["AdministratorsLoginUsers"].ToString() + "进入');location='veniceadmin/jz_main.aspx'</script>");
                    }
                    else
                    {
                        Response.Write("<script language='javascript'>alert('登录失败,当尝次五次失败后,IP将被锁定')</script>");
                    }
                }
                else
                {
                    Response.Write("<script language='javascript'>alert('验证码不正确,请重新输入!')</script>");
                }
            }
            else 
            {
                Response.Write("<script language='javascript'>alert('我司后台访问已作网络限制处理!只有我司管理员IP有权访问,如需访问，请联系程序设计者:陈志远!');location='login.aspx'</script>");
            }
        }
        catch
        {
            // Any exception from the three checks, including a database failure, ends in this same
            // generic alert.
            Response.Write("<script language='javascript'>alert('系统错误')</script>");
        } 
    }
}
