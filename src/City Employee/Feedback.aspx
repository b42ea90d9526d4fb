<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Feedback.aspx.cs" Inherits="City_Employee_Feedback" %>
<html>
<head runat="server"><title>Feedback</title></head>
<body>
<form id="form1" runat="server">
    <h2>Feedback</h2>
    Name: <asp:TextBox ID="txtnm" runat="server"></asp:TextBox><br />
    E-mail: <asp:TextBox ID="txtemail" runat="server"></asp:TextBox><br />
    Comment: <asp:TextBox ID="txtcmt" runat="server" TextMode="MultiLine"></asp:TextBox><br />
    <asp:Button ID="btnsubmit" runat="server" Text="Submit" OnClick="btnsubmit_Click" />
    <asp:Button ID="btncncl" runat="server" Text="Cancel" OnClick="btncncl_Click" />
    <asp:Label ID="lblsuccess" runat="server"></asp:Label><br />
    <a href="Home.aspx">Home</a>
</form>
</body>
</html>
