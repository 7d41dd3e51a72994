<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DangNhap.ascx.cs" Inherits="TalroDex.Control.DangNhap" %>
Tên đăng nhập: <asp:TextBox ID="TextBox1" runat="server" />
Mật khẩu: <asp:TextBox ID="TextBox2" runat="server" TextMode="Password" />
<asp:Button ID="btndangnhap" runat="server" Text="Đăng nhập" OnClick="btndangnhap_Click" />
