<%@ Page Title="Yeni Kayıt Ekle" Language="C#" MasterPageFile="~/Ana.Master" AutoEventWireup="true" CodeBehind="bilgilerim/YeniKayitEkle.aspx.cs" Inherits="bilgilerim.YeniKayitEkle" %>
<asp:Content ContentPlaceHolderID="cphPageContent" runat="server">
    <h1>Yeni Kayıt Ekle</h1>
    Ad Soyad: <asp:TextBox ID="adiniz" runat="server" /><br />
    TC Kimlik No: <asp:TextBox ID="Tckimlik" runat="server" /><br />
    E-posta: <asp:TextBox ID="eposta" runat="server" /><br />
    <asp:TextBox ID="TextBox3" runat="server" Visible="false" />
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
    <asp:Button ID="btnKaydet" runat="server" Text="Kaydet" OnClick="btnKaydet_Click" />
</asp:Content>
