<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Data/Sil.aspx.cs" Inherits="Data.Sil" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Kayıt Sil</title></head>
<body>
    <form id="form1" runat="server">
        <p>Kayıt silinsin mi?</p>
        <input type="submit" name="sil" value="Sil" />
        <a href="AnaSayfa.aspx">Kayıtlar</a>
    </form>
</body>
</html>
