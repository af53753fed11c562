/*
 * Looks up Veriler rows whose TcKimlikNo equals the text in txtTcNo and shows them in rptListe.
 * btnGirisYap_Click first clears the repeater and rejects input that does not parse to a number of
 * at least 10. It then either binds the masked results and stores the typed text in
 * Session["isControl"], or removes that key and shows an alert.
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
    public partial class Default1 : System.Web.UI.Page
    {
        bilgilerim.Database.DataEntities db = new bilgilerim.Database.DataEntities();

        public string ID = "";
        public List<Veriler> control = new List<Veriler>();
        protected void Page_Load(object sender, EventArgs e)
        {

        }



        protected void btnGirisYap_Click(object sender, EventArgs e)
        {
            rptListe.DataSource = null;
            rptListe.DataBind();
            string tckimlik = txtTcNo.Text;
            long tckimdata = 0;
            // TryParse leaves 0 on failure, so non-numeric text such as abc fails the check below.
            long.TryParse(tckimlik, out tckimdata);
            if (tckimdata < 10)
            {
                Response.MesajHata("Bilgilerinizi kontrol ediniz.");
                return;
            }

            control = db.Veriler.Where(x => x.TcKimlikNo == tckimlik).ToList();
            if (control.Count > 0)
            {
                rptListe.Visible = true;
                foreach (var item in control)
                {
                    // The ?. operator leaves a null Adres2 as null.
                    item.Adres2 = item.Adres2?.Replace(",", " ");
                    // Keeps the first three and last two characters, so 05321234567 becomes
                    // 053*****67.
                    if (item.Telefon != null && item.Telefon.Length > 9)
                        item.Telefon = item.Telefon.Substring(0, 3) + "*****" + item.Telefon.Substring(item.Telefon.Length - 2);
                }

                rptListe.DataSource = control;
                rptListe.DataBind();
                Session["isControl"] = tckimlik;
            }
            else
            {
                Session.Remove("isControl");
                rptListe.DataSource = null;
                rptListe.DataBind();
                rptListe.Visible = true;
                Response.MesajHata("Bilgilerinizi kontrol ediniz.");
            }
        }
    }
}
