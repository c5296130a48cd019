<%@ Page Language="C#" Inherits="PropertyManagementFeatures.FormCode.PropertyOnlineTaskForm, PropertyManagementFeatures" %>
<html>
<head><title><%= PageTitle %></title></head>
<body>
<form runat="server">
<h1><%= PageTitleInArea %></h1>
<p><%= PageDescription %></p>
<p>Task: <%= TaskName %></p>
<asp:Button runat="server" Text="Submit" OnClick="submit_OnClick" />
<asp:Button runat="server" Text="Cancel" OnClick="cancel_OnClick" />
</form>
</body>
</html>
