// Drives the running site (start.sh) over HTTP as a browser does.
using Xunit;

public class SiteTests
{
    const string Site = "http://127.0.0.1:8080/MyPages/";

    [Fact]
    public async Task LoginPageShowsItsForm()
    {
        var html = await new HttpClient().GetStringAsync(Site + "index.aspx");
        Assert.Contains("name=\"UserName\"", html);
        Assert.Contains("name=\"Password\"", html);
        Assert.Contains("name=\"Login\"", html);
    }
}
