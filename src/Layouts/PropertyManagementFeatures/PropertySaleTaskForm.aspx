<%@ Page Language="C#" Inherits="PropertyManagementFeatures.FormCode.PropertySaleTaskForm, PropertyManagementFeatures" %>
<html>
<head><title><%= PageTitle %></title></head>
<body>
<form runat="server">
<h1><%= PageTitleInArea %></h1>
<p><%= PageDescription %></p>
<p>Task: <%= TaskName %></p>
<asp:Button runat="server" Text="Sold" OnClick="Sold_OnClick" />
<asp:Button runat="server" Text="Terminated" OnClick="Terminated_OnClick" />
<asp:Button runat="server" Text="Cancel" OnClick="cancel_OnClick" />
</form>
</body>
</html>
