<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Connection.aspx.cs" Inherits="City_Employee_Connection" %>
<html>
<head runat="server"><title>New Connections</title></head>
<body>
<form id="form1" runat="server">
    <h2>New Connection Applications</h2>
    <asp:Label ID="lblconnodata" runat="server"></asp:Label>
    <asp:GridView ID="gdcecon" runat="server" AutoGenerateColumns="false" DataKeyNames="con_ono"
        OnRowDataBound="gdcecon_RowDataBound" OnRowEditing="gdcecon_RowEditing" OnSelectedIndexChanged="gdcecon_SelectedIndexChanged">
        <Columns>
            <asp:TemplateField HeaderText="Order No"><ItemTemplate><asp:Label ID="lblono" runat="server" Text='<%# Eval("con_ono") %>'></asp:Label></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="Applicant"><ItemTemplate><asp:Label ID="lblunm" runat="server" Text='<%# Eval("con_regunm") %>'></asp:Label></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="Type"><ItemTemplate><asp:Label ID="lbltype" runat="server" Text='<%# Eval("con_type") %>'></asp:Label></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="con_purpose" HeaderText="Purpose" />
            <asp:BoundField DataField="con_add" HeaderText="Address" />
            <asp:BoundField DataField="con_area" HeaderText="Area" />
            <asp:BoundField DataField="con_mobile" HeaderText="Mobile" />
            <asp:BoundField DataField="con_date" HeaderText="Date" />
            <asp:TemplateField HeaderText="Status"><ItemTemplate><asp:Label ID="lblstatus" runat="server" Text='<%# Eval("con_status") %>'></asp:Label></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Button ID="btndetails" runat="server" Text="Details" OnClick="btndetails_Click" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Button ID="btnver" runat="server" OnClick="btnver_Click" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <a href="CeLogin.aspx">Dashboard</a> | <a href="Complaint.aspx">Complaints</a><br />
    <asp:Button ID="btnlgout" runat="server" Text="Logout" OnClick="btnlgout_Click" />
</form>
</body>
</html>
