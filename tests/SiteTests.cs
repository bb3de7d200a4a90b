/*
 * Drives the running site over HTTP the way a browser would: a test fetches a page, then posts its
 * form back with the hidden fields copied from that page, so every post needs the page from an
 * earlier request. The Site fixture is shared by the whole class, so all tests see one database
 * seeded from tests/seed.sql, and stored rows are checked directly through Site.Sql. Tests that
 * alter that database put it back in a finally block, so later tests still see the seed state.
 */
using Xunit;
using System.Net;
using System.Text.RegularExpressions;

// Each job as a visitor or the administrator does it, through the started site on the seed data.
public class SiteTests(Site site) : IClassFixture<Site>
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test has its own cookie container and
    /// session, and a login in one test never carries into another.
    /// </summary>
    readonly HttpClient client = Site.NewClient();

    string Get(string path) => client.GetStringAsync(path).Result;

    // Posts a page's form back with its hidden fields and the given name, value pairs.
    string Post(string path, string page, params string[] fields) => Send(path, page, null, fields);

    /// <summary>
    /// Always posts to the Chef form and adds the B1 button with its caption, so the page runs its
    /// upload handler; a null fileName sends no file part.
    /// </summary>
    string Upload(string page, string fileName, params string[] fields) => Send("show_zp.aspx?name=Chef", page, fileName, [.. fields, "B1", "上传"]);

    /// <summary>
    /// The pattern needs the attributes in the order name, id, value; values are HTML-decoded
    /// because they arrive escaped. Given pairs override copied fields, and an odd count of fields
    /// throws.
    /// </summary>
    string Send(string path, string page, string fileName, string[] fields)
    {
        var form = Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
            .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
        for (int i = 0; i < fields.Length; i += 2)
            form[fields[i]] = fields[i + 1];
        var content = new MultipartFormDataContent();
        foreach (var field in form)
            content.Add(new StringContent(field.Value), field.Key);
        if (fileName != null)
            content.Add(new ByteArrayContent([1, 2, 3]), "loup", fileName);
        return client.PostAsync(path, content).Result.Content.ReadAsStringAsync().Result;
    }

    /// <summary>
    /// News titles in page order, taken from the showNews.aspx links.
    /// </summary>
    static List<string> Titles(string html) =>
        Regex.Matches(html, "<a href=\"showNews.aspx\\?id=\\d+\">([^<]*)</a>").Select(m => m.Groups[1].Value).ToList();

    string LogIn(string password, string code = null)
    {
        var page = Get("login.aspx");
        // Reads the code that the SN control renders from the session; passing a code skips this
        // so a wrong one can be sent.
        code ??= Regex.Match(page, "<span id=\"Sn1\">(\\d+)</span>").Groups[1].Value;
        // go.x and go.y stand for a click on the image button go.
        return Post("login.aspx", page, "k1", "admin", "k2", password, "sn", code, "go.x", "1", "go.y", "1");
    }

    [Fact]
    public void EveryPageOpens()
    {
        foreach (var path in new[] { "Default.aspx", "Default2.aspx", "Culture.aspx", "Info.aspx", "Meeting.aspx", "cuisine.aspx", "err.aspx",
            "leisure.aspx", "link.aspx", "login.aspx", "message.aspx", "news.aspx", "recruitment.aspx", "restaurant.aspx", "rooms.aspx",
            "showNews.aspx?id=1", "show_zp.aspx?name=Chef", "theme1.aspx", "theme2.aspx", "veniceadmin/jz_main.aspx", "veniceadmin/show_mesg.aspx?id=1" })
        {
            var response = client.GetAsync(path).Result;
            var body = response.Content.ReadAsStringAsync().Result;
            Assert.True(response.StatusCode == HttpStatusCode.OK, path);
            Assert.DoesNotContain("Server Error", body);
            // The text checked here is the Chinese word for error.
            Assert.DoesNotContain("错误", body);
        }
    }

    [Fact]
    public void HomeListsNewsAndOpensAChosenPartnerLink()
    {
        var page = Get("Default.aspx");
        // The part before the first </select> must hold all 17 seeded news titles, newest first
        // (News 17 down to News 01); the next part holds the first 15 of them.
        var lists = page.Split("</select>");
        var all = Titles(lists[0]);
        Assert.Equal(Enumerable.Range(1, 17).Reverse().Select(i => $"News {i:00}"), all);
        Assert.Equal(all.Take(15), Titles(lists[1]));
        Assert.Contains("<option value=\"http://partner.example/\">Partner</option>", page);
        // Naming the dropdown in __EVENTTARGET makes the postback count as its change; the answer
        // opens the chosen link and returns to default.aspx.
        var chosen = Post("Default.aspx", page, "__EVENTTARGET", "Top_main1$link1", "Top_main1$link1", "http://partner.example/");
        Assert.Contains("window.open('http://partner.example/');location='default.aspx'", chosen);
    }

    [Fact]
    public void SectionsListTheirOwnRowsTenAPage()
    {
        var rooms = Get("rooms.aspx");
        Assert.Equal(10, Regex.Matches(rooms, "<h3>Room").Count);
        Assert.Contains("<h3>Room 10</h3>", rooms);
        // AspNetPager1 with argument 2 selects page 2; with ten a page, page 1 ends at Room 10 and
        // page 2 holds only Rooms 11 and 12.
        var second = Post("rooms.aspx", rooms, "__EVENTTARGET", "AspNetPager1", "__EVENTARGUMENT", "2");
        Assert.Equal(["Room 11", "Room 12"], Regex.Matches(second, "<h3>(Room \\d+)</h3>").Select(m => m.Groups[1].Value));
        foreach (var (path, row) in new[] { ("restaurant.aspx", "Restaurant row"), ("cuisine.aspx", "Cuisine row"), ("leisure.aspx", "Leisure row"),
            ("Meeting.aspx", "Meeting row"), ("Culture.aspx", "Culture row"), ("theme1.aspx", "Theme1 row"), ("theme2.aspx", "Theme2 row") })
            Assert.Contains("<h3>" + row + "</h3>", Get(path));
        // Ten a page, newest first: Range(8, 10) reversed gives News 17 down to News 08.
        Assert.Equal(Enumerable.Range(8, 10).Reverse().Select(i => $"News {i:00}"), Titles(Get("news.aspx")));
    }

    [Fact]
    public void NewsItemShowsItsFields()
    {
        var page = Get("showNews.aspx?id=3");
        Assert.Contains("<h1>News 03</h1>", page);
        Assert.Contains("<p>Text 03</p>", page);
        Assert.Contains("<p>Desk 2026-01-03 09:00:00</p>", page);
    }

    [Fact]
    public void BookingStoresTheRequest()
    {
        var answer = Post("Info.aspx", Get("Info.aspx"), "T1", "张三", "T2", "2", "T3", "110", "T4", "2027-01-01", "T5", "2027-01-03",
            "T6", "双人间", "T7", "1", "T8", "123456", "Button1", "预定");
        Assert.Contains("alert('预定申请成功!我们会及时与你联系!');location='Info.aspx'", answer);
        // (data <> '') yields 1 only when the data column is not empty, although the form sends no
        // such field.
        Assert.Equal("2027-01-01 双人间 123456 1", site.Sql("select ontime || ' ' || home || ' ' || tel || ' ' || (data <> '') from Info where name = '张三'"));
    }

    [Fact]
    public void PartnerLinkWaitsForReviewAndShowsOnHome()
    {
        var answer = Post("link.aspx", Get("link.aspx"), "m1", "合作伙伴", "m2", "http://friend.example/", "m3", "f.gif", "b1", "提交");
        Assert.Contains("alert('提交成功，请等待审核')", answer);
        Assert.Contains("<input type=\"text\" name=\"m1\" id=\"m1\" />", answer);
        // SQLite returns integers as Int64, hence 2L; the link is stored with audit 2 and is still
        // listed on the home page.
        Assert.Equal(2L, site.Sql("select audit from link where name = '合作伙伴'"));
        Assert.Contains("<option value=\"http://friend.example/\">合作伙伴</option>", Get("Default.aspx"));
    }

    [Fact]
    public void GuestBookMessageWaitsForReview()
    {
        var page = Get("message.aspx");
        Assert.Contains("value=\"qq/3.gif\" checked=\"checked\"", page);
        // Passes only if Newer appears and comes before Older; a missing Older gives -1 and fails.
        Assert.InRange(page.IndexOf("<b>Newer</b>"), 0, page.IndexOf("<b>Older</b>"));
        var answer = Post("message.aspx", page, "w1", "Hi hotel", "w2", "Dee", "w3", "Nice stay", "images", "qq/8.gif", "save", "发表");
        Assert.Contains("alert('发表成功,请等待审核!');location='message.aspx'", answer);
        Assert.Equal("qq/8.gif 0 127.0.0.1", site.Sql("select img || ' ' || zip || ' ' || ip from message where theme = 'Hi hotel'"));
        Assert.DoesNotContain("Hi hotel", Get("message.aspx"));
    }

    [Fact]
    public void JobApplicationSavesTheResume()
    {
        var list = Get("recruitment.aspx");
        // The apply button's name is read from the list page rather than written out.
        var button = Regex.Match(list, "name=\"([^\"]+)\" value=\"申请\"").Groups[1].Value;
        var form = Post("recruitment.aspx", list, button, "申请");
        Assert.Contains("value=\"Chef\" name=\"t1\"", form);
        Assert.Contains("alert('上传成功, 请耐心等待!')", Upload(form, "resume.doc", "t2", "Eve", "t3", "555"));
        // The upload lands under web/file in the site root, not in the temporary database, so the
        // test removes it itself.
        var saved = Path.Combine(Site.Root, "web/file/resume.doc");
        Assert.Equal([1, 2, 3], File.ReadAllBytes(saved));
        File.Delete(saved);
        Assert.Equal("Chef Eve 555", site.Sql("select title || ' ' || name || ' ' || tel from doc where doc = 'resume.doc'"));
    }

    [Fact]
    public void JobApplicationRefusals()
    {
        var form = Get("show_zp.aspx?name=Chef");
        // In turn: no file, an extension other than doc, and a name that is already taken.
        Assert.Contains("alert('没有文件选中!')", Upload(form, null, "t2", "Refused"));
        Assert.Contains("alert('上传文件类型不是doc格式!')", Upload(form, "resume.txt", "t2", "Refused"));
        Assert.Contains("alert('文件有重名,请更换上传达文件名!')", Upload(form, "taken.doc", "t2", "Refused"));
        Assert.Contains("alert('必须从申请页打开!')", Get("show_zp.aspx"));
        // No refused attempt may leave a row, and line-level checks below confirm the duplicate
        // was not written to disk.
        Assert.Equal(0L, site.Sql("select count(*) from doc where name = 'Refused'"));
        Assert.False(File.Exists(Path.Combine(Site.Root, "web/file/taken.doc")));
    }

    [Fact]
    public void AdministratorLogsInAndOpensTheAdminArea()
    {
        Assert.Contains("alert('欢迎后台管理员admin进入');location='veniceadmin/jz_main.aspx'", LogIn("secret"));
        Assert.Contains("<h1>后台管理</h1>", Get("veniceadmin/jz_main.aspx"));
    }

    [Fact]
    public void LoginRefusals()
    {
        Assert.Contains("alert('登录失败,当尝次五次失败后,IP将被锁定')", LogIn("wrong"));
        // A code of 0 can never match, since SN.Create only makes codes from 1000 to 9999.
        Assert.Contains("alert('验证码不正确,请重新输入!')", LogIn("secret", "0"));
        site.Sql("update IP set usersnameIP = 'elsewhere'");
        try { Assert.Contains("只有我司管理员IP有权访问", LogIn("secret")); }
        finally { site.Sql("update IP set usersnameIP = '127.0.0.1'"); }
        // None of the refused logins left an admin session, so the admin page sends the visitor to
        // err.aspx.
        Assert.Contains("location='../err.aspx'", Get("veniceadmin/jz_main.aspx"));
    }

    [Fact]
    public void AdminPagesTurnAwayVisitorsWithoutSession()
    {
        foreach (var path in new[] { "veniceadmin/jz_main.aspx", "veniceadmin/show_mesg.aspx?id=3" })
            Assert.Equal("<script language='javascript'>alert('非法,IP被记录');location='../err.aspx'</script>", Get(path).Trim());
    }

    [Fact]
    public void ReplyApprovesTheMessage()
    {
        LogIn("secret");
        var page = Get("veniceadmin/show_mesg.aspx?id=3");
        // The message still waiting for review is shown in a disabled field.
        Assert.Matches("value=\"Waiting\"[^>]*disabled", page);
        // A reply the database refuses is not reported as saved, and the editor stays open for another try.
        site.Sql("create trigger locked before update on message begin select raise(abort, 'locked'); end");
        try { page = Post("veniceadmin/show_mesg.aspx?id=3", page, "FreeTextBox1", "<b>Welcome back</b>", "btn1", "回复"); }
        finally { site.Sql("drop trigger locked"); }
        Assert.DoesNotContain("回复成功", page);
        Assert.Contains("name=\"FreeTextBox1\"", page);
        // Retries with the page returned by the failed post, so its hidden state still belongs to
        // the open editor.
        var answer = Post("veniceadmin/show_mesg.aspx?id=3", page, "FreeTextBox1", "<b>Welcome back</b>", "btn1", "回复");
        Assert.Contains("alert('回复成功!页面已锁定!请直接打开左边栏目 ')", answer);
        var list = Get("message.aspx");
        // After the reply, both the message and the reply appear on the public guest book.
        Assert.Contains("<b>Waiting</b>", list);
        Assert.Contains("<b>Welcome back</b>", list);
    }
}
