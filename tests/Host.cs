using System;
using System.IO;
using System.Web;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;
using Xunit;

// The features share the stand-in's current context, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PropertyManagementFeatures.Tests
{
    /// <summary>
    /// Does the host's part: a new site whose owner is the current user, and the solution's features
    /// installed from their manifests and activated on it.
    /// </summary>
    static class Host
    {
        public const string Owner = "agency\\owner";

        public static SPWeb NewWeb()
        {
            return SPSite.Create(Owner).OpenWeb();
        }

        public static Guid Install(string feature)
        {
            return SPFarm.Local.FeatureDefinitions.Add(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Features", feature, "Feature.xml")).Id;
        }

        /// <summary>
        /// Activates the features as a command-line tool does: outside a request.
        /// </summary>
        public static SPWeb Activate(SPWeb web, params string[] features)
        {
            HttpContext.Current = null;
            foreach (string feature in features)
            {
                web.Features.Add(Install(feature));
            }
            return web;
        }

        /// <summary>
        /// The solution's features, in the order that they are activated.
        /// </summary>
        public static readonly string[] Features = { "ListInstances", "PropertyManagementTypes", "PropertyManagementWorkflow" };

        public static SPWeb ActivateAll()
        {
            return Activate(NewWeb(), Features);
        }

        public static SPListItem AddProperty(SPWeb web)
        {
            SPListItem property = web.Lists["Properties"].Items.Add();
            property["Title"] = "3 Mill Lane";
            property.Update();
            return property;
        }
    }
}
