/*
 * Lets a logged-in admin add a person record. The save handler checks required fields, company
 * choice and e-mail shape in turn, stopping at the first failure with an alert. It then inserts
 * the record unless one with the same TC number and company exists. When ID is nonzero, the
 * handler instead updates that record's contact fields.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using test.Database;
using bilgilerim.Database;
using bilgilerim.Helper;

namespace bilgilerim
{
    public partial class YeniKayitEkle : System.Web.UI.Page
    {
        bilgilerim.Database.DataEntities db = new bilgilerim.Database.DataEntities();

        /// <summary>
        /// Initialised to 0 and only read in this class, so the save handler's branch depends on
        /// this value alone.
        /// </summary>
        public int ID = 0;
        public string baslik = "";
        protected void Page_Load(object sender, EventArgs e)
        {

            // Only an admin session may use the page; anyone else is sent to Login.
            if (Session["isLogin"] == null)
            {
                Response.Redirect("Login.aspx");
                return;

            }



        }

        protected void btnKaydet_Click(object sender, EventArgs e)
        {
            var epostaDegeri = this.eposta.Text;
            var tcno = Tckimlik.Text;
            var telefon = telno.Text;
            var adsoyad = adiniz.Text;
            var gsmDegeri = this.gsm.Text;
            var adresDegeri = this.adres.Text;

            // Each empty or whitespace-only field writes an alert script and ends the handler, so
            // only the first missing field is reported.
            if (string.IsNullOrEmpty(adsoyad.Trim()))
            {
                Response.Write("<script>alert('Geçerli Bir Ad Soyad Giriniz')</script>");
                return;

            }

            if (string.IsNullOrEmpty(tcno.Trim()))
            {
                Response.Write("<script>alert('Geçerli Bir TC Kimlik Numarası Giriniz')</script>");
                return;

            }
            if (string.IsNullOrEmpty(epostaDegeri.Trim()))
            {
                Response.Write("<script>alert('Geçerli Bir E-posta Adresi Giriniz')</script>");
                return;

            }

            if (string.IsNullOrEmpty(telefon.Trim()))
            {
                Response.Write("<script>alert('Geçerli Bir Telefon Numarası Giriniz')</script>");
                return;

            }


            if (string.IsNullOrEmpty(telefon.Trim()))
            {
                Response.Write("<script>alert('Geçerli Bir Telefon Numarası Giriniz')</script>");
                return;

            }


            if (string.IsNullOrEmpty(gsmDegeri.Trim()))
            {
                Response.Write("<script>alert('Geçerli Bir Telefon Numarası Giriniz')</script>");
                return;

            }

            if (string.IsNullOrEmpty(adresDegeri.Trim()))
            {
                Response.Write("<script>alert('Geçerli Bir Adres Giriniz')</script>");
                return;

            }

            // "0" is the placeholder company item.
            if (ddlSirket.SelectedValue == "0")
            {
                Response.Write("<script>alert('Geçerli Bir Şirket Seçiniz')</script>");
                return;

            }


            if (!(epostaDegeri.Contains(".com") && epostaDegeri.Contains("@") && epostaDegeri.Substring(epostaDegeri.Length - 4).Equals(".com")))
            {
                Response.Write("Hatalı e-posta formatı gridiniz");
                return;

            }

            // Only name, e-mail, company, TC, phone, GSM and address are set on the new entity.
            Veriler ekle;
            ekle = new Veriler();
            ekle.AdSoyad = adiniz.Text;
            ekle.Email = eposta.Text;
            ekle.Sirket = ddlSirket.SelectedItem.Text;
            ekle.TcKimlikNo = Tckimlik.Text;
            ekle.Telefon = telno.Text;


            ekle.Gsm = gsm.Text;
            ekle.Adres = adres.Text;
            if (ID == 0)
            {
                // Only the same TC within the same company blocks the insert; on a match the
                // company selection is cleared and nothing is saved.
                var control = db.Veriler.Where(x => x.TcKimlikNo == ekle.TcKimlikNo && x.Sirket == ekle.Sirket).FirstOrDefault();
                if (control != null)
                {
                    Response.MesajHata("BU TC KİMLİK NUMARALI KAYIT BU ŞİRKETTE MEVCUT");
                    ddlSirket.ClearSelection();
                    control = null;
                    return;

                }

                Response.MesajHata("Kayıt Eklendi");
                db.Veriler.Add(ekle);
                db.SaveChanges();

                adiniz.Text = "";
                eposta.Text = "";
                Tckimlik.Text = "";
                telno.Text = "";
                gsm.Text = "";
                ddlSirket.ClearSelection();
                adres.Text = "";
            }
            else
            {

                // The record is loaded through the context, so changes to the tracked entity are
                // written by SaveChanges. Querying it again returns the same tracked instance, and
                // the edits are kept.
                ekle = db.Veriler.Where(x => x.ID.Equals(ID)).FirstOrDefault();
                ekle.Email = eposta.Text;
                ekle.Telefon = telno.Text;
                ekle.Gsm = gsm.Text;
                ekle.Adres = adres.Text;
                ekle = db.Veriler.Where(x => x.ID.Equals(ID)).FirstOrDefault();
                db.SaveChanges();
                Response.MesajHata("Bilgileriniz Güncellenmiştir");
            }
        }
    }
}
