<%@ Page Language="C#" AutoEventWireup="true" CodeFile="CeLogin.aspx.cs" Inherits="City_Employee_CeLogin" %>
<html>
<head runat="server"><title>City Employee</title></head>
<body>
<form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    <h2>Welcome <asp:Label ID="Label1" runat="server"></asp:Label></h2>
    <asp:Label ID="lblshowserno" runat="server"></asp:Label><br />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Label ID="lbltime" runat="server"></asp:Label>
            <asp:Timer ID="Timer1" runat="server" Interval="1000" OnTick="Timer1_Tick1"></asp:Timer>
        </ContentTemplate>
    </asp:UpdatePanel>
    <a href="Connection.aspx">New Connections</a> |
    <a href="Complaint.aspx">Complaints</a> |
    <a href="Feedback.aspx">Feedback</a><br />
    <asp:Button ID="Button1" runat="server" Text="Logout" OnClick="Button1_Click" />
</form>
</body>
</html>
