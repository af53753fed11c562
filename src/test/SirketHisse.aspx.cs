/*
 * Admin page that sets a person's name, TC number, company and share. An ID query string turns it
 * into edit mode: the record is loaded into the form on first load, and the save handler then
 * changes that tracked entity instead of adding a new one. Before either write, a record with the
 * same TC and company blocks the save unless it is the record being edited.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using test.Database;
using bilgilerim.Database;

namespace test
{
    public partial class SirketHisse : System.Web.UI.Page
    {
        bilgilerim.Database.DataEntities db = new bilgilerim.Database.DataEntities();
        /// <summary>
        /// Reset to 0 per request, but Page_Load sets it from the query string on postbacks too, so
        /// btnKaydet_Click sees the edited record's ID.
        /// </summary>
        public int ID = 0;


        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["isLogin"] == null)
            {
                Response.Redirect("Login.aspx");
            }
            else
            {
                if (!string.IsNullOrEmpty(Request.QueryString["ID"]))
                {
                    ID = Convert.ToInt32(Request.QueryString["ID"]);
                    if (!Page.IsPostBack)
                    {
                        btnKaydet.Text = "Bilgileri Düzenle";
                        // A missing record sends the admin back to the list page.
                        var q = db.Veriler.Where(x => x.ID.Equals(ID)).SingleOrDefault();
                        if (q == null)
                        {
                            Response.Redirect("AnaSayfa.aspx");
                            return;
                        }
                        adiniz.Text = q.AdSoyad;
                        Tckimlik.Text = q.TcKimlikNo;
                        ddlSirket.SelectedIndex = ddlSirket.Items.IndexOf(ddlSirket.Items.FindByText(q.Sirket));
                        hisse.Text = q.Hisse;



                    }

                }
            }


        }


        protected void btnKaydet_Click(object sender, EventArgs e)
        {


            Veriler ekle = new Veriler();

            // Editing works on the tracked entity, so assigning its properties and calling
            // SaveChanges updates the row.
            if (ID != 0)
            {
                ekle = db.Veriler.Where(x => x.ID.Equals(ID)).FirstOrDefault();
                if (ekle == null)
                {
                    Response.Write("<script>alert('Kayıt Bulunamadı')</script>");
                    return;
                }

            }

            ekle.Sirket = ddlSirket.SelectedItem.Text;
            ekle.Hisse = hisse.Text;
            ekle.AdSoyad = adiniz.Text;
            ekle.TcKimlikNo = Tckimlik.Text;
            // When editing, the record can match itself; comparing IDs excludes it. Editing ID 7
            // with its own TC and company is allowed, but if ID 9 already holds that pair the save
            // is refused. A new entity has ID 0, so any match blocks it.
            var control = db.Veriler.Where(x => x.TcKimlikNo == ekle.TcKimlikNo && x.Sirket == ekle.Sirket).FirstOrDefault();
            if (control != null && ekle.ID != control.ID)
            {
                Response.Write("<script>alert('BU TC KİMLİK NUMARALI KAYIT BU ŞİRKETTE MEVCUT')</script>");
                ddlSirket.ClearSelection();
                return;
            }
            // An insert stays on the page with a message, while an edit returns to the list after
            // saving.
            if (ID == 0)
            {
                Response.Write("Kayıt Eklendi");
                db.Veriler.Add(ekle);
                db.SaveChanges();
            }
            else
            {
                db.SaveChanges();

                Response.Redirect("AnaSayfa.aspx");
            }
        }

    }
}
