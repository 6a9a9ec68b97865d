<%@ Page Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="Dashboard.aspx.cs" Inherits="Tourism.Dashboard" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Dashboard</h2>
    <ul>
        <li><a href="SchemeCreation.aspx">Scheme Creation</a></li>
        <li><a href="WorkCreation.aspx">Work Creation</a></li>
    </ul>
</asp:Content>
