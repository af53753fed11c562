/*
 * Signs the administrator in by comparing the typed e-mail and password with the AdminEMail and
 * AdminPassword app settings. A match stores a session flag and redirects to AnaSayfa.aspx, and
 * Page_Load sends any session that already holds the flag there at once.
 */
using System;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
using bilgilerim.Helper;

namespace bilgilerim
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["isLogin"] != null)
            {
                Response.Redirect("AnaSayfa.aspx");
            }
        }

        protected void btnGirisYap_Click(object sender, EventArgs e)
        {
            if (txtEMail.Text == WebConfigurationManager.AppSettings["AdminEMail"] && txtPassword.Text == WebConfigurationManager.AppSettings["AdminPassword"])
            {


                Session["isLogin"] = "1";
                Response.Redirect("AnaSayfa.aspx");
            }
            else
            {

                Response.MesajHata();
            }
        }
    }
}
