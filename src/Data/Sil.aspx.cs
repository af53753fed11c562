/*
 * Deletes one Veriler row, picked by the ID query-string value, for sessions holding isLogin;
 * other sessions go to Login.aspx. The lookup, removal and save run only on postback, so opening
 * the page with an ID removes nothing. After saving, it writes an alert and redirects to
 * AnaSayfa.aspx.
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

namespace Data
{
    public partial class Sil : System.Web.UI.Page
    {
        int ID = 0;
        bilgilerim.Database.DataEntities db = new bilgilerim.Database.DataEntities();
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
                    // Convert.ToInt32 throws on non-numeric input such as ID=abc.
                    ID = Convert.ToInt32(Request.QueryString["ID"]);

                    if (Page.IsPostBack)
                    {
                        Veriler q = new Veriler();
                        if (ID != 0)
                        {
                            // FirstOrDefault gives null when no row matches, so the delete below
                            // is skipped.
                            q = db.Veriler.Where(x => x.ID.Equals(ID)).FirstOrDefault();
                        }

                        if (q != null)
                        {
                            db.Veriler.Remove(q);
                            db.SaveChanges();
                            Response.MesajHata("Kayıt Silinmiştir");
                            Response.Redirect("AnaSayfa.aspx");
                        }

                    }

                }
            }
        }
    }
}
