<%@ Page Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="SchemeCreation.aspx.cs" Inherits="Tourism.SchemeCreation" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>योजना निर्माण</h2>
    वित्तीय वर्ष <asp:DropDownList ID="ddlYear" runat="server" />
    <asp:RequiredFieldValidator ID="rfvYear" runat="server" ControlToValidate="ddlYear" InitialValue="0" ErrorMessage="*" /><br />
    जिला <asp:DropDownList ID="ddlDistrict" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlDistrict_SelectedIndexChanged" />
    <asp:RequiredFieldValidator ID="rfvDistrict" runat="server" ControlToValidate="ddlDistrict" InitialValue="0" ErrorMessage="*" /><br />
    प्रखंड <asp:DropDownList ID="ddlBlock" runat="server" />
    <asp:RequiredFieldValidator ID="rfvBlock" runat="server" ControlToValidate="ddlBlock" InitialValue="0" ErrorMessage="*" /><br />
    योजना का नाम <asp:TextBox ID="txtProjectName" runat="server" />
    <asp:RequiredFieldValidator ID="rfvProject" runat="server" ControlToValidate="txtProjectName" ErrorMessage="*" /><br />
    संवेदक का नाम <asp:TextBox ID="txtContractorName" runat="server" /><br />
    संवेदक मोबाइल <asp:TextBox ID="txtContractorMobile" runat="server" /><br />
    एजेंसी का नाम <asp:TextBox ID="txtAgencyName" runat="server" /><br />
    एजेंसी मोबाइल <asp:TextBox ID="txtAgencyMobile" runat="server" /><br />
    स्वीकृत राशि <asp:TextBox ID="txtApprovalAmount" runat="server" />
    <asp:CompareValidator runat="server" ControlToValidate="txtApprovalAmount" Operator="DataTypeCheck" Type="Currency" ErrorMessage="*" /><br />
    स्वीकृति तिथि <asp:TextBox ID="txtApprovalDate" runat="server" TextMode="Date" />
    <asp:CompareValidator runat="server" ControlToValidate="txtApprovalDate" Operator="DataTypeCheck" Type="Date" ErrorMessage="*" /><br />
    पत्रांक <asp:TextBox ID="txtLetterNo" runat="server" /><br />
    एकरारनामा संख्या <asp:TextBox ID="txtAgreementNo" runat="server" /><br />
    एकरारनामा तिथि <asp:TextBox ID="txtAgreementDate" runat="server" TextMode="Date" />
    <asp:CompareValidator runat="server" ControlToValidate="txtAgreementDate" Operator="DataTypeCheck" Type="Date" ErrorMessage="*" /><br />
    कार्य आरंभ तिथि <asp:TextBox ID="txtWorkStartDate" runat="server" TextMode="Date" />
    <asp:CompareValidator runat="server" ControlToValidate="txtWorkStartDate" Operator="DataTypeCheck" Type="Date" ErrorMessage="*" /><br />
    कार्य समाप्ति तिथि <asp:TextBox ID="txtWorkEndDate" runat="server" TextMode="Date" />
    <asp:CompareValidator runat="server" ControlToValidate="txtWorkEndDate" Operator="DataTypeCheck" Type="Date" ErrorMessage="*" /><br />
    एकरारनामा राशि <asp:TextBox ID="txtAgreementAmount" runat="server" />
    <asp:CompareValidator runat="server" ControlToValidate="txtAgreementAmount" Operator="DataTypeCheck" Type="Currency" ErrorMessage="*" /><br />
    <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
    <asp:Button ID="btnReset" runat="server" Text="Reset" OnClick="btnReset_Click" CausesValidation="false" />
    <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" CausesValidation="false" />
</asp:Content>
