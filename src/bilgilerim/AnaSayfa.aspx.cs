/*
 * Shows all records in a repeater to a logged-in user and narrows them by company through the
 * dropdown. The same company choice drives an export of names and phone numbers as a downloadable
 * spreadsheet. Every handler queries through one context created per page instance.
 */
using bilgilerim.Database;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using test.Database;

namespace bilgilerim
{
    public partial class AnaSayfa1 : System.Web.UI.Page
    {
        private readonly bilgilerim.Database.DataEntities _db = new bilgilerim.Database.DataEntities();
        public object Secim;

        /// <summary>
        /// Page_Load runs on every request, postbacks included, so the full list is bound first and
        /// the dropdown handler then rebinds it with the filter.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Any non-null isLogin value counts as logged in.
            if (Session["isLogin"] == null)
            {
                Response.Redirect("Login.aspx");
            }
            else
            {
                rptListe.DataSource = _db.Veriler.ToList();
                rptListe.DataBind();
            }

        }

        protected void ddlSirket_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "0" stands for all companies; any other choice filters by the item's display text,
            // so Sirket must hold that exact text.
            if (ddlSirket.SelectedValue=="0")
            {
                rptListe.DataSource = _db.Veriler.ToList();
            }
            else
            {
                rptListe.DataSource = _db.Veriler.Where(x => x.Sirket == ddlSirket.SelectedItem.Text).ToList();
            }
            

            rptListe.DataBind();

        }


       
        protected void btnExcel_OnClick(object sender, EventArgs e)
        {
            var gd = new GridView();
            // The query is lazy and is replaced when "0" is selected, so only one query runs, at
            // ToList; the projection gives the grid two columns.
            var liste = _db.Veriler.Where(x => x.Sirket == ddlSirket.SelectedItem.Text).Select(n => new { n.AdSoyad, n.Telefon });
            if (ddlSirket.SelectedValue == "0")
            {
                 liste = _db.Veriler.Select(n => new {n.AdSoyad, n.Telefon });
            }
            gd.DataSource = liste.ToList();
            gd.DataBind();
            
            // The rendered HTML table is sent with an .xls filename, and Response.End stops the
            // page markup from being appended.
            Response.ClearContent();
            Response.AddHeader("content-disposition", "attachment; filename=Telefon Numaraları.xls");
            Response.ContentType = "application/excel";
            var sw = new System.IO.StringWriter();
            var htw = new HtmlTextWriter(sw);
            gd.RenderControl(htw);
            Response.Write(sw.ToString());
            Response.End();
        }
    }
}
