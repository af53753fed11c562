<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="bilgilerim/Login.aspx.cs" Inherits="bilgilerim.Default" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Yönetici Girişi</title></head>
<body>
    <form id="form1" runat="server">
        <h1>Yönetici Girişi</h1>
        E-posta: <asp:TextBox ID="txtEMail" runat="server" /><br />
        Şifre: <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /><br />
        <asp:Button ID="btnGirisYap" runat="server" Text="Giriş Yap" OnClick="btnGirisYap_Click" />
    </form>
</body>
</html>
