<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ShowSanPham.ascx.cs" Inherits="TalroDex.Control.ShowSanPham" %>
<asp:DataList ID="DTLShowsp" runat="server" RepeatColumns="3" RepeatDirection="Horizontal">
    <ItemTemplate>
        <img src='<%# Eval("HinhAnh") %>' alt="" width="150" /><br />
        <a href='ChiTietSP.aspx?id=<%# Eval("MaSanPham") %>'><%# Eval("TenSanPham") %></a><br />
        Giá: <%# Eval("Gia") %>
    </ItemTemplate>
</asp:DataList>
<cc1:CollectionPager ID="PhanTrang" runat="server" />
