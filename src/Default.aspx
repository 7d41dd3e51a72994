<%@ Page Language="C#" MasterPageFile="~/Template.Master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="TalroDex.Default" %>
<%@ Register Src="~/Control/ShowSanPham.ascx" TagPrefix="uc1" TagName="ShowSanPham" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc1:ShowSanPham ID="ShowSanPham1" runat="server" />
</asp:Content>
