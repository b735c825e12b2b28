<%@ Page Language="C#" AutoEventWireup="true" Inherits="CalneVio.MyPages.index" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Login</title>
</head>
<body>
    <form id="loginForm" runat="server">
        <asp:TextBox ID="UserName" runat="server" placeholder="UserName" />
        <asp:TextBox ID="Password" runat="server" placeholder="Password" />
        <asp:Button ID="Login" runat="server" Text="Login" OnClick="Login_Click" />
    </form>
</body>
</html>
