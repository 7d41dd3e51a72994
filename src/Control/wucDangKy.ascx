<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="wucDangKy.ascx.cs" Inherits="TalroDex.Control.wucDangKy" %>
<h3>Đăng ký</h3>
<p>Tên tài khoản: <input type="text" name="txtusername" /></p>
<p>Họ tên: <input type="text" name="txthoten" /></p>
<p>Mật khẩu: <input type="password" name="Password" /></p>
<p>Nhập lại mật khẩu: <input type="password" name="pwordm" /></p>
<p>Email: <input type="text" name="txtemail" /></p>
<p>Địa chỉ: <input type="text" name="txtdiachi" /></p>
<p>Điện thoại: <input type="text" name="txtsdt" /></p>
<asp:Label ID="txtthongbao" runat="server" />
<asp:Button ID="Button1" runat="server" Text="Đăng ký" OnClick="Button1_Click" />
