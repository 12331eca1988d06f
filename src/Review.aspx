<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Review.aspx.cs" Inherits="taqeemi.Review" %>
<%@ Register Src="~/UserControls/HeaderTaqeemi.ascx" TagPrefix="uc" TagName="HeaderTaqeemi" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Review</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager runat="server" />
        <uc:HeaderTaqeemi ID="HeaderTaqeemi" runat="server" />
        <select id="Accounting" runat="server" visible="false"></select>
        <select id="Reception" runat="server" visible="false"></select>
        <select id="HouseKeeping" runat="server" visible="false"></select>
        <select id="VelsaVik" runat="server" visible="false"></select>
        <table>
            <tr><th></th><th>20</th><th>40</th><th>60</th><th>80</th><th>100</th></tr>
            <tr><td><asp:Label ID="Label1" runat="server" Text="Performance" /></td>
                <td><input type="radio" id="sad1" name="rate1" runat="server" /></td><td><input type="radio" id="confused1" name="rate1" runat="server" /></td><td><input type="radio" id="smiling1" name="rate1" runat="server" /></td><td><input type="radio" id="happy1" name="rate1" runat="server" /></td><td><input type="radio" id="inlove1" name="rate1" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label2" runat="server" Text="Attendance" /></td>
                <td><input type="radio" id="sad2" name="rate2" runat="server" /></td><td><input type="radio" id="confused2" name="rate2" runat="server" /></td><td><input type="radio" id="smiling2" name="rate2" runat="server" /></td><td><input type="radio" id="happy2" name="rate2" runat="server" /></td><td><input type="radio" id="inlove2" name="rate2" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label3" runat="server" Text="CheckBugs" /></td>
                <td><input type="radio" id="sad3" name="rate3" runat="server" /></td><td><input type="radio" id="confused3" name="rate3" runat="server" /></td><td><input type="radio" id="smiling3" name="rate3" runat="server" /></td><td><input type="radio" id="happy3" name="rate3" runat="server" /></td><td><input type="radio" id="inlove3" name="rate3" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label4" runat="server" Text="WorkingHours" /></td>
                <td><input type="radio" id="sad4" name="rate4" runat="server" /></td><td><input type="radio" id="confused4" name="rate4" runat="server" /></td><td><input type="radio" id="smiling4" name="rate4" runat="server" /></td><td><input type="radio" id="happy4" name="rate4" runat="server" /></td><td><input type="radio" id="inlove4" name="rate4" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label5" runat="server" Text="Cleanliness" /></td>
                <td><input type="radio" id="sad5" name="rate5" runat="server" /></td><td><input type="radio" id="confused5" name="rate5" runat="server" /></td><td><input type="radio" id="smiling5" name="rate5" runat="server" /></td><td><input type="radio" id="happy5" name="rate5" runat="server" /></td><td><input type="radio" id="inlove5" name="rate5" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label6" runat="server" Text="Dealing" /></td>
                <td><input type="radio" id="sad6" name="rate6" runat="server" /></td><td><input type="radio" id="confused6" name="rate6" runat="server" /></td><td><input type="radio" id="smiling6" name="rate6" runat="server" /></td><td><input type="radio" id="happy6" name="rate6" runat="server" /></td><td><input type="radio" id="inlove6" name="rate6" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label7" runat="server" Text="Attention" /></td>
                <td><input type="radio" id="sad7" name="rate7" runat="server" /></td><td><input type="radio" id="confused7" name="rate7" runat="server" /></td><td><input type="radio" id="smiling7" name="rate7" runat="server" /></td><td><input type="radio" id="happy7" name="rate7" runat="server" /></td><td><input type="radio" id="inlove7" name="rate7" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label8" runat="server" Text="UnderPressure" /></td>
                <td><input type="radio" id="sad8" name="rate8" runat="server" /></td><td><input type="radio" id="confused8" name="rate8" runat="server" /></td><td><input type="radio" id="smiling8" name="rate8" runat="server" /></td><td><input type="radio" id="happy8" name="rate8" runat="server" /></td><td><input type="radio" id="inlove8" name="rate8" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label9" runat="server" Text="Policies" /></td>
                <td><input type="radio" id="sad9" name="rate9" runat="server" /></td><td><input type="radio" id="confused9" name="rate9" runat="server" /></td><td><input type="radio" id="smiling9" name="rate9" runat="server" /></td><td><input type="radio" id="happy9" name="rate9" runat="server" /></td><td><input type="radio" id="inlove9" name="rate9" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label10" runat="server" Text="Responsibility" /></td>
                <td><input type="radio" id="sad10" name="rate10" runat="server" /></td><td><input type="radio" id="confused10" name="rate10" runat="server" /></td><td><input type="radio" id="smiling10" name="rate10" runat="server" /></td><td><input type="radio" id="happy10" name="rate10" runat="server" /></td><td><input type="radio" id="inlove10" name="rate10" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label11" runat="server" Text="constructive" /></td>
                <td><input type="radio" id="sad11" name="rate11" runat="server" /></td><td><input type="radio" id="confused11" name="rate11" runat="server" /></td><td><input type="radio" id="smiling11" name="rate11" runat="server" /></td><td><input type="radio" id="happy11" name="rate11" runat="server" /></td><td><input type="radio" id="inlove11" name="rate11" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label12" runat="server" Text="SolveProblems" /></td>
                <td><input type="radio" id="sad12" name="rate12" runat="server" /></td><td><input type="radio" id="confused12" name="rate12" runat="server" /></td><td><input type="radio" id="smiling12" name="rate12" runat="server" /></td><td><input type="radio" id="happy12" name="rate12" runat="server" /></td><td><input type="radio" id="inlove12" name="rate12" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label13" runat="server" Text="OutOfTheBox" /></td>
                <td><input type="radio" id="sad13" name="rate13" runat="server" /></td><td><input type="radio" id="confused13" name="rate13" runat="server" /></td><td><input type="radio" id="smiling13" name="rate13" runat="server" /></td><td><input type="radio" id="happy13" name="rate13" runat="server" /></td><td><input type="radio" id="inlove13" name="rate13" runat="server" /></td></tr>
            <tr><td><asp:Label ID="Label14" runat="server" Text="General" /></td>
                <td><input type="radio" id="sad14" name="rate14" runat="server" /></td><td><input type="radio" id="confused14" name="rate14" runat="server" /></td><td><input type="radio" id="smiling14" name="rate14" runat="server" /></td><td><input type="radio" id="happy14" name="rate14" runat="server" /></td><td><input type="radio" id="inlove14" name="rate14" runat="server" /></td></tr>
        </table>
        <p>Positive comment<br /><textarea id="txtPcoment" runat="server"></textarea></p>
        <p>Negative comment<br /><textarea id="txtNComent" runat="server"></textarea></p>
        <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
    </form>
</body>
</html>
