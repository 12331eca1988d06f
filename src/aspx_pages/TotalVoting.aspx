<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TotalVoting.aspx.cs" Inherits="taqeemi.TotalVoting" %>
<%@ Register Src="~/UserControls/HeaderTaqeemi.ascx" TagPrefix="uc" TagName="HeaderTaqeemi" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Total voting</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc:HeaderTaqeemi ID="HeaderTaqeemi" runat="server" />
        <table>
            <tr><td>Total</td><td><span id="DtotalReview" runat="server"></span></td></tr>
            <tr><td>General</td><td><span id="DGeneralReview" runat="server"></span></td></tr>
            <tr><td>Dealing</td><td><span id="DDealingReview" runat="server"></span></td></tr>
            <tr><td>SolveProblems</td><td><span id="DSolveProblems" runat="server"></span></td></tr>
            <tr><td>Policies</td><td><span id="DPoliciesReview" runat="server"></span></td></tr>
            <tr><td>constructive</td><td><span id="DconstructiveReview" runat="server"></span></td></tr>
            <tr><td>CheckBugs</td><td><span id="DCheckBugsReview" runat="server"></span></td></tr>
            <tr><td>OutOfTheBox</td><td><span id="DOutOfTheBoxReview" runat="server"></span></td></tr>
            <tr><td>Performance</td><td><span id="DPerformanceReview" runat="server"></span></td></tr>
            <tr><td>Attention</td><td><span id="DAttentionReview" runat="server"></span></td></tr>
            <tr><td>Attendance</td><td><span id="DAttendancetReview" runat="server"></span></td></tr>
            <tr><td>Cleanliness</td><td><span id="DCleanlinessReview" runat="server"></span></td></tr>
            <tr><td>Responsibility</td><td><span id="DResponsibilityReview" runat="server"></span></td></tr>
            <tr><td>UnderPressure</td><td><span id="DUnderPressureReview" runat="server"></span></td></tr>
            <tr><td>WorkingHours</td><td><span id="DWorkingHoursReview" runat="server"></span></td></tr>
        </table>
        <table>
            <tr><th>Employee</th><th>Date</th><th>Total</th><th>Positive comment</th><th>Negative comment</th><th></th></tr>
            <asp:Repeater ID="Repeater1" runat="server" OnItemCommand="Repeater1_ItemCommand">
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("EmployeeName") %></td>
                        <td><%# Eval("Date") %></td>
                        <td><%# Eval("Total") %></td>
                        <td><%# Eval("PositiveComment") %></td>
                        <td><%# Eval("NegativeComment") %></td>
                        <td><asp:LinkButton runat="server" CommandName="Edit" CommandArgument='<%# Eval("ID") %>' Text="Edit" /></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </form>
</body>
</html>
