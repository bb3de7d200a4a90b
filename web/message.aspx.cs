/*
 * Guest book page. Page_Load fills the images list with icon choices on first load and counts rows
 * with zip=1 for the pager; binddataset shows one page of those rows, newest date first, when the
 * pager changes page. save_Click inserts a new row with zip=0, so it stays out of both the count
 * and the list until zip becomes 1.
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
public partial class Message : System.Web.UI.Page
{
    protected string theme;
    protected string name;
    protected string img;
    protected string content;
    protected string content_w;
    protected string ip;
    protected string date;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // i runs from 3 to 28, so 26 items are added, each pointing at qq/<i>.gif.
            for (int i = 3; i < 29; i++)
            {
                ListItem item = new ListItem();
                item.Text = "<img src=qq/" + i + ".gif>";
                item.Value = "qq/" + i + ".gif";
                images.Items.Add(item);
                // Item 0 ends up selected as the default icon, so images.SelectedItem in
                // save_Click has a value as long as the list is not empty.
                images.Items[0].Selected = true;
            }
        }
        AspNetPager1.RecordCount = DataAccess.ExecuteScaler("SELECT count(*) from message where zip=1");
    }
    protected void binddataset()
    {
        string fen = "select * from message where zip=1 order by date desc";
        int index = AspNetPager1.PageSize * (AspNetPager1.CurrentPageIndex - 1);
        int count = AspNetPager1.PageSize;
        DataSet ds = DataAccess.GetDS(fen, index, count, "message");
        this.DataList1.DataSource = ds.Tables["message"];
        this.DataList1.DataBind();
    }
    protected void save_Click(object sender, EventArgs e)
    {
        string t1 = w1.Text.Trim();
        string t2 = w2.Text.Trim();
        string t3 = w3.Text.Trim();
        string img = images.SelectedItem.Value;
        // The date is the server time formatted by the current culture, so its stored text depends
        // on the host's settings.
        string date = Convert.ToString(DateTime.Now);
        string ip = Request.UserHostAddress;
        try
        {
            using (SqlConnection mycon = DataAccess.mycon())
            {
                mycon.Open();
                // zip is written as 0 in the SQL itself; only the texts, icon path, date and
                // address come from parameters.
                SqlCommand com = new SqlCommand("insert into message (theme,name,contents,img,date,ip,zip) values (@theme,@name,@contents,@img,@date,@ip,0)", mycon);
                com.Parameters.AddWithValue("@theme", t1);
                com.Parameters.AddWithValue("@name", t2);
                com.Parameters.AddWithValue("@contents", t3);
                com.Parameters.AddWithValue("@img", img);
                com.Parameters.AddWithValue("@date", date);
                com.Parameters.AddWithValue("@ip", ip);
                com.ExecuteNonQuery();
            }
            Response.Write("<script language='javascript'>alert('发表成功,请等待审核!');location='message.aspx'</script>");
        }
        catch (Exception ex)
        {
            Response.Write("<script language='javascript'>alert('错误!错误表现为" + ex.Message + "')</script>");
        }

    }
    protected void AspNetPager1_PageChanged(object sender, EventArgs e)
    {
         binddataset();
    }
}
