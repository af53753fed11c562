<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="bilgilerim/Default.aspx.cs" Inherits="bilgilerim.Default1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Bilgilerim</title></head>
<body>
    <form id="form1" runat="server">
        <h1>Bilgilerim</h1>
        TC Kimlik No: <asp:TextBox ID="txtTcNo" runat="server" MaxLength="11" />
        <asp:Button ID="btnGirisYap" runat="server" Text="Sorgula" OnClick="btnGirisYap_Click" />
        <table border="1">
            <asp:Repeater ID="rptListe" runat="server">
                <HeaderTemplate><tr><th>Ad Soyad</th><th>Şirket</th><th>Hisse</th><th>Telefon</th><th>Adres</th><th></th></tr></HeaderTemplate>
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("AdSoyad") %></td><td><%# Eval("Sirket") %></td><td><%# Eval("Hisse") %></td>
                        <td><%# Eval("Telefon") %></td><td><%# Eval("Adres") %></td>
                        <td><a href="KayitFormu.aspx?ID=<%# Eval("ID") %>">Güncelle</a></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <a href="KayitFormu.aspx">Yeni Kayıt</a>
    </form>
</body>
</html>
