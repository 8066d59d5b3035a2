/*
 * Signs a company up through its form and reads the activation code from the mail the site writes
 * as an .eml file. It activates the account with that code, signs the company in, and checks that
 * a second sign-up with the same email is refused.
 */
using System.Text;
using System.Text.RegularExpressions;

namespace Dorvivo.Tests;

public class MailTests
{
    static readonly string MailDir = Path.Combine(AppContext.BaseDirectory, "../../../../../.run/mail");

    // the 4-digit code in the (base64 utf-8) body of the mail sent to that address
    static string MailedCode(string to)
    {
        // This allows up to 50 rounds 200 ms apart, about 10 seconds, for the mail file to appear.
        for (var i = 0; i < 50; i++)
        {
            foreach (var file in Directory.GetFiles(MailDir, "*.eml"))
            {
                var mail = File.ReadAllText(file);
                // Multiline lets "^" match the To header on its own line.
                if (!Regex.IsMatch(mail, "^To: .*" + Regex.Escape(to), RegexOptions.Multiline)) continue;
                // The body starts after the first blank line, CRLF CRLF, and its line breaks are
                // stripped before base64 decoding.
                var body = mail.Substring(mail.IndexOf("\r\n\r\n") + 4);
                var text = Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Replace(body, "\\s", "")));
                // The first standalone four-digit run is the code, for example "4821" in "code:
                // 4821.".
                return Regex.Match(text, "\\b\\d{4}\\b").Value;
            }
            Thread.Sleep(200);
        }
        throw new Exception("no mail to " + to);
    }

    [Fact]
    public void CompanySignsUpAndActivatesWithTheMailedCode()
    {
        var email = Db.Unique("company") + "@example.com";
        (string, string)[] fields = [("txtcontactName", "مدير الموارد"), ("txtEmail", email), ("txtPassWord", "pass1234")];
        var site = new Site();
        site.Get("/Pages/addCompany.aspx");
        site.Post("btnSaveCompanyData", fields);
        Assert.Equal("/Login/Log_In.aspx", site.Url.AbsolutePath);
        // The new company is stored with Active 0 until activation.
        var id = Db.Scalar("SELECT CompanyID FROM Company WHERE Email = @e AND Active = 0", ("@e", email));

        var code = MailedCode(email);
        site.Get("/author/ConfirmAccount.aspx?icom=" + id);
        Assert.Equal("مدير الموارد", site.Text("lblContactPreson"));
        site.Post("btnActivationCode", ("txtActivationCode", code));
        // The code is accepted, and the company row becomes active.
        Assert.True(site.Shows("lblActive"));
        Assert.Equal(true, Db.Scalar("SELECT Active FROM Company WHERE CompanyID = @id", ("@id", id)));

        site.Login(email, "pass1234", company: true);
        Assert.Equal("/TelviniaApp/c_pages/Index.aspx", site.Url.AbsolutePath);

        var again = new Site();
        again.Get("/Pages/addCompany.aspx");
        // A new browser posts the same email again.
        again.Post("btnSaveCompanyData", fields);
        Assert.True(again.Shows("lblErr"));
        Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM Company WHERE Email = @e", ("@e", email)));
    }
}
