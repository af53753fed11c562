/*
 * Drives the public side: a visitor looks a TC number up on Default.aspx, then edits or adds
 * records through KayitFormu.aspx. A separate signed-in admin session creates the records and
 * checks the list. The lookup decides which records the visitor's session may open.
 */
using Xunit;

[Collection("site")]
public class PublicTests(Site site)
{
    readonly Browser admin = new Browser(site).SignIn();
    readonly Browser visitor = new Browser(site);

    /// <summary>
    /// Always starts again from Default.aspx and returns the visitor itself, so visitor.Html holds
    /// the result of that lookup.
    /// </summary>
    Browser LookUp(string tc) => visitor.Get("Default.aspx").Click("btnGirisYap", ("txtTcNo", tc));

    [Fact]
    public void LookUpListsTheRecordsOfAKnownTcNoWithThePhoneMasked()
    {
        var tc = Browser.NewTc();
        var id = admin.Add(tc, "Alfa Holding", "Arayan Kişi", "05321234567");
        // The phone 05321234567 is shown as 053*****67: the first three and last two digits stay,
        // and the middle becomes five asterisks.
        Assert.Contains("<td>053*****67</td>", LookUp(tc).Html);
        Assert.Contains($"KayitFormu.aspx?ID={id}", visitor.Html);

        // An unknown TC number and a one-digit input both get the same alert and no edit links.
        foreach (var unknown in new[] { Browser.NewTc(), "5" })
        {
            Assert.Contains("alert('Bilgilerinizi kontrol ediniz.')", LookUp(unknown).Html);
            Assert.DoesNotContain("KayitFormu.aspx?ID=", visitor.Html);
        }
    }

    [Fact]
    public void AVisitorUpdatesOnlyTheRecordsOfTheTcNoLookedUp()
    {
        string tc = Browser.NewTc(), stranger = Browser.NewTc();
        var id = admin.Add(tc, "Beta Sanayi", "Kendi Kaydı");
        var strangers = admin.Add(stranger, "Beta Sanayi");
        Assert.Equal("https://www.company.example/", new Browser(site).Get($"KayitFormu.aspx?ID={id}").Location);
        // Opening a record without a lookup, or a record that belongs to another TC number,
        // redirects off the site.
        Assert.Equal("https://www.company.example/", LookUp(tc).Get($"KayitFormu.aspx?ID={strangers}").Location);

        LookUp(tc).Get($"KayitFormu.aspx?ID={id}");
        Assert.Matches("<input[^>]*value=\"Kendi Kaydı\"[^>]*readonly", visitor.Html);
        Assert.Matches($"<input[^>]*value=\"{tc}\"[^>]*readonly", visitor.Html);
        // The rendered form, hidden state included, is kept so it can be posted again after the
        // first save.
        var form = visitor.Html;
        visitor.Click("btnKaydet", ("eposta", "yeni@ornek.com"), ("telno", "05440001122"));
        Assert.Equal("Default.aspx", visitor.Location);
        Assert.Matches($"<td>{tc}</td><td>yeni@ornek.com</td>\\s*<td>05440001122</td>", admin.Get("AnaSayfa.aspx").Html);

        // Posting the kept form a second time is refused with the error alert, and the list keeps
        // the values from the first save.
        visitor.Html = form;
        Assert.Contains("alert('Hatalı Bilgi Girdiniz')", visitor.Click("btnKaydet", ("telno", "05440009999")).Html);
        Assert.Matches($"<td>{tc}</td><td>yeni@ornek.com</td>\\s*<td>05440001122</td>", admin.Get("AnaSayfa.aspx").Html);
    }

    [Fact]
    public void TheAdminKeepsANoteAndGoesBackToThePanel()
    {
        var id = admin.Add(Browser.NewTc(), "Gama Ticaret");
        admin.Get($"KayitFormu.aspx?ID={id}").Click("btnKaydet", ("txtAciklama", "Arandı"));
        Assert.Contains("alert('Bilgileriniz Güncellenmiştir')", admin.Html);
        // For the admin the save stays on the form and shows an alert instead of redirecting.
        Assert.Null(admin.Location);
        Assert.Contains("Arandı</textarea>", admin.Get($"KayitFormu.aspx?ID={id}").Html);
        Assert.Equal("AnaSayfa.aspx", admin.Click("btnGeriDon").Location);
    }

    [Fact]
    public void RegistrationNeedsAnAddress()
    {
        var known = Browser.NewTc();
        admin.Add(known, "Alfa Holding");
        var tc = Browser.NewTc();
        (string, string)[] form = [("adiniz", "Yeni Üye"), ("Tckimlik", tc), ("eposta", "uye@ornek.com"), ("telno", "05320000000"), ("ddlSirket", "Beta Sanayi")];
        // A visitor who has looked up a TC number may open the empty form to register a new one;
        // without the adres field no record is created.
        LookUp(known).Get("KayitFormu.aspx").Click("btnKaydet", form);
        Assert.Contains("alert('Geçerli Bir Adres Giriniz')", visitor.Html);
        Assert.Equal(0, admin.IdOf(tc, "Beta Sanayi"));

        visitor.Get("KayitFormu.aspx").Click("btnKaydet", [.. form, ("adres", "Konak İzmir")]);
        Assert.Contains("alert('Kayıt Eklendi')", visitor.Html);
        Assert.Contains("value=\"Beta Sanayi\">Beta Sanayi</option>", visitor.Html);
        Assert.NotEqual(0, admin.IdOf(tc, "Beta Sanayi"));
    }
}
