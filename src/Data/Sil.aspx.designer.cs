namespace Data
{
    public partial class Sil
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
