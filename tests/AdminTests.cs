using System.Linq;
using Xunit;

[Collection("site")]
public class AdminTests(Site site)
{
    readonly Browser admin = new Browser(site).SignIn();

    [Fact]
    public void SignInLetsTheRightCredentialsInAndNoOneElse()
    {
        Assert.Equal("AnaSayfa.aspx", admin.Location);
        Assert.Equal("AnaSayfa.aspx", admin.Get("Login.aspx").Location);

        var stranger = new Browser(site).SignIn("yanlis");
        Assert.Contains("alert('Hatalı Bilgi Girdiniz')", stranger.Html);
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
        admin.Choose("ddlOgrenci", "Alfa Holding");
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
        Assert.NotEqual(0, admin.Add(tc, "Gama Ticaret"));
        Assert.Contains("alert('Kayıt Eklendi')", admin.Get("YeniKayitEkle.aspx").Click("btnKaydet", ("adiniz", "İkinci"), ("Tckimlik", Browser.NewTc()),
            ("eposta", "a@b.com"), ("telno", "1"), ("gsm", "2"), ("adres", "3"), ("DropDownList1", "Gama Ticaret")).Html);

        admin.Get("YeniKayitEkle.aspx").Click("btnKaydet", ("adiniz", "Tekrar"), ("Tckimlik", tc), ("eposta", "a@b.com"),
            ("telno", "1"), ("gsm", "2"), ("adres", "3"), ("DropDownList1", "Gama Ticaret"));
        Assert.Contains("BU TC KİMLİK NUMARALI KAYIT BU ŞİRKETTE MEVCUT", admin.Html);
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(admin.Get("AnaSayfa.aspx").Html, $"<td>{tc}</td>"));

        admin.Get("YeniKayitEkle.aspx").Click("btnKaydet", ("adiniz", " "), ("Tckimlik", tc));
        Assert.Contains("Geçerli Bir Ad Soyad Giriniz", admin.Html);
        var other = Browser.NewTc();
        admin.Get("YeniKayitEkle.aspx").Click("btnKaydet", ("adiniz", "Ad"), ("Tckimlik", other), ("eposta", "a@b.net"),
            ("telno", "1"), ("gsm", "2"), ("adres", "3"), ("DropDownList1", "Alfa Holding"));
        Assert.Contains("Hatalı e-posta formatı gridiniz", admin.Html);
        Assert.DoesNotContain(other, admin.Get("AnaSayfa.aspx").Html);
    }

    [Fact]
    public void DeletingNeedsTheAdmin()
    {
        var tc = Browser.NewTc();
        var id = admin.Add(tc, "Alfa Holding");
        Assert.Equal("Login.aspx", new Browser(site).Get($"Sil.aspx?ID={id}").Location);
        Assert.Equal(id, admin.IdOf(tc, "Alfa Holding"));

        Assert.Equal("AnaSayfa.aspx", admin.Get($"Sil.aspx?ID={id}").Location);
        Assert.Equal(0, admin.IdOf(tc, "Alfa Holding"));
    }
}
