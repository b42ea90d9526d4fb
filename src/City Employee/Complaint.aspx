<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Complaint.aspx.cs" Inherits="City_Employee_Complaint" %>
<html>
<head runat="server"><title>Complaints</title></head>
<body>
<form id="form1" runat="server">
    <h2>Complaints</h2>
    <asp:Label ID="lblcmpnodata" runat="server"></asp:Label>
    <asp:GridView ID="gdcecmp" runat="server" AutoGenerateColumns="false" DataKeyNames="cmp_ono"
        OnRowDataBound="gdcecmp_RowDataBound" OnRowEditing="gdcecmp_RowEditing">
        <Columns>
            <asp:TemplateField HeaderText="Order No"><ItemTemplate><asp:Label ID="lblono" runat="server" Text='<%# Eval("cmp_ono") %>'></asp:Label></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="Applicant"><ItemTemplate><asp:Label ID="lblunm" runat="server" Text='<%# Eval("cmp_regunm") %>'></asp:Label></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="Category"><ItemTemplate><asp:Label ID="lblcat" runat="server" Text='<%# Eval("cmp_cat") %>'></asp:Label></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="cmp_des" HeaderText="Description" />
            <asp:BoundField DataField="cmp_area" HeaderText="Area" />
            <asp:BoundField DataField="cmp_date" HeaderText="Date" />
            <asp:TemplateField HeaderText="Status"><ItemTemplate><asp:Label ID="lblstatus" runat="server" Text='<%# Eval("cmp_status") %>'></asp:Label></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Button ID="btndetails" runat="server" Text="Details" OnClick="btndetails_Click" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Button ID="Button1" runat="server" OnClick="Button1_Click" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <a href="CeLogin.aspx">Dashboard</a> | <a href="Connection.aspx">New Connections</a><br />
    <asp:Button ID="btnlgout" runat="server" Text="Logout" OnClick="btnlgout_Click" />
</form>
</body>
</html>
