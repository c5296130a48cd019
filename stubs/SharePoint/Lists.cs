// Stand-in for SharePoint's lists, columns, items, content types and item event receivers
// (Microsoft.SharePoint). Saving an item calls the receivers registered on its list and starts the
// workflows associated with it, as SharePoint does.
using System;
using System.Collections.Generic;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint.Workflow;

namespace Microsoft.SharePoint
{
    public enum SPListTemplateType
    {
        GenericList = 100,
        DocumentLibrary = 101,
        Tasks = 107,
        PictureLibrary = 109,
        WorkflowHistory = 140
    }

    public class SPListCollection : List<SPList>
    {
        private readonly SPWeb web;

        internal SPListCollection(SPWeb web)
        {
            this.web = web;
        }

        public SPList this[string title]
        {
            get { return Find(l => l.Title == title) ?? throw new ArgumentException("List '" + title + "' does not exist."); }
        }

        public SPList this[Guid id]
        {
            get { return Find(l => l.ID == id) ?? throw new ArgumentException("List " + id + " does not exist."); }
        }

        /// <summary>
        /// The description is ignored, and a title already in use gives a second list with the same
        /// title. SharePoint throws an SPException when a list with that title already exists.
        /// </summary>
        public Guid Add(string title, string description, SPListTemplateType templateType)
        {
            SPList list = new SPList(web, title, templateType);
            Add(list);
            return list.ID;
        }
    }

    public class SPList
    {
        internal SPList(SPWeb web, string title, SPListTemplateType templateType)
        {
            ID = Guid.NewGuid();
            ParentWeb = web;
            Title = title;
            Fields = new SPFieldCollection(this);
            Items = new SPListItemCollection(this);
            ContentTypes = new SPContentTypeCollection(this);
            EventReceivers = new SPEventReceiverDefinitionCollection();
            WorkflowAssociations = new SPWorkflowAssociationCollection();
            // A new list gets only these columns. Fields that every SharePoint list has, such as
            // ID, Created and Modified, are missing, so reading them through an item or the field
            // indexer throws here.
            string columns = "Title Author Editor";
            if (templateType == SPListTemplateType.Tasks)
            {
                columns += " Body AssignedTo PercentComplete StartDate DueDate Status WorkflowInstanceID";
            }
            else if (templateType == SPListTemplateType.WorkflowHistory)
            {
                columns += " Event User Description Outcome WorkflowInstance";
            }
            foreach (string column in columns.Split(' '))
            {
                Fields.Add(new SPField(this, column, column));
            }
            if (templateType == SPListTemplateType.Tasks)
            {
                Fields["Status"].Id = new Guid("c15b34c3-ce7d-490a-b133-3f4de8801b76");
            }
        }

        public Guid ID { get; private set; }
        public string Title { get; private set; }
        public SPWeb ParentWeb { get; private set; }
        public SPFieldCollection Fields { get; private set; }
        public SPListItemCollection Items { get; private set; }
        public SPContentTypeCollection ContentTypes { get; private set; }

        /// <summary>
        /// Content type management, off in a new list: then no content type can be added.
        /// </summary>
        public bool ContentTypesEnabled { get; set; }

        public SPEventReceiverDefinitionCollection EventReceivers { get; private set; }
        public SPWorkflowAssociationCollection WorkflowAssociations { get; private set; }

        public string DefaultViewUrl
        {
            get { return "/Lists/" + Title + "/AllItems.aspx"; }
        }

        public SPListItem GetItemById(int id)
        {
            return Items.Find(i => i.ID == id) ?? throw new ArgumentException("Item " + id + " does not exist in '" + Title + "'.");
        }

        /// <summary>
        /// Stores a copy of the association and returns it.
        /// </summary>
        public SPWorkflowAssociation AddWorkflowAssociation(SPWorkflowAssociation association)
        {
            WorkflowAssociations.Update(association);
            return WorkflowAssociations[association.Id];
        }

        /// <summary>
        /// Empty in this stub, so a change to a list such as ContentTypesEnabled counts at once.
        /// SharePoint keeps such changes pending until Update.
        /// </summary>
        public void Update()
        {
        }
    }

    public class SPField
    {
        internal SPField(SPList list, string internalName, string title)
        {
            Id = Guid.NewGuid();
            ParentList = list;
            InternalName = internalName;
            Title = title;
        }

        public Guid Id { get; internal set; }
        public string InternalName { get; private set; }
        public string Title { get; private set; }
        public SPList ParentList { get; private set; }

        /// <summary>
        /// Empty in this stub, so a change such as a new LookupField counts at once. SharePoint
        /// saves field changes only on Update.
        /// </summary>
        public void Update()
        {
        }

        internal virtual object Read(object value)
        {
            return value;
        }
    }

    public class SPFieldLookup : SPField
    {
        internal SPFieldLookup(SPList list, string internalName, string title, Guid lookupList)
            : base(list, internalName, title)
        {
            LookupList = lookupList.ToString();
            LookupField = "Title";
        }

        public string LookupList { get; private set; }
        public string LookupField { get; set; }

        /// <summary>
        /// A lookup is read as "id;#text", the text taken from the looked-up item's LookupField.
        /// </summary>
        internal override object Read(object value)
        {
            if (value == null)
            {
                return null;
            }
            int id = new SPFieldLookupValue(value.ToString()).LookupId;
            SPListItem item = ParentList.ParentWeb.Lists[new Guid(LookupList)].Items.Find(i => i.ID == id);
            return new SPFieldLookupValue(id, item == null ? null : Convert.ToString(item[LookupField])).ToString();
        }
    }

    public class SPFieldCollection : List<SPField>
    {
        private readonly SPList list;

        internal SPFieldCollection(SPList list)
        {
            this.list = list;
        }

        /// <summary>
        /// A column by its internal or its display name.
        /// </summary>
        public SPField this[string name]
        {
            // This indexer also matches internal names. SharePoint's SPFieldCollection string
            // indexer takes the display name only, and internal names go through
            // GetFieldByInternalName there.
            get { return Find(f => f.InternalName == name || f.Title == name) ?? throw new ArgumentException("Column '" + name + "' does not exist in '" + list.Title + "'."); }
        }

        public bool ContainsField(string name)
        {
            return Exists(f => f.InternalName == name || f.Title == name);
        }

        public string AddLookup(string displayName, Guid lookupListId, bool bRequired)
        {
            if (ContainsField(displayName))
            {
                throw new InvalidOperationException("A column named '" + displayName + "' already exists in '" + list.Title + "'.");
            }
            Add(new SPFieldLookup(list, displayName, displayName, lookupListId));
            return displayName;
        }
    }

    public class SPFieldLookupValue
    {
        public SPFieldLookupValue(int lookupId, string lookupValue)
        {
            LookupId = lookupId;
            LookupValue = lookupValue;
        }

        /// <summary>
        /// Reads "id;#text", or a bare id.
        /// </summary>
        public SPFieldLookupValue(string fieldValue)
        {
            string[] parts = fieldValue.Split(new[] { ";#" }, 2, StringSplitOptions.None);
            int id;
            int.TryParse(parts[0], out id);
            LookupId = id;
            LookupValue = parts.Length > 1 ? parts[1] : null;
        }

        public int LookupId { get; private set; }
        public string LookupValue { get; private set; }

        public override string ToString()
        {
            return LookupId + ";#" + LookupValue;
        }
    }

    public class SPFieldUserValue : SPFieldLookupValue
    {
        public SPFieldUserValue(SPWeb web, int lookupId, string lookupValue)
            : base(lookupId, lookupValue)
        {
        }
    }

    public class SPListItemCollection : List<SPListItem>
    {
        private readonly SPList list;

        internal SPListItemCollection(SPList list)
        {
            this.list = list;
        }

        /// <summary>
        /// A new item, not in the list until its Update.
        /// </summary>
        public SPListItem Add()
        {
            return new SPListItem(list);
        }
    }

    public class SPListItem
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        internal SPListItem(SPList list)
        {
            ParentList = list;
        }

        public int ID { get; private set; }
        public SPList ParentList { get; private set; }
        public SPContentType ContentType { get; internal set; }

        public SPWeb Web
        {
            get { return ParentList.ParentWeb; }
        }

        public string Title
        {
            get { return this["Title"] as string; }
        }

        public object this[string fieldName]
        {
            get
            {
                SPField field = ParentList.Fields[fieldName];
                object value;
                values.TryGetValue(field.InternalName, out value);
                return field.Read(value);
            }
            set { values[ParentList.Fields[fieldName].InternalName] = value; }
        }

        /// <summary>
        /// Saves the item (a new one gets the list's next id), then calls the list's receivers for
        /// the event and starts the workflows that the event starts.
        /// </summary>
        public void Update()
        {
            // Receivers and auto-started workflows run inside this call, receivers first.
            // SharePoint runs ItemAdded and ItemUpdated asynchronously by default and starts
            // workflows apart from the save. Author and Editor are never set here, while
            // SharePoint sets them to the current user.
            bool added = ID == 0;
            if (added)
            {
                ID = ParentList.Items.Count + 1;
                ParentList.Items.Add(this);
            }
            SPEventReceiverType type = added ? SPEventReceiverType.ItemAdded : SPEventReceiverType.ItemUpdated;
            foreach (SPEventReceiverDefinition definition in ParentList.EventReceivers.FindAll(d => d.Type == type))
            {
                SPItemEventReceiver receiver = (SPItemEventReceiver)Activator.CreateInstance(SPUtility.LoadType(definition.Assembly, definition.Class));
                SPItemEventProperties properties = new SPItemEventProperties(this);
                if (added)
                {
                    receiver.ItemAdded(properties);
                }
                else
                {
                    receiver.ItemUpdated(properties);
                }
            }
            foreach (SPWorkflowAssociation association in ParentList.WorkflowAssociations.Values)
            {
                if (association.Enabled && (added ? association.AutoStartCreate : association.AutoStartChange))
                {
                    SPWorkflow.Start(association, this);
                }
            }
        }
    }

    public struct SPContentTypeId
    {
        private readonly string id;

        public SPContentTypeId(string id)
        {
            this.id = id;
        }

        public override bool Equals(object obj)
        {
            return obj is SPContentTypeId && string.Equals(id, ((SPContentTypeId)obj).id, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(id);
        }

        public override string ToString()
        {
            return id;
        }
    }

    public class SPContentTypeCollection : List<SPContentType>
    {
        private readonly SPList list;

        internal SPContentTypeCollection(SPList list)
        {
            this.list = list;
        }

        /// <summary>
        /// This stub stores the given object, so the list's content type keeps the id it was given,
        /// which is the exact id that CreateTask later looks up. SharePoint adds a list content
        /// type as a new child of the given one with its own derived id.
        /// </summary>
        public new SPContentType Add(SPContentType contentType)
        {
            if (!list.ContentTypesEnabled)
            {
                throw new InvalidOperationException("Content type management is not enabled on '" + list.Title + "'.");
            }
            base.Add(contentType ?? throw new ArgumentNullException("contentType"));
            return contentType;
        }
    }

    public class SPContentType
    {
        internal SPContentType(SPContentTypeId id, string editFormUrl)
        {
            Id = id;
            EditFormUrl = editFormUrl;
        }

        public SPContentTypeId Id { get; private set; }
        public string EditFormUrl { get; private set; }
    }

    public enum SPEventReceiverType
    {
        ItemAdded,
        ItemUpdated
    }

    public class SPEventReceiverDefinition
    {
        public SPEventReceiverType Type { get; internal set; }
        public string Assembly { get; internal set; }
        public string Class { get; internal set; }
    }

    public class SPEventReceiverDefinitionCollection : List<SPEventReceiverDefinition>
    {
        public void Add(SPEventReceiverType receiverType, string assembly, string className)
        {
            Add(new SPEventReceiverDefinition { Type = receiverType, Assembly = assembly, Class = className });
        }
    }

    public class SPItemEventProperties
    {
        internal SPItemEventProperties(SPListItem listItem)
        {
            ListItem = listItem;
        }

        public SPListItem ListItem { get; private set; }
    }

    public class SPItemEventReceiver
    {
        public virtual void ItemAdded(SPItemEventProperties properties)
        {
        }

        public virtual void ItemUpdated(SPItemEventProperties properties)
        {
        }
    }
}
