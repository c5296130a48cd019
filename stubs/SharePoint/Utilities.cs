// Stand-in for SharePoint's utilities and _layouts page base (Microsoft.SharePoint.Utilities,
// .WebControls). Mail goes to the web's outbox, since there is no mail server here.
using System;
using System.Net.Mail;
using System.Reflection;
using System.Web;
using System.Web.UI;

namespace Microsoft.SharePoint.Utilities
{
    [Flags]
    public enum SPRedirectFlags
    {
        UseSource = 1
    }

    public enum SPPrincipalType
    {
        All
    }

    public enum SPPrincipalSource
    {
        All
    }

    public class SPPrincipalInfo
    {
        public int PrincipalId { get; internal set; }
    }

    public static class SPUtility
    {
        /// <summary>
        /// Finds a site user by login or display name; null when none matches.
        /// </summary>
        public static SPPrincipalInfo ResolvePrincipal(SPWeb web, string input, SPPrincipalType scopes, SPPrincipalSource sources, SPUserCollection usersContainer, bool inputIsEmailOnly)
        {
            SPUser user = web.SiteUsers.Find(u => string.Equals(u.LoginName, input, StringComparison.OrdinalIgnoreCase) || string.Equals(u.Name, input, StringComparison.OrdinalIgnoreCase));
            return user == null ? null : new SPPrincipalInfo { PrincipalId = user.ID };
        }

        /// <summary>
        /// Redirects to the request's Source query value when UseSource is given and there is one,
        /// else to the URL.
        /// </summary>
        public static bool Redirect(string url, SPRedirectFlags flags, HttpContext context)
        {
            string source = context.Request.QueryString["Source"];
            if ((flags & SPRedirectFlags.UseSource) != 0 && !string.IsNullOrEmpty(source))
            {
                url = source;
            }
            context.Response.Redirect(url, false);
            return true;
        }

        /// <summary>
        /// Keeps the message, with its body as given, in the web's outbox.
        /// </summary>
        public static bool SendEmail(SPWeb web, bool fAppendHtmlTag, bool fHtmlEncode, string to, string subject, string htmlBody)
        {
            MailMessage message = new MailMessage { Subject = subject, Body = htmlBody };
            message.To.Add(to);
            web.Outbox.Add(message);
            return true;
        }

        /// <summary>
        /// A class of a registered assembly, found by the assembly's name alone: the public key
        /// token that a registration names can't be had by a build here.
        /// </summary>
        internal static Type LoadType(string assemblyName, string className)
        {
            return Assembly.Load(new AssemblyName(assemblyName).Name).GetType(className, true);
        }
    }
}

namespace Microsoft.SharePoint.WebControls
{
    /// <summary>
    /// A page of the _layouts folder, on the web of the request's context.
    /// </summary>
    public class LayoutsPageBase : Page
    {
        public SPWeb Web
        {
            get { return SPContext.Current.Web; }
        }
    }
}

// These namespaces are only named in the project's using lines; one empty type each makes them exist.
namespace Microsoft.SharePoint.Security { public static class NamespaceMarker { } }
namespace Microsoft.SharePoint.WebPartPages { public static class NamespaceMarker { } }
