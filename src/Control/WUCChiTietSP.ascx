<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WUCChiTietSP.ascx.cs" Inherits="TalroDex.Control.WUCChiTietSP" %>
<%-- ToolkitScriptManager1 is left out: a page holds one script manager, and Template.Master has it. --%>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
    <ContentTemplate>
        <asp:DataList ID="DTLChiTiet" runat="server">
            <ItemTemplate>
                <h2><%# Eval("TenSanPham") %></h2>
                <img src='<%# Eval("HinhAnh") %>' alt="" width="300" />
                <p>Loại: <%# Eval("TenTheLoai") %></p>
                <p>Giá: <%# Eval("Gia") %></p>
                <p>Ngày đăng: <%# Eval("NgayDang") %></p>
                <p><%# Eval("ChiTiet") %></p>
            </ItemTemplate>
        </asp:DataList>
        <h3>Sản phẩm liên quan</h3>
        <asp:DataList ID="DTLShowsp" runat="server" RepeatColumns="4" RepeatDirection="Horizontal">
            <ItemTemplate>
                <img src='<%# Eval("HinhAnh") %>' alt="" width="100" /><br />
                <a href='ChiTietSP.aspx?id=<%# Eval("MaSanPham") %>'><%# Eval("TenSanPham") %></a>
            </ItemTemplate>
        </asp:DataList>
    </ContentTemplate>
</asp:UpdatePanel>
