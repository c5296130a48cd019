<%@ Application Language="C#" %>
<%@ Import Namespace="System.IO" %>
<%@ Import Namespace="Microsoft.SharePoint" %>
<%@ Import Namespace="Microsoft.SharePoint.Administration" %>
<script runat="server">
    // The host's part, which SharePoint does: a site whose owner is the current user, and the
    // solution's three features installed from their manifests and activated in order.
    void Application_Start(object sender, EventArgs e)
    {
        SPWeb web = SPSite.Create("agency\\agent").OpenWeb();
        foreach (string feature in new[] { "ListInstances", "PropertyManagementTypes", "PropertyManagementWorkflow" })
        {
            string manifest = Path.Combine(HttpRuntime.AppDomainAppPath, "bin", "Features", feature, "Feature.xml");
            web.Features.Add(SPFarm.Local.FeatureDefinitions.Add(manifest).Id);
        }
    }

    // Every list's default view (/Lists/{title}/AllItems.aspx) is the site's one page.
    void Application_BeginRequest(object sender, EventArgs e)
    {
        if (Request.Path.StartsWith("/Lists/"))
        {
            Context.RewritePath("~/Default.aspx");
        }
    }
</script>
