<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="QuanLyBinhLuan.aspx.cs" Inherits="TalroDex.Admin.QuanLyBinhLuan" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>TalroDex</title></head>
<body><form id="form1" runat="server"></form></body>
</html>
