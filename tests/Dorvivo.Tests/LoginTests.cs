namespace Dorvivo.Tests;

public class LoginTests
{
    [Fact]
    public void LoginPageShowsItsForm()
    {
        var site = new Site();
        site.Get("/Login/Log_In.aspx");
        Assert.Equal(System.Net.HttpStatusCode.OK, site.Status);
        Assert.True(site.Shows("txtEmail") && site.Shows("txtPassWord") && site.Shows("btnLogin"));
    }
}
