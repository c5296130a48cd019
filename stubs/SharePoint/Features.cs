// Stand-in for SharePoint's features (Microsoft.SharePoint, .Administration): a feature is installed
// from its Feature.xml; activating it on a web provisions the elements of its element manifests
// (list instances with their columns, content types, workflow templates), then creates the receiver
// class that Feature.xml names and calls FeatureActivated with the web as the feature's parent;
// deactivating it calls FeatureDeactivating.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.SharePoint.Administration;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint.Workflow;

namespace Microsoft.SharePoint.Administration
{
    public class SPFarm
    {
        private static readonly SPFarm local = new SPFarm();

        private SPFarm()
        {
            FeatureDefinitions = new SPFeatureDefinitionCollection();
        }

        public static SPFarm Local
        {
            get { return local; }
        }

        public SPFeatureDefinitionCollection FeatureDefinitions { get; private set; }
    }
}

namespace Microsoft.SharePoint
{
    public class SPFeatureDefinitionCollection : Dictionary<Guid, SPFeatureDefinition>
    {
        public SPFeatureDefinition Add(string featureXmlPath)
        {
            SPFeatureDefinition definition = new SPFeatureDefinition(featureXmlPath);
            this[definition.Id] = definition;
            return definition;
        }
    }

    public class SPFeatureDefinition
    {
        internal SPFeatureDefinition(string featureXmlPath)
        {
            XElement feature = XDocument.Load(featureXmlPath).Root;
            Id = new Guid((string)feature.Attribute("Id"));
            ReceiverAssembly = (string)feature.Attribute("ReceiverAssembly");
            ReceiverClass = (string)feature.Attribute("ReceiverClass");
            Elements = feature.Descendants(feature.Name.Namespace + "ElementManifest")
                .SelectMany(m => XDocument.Load(Path.Combine(Path.GetDirectoryName(featureXmlPath), (string)m.Attribute("Location"))).Root.Elements())
                .ToList();
        }

        public Guid Id { get; private set; }
        public string ReceiverAssembly { get; private set; }
        public string ReceiverClass { get; private set; }
        internal List<XElement> Elements { get; private set; }
    }

    public class SPFeatureCollection
    {
        private readonly SPWeb web;

        internal SPFeatureCollection(SPWeb web)
        {
            this.web = web;
        }

        /// <summary>
        /// Nothing here checks whether the feature is already active on the web, so a second Add
        /// provisions again and calls FeatureActivated again. SharePoint instead throws an
        /// InvalidOperationException for a feature that is already activated at that scope.
        /// </summary>
        public void Add(Guid featureId)
        {
            SPFeatureDefinition definition = SPFarm.Local.FeatureDefinitions[featureId];
            foreach (XElement element in definition.Elements)
            {
                Provision(element);
            }
            Receiver(definition).FeatureActivated(new SPFeatureReceiverProperties { Feature = new SPFeature { Parent = web } });
        }

        /// <summary>
        /// Deactivates the feature; what it provisioned stays.
        /// </summary>
        public void Remove(Guid featureId)
        {
            Receiver(SPFarm.Local.FeatureDefinitions[featureId]).FeatureDeactivating(new SPFeatureReceiverProperties { Feature = new SPFeature { Parent = web } });
        }

        private static SPFeatureReceiver Receiver(SPFeatureDefinition definition)
        {
            return (SPFeatureReceiver)Activator.CreateInstance(SPUtility.LoadType(definition.ReceiverAssembly, definition.ReceiverClass));
        }

        private void Provision(XElement element)
        {
            switch (element.Name.LocalName)
            {
                case "ListInstance":
                    // A list that a former activation provisioned is kept as it is.
                    if (web.Lists.Exists(l => l.Title == (string)element.Attribute("Title")))
                    {
                        break;
                    }
                    SPList list = web.Lists[web.Lists.Add((string)element.Attribute("Title"), (string)element.Attribute("Description"), (SPListTemplateType)(int)element.Attribute("TemplateType"))];
                    foreach (XElement field in element.Elements())
                    {
                        string name = (string)field.Attribute("Name");
                        string title = (string)field.Attribute("DisplayName") ?? name;
                        list.Fields.Add((string)field.Attribute("Type") == "Lookup"
                            ? new SPFieldLookup(list, name, title, web.Lists[(string)field.Attribute("List")].ID)
                            : new SPField(list, name, title));
                    }
                    break;
                case "ContentType":
                    SPContentTypeId id = new SPContentTypeId((string)element.Attribute("ID"));
                    XElement editForm = element.Descendants().FirstOrDefault(e => e.Name.LocalName == "Edit");
                    web.ContentTypes[id] = new SPContentType(id, (string)editForm);
                    break;
                case "Workflow":
                    Guid templateId = new Guid((string)element.Attribute("Id"));
                    web.WorkflowTemplates[templateId] = new SPWorkflowTemplate(templateId,
                        SPUtility.LoadType((string)element.Attribute("CodeBesideAssembly"), (string)element.Attribute("CodeBesideClass")));
                    break;
            }
        }
    }

    public class SPFeature
    {
        /// <summary>
        /// The web that the feature is activated on.
        /// </summary>
        public object Parent { get; internal set; }
    }

    public class SPFeatureReceiverProperties
    {
        public SPFeature Feature { get; internal set; }
    }

    public abstract class SPFeatureReceiver
    {
        public virtual void FeatureActivated(SPFeatureReceiverProperties properties)
        {
        }

        public virtual void FeatureDeactivating(SPFeatureReceiverProperties properties)
        {
        }

        public virtual void FeatureInstalled(SPFeatureReceiverProperties properties)
        {
        }

        public virtual void FeatureUninstalling(SPFeatureReceiverProperties properties)
        {
        }
    }
}
