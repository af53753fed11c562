namespace bilgilerim
{
    public partial class AnaSayfa1
    {
        protected global::System.Web.UI.WebControls.CheckBox chbOgrenci;
        protected global::System.Web.UI.WebControls.DropDownList ddlOgrenci;
        protected global::System.Web.UI.WebControls.Button btnExcel;
        protected global::System.Web.UI.WebControls.Repeater rptListe;
    }
}
