/*
 * Drives the signed-in admin pages end to end through a Browser session: sign-in, filtering and
 * exporting the list, adding records and deleting one. Every record gets a fresh random TC number,
 * so rows that other tests leave on the shared site never change the outcome.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

[Collection("site")]
public class AdminTests(Site site)
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test starts with its own freshly signed-in
    /// session.
    /// </summary>
    readonly Browser admin = new Browser(site).SignIn();

    [Fact]
    public void SignInLetsTheRightCredentialsInAndNoOneElse()
    {
        Assert.Equal("AnaSayfa.aspx", admin.Location);
        // The session cookie now carries the flag, so the sign-in page itself redirects away.
        Assert.Equal("AnaSayfa.aspx", admin.Get("Login.aspx").Location);

        var stranger = new Browser(site).SignIn("yanlis");
        Assert.Contains("alert('Hatalı Bilgi Girdiniz')", stranger.Html);
        // A failed sign-in sets no flag, so the list page sends that session back to sign in.
        Assert.Equal("Login.aspx", stranger.Get("AnaSayfa.aspx").Location);
    }

    [Fact]
    public void ListFiltersByCompanyAndExportsThatCompanysNamesAndPhones()
    {
        string alfa = Browser.NewTc(), beta = Browser.NewTc();
        admin.Add(alfa, "Alfa Holding", "Alfa Kişi", "05551112233");
        admin.Add(beta, "Beta Sanayi", "Beta Kişi", "05554445566");
        Assert.Equal("Login.aspx", new Browser(site).Get("AnaSayfa.aspx").Location);

        Assert.Contains(alfa, admin.Get("AnaSayfa.aspx").Html);
        Assert.Contains(beta, admin.Html);
        // Choose posts the drop-down back as the event target, and the filtered page replaces
        // admin.Html; the export below is posted from that filtered page.
        admin.Choose("ddlSirket", "Alfa Holding");
        Assert.Contains(alfa, admin.Html);
        Assert.DoesNotContain(beta, admin.Html);
        Assert.DoesNotContain("Beta Sanayi</td>", admin.Html);

        admin.Click("btnExcel");
        Assert.Equal("application/excel", admin.Response.Content.Headers.ContentType.MediaType);
        Assert.StartsWith("attachment", admin.Response.Content.Headers.GetValues("Content-Disposition").Single());
        Assert.Contains("<td>Alfa Kişi</td><td>05551112233</td>", admin.Html);
        Assert.DoesNotContain("Beta Kişi", admin.Html);
    }

    [Fact]
    public void AddingARecordChecksTheFormAndRefusesATcNoTwiceInACompany()
    {
        var tc = Browser.NewTc();
        Assert.Contains("alert('Kayıt Eklendi')", admin.Save(tc, "Gama Ticaret").Html);
        Assert.Contains("value=\"Gama Ticaret\">Gama Ticaret</option>", admin.Html);
        Assert.NotEqual(0, admin.IdOf(tc, "Gama Ticaret"));

        // Saving the same TC number in the same company again is refused. The form is redrawn with
        // the company still listed, and the list keeps exactly one row for it.
        Assert.Contains("BU TC KİMLİK NUMARALI KAYIT BU ŞİRKETTE MEVCUT", admin.Save(tc, "Gama Ticaret", "Tekrar").Html);
        Assert.Contains("value=\"Gama Ticaret\">Gama Ticaret</option>", admin.Html);
        Assert.Single(Regex.Matches(admin.Get("AnaSayfa.aspx").Html, $"<td>{tc}</td>"));

        Assert.Contains("Geçerli Bir Ad Soyad Giriniz", admin.Save(Browser.NewTc(), "Alfa Holding", " ").Html);
        var other = Browser.NewTc();
        Assert.Contains("Hatalı e-posta formatı gridiniz", admin.Save(other, "Alfa Holding", email: "a@b.net").Html);
        Assert.DoesNotContain(other, admin.Get("AnaSayfa.aspx").Html);
    }

    [Fact]
    public void DeletingNeedsTheAdminToConfirm()
    {
        var tc = Browser.NewTc();
        var id = admin.Add(tc, "Alfa Holding");
        Assert.Equal("Login.aspx", new Browser(site).Get($"Sil.aspx?ID={id}").Location);
        // A null Location means the confirmation page was served rather than a redirect, and the
        // record stays until its sil button is posted.
        Assert.Null(admin.Get($"Sil.aspx?ID={id}").Location);
        Assert.Equal(id, admin.IdOf(tc, "Alfa Holding"));

        Assert.Equal("AnaSayfa.aspx", admin.Get($"Sil.aspx?ID={id}").Click("sil").Location);
        Assert.Equal(0, admin.IdOf(tc, "Alfa Holding"));
    }
}
