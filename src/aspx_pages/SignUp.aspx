<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SignUp.aspx.cs" Inherits="taqeemi.SignUp" %>
<%@ Register Src="~/UserControls/HeaderTaqeemi.ascx" TagPrefix="uc" TagName="HeaderTaqeemi" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Sign up</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc:HeaderTaqeemi ID="HeaderTaqeemi" runat="server" />
        <p>First name <input type="text" id="employeefirstname" runat="server" /></p>
        <p>Last name <input type="text" id="employeelastname" runat="server" /></p>
        <p>Email <input type="text" id="employeeemail" runat="server" /></p>
        <p>Password <input type="password" id="employeepassword" runat="server" /></p>
        <p>Mobile <input type="text" id="employeemobile" runat="server" /></p>
        <p>Gender
            <select id="employeegender" runat="server">
                <option value="Male">Male</option>
                <option value="Female">Female</option>
            </select></p>
        <p>Birth date (yyyy-mm-dd) <input type="text" id="employeebirthDate" runat="server" /></p>
        <p>Job <input type="text" id="employeejop" runat="server" /></p>
        <p>Department
            <select id="Department" runat="server">
                <option value="1">Accounting</option>
                <option value="2">It</option>
                <option value="3">Reception</option>
                <option value="4">House Keeping</option>
                <option value="5">VelsaVik</option>
            </select></p>
        <asp:Button ID="btnSingUp" runat="server" Text="Sign up" OnClick="btnSignup_Click" />
    </form>
</body>
</html>
