<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="bilgilerim/KayitFormu.aspx.cs" Inherits="bilgilerim.KayitFormu" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%= baslik %></title></head>
<body>
    <form id="form1" runat="server">
        <h1><%= baslik %></h1>
        Ad Soyad: <asp:TextBox ID="adiniz" runat="server" /><br />
        TC Kimlik No: <asp:TextBox ID="Tckimlik" runat="server" MaxLength="11" /><br />
        E-posta: <asp:TextBox ID="eposta" runat="server" /><br />
        Telefon: <asp:TextBox ID="telno" runat="server" /><br />
        İl: <asp:TextBox ID="il" runat="server" /><br />
        İlçe: <asp:TextBox ID="ilce" runat="server" /><br />
        Mahalle: <asp:TextBox ID="mahalle" runat="server" /><br />
        Cadde / Sokak: <asp:TextBox ID="caddesokak" runat="server" /><br />
        Bina No: <asp:TextBox ID="binano" runat="server" /><br />
        Daire No: <asp:TextBox ID="daireno" runat="server" /><br />
        GSM: <asp:TextBox ID="gsm" runat="server" /><br />
        Adres: <asp:TextBox ID="adres" runat="server" TextMode="MultiLine" /><br />
        Şirket: <asp:DropDownList ID="ddlSirket" runat="server">
            <asp:ListItem Value="0">Seçiniz</asp:ListItem>
            <asp:ListItem>Alfa Holding</asp:ListItem>
            <asp:ListItem>Beta Sanayi</asp:ListItem>
            <asp:ListItem>Gama Ticaret</asp:ListItem>
        </asp:DropDownList><br />
        Hisse: <asp:TextBox ID="hisse" runat="server" /><br />
        <asp:Panel ID="pnlAciklama" runat="server" Visible="false">
            Açıklama: <asp:TextBox ID="txtAciklama" runat="server" TextMode="MultiLine" />
        </asp:Panel>
        <asp:Button ID="btnKaydet" runat="server" Text="Kaydet" OnClick="btnKaydet_Click" />
        <asp:Button ID="btnGeriDon" runat="server" Text="Geri Dön" OnClick="btnGeriDon_Click" />
    </form>
</body>
</html>
