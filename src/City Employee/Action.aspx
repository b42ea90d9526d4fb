<%@ Page Language="C#" %>
<html>
<head runat="server"><title>Time Over</title></head>
<body>
    <h2>The time for the service no. <%= Server.HtmlEncode(Request.QueryString["ono"]) %> has run out.</h2>
    <a href="Home.aspx">Home</a>
</body>
</html>
