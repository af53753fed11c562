/*
 * Adds or edits one record, for either an admin session (isLogin) or a visitor whose isControl
 * value must equal the record's TcKimlikNo. On first load, an ID query string switches the page to
 * edit mode, fills the fields and locks the identity fields for non-admins. On save, the form is
 * validated and then either inserted, after a duplicate check on TC number plus company, or
 * applied to a subset of the stored record's fields. The button text "Admin Paneline Dön" marks
 * admin mode between postbacks, and both button handlers read it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using test.Database;
using bilgilerim.Database;
using bilgilerim.Helper;

namespace bilgilerim
{
    public partial class KayitFormu : System.Web.UI.Page
    {
        bilgilerim.Database.DataEntities db = new bilgilerim.Database.DataEntities();
        /// <summary>
        /// A new page instance is built per request, so this starts at 0 each time; btnKaydet_Click
        /// parses the query string again rather than relying on Page_Load.
        /// </summary>
        private int ID { get; set; } = 0;

        /// <summary>
        /// Heading text, switched to the update wording when an ID is given.
        /// </summary>
        public string baslik = "Kayıt Ekleme Formu";
        protected void Page_Load(object sender, EventArgs e)
        {
            // Fields are filled only on the first GET; on a postback they come from the submitted
            // form, and refilling them would overwrite the user's edits.
            if (!Page.IsPostBack)
            {
                object control = Session["isLogin"];
                object isControl = Session["isControl"];
                // Either session key alone is enough to stay on the page.
                if (control == null && isControl == null)
                {
                    Response.Redirect("https://www.company.example/");
                }
                else
                {
                    if (!string.IsNullOrEmpty(Request.QueryString["ID"]))
                    {
                        // A non-numeric ID throws here, while the save handler catches the same
                        // conversion and falls back to 0.
                        ID = Convert.ToInt32(Request.QueryString["ID"]);
                        baslik = "Bilgi Güncelleme Formu";
                        btnKaydet.Text = "Bilgileri Düzenle";
                        var item = db.Veriler.SingleOrDefault(x => x.ID.Equals(ID));
                        // && binds tighter than ||: redirect when the record is missing, or when
                        // there is no admin session and the record's TC differs from isControl
                        // (isControl "X", record "Y" redirects). Admins skip the TC match.
                        if (item == null || control == null && item.TcKimlikNo != isControl as string)
                        {
                            Response.Redirect("https://www.company.example/");
                            return;
                        }
                        adiniz.Text = item.AdSoyad;
                        eposta.Text = item.Email;
                        Tckimlik.Text = item.TcKimlikNo;
                        telno.Text = item.Telefon;
                        gsm.Text = item.Gsm;
                        adres.Text = item.Adres;
                        hisse.Text = item.Hisse;
                        txtAciklama.Text = item.Aciklama;
                        // If the company text isn't in the list, FindByText gives null, IndexOf
                        // returns -1 and the selection is cleared.
                        ddlSirket.SelectedIndex = ddlSirket.Items.IndexOf(ddlSirket.Items.FindByText(item.Sirket));
                        // Non-admins may not change the name, TC, company or share. The update
                        // branch below never writes those fields either, so the lock doesn't
                        // depend on these client-side attributes.
                        if (Session["isLogin"] == null)
                        {
                            adiniz.Attributes.Add("readonly", "true");
                            Tckimlik.Attributes.Add("readonly", "true");
                            ddlSirket.Enabled = false;
                            hisse.Enabled = false;
                            hisse.ReadOnly = true;

                        }
                        else
                        {
                            // The button text is kept in view state, and later handlers test it to
                            // tell admin mode apart.
                            btnGeriDon.Text = "Admin Paneline Dön";
                            pnlAciklama.Visible = true;
                        }



                    }
                }
            }

        }


        /// <summary>
        /// Runs the required-field checks in order and stops at the first empty one with an alert
        /// script; TextBox.Text is never null, so Trim is always callable.
        /// </summary>
        protected void btnKaydet_Click(object sender, EventArgs e)
        {



            var tcno = Tckimlik.Text;
            var telefon = telno.Text;
            var adsoyad = adiniz.Text;
            var adresDegeri = this.adres.Text;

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


            if (string.IsNullOrEmpty(telefon.Trim()))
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


            Veriler ekle;
            ekle = new Veriler();
            ekle.AdSoyad = adiniz.Text;
            ekle.Email = eposta.Text;
            ekle.Sirket = ddlSirket.SelectedItem.Text;
            ekle.TcKimlikNo = Tckimlik.Text;
            ekle.Telefon = telno.Text;
            ekle.Gsm = gsm.Text;
            ekle.Adres = adres.Text;
            ekle.Aciklama = txtAciklama.Text;
            // Joins the six address parts with " ,", with door number before building number.
            // Empty parts keep their separators: il "Ankara" with the rest blank gives "Ankara , ,
            // , , ,".
            var space = " ,";
            ekle.Adres2 = il.Text + space + ilce.Text + space + mahalle.Text + space + caddesokak.Text + space + daireno.Text + space + binano.Text;

            ekle.CreateDate = DateTime.Now;
            // A missing ID converts to 0, and a non-numeric one is caught and set to 0, so both
            // take the insert path.
            try
            {
                ID = Convert.ToInt32(Request.QueryString["ID"]);
            }
            catch
            {
                ID = 0;

            }
            if (ID == 0)
            {
                if (Session["isLogin"] == null && Session["isControl"] == null)
                {
                    Response.MesajHata();
                    return;
                }
                // Only the same TC within the same company is rejected; the same TC under another
                // company is allowed.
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

                // Some fields are cleared after the insert so the form is ready for another entry.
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

                // The stored entity is reloaded and checked with the same ownership rule as
                // Page_Load, so a posted ID alone doesn't grant access.
                ekle = db.Veriler.Where(x => x.ID == ID).FirstOrDefault();
                if (ekle == null || Session["isLogin"] == null && ekle.TcKimlikNo != Session["isControl"] as string)
                {
                    Response.MesajHata();
                    return;
                }
                // Only contact fields, description, date and Adres2 are copied; name, TC, company
                // and share keep their stored values.
                ekle.Email = eposta.Text;
                ekle.Telefon = telno.Text;
                ekle.Gsm = gsm.Text;
                ekle.Adres = adres.Text;
                ekle.Aciklama = txtAciklama.Text;
                ekle.CreateDate = DateTime.Now;
                ekle.Adres2 = il.Text + space + ilce.Text + space + mahalle.Text + space + caddesokak.Text + space + daireno.Text + space + binano.Text;
                db.SaveChanges();
                // Removing isControl means TC-based access covers one successful update; a
                // non-admin needs it set again to edit once more.
                Session.Remove("isControl");
                Response.MesajHata("Bilgileriniz Güncellenmiştir");
                // Non-admins leave for Default.aspx, while admins stay on the form.
                if (!btnGeriDon.Text.Contains("Admin Paneline Dön"))
                    Response.Redirect("Default.aspx");
            }
        }

        /// <summary>
        /// In admin mode this returns to the list page; otherwise it goes to the same external
        /// address used when no session exists.
        /// </summary>
        protected void btnGeriDon_Click(object sender, EventArgs e)
        {
            if (btnGeriDon.Text.Contains("Admin Paneline Dön"))
                Response.Redirect("AnaSayfa.aspx");
            else
                Response.Redirect("https://www.company.example/");
        }
    }
}
