namespace bilgilerim
{
    public partial class AnaSayfa1
    {
        protected global::System.Web.UI.WebControls.CheckBox chbSirket;
        protected global::System.Web.UI.WebControls.DropDownList ddlSirket;
        protected global::System.Web.UI.WebControls.Button btnExcel;
        protected global::System.Web.UI.WebControls.Repeater rptListe;
    }
}
