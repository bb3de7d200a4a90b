/*
 * Handles an application upload. Page_Load requires a name query value and shows it in t1.
 * B1_Click accepts only a .doc file and rejects names already recorded in the doc table. It then
 * saves the file under the file folder and records the name, contact fields, file name, path and
 * time.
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
public partial class show_zp : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["name"] != null)
        {
            string name=Server.UrlDecode(Request.QueryString["name"]);
            t1.Text=name;
        }
        else
        {
            // Without a name, the page shows an alert and then closes its window through
            // window.close.
            Response.Write("<script language='javascript'>alert('必须从申请页打开!');window.close();</script>");
        }
    }
    protected void B1_Click(object sender, EventArgs e)
    {
        string fileAdd = Server.MapPath("./file/"); //上传的文件路径
        if (loup.HasFile)
        {
            // Lowercasing the name first lets .DOC and .Doc match too; any other extension, .docx
            // included, falls through to the type alert.
            string FileExt = System.IO.Path.GetExtension(loup.FileName.ToLower());
            if (FileExt == ".doc")
            {
                try
                {
                    string fileName = System.IO.Path.GetFileName(loup.FileName);
                    // GetFileName drops any directory part of the client's name, and the full-path
                    // check then rejects a result that would not sit inside the upload folder,
                    // reusing the wrong-type alert and returning.
                    string savePath = System.IO.Path.GetFullPath(System.IO.Path.Combine(fileAdd, fileName));
                    if (fileName.Length == 0 || !savePath.StartsWith(System.IO.Path.GetFullPath(fileAdd), StringComparison.OrdinalIgnoreCase))
                    {
                        Response.Write("<script language='javascript'>alert('上传文件类型不是doc格式!');</script>");
                        return;
                    }
                    // A positive result for this name blocks the upload; single quotes are doubled
                    // so a name like a'b.doc stays one string literal.
                    int n = DataAccess.ExecuteScaler("select * from doc where doc='" + fileName.Trim().Replace("'", "''") + "'");
                    if (n > 0)
                    {
                        Response.Write("<script language='javascript'>alert('文件有重名,请更换上传达文件名!');window.close();</script>");
                    }
                    else 
                    {
                        // The file is written before the row is inserted, so if the insert throws,
                        // the file stays on disk and the catch shows the error alert.
                        loup.SaveAs(savePath);
                        using (SqlConnection mycon = DataAccess.mycon())
                        {
                            mycon.Open();
                            SqlCommand com = new SqlCommand("insert into doc (title,name,tel,doc,link,date) values (@title,@name,@tel,@doc,@link,@date)", mycon);
                            com.Parameters.AddWithValue("@title", t1.Text.Trim());
                            com.Parameters.AddWithValue("@name", t2.Text.Trim());
                            com.Parameters.AddWithValue("@tel", t3.Text.Trim());
                            com.Parameters.AddWithValue("@doc", fileName);
                            // link stores the server's physical folder path joined to the file
                            // name.
                            com.Parameters.AddWithValue("@link", fileAdd + "" + fileName);
                            com.Parameters.AddWithValue("@date", DateTime.Now.ToString());
                            com.ExecuteNonQuery();
                        }
                        Response.Write("<script language='javascript'>alert('上传成功, 请耐心等待!');window.close();</script>");
                    }
                }
                catch (Exception ex)
                {
                    Response.Write("<script language='javascript'>alert('错误，错误表现为" + ex.Message + "')</script>");
                }
            }
            else
            {
                Response.Write("<script language='javascript'>alert('上传文件类型不是doc格式!');</script>");
            }
        }
       else
        {
            Response.Write("<script language='javascript'>alert('没有文件选中!')</script>");
        }
    }
}
