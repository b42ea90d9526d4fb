<%@ Page Language="C#" AutoEventWireup="true" CodeFile="LoginReq.aspx.cs" Inherits="City_Employee_LoginReq" %>
<html>
<head runat="server"><title>City Employee Login</title></head>
<body>
<form id="form1" runat="server">
    <h2>Please log in to go on</h2>
    Username: <asp:TextBox ID="txtunm" runat="server"></asp:TextBox><br />
    Password: <asp:TextBox ID="txtpass" runat="server" TextMode="Password"></asp:TextBox><br />
    <asp:Button ID="btnlogin" runat="server" Text="Login" OnClick="btnlogin_Click" />
    <asp:Label ID="lbllogin" runat="server" Visible="false"></asp:Label><br />
    <a href="Feedback.aspx">Feedback</a>
</form>
</body>
</html>
