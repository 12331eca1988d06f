<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="taqeemi.Login" %>
<%@ Register Src="~/UserControls/HeaderTaqeemi.ascx" TagPrefix="uc" TagName="HeaderTaqeemi" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Login</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc:HeaderTaqeemi ID="HeaderTaqeemi" runat="server" />
        <p>Email <input type="text" id="username" runat="server" /></p>
        <p>Password <input type="password" id="password" runat="server" /></p>
        <asp:Button ID="btnLogin" runat="server" Text="Login" OnClick="btnLogin_Click" />
    </form>
</body>
</html>
