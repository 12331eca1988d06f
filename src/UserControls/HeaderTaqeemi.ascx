<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="HeaderTaqeemi.ascx.cs" Inherits="taqeemi.HeaderTaqeemi" %>
<div>
    <h1>taqeemi</h1>
    <a runat="server" href="~/Home.aspx">Home</a> |
    <a runat="server" href="~/Reviews.aspx">Reviews</a> |
    <a runat="server" href="~/aspx_pages/SignUp.aspx">Sign up</a> |
    <a runat="server" href="~/Login.aspx">Login</a>
</div>
