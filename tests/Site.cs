/*
 * One server and one database serve every test class in the "site" collection. xUnit runs that
 * collection one test at a time, so each test resets the tables it uses. Browser wraps an
 * HttpClient with its own cookies and fills forms from the page's hidden fields.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Xunit;

// Starts the site through start.sh on a port of its own, against a fresh database made from the schema.
public class Site : IDisposable
{
    readonly Process server;
    public readonly string Db = Path.Combine(Directory.CreateTempSubdirectory().FullName, "room.db");
    public readonly Uri Root;

    public Site()
    {
        var root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "start.sh"))) root = Path.GetDirectoryName(root);
        // Port 0 lets the OS choose a free port, which is then released so that start.sh can bind
        // it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        Root = new Uri($"http://127.0.0.1:{port}/");
        var start = new ProcessStartInfo(Path.Combine(root, "start.sh"));
        start.Environment["PORT"] = port.ToString();
        start.Environment["ROOM_DB"] = Db;
        server = Process.Start(start);
        // Polls up to 120 times at 500 ms, about a minute. Connection failures surface from
        // .Result as AggregateException and only mean the server is not up yet.
        for (int i = 0; i < 120; i++)
        {
            try
            {
                if (Browser().Get("RoomGuid.aspx").Result.StatusCode == HttpStatusCode.OK) return;
            }
            catch (AggregateException) { }
            Thread.Sleep(500);
        }
        throw new Exception("start.sh did not serve the site");
    }

    public Browser Browser() => new Browser(Root);

    public string Sql(string sql)
    {
        // Runs the sqlite3 shell on the test database; the text it returns has rows on separate
        // lines and columns joined by |.
        var p = Process.Start(new ProcessStartInfo("sqlite3", new[] { Db, sql }) { RedirectStandardOutput = true });
        string output = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return output.Trim();
    }

    /// <summary>
    /// Kill(true) ends the whole process tree started by start.sh.
    /// </summary>
    public void Dispose() => server.Kill(true);
}

[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<Site> { }

// A browser of its own cookies: GET a page, POST its form with the hidden fields it holds.
public class Browser
{
    readonly HttpClient client;

    /// <summary>
    /// Redirects are not followed, so tests can assert the 302 and its Location.
    /// </summary>
    public Browser(Uri root) => client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { BaseAddress = root };

    // The ids of the rows that a manage page shows, by their checkboxes.
    public static string[] Shown(string page) => Regex.Matches(page, "name=\"Item\" value=\"(\\d+)\"").Select(m => m.Groups[1].Value).ToArray();

    public Task<HttpResponseMessage> Get(string path) => client.GetAsync(path);

    public async Task<string> Text(string path) => await (await Get(path)).Content.ReadAsStringAsync();

    public async Task<HttpResponseMessage> Post(string path, params string[] fields)
    {
        // Fetches the page first and keeps each hidden input whose attributes come in type, name,
        // value order, with values HTML-decoded.
        var form = Regex.Matches(await Text(path), "<input type=\"hidden\"[^>]*? name=\"([^\"]*)\"[^>]*? value=\"([^\"]*)\"")
            .Select(m => KeyValuePair.Create(m.Groups[1].Value, WebUtility.HtmlDecode(m.Groups[2].Value))).ToList();
        // Contains checks every element of fields, names and values alike. For example,
        // ("__VIEWSTATE", "") drops the scraped view state, and "Item" given twice sends both
        // values.
        form.RemoveAll(f => fields.Contains(f.Key));
        for (int i = 0; i < fields.Length; i += 2) form.Add(KeyValuePair.Create(fields[i], fields[i + 1]));
        return await client.PostAsync(path, new FormUrlEncodedContent(form));
    }
}
