<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Details2.aspx.cs" Inherits="City_Employee_Details2" %>
<html>
<head runat="server"><title>Complaint Details</title></head>
<body>
<form id="form1" runat="server">
    <h2>Complaint</h2>
    Order No: <asp:Label ID="lblono" runat="server"></asp:Label><br />
    Date: <asp:Label ID="lbldate" runat="server"></asp:Label><br />
    Category: <asp:Label ID="lblcat" runat="server"></asp:Label><br />
    Description: <asp:Label ID="lbldes" runat="server"></asp:Label><br />
    Address: <asp:TextBox ID="txtadd" runat="server" TextMode="MultiLine" ReadOnly="true"></asp:TextBox><br />
    Pin: <asp:Label ID="lblpin" runat="server"></asp:Label><br />
    Area: <asp:Label ID="lblarea" runat="server"></asp:Label><br />
    Home: <asp:Label ID="lblhome" runat="server"></asp:Label><br />
    Mobile: <asp:Label ID="lblmob" runat="server"></asp:Label><br />
    Status: <asp:Label ID="lblstatus" runat="server"></asp:Label><br />
    <h2>Applicant</h2>
    Username: <asp:Label ID="lblappunm" runat="server"></asp:Label><br />
    Address: <asp:TextBox ID="txtappadd" runat="server" TextMode="MultiLine" ReadOnly="true"></asp:TextBox><br />
    City: <asp:Label ID="lblappct" runat="server"></asp:Label><br />
    E-mail: <asp:Label ID="lblappeml" runat="server"></asp:Label><br />
    Home: <asp:Label ID="lblapphm" runat="server"></asp:Label><br />
    Mobile: <asp:Label ID="lblappmob" runat="server"></asp:Label><br />
    <asp:Button ID="btnback" runat="server" Text="Back" OnClick="btnback_Click" />
</form>
</body>
</html>
