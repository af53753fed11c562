namespace test
{
    public partial class SirketHisse
    {
        protected global::System.Web.UI.WebControls.TextBox adiniz;
        protected global::System.Web.UI.WebControls.TextBox Tckimlik;
        protected global::System.Web.UI.WebControls.TextBox hisse;
        protected global::System.Web.UI.WebControls.DropDownList ddlSirket;
        protected global::System.Web.UI.WebControls.Button btnKaydet;
    }
}
