/*
 * Wraps ADO.NET access to SQL Server, taking the connection string from the "cyroria" appSettings
 * key. Each method creates its own connection through mycon, runs the SQL text it is given and
 * releases the connection before returning. GetDataReader is the exception: it hands the open
 * connection to the returned reader. ExecuteInfo is the one method that binds values as
 * parameters; the others run their SQL strings exactly as given.
 */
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
        // Each call returns a new, unopened connection, and the caller is responsible for opening
        // and disposing it.
        return new SqlConnection(ConfigurationManager.AppSettings["cyroria"]);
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
            // The cast succeeds only if the first column of the first row is an int. No rows, a
            // NULL value or another type throws and falls through to the catch.
            return (int)myCommand.ExecuteScalar();
        }
        catch (Exception)
        {
            // -99 stands for any failure, including bad SQL, a failed connection or a failed cast,
            // so a genuine result of -99 looks the same as an error.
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
            // Null arguments are stored as empty strings, not as DBNull.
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
            // The connection is never opened here. SqlDataAdapter.Fill opens a closed connection
            // itself and closes it again afterward.
            System.Data.SqlClient.SqlCommand mycom = mycon.CreateCommand();
            mycom.CommandText = DSsql;
            System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter();
            da.SelectCommand = mycom;
            System.Data.DataSet ds = new System.Data.DataSet();
            da.Fill(ds);
            return ds;
        }
    }

    public static System.Data.DataSet GetDS(string sql, int startRecord, int maxRecords, string mytable)
    {
        SqlConnection con = mycon();
        try
        {
            con.Open();
            SqlDataAdapter da = new SqlDataAdapter(sql, con);
            DataSet ds = new DataSet();
            // Fill skips startRecord rows and keeps at most maxRecords rows in the table named
            // mytable. For example, startRecord 20 and maxRecords 10 keeps rows 21–30. The full
            // query still runs, and the skipped rows are read and discarded.
            da.Fill(ds, startRecord, maxRecords, mytable);
            return ds;
        }
        finally
        {
            con.Close();
            con.Dispose();
        }
    }

    public static System.Data.SqlClient.SqlDataReader GetDataReader(string sql)
    {
        System.Data.SqlClient.SqlConnection mycon = DataAccess.mycon();
        mycon.Open();
        System.Data.SqlClient.SqlCommand mycom = mycon.CreateCommand();
        mycom.CommandText = sql;
        try
        {
            // The connection stays open until the caller closes the returned reader, so every
            // caller must close it.
            return mycom.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
        }
        catch
        {
            // If ExecuteReader throws, no reader owns the connection, so it is closed here before
            // the exception is rethrown.
            mycon.Close();
            throw;
        }
    }

    public static string GetMD5(string password)
    {
        // Returns the MD5 hash of the password as an uppercase hexadecimal string.
        return FormsAuthentication.HashPasswordForStoringInConfigFile(password, "MD5");
    }
}
