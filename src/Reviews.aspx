<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Reviews.aspx.cs" Inherits="taqeemi.Reviews" %>
<%@ Register Src="~/UserControls/HeaderTaqeemi.ascx" TagPrefix="uc" TagName="HeaderTaqeemi" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Reviews</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc:HeaderTaqeemi ID="HeaderTaqeemi" runat="server" />
        <p>Employees rated: <span id="TotalCount" runat="server"></span></p>
        <table>
            <tr><th>Employee</th><th>Total</th><th>Reviews</th><th></th></tr>
            <asp:Repeater ID="Repeater1" runat="server" OnItemCommand="Repeater1_ItemCommand">
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("EmployeeName") %></td>
                        <td><%# Eval("Total") %></td>
                        <td><%# Eval("SumRev") %></td>
                        <td><asp:LinkButton runat="server" CommandName="TotalVoting" CommandArgument='<%# Eval("EmployeeID") %>' Text="Results" /></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </form>
</body>
</html>
