/*
 * Drives SirketHisse.aspx, the admin form that moves a record to another company and stores its
 * share. With an ID it edits that record; without one it creates a record.
 */
using Xunit;

[Collection("site")]
public class SirketHisseTests(Site site)
{
    readonly Browser admin = new Browser(site).SignIn();

    [Fact]
    public void CompanyAndShareAreSavedUnlessTheTcNoIsAlreadyInThatCompany()
    {
        var tc = Browser.NewTc();
        var id = admin.Add(tc, "Alfa Holding", "Hisse Sahibi");
        Assert.Equal("Login.aspx", new Browser(site).Get($"SirketHisse.aspx?ID={id}").Location);

        Assert.Contains($"value=\"{tc}\"", admin.Get($"SirketHisse.aspx?ID={id}").Html);
        Assert.Contains("value=\"Hisse Sahibi\"", admin.Html);
        Assert.Contains("<option selected=\"selected\" value=\"Alfa Holding\">Alfa Holding</option>", admin.Html);
        // Moving the record to another company keeps its ID, and the posted share shows when the
        // form is opened again.
        admin.Click("btnKaydet", ("ddlSirket", "Beta Sanayi"), ("hisse", "25"));
        Assert.Equal("AnaSayfa.aspx", admin.Location);
        Assert.Equal(id, admin.IdOf(tc, "Beta Sanayi"));
        Assert.Contains("value=\"25\"", admin.Get($"SirketHisse.aspx?ID={id}").Html);

        var other = admin.Add(tc, "Gama Ticaret");
        // Moving a second record of the same TC number into a company that already holds that
        // number is refused: the record stays in its own company and the share is not saved.
        admin.Get($"SirketHisse.aspx?ID={other}").Click("btnKaydet", ("ddlSirket", "Beta Sanayi"), ("hisse", "50"));
        Assert.Contains("BU TC KİMLİK NUMARALI KAYIT BU ŞİRKETTE MEVCUT", admin.Html);
        Assert.Equal(other, admin.IdOf(tc, "Gama Ticaret"));
        Assert.DoesNotContain("value=\"50\"", admin.Get($"SirketHisse.aspx?ID={other}").Html);
    }

    [Fact]
    public void WithNoIdTheFormMakesARecord()
    {
        var tc = Browser.NewTc();
        admin.Get("SirketHisse.aspx").Click("btnKaydet", ("adiniz", "Yeni Ortak"), ("Tckimlik", tc), ("ddlSirket", "Gama Ticaret"));
        Assert.StartsWith("Kayıt Eklendi", admin.Html);
        Assert.Contains($"<td>Yeni Ortak</td><td>{tc}</td>", admin.Get("AnaSayfa.aspx").Html);
        Assert.NotEqual(0, admin.IdOf(tc, "Gama Ticaret"));
    }
}
