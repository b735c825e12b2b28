// Drives the running site (start.sh) over HTTP as a browser does, with the stand-in road service's seed data.
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

public class SiteTests
{
    // A browser: keeps cookies, and posts the last page's form back with its hidden fields.
    class Browser
    {
        /// <summary>
        /// Shared with the handler, so cookies set at login go out on later requests and a test can
        /// inspect them, such as the HttpOnly flag on the Password cookie.
        /// </summary>
        public readonly CookieContainer Cookies = new();
        readonly HttpClient client;
        public string Html = "";
        /// <summary>
        /// Set from each response's final request URI, so Post sends the form back to the page last
        /// shown.
        /// </summary>
        public Uri? Address;

        /// <summary>
        /// The base address ends with a slash, so a relative name like "index.aspx" resolves under
        /// /MyPages/.
        /// </summary>
        public Browser() => client = new(new HttpClientHandler { CookieContainer = Cookies }) { BaseAddress = new Uri("http://127.0.0.1:8080/MyPages/") };

        public async Task<string> Get(string page) => await Read(await client.GetAsync(page));

        public async Task<string> Post(params (string Name, string Value)[] fields)
        {
            // Collects only hidden inputs whose name starts with two underscores and whose
            // attributes come in exactly the order type, name, id, value. Their values are
            // HTML-decoded because the page writes them as encoded attribute text.
            var form = Regex.Matches(Html, "<input type=\"hidden\" name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\"")
                .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
            // Given fields replace collected ones of the same name, so a supplied __EVENTTARGET
            // overrides the page's own.
            foreach (var (name, value) in fields) form[name] = value;
            return await Read(await client.PostAsync(Address, new FormUrlEncodedContent(form)));
        }

        async Task<string> Read(HttpResponseMessage response)
        {
            // After the handler follows redirects this is the last URI requested, so after a
            // successful login it ends in FilterPage.aspx.
            Address = response.RequestMessage!.RequestUri;
            return Html = await response.Content.ReadAsStringAsync();
        }

        public async Task<string> Login(string user, string password)
        {
            // Loads the login page first so its hidden state fields are in Html for the post that
            // follows.
            await Get("index.aspx");
            return await Post(("UserName", user), ("Password", password), ("Login", "Login"));
        }
    }

    [Fact]
    public async Task LoginPageShowsItsForm()
    {
        var html = await new Browser().Get("index.aspx");
        Assert.Contains("name=\"UserName\"", html);
        Assert.Contains("name=\"Password\"", html);
        Assert.Contains("name=\"Login\"", html);
    }

    [Fact]
    public async Task SeededUserLandsOnFilterPageAndIsRemembered()
    {
        var browser = new Browser();
        await browser.Login("clerk", "clerk456");
        Assert.EndsWith("/MyPages/FilterPage.aspx", browser.Address!.AbsolutePath);
        Assert.True(browser.Cookies.GetCookies(browser.Address)["Password"]!.HttpOnly);
        var html = await browser.Get("index.aspx");
        // A fresh visit to the login page shows the remembered credentials as the input values.
        Assert.Contains("value=\"clerk\" name=\"UserName\"", html);
        Assert.Contains("value=\"clerk456\" name=\"Password\"", html);
    }

    [Fact]
    public async Task LoginErrorsAlert()
    {
        var browser = new Browser();
        // A wrong password gives the alert that also names a connection error. The empty login
        // below gives a shorter alert without that phrase.
        Assert.Contains("alert('Error UserName/Password Or Connection Error')", await browser.Login("clerk", "wrong"));
        Assert.EndsWith("/MyPages/index.aspx", browser.Address!.AbsolutePath);
        var html = await browser.Login("", "");
        Assert.Contains("alert('Error UserName/Password')", html);
        Assert.DoesNotContain("Connection Error", html);
    }

    [Fact]
    public async Task ActivePerAgentShowsTheActiveAgents()
    {
        // Without a login the road service refuses, and this page alerts it; users loading the agents at once all get them.
        Assert.Matches("alert\\(' Error in SqlToTable [^\\n]*'\\);", await new Browser().Get("FilterPage.aspx"));
        // Four browsers log in at once, and none of the resulting pages may report an agents
        // loading error.
        var pages = await Task.WhenAll(Enumerable.Range(0, 4).Select(_ => new Browser().Login("admin", "admin123")));
        Assert.All(pages, page => Assert.DoesNotContain("Error FillAgents", page));
        var browser = new Browser();
        await browser.Login("admin", "admin123");
        // Posting __EVENTTARGET makes the server handle the change to the Filter dropdown as a
        // postback.
        var html = await browser.Post(("__EVENTTARGET", "ActivePerAgent"), ("Filter", "ActivePerAgent"));
        var agents = Regex.Matches(html, "<option[^>]*>([^<]*)</option>").Select(m => m.Groups[1].Value);
        Assert.Equal(new[] { "North Agency", "South Agency" }, agents);
        html = await browser.Post(("__EVENTTARGET", "Active"), ("Filter", "Active"));
        Assert.DoesNotContain("AgentsDropDown", html);
    }

    [Fact]
    public async Task CoverReportCountsActivePoliciesOfAllAgentsOrOne()
    {
        var browser = new Browser();
        await browser.Login("admin", "admin123");
        await new Browser().Login("clerk", "wrong"); // another user's failed login leaves this user's queries alone
        // Sorted rows, for example Active gives 2+3+2=7 policies totalling 50+330+12.5=392.5. "7
        // 392.5" sorts first because ordinal order puts digits before capital letters.
        Assert.Equal(new[] { "7 392.5", "Accident 2 50", "Damage 3 330", "Rest 2 12.5" }, await Report(browser, ("Filter", "Active")));
        await browser.Post(("__EVENTTARGET", "ActivePerAgent"), ("Filter", "ActivePerAgent"));
        // North Agency alone: 1+2+1=4 policies and 20+180+5=205.
        Assert.Equal(new[] { "4 205", "Accident 1 20", "Damage 2 180", "Rest 1 5" }, await Report(browser, ("Filter", "ActivePerAgent"), ("AgentsDropDown", "North Agency")));
    }

    // Applies the filter and reads the report's rows, sorted.
    static async Task<string[]> Report(Browser browser, params (string, string)[] filter)
    {
        // Apply.x and Apply.y are the click coordinates a browser posts for an image button named
        // Apply.
        var html = await browser.Post(filter.Append(("Apply.x", "1")).Append(("Apply.y", "1")).ToArray());
        // Whitespace inside each cell collapses to single spaces, and the sort makes the result
        // independent of row order on the page.
        return Regex.Matches(html, "<td>(.*?)</td>", RegexOptions.Singleline)
            .Select(m => Regex.Replace(m.Groups[1].Value, "\\s+", " ").Trim()).Order(StringComparer.Ordinal).ToArray();
    }
}
