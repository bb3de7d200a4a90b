using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;

/// <summary>
/// DataAccess 的摘要说明
/// </summary>
public class DataAccess
{
	public DataAccess()
	{
	}
    public static SqlConnection mycon()
    {
        string tt = System.Configuration.ConfigurationManager.AppSettings["cyroria"];
      SqlConnection mycon=new SqlConnection(tt);
      return mycon;
    }
    public static void Execute(string mysql)
    {
        using (SqlConnection mycon = DataAccess.mycon())
        {
            mycon.Open();
            SqlCommand mycom = mycon.CreateCommand();
            mycom.CommandText = mysql;
            mycom.ExecuteNonQuery();
        }
    }

    public static int ExecuteScaler(string Sqlstring)
    {
        SqlConnection mycon = DataAccess.mycon();
        try
        {
            mycon.Open();
            SqlCommand myCommand = mycon.CreateCommand();
            myCommand.CommandText = Sqlstring;
            int i = (int)myCommand.ExecuteScalar();
            return i;
        }
        catch (Exception)
        {
            return -99;
        }
        finally
        {
            mycon.Close();
        }
    }

    public static void ExecuteInfo(string name, string countn, string nameID, string ontime,string outtime, string home, string count, string tel,string data)
    {
        string mysql = "insert into Info (name,countn,nameID,ontime,outtime,home,count,tel,data) values (@name,@countn,@nameID,@ontime,@outtime,@home,@count,@tel,@data)";
        using (SqlConnection mycon = DataAccess.mycon())
        {
            mycon.Open();
            SqlCommand mycom = mycon.CreateCommand();
            mycom.CommandText = mysql;
            mycom.Parameters.AddWithValue("@name", name ?? string.Empty);
            mycom.Parameters.AddWithValue("@countn", countn ?? string.Empty);
            mycom.Parameters.AddWithValue("@nameID", nameID ?? string.Empty);
            mycom.Parameters.AddWithValue("@ontime", ontime ?? string.Empty);
            mycom.Parameters.AddWithValue("@outtime", outtime ?? string.Empty);
            mycom.Parameters.AddWithValue("@home", home ?? string.Empty);
            mycom.Parameters.AddWithValue("@count", count ?? string.Empty);
            mycom.Parameters.AddWithValue("@tel", tel ?? string.Empty);
            mycom.Parameters.AddWithValue("@data", data ?? string.Empty);
            mycom.ExecuteNonQuery();
        }
    }

    public static System.Data.DataSet GetDS(string DSsql)
    {
        using (System.Data.SqlClient.SqlConnection mycon = DataAccess.mycon())
        {
            System.Data.SqlClient.SqlCommand mycom = mycon.CreateCommand();
            mycom.CommandText = DSsql;
            System.Data.SqlClient.SqlDataAdapter dr = new System.Data.SqlClient.SqlDataAdapter();
            dr.SelectCommand = mycom;
            System.Data.DataSet ds = new System.Data.DataSet();
            dr.Fill(ds);
            return ds;
        }
    }

    public static System.Data.DataSet GetDS(string sql, int b1, int b2, string mytable)
    {
        SqlConnection con = mycon();
        try
        {
            con.Open();
            SqlCommand com = con.CreateCommand();
            com.CommandText = sql;
            System.Data.SqlClient.SqlDataAdapter dr = new SqlDataAdapter(sql, con);
            DataSet ds = new DataSet();
            dr.Fill(ds, b1, b2, mytable);
            return ds;
        }
        catch
        {
            throw;
        }
        finally
        {
            con.Close();
            con.Dispose();
        }
    }

    public static System.Data.SqlClient.SqlDataReader GetDataReader(string dr)
    {
        System.Data.SqlClient.SqlConnection mycon = DataAccess.mycon();
        mycon.Open();
        System.Data.SqlClient.SqlCommand mycom = mycon.CreateCommand();
        mycom.CommandText = dr;
        try
        {
            System.Data.SqlClient.SqlDataReader mydr = mycom.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
            return mydr;
        }
        catch
        {
            mycon.Close();
            throw;
        }
    }

    public static string GetMD5(string password)
    {
        string result = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(password, "MD5");
        return result;
    }
}
