<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WUCBinhLuan.ascx.cs" Inherits="TalroDex.Control.WUCBinhLuan" %>
<%-- ScriptManager1 is left out: a page holds one script manager, and Template.Master has it. --%>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
    <ContentTemplate>
        <h3>Bình luận</h3>
        <asp:DataList ID="DTLBinhLuan" runat="server">
            <ItemTemplate>
                <b><%# Eval("UserName") %></b>: <%# Eval("NoiDung") %>
            </ItemTemplate>
        </asp:DataList>
        <asp:TextBox ID="TextBox1" runat="server" TextMode="MultiLine" />
    </ContentTemplate>
</asp:UpdatePanel>
