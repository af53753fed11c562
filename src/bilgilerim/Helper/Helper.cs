/*
 * Writes a script alert showing the message into the response, defaulting to a wrong-input text.
 */
using System.Web;

namespace bilgilerim.Helper
{
    public static class Helper
    {
        public static void MesajHata(this HttpResponse response, string mesaj = "Hatalı Bilgi Girdiniz")
        {
            response.Write("<script>alert('" + mesaj + "');</script>");
        }
    }
}
