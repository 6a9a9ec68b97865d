<%@ Page Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="WorkCreation.aspx.cs" Inherits="Tourism.WorkCreation" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>कार्य निर्माण</h2>
    योजना <asp:DropDownList ID="ddlProject" runat="server" /><br />
    कार्य का प्रकार <asp:DropDownList ID="ddlWorkType" runat="server" /><br />
    कार्य का नाम <asp:TextBox ID="txtWork" runat="server" /><br />
    लागत <asp:TextBox ID="txtCost" runat="server" />
    <asp:CompareValidator runat="server" ControlToValidate="txtCost" Operator="DataTypeCheck" Type="Currency" ErrorMessage="*" /><br />
    आरंभ तिथि <asp:TextBox ID="txtStartDate" runat="server" TextMode="Date" />
    <asp:CompareValidator runat="server" ControlToValidate="txtStartDate" Operator="DataTypeCheck" Type="Date" ErrorMessage="*" /><br />
    समाप्ति तिथि <asp:TextBox ID="txtEndDate" runat="server" TextMode="Date" />
    <asp:CompareValidator runat="server" ControlToValidate="txtEndDate" Operator="DataTypeCheck" Type="Date" ErrorMessage="*" /><br />
    टिप्पणी <asp:TextBox ID="txtRemarks" runat="server" /><br />
    <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
    <asp:Button ID="btnReset" runat="server" Text="Reset" OnClick="btnReset_Click" CausesValidation="false" />
    <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" CausesValidation="false" />
</asp:Content>
