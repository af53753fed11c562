<%@ Page Title="Şirket ve Hisse" Language="C#" MasterPageFile="~/Ana.Master" AutoEventWireup="true" CodeBehind="test/SirketHisse.aspx.cs" Inherits="test.SirketHisse" %>
<asp:Content ContentPlaceHolderID="cphPageContent" runat="server">
    <h1>Şirket ve Hisse</h1>
    Ad Soyad: <asp:TextBox ID="adiniz" runat="server" /><br />
    TC Kimlik No: <asp:TextBox ID="Tckimlik" runat="server" /><br />
    Şirket: <asp:DropDownList ID="ddlSirket" runat="server">
        <asp:ListItem Value="0">Seçiniz</asp:ListItem>
        <asp:ListItem>Alfa Holding</asp:ListItem>
        <asp:ListItem>Beta Sanayi</asp:ListItem>
        <asp:ListItem>Gama Ticaret</asp:ListItem>
    </asp:DropDownList><br />
    Hisse: <asp:TextBox ID="hisse" runat="server" /><br />
    <asp:Button ID="btnKaydet" runat="server" Text="Kaydet" OnClick="btnKaydet_Click" />
</asp:Content>
