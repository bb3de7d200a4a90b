using System.Diagnostics;
using System.Net;
using Microsoft.Data.Sqlite;

// Starts the whole site through ./start on the tests' seed data, in a database file of its own, and
// stops it when the tests end.
public class Site : IDisposable
{
    public static readonly string Root = FindRoot(AppContext.BaseDirectory);
    public readonly string Database = Path.Combine(Path.GetTempPath(), "hotel-tests-" + Guid.NewGuid() + ".db");
    readonly Process start;

    public Site()
    {
        var info = new ProcessStartInfo("bash", ["start", "tests/seed.sql"]) { WorkingDirectory = Root };
        info.Environment["HOTEL_DB"] = Database;
        start = Process.Start(info);
        var client = NewClient();
        for (var until = DateTime.Now.AddMinutes(5); !Answers(client); Thread.Sleep(1000))
            if (DateTime.Now > until || start.HasExited)
                throw new Exception("the site did not start");
    }

    public static HttpClient NewClient() =>
        new(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri("http://127.0.0.1:8080/") };

    static bool Answers(HttpClient client)
    {
        try { return client.GetAsync("Default.aspx").Result.IsSuccessStatusCode; }
        catch (AggregateException) { return false; }
    }

    static string FindRoot(string dir) => File.Exists(Path.Combine(dir, "start")) ? dir : FindRoot(Path.GetDirectoryName(dir.TrimEnd('/')));

    // Reads or changes the stand-in's database directly, for rows that no page shows.
    public object Sql(string sql)
    {
        using var db = new SqliteConnection("Data Source=" + Database);
        db.Open();
        using var command = db.CreateCommand();
        command.CommandText = sql;
        return command.ExecuteScalar();
    }

    public void Dispose()
    {
        Process.Start("kill", ["-TERM", start.Id.ToString()]).WaitForExit();
        start.WaitForExit(60000);
        File.Delete(Database);
    }
}
