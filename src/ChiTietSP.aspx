<%@ Page Language="C#" MasterPageFile="~/Template.Master" AutoEventWireup="true" CodeBehind="ChiTietSP.aspx.cs" Inherits="TalroDex.ChiTietSP" %>
<%@ Register Src="~/Control/WUCChiTietSP.ascx" TagPrefix="uc1" TagName="WUCChiTietSP" %>
<%@ Register Src="~/Control/WUCBinhLuan.ascx" TagPrefix="uc1" TagName="WUCBinhLuan" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc1:WUCChiTietSP ID="WUCChiTietSP1" runat="server" />
    <uc1:WUCBinhLuan ID="WUCBinhLuan1" runat="server" />
</asp:Content>
