<%@ Page Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" CodeBehind="QuanLySP.aspx.cs" Inherits="TalroDex.Admin.QuanLySP" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <%-- Partial rendering is off: the image upload needs a full postback, and the popup shows on the page rendered after Show(). --%>
    <ajaxToolkit:ToolkitScriptManager ID="ToolkitScriptManager1" runat="server" EnablePartialRendering="false" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:LinkButton ID="LbAdd" runat="server" OnClick="LbAdd_Click">Thêm sản phẩm</asp:LinkButton>
            <asp:GridView ID="grvDanhSachSP" runat="server" AutoGenerateColumns="false">
                <Columns>
                    <asp:TemplateField HeaderText="Mã">
                        <ItemTemplate>
                            <asp:Label ID="LbMaSanPham" runat="server" Text='<%# Eval("MaSanPham") %>' />
                            <asp:LinkButton ID="LbEdit" runat="server" OnClick="LbEdit_Click">Sửa</asp:LinkButton>
                            <asp:LinkButton ID="LbDelete" runat="server" OnClick="LbDelete_Click">Xóa</asp:LinkButton>
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="TenSanPham" HeaderText="Tên sản phẩm" />
                    <asp:BoundField DataField="Gia" HeaderText="Giá" />
                    <asp:ImageField DataImageUrlField="HinhAnh" DataImageUrlFormatString="~/{0}" HeaderText="Hình ảnh" ControlStyle-Width="80" />
                </Columns>
            </asp:GridView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:HiddenField ID="HidHanhDong" runat="server" />
    <asp:HiddenField ID="HidMaSanPham" runat="server" />
    <asp:Button ID="btn_PU" runat="server" Style="display: none" OnClick="btn_PU_Click" />
    <ajaxToolkit:ModalPopupExtender ID="mdpeEdit" runat="server" TargetControlID="btn_PU" PopupControlID="PnlEdit" />
    <asp:Panel ID="PnlEdit" runat="server" BorderStyle="Solid" BorderWidth="1">
        <asp:Panel ID="PnlEdit_hand" runat="server"><b>Thông tin sản phẩm</b></asp:Panel>
        <asp:UpdatePanel ID="UpdatePanel2" runat="server">
            <ContentTemplate>
                Mã: <asp:TextBox ID="txtMaSP" runat="server" /><br />
                Tên: <asp:TextBox ID="txtTenSP" runat="server" /><br />
                Loại: <asp:DropDownList ID="drdLoaiSP" runat="server" /><br />
                Ngày đăng: <asp:DropDownList ID="drdNgay" runat="server" /> / <asp:DropDownList ID="drdThang" runat="server" /> / <asp:TextBox ID="txtNam" runat="server" /><br />
                Chi tiết: <asp:TextBox ID="txtChiTietSP" runat="server" TextMode="MultiLine" /><br />
                Hình ảnh: <asp:FileUpload ID="FulHinhAnh" runat="server" /><br />
                Giá: <asp:TextBox ID="txtGia" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:UpdatePanel ID="UpdatePanel3" runat="server">
            <ContentTemplate><asp:LinkButton ID="LbtSave" runat="server" OnClick="LbtSave_Click">Lưu</asp:LinkButton></ContentTemplate>
        </asp:UpdatePanel>
        <asp:UpdatePanel ID="UpdatePanel4" runat="server">
            <ContentTemplate><asp:LinkButton ID="LbtUpdate" runat="server" OnClick="LbtUpdate_Click">Cập nhật</asp:LinkButton></ContentTemplate>
        </asp:UpdatePanel>
        <asp:LinkButton ID="lbtThoat" runat="server" OnClick="lbtThoat_Click">Thoát</asp:LinkButton>
    </asp:Panel>
</asp:Content>
