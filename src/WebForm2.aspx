<%@ Page Language="C#" MasterPageFile="~/Template.Master" AutoEventWireup="true" CodeBehind="WebForm2.aspx.cs" Inherits="TalroDex.WebForm2" %>
<%@ Register Src="~/Control/wucDangKy.ascx" TagPrefix="uc1" TagName="wucDangKy" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc1:wucDangKy ID="wucDangKy1" runat="server" />
</asp:Content>
