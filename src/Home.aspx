<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Home.aspx.cs" Inherits="taqeemi.Home" %>
<%@ Register Src="~/UserControls/HeaderTaqeemi.ascx" TagPrefix="uc" TagName="HeaderTaqeemi" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Home</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc:HeaderTaqeemi ID="HeaderTaqeemi" runat="server" />
        <a id="btnHotels" runat="server" href="~/Home.aspx">Departments</a>
        <p>Department <asp:DropDownList ID="DDLDepartment" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DDLDepartment_SelectedIndexChanged" /></p>
        <p>Employee <asp:DropDownList ID="DDLEmployee" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DDLEmployee_SelectedIndexChanged" /></p>
        <input type="text" id="txtEmployeeID" runat="server" style="display:none" />
        <input type="text" id="txtDepartmentID" runat="server" style="display:none" />
        <asp:Button ID="btnAddComment" runat="server" Text="Add comment" OnClick="btnAddComment_Click" />
    </form>
</body>
</html>
