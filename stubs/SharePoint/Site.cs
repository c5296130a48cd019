// Stand-in for SharePoint's sites, webs, users and request context (Microsoft.SharePoint): one
// in-memory web per site, which every SPSite opened on the site's id reaches again.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;
using System.Web;
using Microsoft.SharePoint.Workflow;

namespace Microsoft.SharePoint
{
    public class SPContext
    {
        private static SPContext current;

        internal SPContext(SPWeb web)
        {
            Web = web;
            Site = web.Site;
        }

        /// <summary>
        /// The web that requests here are made on, the host's site; null outside a request, as in a
        /// command-line tool.
        /// </summary>
        public static SPContext Current
        {
            get { return HttpContext.Current == null ? null : current; }
            internal set { current = value; }
        }

        public SPSite Site { get; private set; }
        public SPWeb Web { get; private set; }
    }

    public class SPSite : IDisposable
    {
        private static readonly Dictionary<Guid, SPWeb> webs = new Dictionary<Guid, SPWeb>();

        public SPSite(Guid id)
        {
            if (!webs.ContainsKey(id))
            {
                throw new FileNotFoundException("There is no site with the id " + id + ".");
            }
            ID = id;
        }

        public Guid ID { get; private set; }

        /// <summary>
        /// The host's part: creates the site that requests here are made on, whose owner is its
        /// first user and the current user.
        /// </summary>
        public static SPSite Create(string ownerLogin)
        {
            Guid id = Guid.NewGuid();
            webs[id] = new SPWeb(id, ownerLogin);
            SPContext.Current = new SPContext(webs[id]);
            return new SPSite(id);
        }

        public SPWeb OpenWeb()
        {
            return webs[ID];
        }

        /// <summary>
        /// A site here has one web, its root web.
        /// </summary>
        public SPWeb OpenWeb(Guid webId)
        {
            if (webs[ID].ID != webId)
            {
                throw new FileNotFoundException("There is no web with the id " + webId + " in this site.");
            }
            return webs[ID];
        }

        public void Dispose()
        {
        }
    }

    public class SPWeb : IDisposable
    {
        private readonly Guid siteId;

        internal SPWeb(Guid siteId, string ownerLogin)
        {
            this.siteId = siteId;
            ID = Guid.NewGuid();
            SiteUsers = new SPUserCollection();
            SiteUsers.Add(ownerLogin, "", ownerLogin, "");
            CurrentUser = SiteUsers[0];
            Lists = new SPListCollection(this);
            ContentTypes = new Dictionary<SPContentTypeId, SPContentType>();
            WorkflowTemplates = new Dictionary<Guid, SPWorkflowTemplate>();
            Features = new SPFeatureCollection(this);
            Outbox = new List<MailMessage>();
            Workflows = new Dictionary<Guid, SPWorkflow>();
        }

        public SPSite Site
        {
            get { return new SPSite(siteId); }
        }

        public Guid ID { get; private set; }
        public SPUser CurrentUser { get; set; }
        public SPUserCollection SiteUsers { get; private set; }
        public SPListCollection Lists { get; private set; }
        public Dictionary<SPContentTypeId, SPContentType> ContentTypes { get; private set; }

        /// <summary>
        /// The content types of this web and of its parents; a site here has just one web.
        /// </summary>
        public Dictionary<SPContentTypeId, SPContentType> AvailableContentTypes
        {
            get { return ContentTypes; }
        }

        public Dictionary<Guid, SPWorkflowTemplate> WorkflowTemplates { get; private set; }
        public SPFeatureCollection Features { get; private set; }

        /// <summary>
        /// The mail that SPUtility.SendEmail sent: there is no mail server here.
        /// </summary>
        public List<MailMessage> Outbox { get; private set; }

        internal Dictionary<Guid, SPWorkflow> Workflows { get; private set; }

        public void Dispose()
        {
        }
    }

    public class SPMember
    {
        public int ID { get; internal set; }
    }

    public class SPUser : SPMember
    {
        public string LoginName { get; internal set; }
        public string Name { get; internal set; }
    }

    public class SPUserCollection : List<SPUser>
    {
        public void Add(string loginName, string email, string name, string notes)
        {
            Add(new SPUser { ID = Count + 1, LoginName = loginName, Name = name });
        }
    }
}
