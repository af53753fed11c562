namespace bilgilerim
{
    public partial class Default1
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox txtTcNo;
        protected global::System.Web.UI.WebControls.Button btnGirisYap;
        protected global::System.Web.UI.WebControls.Repeater rptListe;
    }
}
