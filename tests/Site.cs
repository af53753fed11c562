/*
 * Site starts the web application once on a free loopback port and stops it at the end, and
 * Browser drives pages over HTTP the way a browser posts ASP.NET forms. A test reads a page with
 * Get, which remembers its path; Click or Choose then rebuild the form's fields from the last HTML
 * and post them back to that path. Redirects are not followed, so tests check Location instead.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

// Starts the site with ../start.sh on a free loopback port, and stops it afterwards.
public sealed class Site : IDisposable
{
    readonly Process process;
    public readonly Uri Root;

    public Site()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // Port 0 makes the system pick a free port; the listener is then stopped so the started
        // script can bind that port.
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        Root = new Uri($"http://127.0.0.1:{port}/");
        // Climbs four levels from the build output folder to the folder that holds the test
        // project.
        var script = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../start.sh"));
        process = Process.Start(script, port.ToString());
        using var http = new HttpClient();
        // Polls every 500 ms while the request cannot connect. After 300 failed tries, or once the
        // script has exited, the filter no longer matches and the exception fails the fixture.
        for (var tries = 0; ; tries++)
        {
            try
            {
                if (http.GetAsync(new Uri(Root, "Login.aspx")).Result.IsSuccessStatusCode) return;
            }
            catch (AggregateException) when (tries < 300 && !process.HasExited)
            {
                Thread.Sleep(500);
            }
        }
    }

    public void Dispose()
    {
        Process.Start("kill", process.Id.ToString()).WaitForExit();
        process.WaitForExit();
    }
}

/// <summary>
/// Every class marked with the "site" collection shares this one Site, and xUnit runs those classes
/// one after another rather than in parallel.
/// </summary>
[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<Site> { }

// A browser session: keeps the cookie, does not follow redirects, and posts a page's form back with its fields.
public sealed class Browser
{
    /// <summary>
    /// The default handler keeps cookies, so one Browser is one session, and a new Browser starts
    /// signed out.
    /// </summary>
    readonly HttpClient http;
    /// <summary>
    /// The page last fetched with Get; every post goes back to it, so a Click or Choose needs a Get
    /// first.
    /// </summary>
    string path;
    public HttpResponseMessage Response;
    public string Html;

    public Browser(Site site)
    {
        http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { BaseAddress = site.Root };
    }

    public string Location => Response.Headers.Location?.OriginalString.TrimStart('/');

    public Browser Get(string page)
    {
        path = page;
        return Read(http.GetAsync(page).Result);
    }

    // Clicks the submit button with this ID, after typing the values into the controls with those IDs.
    public Browser Click(string button, params (string id, string value)[] values)
    {
        var fields = Fields();
        // The button's name may carry naming-container prefixes, so it only has to end with the
        // ID, and its attributes must appear in type, name, value order. Posting its name and
        // value tells the page which button was pressed.
        var submit = Regex.Match(Html, $"<input type=\"submit\" name=\"([^\"]*\\b{button})\" value=\"([^\"]*)\"");
        fields[submit.Groups[1].Value] = WebUtility.HtmlDecode(submit.Groups[2].Value);
        return Post(fields, values);
    }

    // Chooses a value in a drop-down that posts back on change.
    public Browser Choose(string list, string value)
    {
        var fields = Fields();
        fields["__EVENTTARGET"] = Name(fields, list);
        return Post(fields, (list, value));
    }

    public Browser SignIn(string password = "YOUR_PASSWORD") =>
        Get("Login.aspx").Click("btnGirisYap", ("txtEMail", "YOUR_USERNAME"), ("txtPassword", password));

    /// <summary>
    /// An 11-digit number that begins with 9, for example 94821093756; the upper bound is
    /// exclusive.
    /// </summary>
    public static string NewTc() => "9" + Random.Shared.NextInt64(1_000_000_000, 9_999_999_999);

    // Fills in and saves YeniKayitEkle.aspx, signed in.
    public Browser Save(string tc, string company, string name = "Deneme Kişi", string phone = "05321234567", string email = "deneme@ornek.com") =>
        Get("YeniKayitEkle.aspx").Click("btnKaydet", ("adiniz", name), ("Tckimlik", tc), ("eposta", email),
            ("telno", phone), ("gsm", "05329876543"), ("adres", "Kızılay Ankara"), ("ddlSirket", company));

    // Adds a record and answers its ID as AnaSayfa.aspx links it.
    public int Add(string tc, string company, string name = "Deneme Kişi", string phone = "05321234567") =>
        Save(tc, company, name, phone).IdOf(tc, company);

    public int IdOf(string tc, string company)
    {
        // Finds the row where the TC cell is followed by the company cell before the row ends,
        // then takes the first delete link after it; 0 means no such row.
        var row = Regex.Match(Get("AnaSayfa.aspx").Html, $"<td>{tc}</td>(?:(?!</tr>).)*<td>{company}</td>.*?Sil\\.aspx\\?ID=(\\d+)", RegexOptions.Singleline);
        return row.Success ? int.Parse(row.Groups[1].Value) : 0;
    }

    Browser Post(Dictionary<string, string> fields, params (string id, string value)[] values)
    {
        foreach (var (id, value) in values) fields[Name(fields, id)] = value;
        return Read(http.PostAsync(path, new FormUrlEncodedContent(fields)).Result);
    }

    Browser Read(HttpResponseMessage response)
    {
        Response = response;
        Html = response.Content.ReadAsStringAsync().Result;
        return this;
    }

    /// <summary>
    /// Single throws when no field, or more than one, matches, so a mistyped ID fails the test.
    /// </summary>
    static string Name(Dictionary<string, string> fields, string id) =>
        fields.Keys.Single(name => name == id || name.EndsWith("$" + id));

    // The fields a browser posts: enabled inputs (no buttons, unchecked boxes), drop-downs and text areas.
    Dictionary<string, string> Fields()
    {
        var fields = new Dictionary<string, string>();
        foreach (Match tag in Regex.Matches(Html, "<(input|select|textarea)\\b([^>]*)>(?:(.*?)</\\1>)?", RegexOptions.Singleline))
        {
            var attributes = Attributes(tag.Groups[2].Value);
            if (!attributes.TryGetValue("name", out var name) || attributes.ContainsKey("disabled")) continue;
            attributes.TryGetValue("type", out var type);
            // Buttons are left out here and Click adds only the pressed one; unchecked boxes are
            // not sent, as in a browser.
            if (type == "submit" || type == "checkbox" && !attributes.ContainsKey("checked")) continue;
            // The line break right after the opening textarea tag is not part of its value.
            var value = tag.Groups[1].Value == "textarea" ? tag.Groups[3].Value.TrimStart('\r', '\n') : attributes.GetValueOrDefault("value", "");
            if (tag.Groups[1].Value == "select")
            {
                var options = Regex.Matches(tag.Groups[3].Value, "<option([^>]*)>").Select(o => Attributes(o.Groups[1].Value)).ToList();
                // When no option is marked selected, the first one is posted, as a browser does.
                value = (options.FirstOrDefault(o => o.ContainsKey("selected")) ?? options[0])["value"];
            }
            fields[name] = WebUtility.HtmlDecode(value);
        }
        return fields;
    }

    static Dictionary<string, string> Attributes(string tag) =>
        Regex.Matches(tag, "([\\w-]+)=\"([^\"]*)\"").ToDictionary(a => a.Groups[1].Value, a => a.Groups[2].Value);
}
