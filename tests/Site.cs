using System.Diagnostics;
using System.Net;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Xunit;

// Starts the whole site once with ./start.sh on a fresh database file, and ends it after the tests.
public sealed class Site : IDisposable
{
    public const string Root = "http://127.0.0.1:8080/";
    readonly Process start;
    /// <summary>
    /// A new temporary directory per run gives a fresh database file. Dispose deletes it.
    /// </summary>
    readonly string dir = Directory.CreateTempSubdirectory("taqeemi").FullName;
    string Database => Path.Combine(dir, "taqeemi.db");

    public Site()
    {
        string top = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(top, "start.sh"))) top = Path.GetDirectoryName(top);
        var info = new ProcessStartInfo("bash", "start.sh") { WorkingDirectory = top };
        // Sql below opens this same file.
        info.Environment["TAQEEMI_DB"] = Database;
        start = Process.Start(info);
        using var http = new HttpClient();
        // Polls once a second for up to five minutes, and stops early if the script has exited.
        for (var until = DateTime.Now.AddMinutes(5); DateTime.Now < until && !start.HasExited; Thread.Sleep(1000))
        {
            try
            {
                // A refused connection while the site is starting arrives as an AggregateException
                // from Result, and is ignored so the loop tries again.
                if (http.GetAsync(Root + "Login.aspx").Result.StatusCode == HttpStatusCode.OK) return;
            }
            catch (AggregateException) { }
        }
        // Ends the process and removes the directory before failing, so neither is left behind.
        Dispose();
        throw new InvalidOperationException("the site did not start");
    }

    // Runs a statement on the site's database file, for rows that no page adds.
    public void Sql(string statement)
    {
        using var db = new SqliteConnection("Data Source=" + Database);
        db.Open();
        using var command = db.CreateCommand();
        command.CommandText = statement;
        command.ExecuteNonQuery();
    }

    public void Dispose()
    {
        // Waits for kill itself, then for the script, before the directory and its database are
        // deleted.
        Process.Start("kill", "-TERM " + start.Id).WaitForExit();
        start.WaitForExit();
        Directory.Delete(dir, true);
    }
}

/// <summary>
/// Every class in the "site" collection shares one Site, and xUnit runs them one after another.
/// </summary>
[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<Site> { }

// Stands for a browser: keeps its cookies, posts a page's form back with every field that the page holds
// (hidden, text and password inputs, checked radio buttons, selects and text areas), and follows redirects.
public class Browser
{
    /// <summary>
    /// The cookie container carries the login session between requests. Each Browser is its own
    /// session.
    /// </summary>
    readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
    public Uri Url { get; private set; }
    public string Html { get; private set; }

    public Browser Get(string path) => Load(http.GetAsync(Site.Root + path).Result);

    // Submits the current page's form with these fields changed, as a click on a button (its name and
    // value among the fields) or a postback of a list or link (__EVENTTARGET among the fields).
    public Browser Post(params (string Name, string Value)[] changed)
    {
        var fields = new Dictionary<string, string>();
        foreach (Match input in Regex.Matches(Html, "<input [^>]*>"))
        {
            var a = Attributes(input.Value);
            string type = a.GetValueOrDefault("type", "text");
            // An input with no type counts as text. Submit buttons and unchecked radios are left
            // out; a clicked button comes only from changed.
            if (a.ContainsKey("name") && (type is "hidden" or "text" or "password" || type == "radio" && a.ContainsKey("checked")))
                fields[a["name"]] = a.GetValueOrDefault("value", "");
        }
        foreach (Match select in Regex.Matches(Html, "<select name=\"([^\"]+)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
        {
            var options = Regex.Matches(select.Groups[2].Value, "<option[^>]*>").Select(o => Attributes(o.Value)).ToList();
            // With no selected option, the first one is sent, as a browser would.
            var chosen = options.FirstOrDefault(o => o.ContainsKey("selected")) ?? options.FirstOrDefault();
            if (chosen != null) fields[select.Groups[1].Value] = chosen["value"];
        }
        foreach (Match area in Regex.Matches(Html, "<textarea name=\"([^\"]+)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
            fields[area.Groups[1].Value] = WebUtility.HtmlDecode(area.Groups[2].Value);
        foreach (var (name, value) in changed) fields[name] = value;
        // The action is decoded and resolved against the current Url, so a relative path works.
        string action = WebUtility.HtmlDecode(Regex.Match(Html, "<form [^>]*action=\"([^\"]*)\"").Groups[1].Value);
        return Load(http.PostAsync(new Uri(Url, action), new FormUrlEncodedContent(fields)).Result);
    }

    // The postback target of the link button in the table row that holds this text.
    public string LinkInRow(string text) =>
        Regex.Match(Html, Regex.Escape(text) + "</td>.*?__doPostBack\\(&#39;([^&]+)&#39;", RegexOptions.Singleline).Groups[1].Value;

    public string Span(string id) => Regex.Match(Html, "<span id=\"" + id + "\">([^<]*)</span>").Groups[1].Value;

    /// <summary>
    /// Rows starting with th are skipped, which leaves out header rows.
    /// </summary>
    public List<string[]> Rows() =>
        Regex.Matches(Html, "<tr>\\s*<td>(.*?)</tr>", RegexOptions.Singleline)
            .Select(r => Regex.Matches(r.Value, "<td>(.*?)</td>", RegexOptions.Singleline).Select(c => c.Groups[1].Value.Trim()).ToArray())
            .ToList();

    Browser Load(HttpResponseMessage response)
    {
        // Redirects have already been followed, so Url is the final address.
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        Url = response.RequestMessage.RequestUri;
        Html = response.Content.ReadAsStringAsync().Result;
        return this;
    }

    /// <summary>
    /// If an attribute appears twice, its first value wins.
    /// </summary>
    static Dictionary<string, string> Attributes(string tag) =>
        Regex.Matches(tag, "([\\w-]+)=\"([^\"]*)\"").GroupBy(m => m.Groups[1].Value)
            .ToDictionary(g => g.Key, g => WebUtility.HtmlDecode(g.First().Groups[2].Value));
}
