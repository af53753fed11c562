namespace bilgilerim
{
    public partial class YeniKayitEkle
    {
        protected global::System.Web.UI.WebControls.TextBox adiniz;
        protected global::System.Web.UI.WebControls.TextBox Tckimlik;
        protected global::System.Web.UI.WebControls.TextBox eposta;
        protected global::System.Web.UI.WebControls.TextBox TextBox3;
        protected global::System.Web.UI.WebControls.TextBox telno;
        protected global::System.Web.UI.WebControls.TextBox il;
        protected global::System.Web.UI.WebControls.TextBox ilce;
        protected global::System.Web.UI.WebControls.TextBox mahalle;
        protected global::System.Web.UI.WebControls.TextBox caddesokak;
        protected global::System.Web.UI.WebControls.TextBox binano;
        protected global::System.Web.UI.WebControls.TextBox daireno;
        protected global::System.Web.UI.WebControls.TextBox gsm;
        protected global::System.Web.UI.WebControls.TextBox adres;
        protected global::System.Web.UI.WebControls.DropDownList ddlSirket;
        protected global::System.Web.UI.WebControls.TextBox hisse;
        protected global::System.Web.UI.WebControls.Button btnKaydet;
    }
}
