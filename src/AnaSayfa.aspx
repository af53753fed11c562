<%@ Page Title="Kayıtlar" Language="C#" MasterPageFile="~/Ana.Master" AutoEventWireup="true" CodeBehind="bilgilerim/AnaSayfa.aspx.cs" Inherits="bilgilerim.AnaSayfa1" %>
<asp:Content ContentPlaceHolderID="cphPageContent" runat="server">
    <asp:CheckBox ID="chbSirket" runat="server" Text="Şirkete göre" />
    <asp:DropDownList ID="ddlSirket" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSirket_SelectedIndexChanged">
        <asp:ListItem Value="0">Tüm Şirketler</asp:ListItem>
        <asp:ListItem>Alfa Holding</asp:ListItem>
        <asp:ListItem>Beta Sanayi</asp:ListItem>
        <asp:ListItem>Gama Ticaret</asp:ListItem>
    </asp:DropDownList>
    <asp:Button ID="btnExcel" runat="server" Text="Excel'e Aktar" OnClick="btnExcel_OnClick" />
    <table border="1">
        <tr><th>Ad Soyad</th><th>TC Kimlik No</th><th>E-posta</th><th>Telefon</th><th>GSM</th><th>Adres</th><th>Şirket</th><th>Hisse</th><th></th></tr>
        <asp:Repeater ID="rptListe" runat="server">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("AdSoyad") %></td><td><%# Eval("TcKimlikNo") %></td><td><%# Eval("Email") %></td>
                    <td><%# Eval("Telefon") %></td><td><%# Eval("Gsm") %></td><td><%# Eval("Adres") %></td>
                    <td><%# Eval("Sirket") %></td><td><%# Eval("Hisse") %></td>
                    <td><a href="KayitFormu.aspx?ID=<%# Eval("ID") %>">Düzenle</a>
                        <a href="SirketHisse.aspx?ID=<%# Eval("ID") %>">Şirket / Hisse</a>
                        <a href="Sil.aspx?ID=<%# Eval("ID") %>">Sil</a></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
</asp:Content>
