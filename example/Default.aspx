<%@ Page Language="C#" %>
<%@ Import Namespace="System.Collections" %>
<%@ Import Namespace="System.Net.Mail" %>
<%@ Import Namespace="Microsoft.SharePoint" %>
<%@ Import Namespace="Microsoft.SharePoint.Workflow" %>
<script runat="server">
    // What SharePoint's own pages let a person do: see the lists, add an item, open a workflow
    // task's page or complete a task that has none, and read the mail that was sent.
    SPWeb web = SPContext.Current.Web;

    void Page_Load(object sender, EventArgs e)
    {
        if (Request.HttpMethod != "POST")
        {
            return;
        }
        SPList list = web.Lists[new Guid(Request.Form["list"])];
        if (Request.Form["complete"] != null)
        {
            // SharePoint's standard task form completes a task so.
            Hashtable data = new Hashtable();
            data["TaskStatus"] = "Completed";
            SPWorkflowTask.AlterTask(list.GetItemById(int.Parse(Request.Form["complete"])), data, true);
        }
        else
        {
            SPListItem item = list.Items.Add();
            foreach (SPField field in list.Fields)
            {
                if (!string.IsNullOrEmpty(Request.Form[field.InternalName]))
                {
                    item[field.InternalName] = Request.Form[field.InternalName];
                }
            }
            item.Update();
        }
        Response.Redirect(Request.RawUrl);
    }

    string Show(object value)
    {
        return Server.HtmlEncode(Convert.ToString(value));
    }
</script>
<html>
<head><title>Property management</title></head>
<body>
<% foreach (SPList list in web.Lists) { %>
<h2><%= Show(list.Title) %></h2>
<form method="post">
<input type="hidden" name="list" value="<%= list.ID %>" />
<table border="1">
<tr><th>ID</th><% foreach (SPField field in list.Fields) { %><th><%= Show(field.Title) %></th><% } %><th></th></tr>
<% foreach (SPListItem item in list.Items) { %>
<tr><td><%= item.ID %></td><% foreach (SPField field in list.Fields) { %><td><%= Show(item[field.InternalName]) %></td><% } %>
<td><% if (item is SPWorkflowTask && (string)item["Status"] != "Completed") { %>
<% if (item.ContentType.EditFormUrl != null) { %><a href="/<%= item.ContentType.EditFormUrl %>?List=<%= list.ID %>&amp;ID=<%= item.ID %>&amp;Source=/Default.aspx">Open task</a>
<% } else { %><button name="complete" value="<%= item.ID %>">Complete task</button><% } } %></td></tr>
<% } %>
<tr><td></td><% foreach (SPField field in list.Fields) { %><td><input name="<%= field.InternalName %>" /></td><% } %><td><button>Add item</button></td></tr>
</table>
</form>
<% } %>
<h2>Outbox</h2>
<% foreach (MailMessage mail in web.Outbox) { %>
<p>To: <%= Show(mail.To) %><br />Subject: <%= Show(mail.Subject) %></p>
<pre><%= Show(mail.Body) %></pre>
<% } %>
</body>
</html>
