// Stand-in for SharePoint's workflow hosting and workflow actions (Microsoft.SharePoint.Workflow,
// Microsoft.SharePoint.WorkflowActions): templates, list associations, running workflows, their task
// and history items, and the task events that the workflow waits on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;

namespace Microsoft.SharePoint.Workflow
{
    public enum SPWorkflowHistoryEventType
    {
        WorkflowStarted,
        WorkflowCompleted,
        TaskCreated,
        TaskCompleted
    }

    public class SPWorkflowTemplate
    {
        internal SPWorkflowTemplate(Guid id, Type type)
        {
            Id = id;
            Type = type;
        }

        public Guid Id { get; private set; }
        internal Type Type { get; private set; }
    }

    public class SPWorkflowAssociation
    {
        public Guid Id { get; private set; }
        public string Name { get; private set; }
        public SPWorkflowTemplate BaseTemplate { get; private set; }
        public SPList TaskList { get; private set; }
        public SPList HistoryList { get; private set; }
        public bool AllowManual { get; set; }
        public bool AutoStartCreate { get; set; }
        public bool AutoStartChange { get; set; }
        public bool Enabled { get; set; }

        public static SPWorkflowAssociation CreateListAssociation(SPWorkflowTemplate baseTemplate, string name, SPList taskList, SPList historyList)
        {
            return new SPWorkflowAssociation { Id = Guid.NewGuid(), Name = name, BaseTemplate = baseTemplate, TaskList = taskList, HistoryList = historyList, Enabled = true };
        }

        internal SPWorkflowAssociation Copy()
        {
            return (SPWorkflowAssociation)MemberwiseClone();
        }
    }

    /// <summary>
    /// A list's associations, stored as copies: a change to one is saved by Update.
    /// </summary>
    public class SPWorkflowAssociationCollection : Dictionary<Guid, SPWorkflowAssociation>
    {
        public SPWorkflowAssociation GetAssociationByName(string name, CultureInfo culture)
        {
            return Values.FirstOrDefault(a => a.Name == name);
        }

        public void Update(SPWorkflowAssociation association)
        {
            this[association.Id] = association.Copy();
        }
    }

    public class SPWorkflowActivationProperties
    {
        public Guid WorkflowId { get; internal set; }
        public SPListItem Item { get; internal set; }
        public SPWeb Web { get; internal set; }
        public SPUser OriginatorUser { get; internal set; }
    }

    public class SPWorkflowTaskProperties
    {
        public SPWorkflowTaskProperties()
        {
            ExtendedProperties = new Hashtable();
        }

        public string Title { get; set; }
        public string Description { get; set; }
        public string AssignedTo { get; set; }
        public float PercentComplete { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime DueDate { get; set; }
        public Hashtable ExtendedProperties { get; private set; }
    }

    public class SPActivationEventArgs : ExternalDataEventArgs
    {
        public SPWorkflowActivationProperties properties;
    }

    public class SPTaskServiceEventArgs : ExternalDataEventArgs
    {
        public Guid taskId;
        public string executor;
        public SPWorkflowTaskProperties afterProperties;
        public SPWorkflowTaskProperties beforeProperties;
    }

    public class SharePointSequentialWorkflowActivity : SequentialWorkflowActivity
    {
        internal SPWorkflow Workflow { get; set; }
    }

    /// <summary>
    /// A running or ended workflow instance; every SPWorkflow opened on its id shows the same one.
    /// </summary>
    public class SPWorkflow
    {
        private SPWorkflow(SPWorkflowAssociation association, SPListItem item)
        {
            InstanceId = Guid.NewGuid();
            Association = association;
            ParentList = item.ParentList;
            ItemId = item.ID;
            Tasks = new List<SPWorkflowTask>();
            Activity = (SharePointSequentialWorkflowActivity)Activator.CreateInstance(association.BaseTemplate.Type);
            Activity.Workflow = this;
        }

        public SPWorkflow(SPWeb web, Guid instanceId)
        {
            SPWorkflow running = web.Workflows[instanceId];
            InstanceId = instanceId;
            Association = running.Association;
            ParentList = running.ParentList;
            ItemId = running.ItemId;
            Tasks = running.Tasks;
            Activity = running.Activity;
        }

        public Guid InstanceId { get; private set; }
        public SPList ParentList { get; private set; }
        public int ItemId { get; private set; }
        public List<SPWorkflowTask> Tasks { get; private set; }

        public Guid AssociationId
        {
            get { return Association.Id; }
        }

        public bool IsCompleted
        {
            get { return Activity.IsCompleted; }
        }

        internal SPWorkflowAssociation Association { get; private set; }
        internal SharePointSequentialWorkflowActivity Activity { get; private set; }

        /// <summary>
        /// Starts the association's workflow on the item, with the current user, who saved it, as originator.
        /// </summary>
        internal static void Start(SPWorkflowAssociation association, SPListItem item)
        {
            SPWorkflow workflow = new SPWorkflow(association, item);
            SPWeb web = item.Web;
            web.Workflows[workflow.InstanceId] = workflow;
            SPWorkflowActivationProperties properties = new SPWorkflowActivationProperties { WorkflowId = workflow.InstanceId, Item = item, Web = web, OriginatorUser = web.CurrentUser };
            workflow.Activity.RaiseEvent("OnWorkflowActivated", new SPActivationEventArgs { properties = properties });
        }

        internal void CreateTask(Guid taskId, string contentTypeId, SPWorkflowTaskProperties properties)
        {
            SPList list = Association.TaskList;
            SPWorkflowTask task = new SPWorkflowTask(list, taskId);
            task.ContentType = list.ContentTypes.First(c => c.Id.Equals(new SPContentTypeId(contentTypeId)));
            task["Title"] = properties.Title;
            task["Body"] = properties.Description;
            task["AssignedTo"] = properties.AssignedTo;
            task["PercentComplete"] = properties.PercentComplete;
            task["StartDate"] = properties.StartDate;
            task["DueDate"] = properties.DueDate;
            task["Status"] = "Not Started";
            task["WorkflowInstanceID"] = InstanceId.ToString();
            task.Update();
            Tasks.Add(task);
            Activity.RaiseEvent("OnTaskCreated", new SPTaskServiceEventArgs { taskId = taskId, executor = list.ParentWeb.CurrentUser.LoginName, afterProperties = SPWorkflowTask.Columns(task) });
        }

        internal void CompleteTask(Guid taskId)
        {
            SPWorkflowTask task = Tasks.First(t => t.TaskId == taskId);
            task["Status"] = "Completed";
            task["PercentComplete"] = 1f;
            task.Update();
        }

        /// <summary>
        /// The history list's Duration and Data columns are never written, so
        /// LogToHistoryListActivity's Duration and OtherData go nowhere. SharePoint records both in
        /// the history item.
        /// </summary>
        internal void Log(SPWorkflowHistoryEventType eventType, int userId, string description, string outcome)
        {
            SPListItem entry = Association.HistoryList.Items.Add();
            entry["Event"] = eventType;
            entry["User"] = userId;
            entry["Description"] = description;
            entry["Outcome"] = outcome;
            entry["WorkflowInstance"] = InstanceId.ToString();
            entry.Update();
        }
    }

    public class SPWorkflowTask : SPListItem
    {
        internal SPWorkflowTask(SPList list, Guid taskId)
            : base(list)
        {
            TaskId = taskId;
        }

        internal Guid TaskId { get; private set; }

        /// <summary>
        /// Sets the task's columns that the table names and tells its workflow that the task
        /// changed; the event's after properties carry every key of the table by name.
        /// </summary>
        public static bool AlterTask(SPListItem task, Hashtable htData, bool fSynchronous)
        {
            // fSynchronous is ignored: the columns are set and OnTaskChanged is raised within this
            // call whatever its value. SharePoint can apply the change asynchronously when it is
            // false.
            SPWorkflowTaskProperties before = Columns(task);
            foreach (DictionaryEntry entry in htData)
            {
                if (task.ParentList.Fields.ContainsField((string)entry.Key))
                {
                    task[(string)entry.Key] = entry.Value;
                }
            }
            task.Update();
            SPWorkflowTaskProperties after = Columns(task);
            foreach (DictionaryEntry entry in htData)
            {
                after.ExtendedProperties[entry.Key] = entry.Value;
            }
            SPWorkflow workflow = task.Web.Workflows[new Guid((string)task["WorkflowInstanceID"])];
            workflow.Activity.RaiseEvent("OnTaskChanged", new SPTaskServiceEventArgs { taskId = ((SPWorkflowTask)task).TaskId, executor = task.Web.CurrentUser.LoginName, afterProperties = after, beforeProperties = before });
            return true;
        }

        /// <summary>
        /// The task's column values under their field ids.
        /// </summary>
        internal static SPWorkflowTaskProperties Columns(SPListItem task)
        {
            // Only ExtendedProperties is filled. Title, Description, AssignedTo, PercentComplete,
            // StartDate and DueDate stay at their defaults in the before and after properties of
            // task events, while SharePoint fills them from the task.
            SPWorkflowTaskProperties properties = new SPWorkflowTaskProperties();
            foreach (SPField field in task.ParentList.Fields)
            {
                properties.ExtendedProperties[field.Id] = task[field.InternalName];
            }
            return properties;
        }
    }
}

namespace Microsoft.SharePoint.WorkflowActions
{
    using System.Collections.Specialized;
    using Microsoft.SharePoint.Workflow;

    public class OnWorkflowActivated : HandleExternalEventActivity
    {
        public static DependencyProperty WorkflowIdProperty = DependencyProperty.Register("WorkflowId", typeof(Guid), typeof(OnWorkflowActivated));
        public static DependencyProperty WorkflowPropertiesProperty = DependencyProperty.Register("WorkflowProperties", typeof(SPWorkflowActivationProperties), typeof(OnWorkflowActivated));

        public OnWorkflowActivated()
        {
            EventName = "OnWorkflowActivated";
        }

        protected override bool Receive(ExternalDataEventArgs e)
        {
            SPWorkflowActivationProperties properties = ((SPActivationEventArgs)e).properties;
            SetValue(WorkflowIdProperty, properties.WorkflowId);
            SetValue(WorkflowPropertiesProperty, properties);
            return true;
        }
    }

    /// <summary>
    /// What OnTaskCreated and OnTaskChanged share: they take the event of the task they are bound to.
    /// </summary>
    public abstract class TaskEventActivity : HandleExternalEventActivity
    {
        public static DependencyProperty TaskIdProperty = DependencyProperty.Register("TaskId", typeof(Guid), typeof(TaskEventActivity));
        public static DependencyProperty AfterPropertiesProperty = DependencyProperty.Register("AfterProperties", typeof(SPWorkflowTaskProperties), typeof(TaskEventActivity));
        public static DependencyProperty ExecutorProperty = DependencyProperty.Register("Executor", typeof(string), typeof(TaskEventActivity));

        public string Executor
        {
            get { return (string)GetValue(ExecutorProperty); }
            set { SetValue(ExecutorProperty, value); }
        }

        protected override bool Receive(ExternalDataEventArgs e)
        {
            SPTaskServiceEventArgs task = (SPTaskServiceEventArgs)e;
            if (task.taskId != (Guid)GetValue(TaskIdProperty))
            {
                return false;
            }
            SetValue(AfterPropertiesProperty, task.afterProperties);
            Executor = task.executor;
            return true;
        }
    }

    public class OnTaskCreated : TaskEventActivity
    {
        public OnTaskCreated()
        {
            EventName = "OnTaskCreated";
        }
    }

    public class OnTaskChanged : TaskEventActivity
    {
        public static DependencyProperty BeforePropertiesProperty = DependencyProperty.Register("BeforeProperties", typeof(SPWorkflowTaskProperties), typeof(OnTaskChanged));

        public OnTaskChanged()
        {
            EventName = "OnTaskChanged";
        }

        protected override bool Receive(ExternalDataEventArgs e)
        {
            if (!base.Receive(e))
            {
                return false;
            }
            SetValue(BeforePropertiesProperty, ((SPTaskServiceEventArgs)e).beforeProperties);
            return true;
        }
    }

    public class LogToHistoryListActivity : CallExternalMethodActivity
    {
        public static DependencyProperty HistoryDescriptionProperty = DependencyProperty.Register("HistoryDescription", typeof(string), typeof(LogToHistoryListActivity));
        public static DependencyProperty HistoryOutcomeProperty = DependencyProperty.Register("HistoryOutcome", typeof(string), typeof(LogToHistoryListActivity));
        public static DependencyProperty UserIdProperty = DependencyProperty.Register("UserId", typeof(int), typeof(LogToHistoryListActivity));

        public TimeSpan Duration { get; set; }
        public SPWorkflowHistoryEventType EventId { get; set; }
        public string OtherData { get; set; }

        public int UserId
        {
            get { return (int)GetValue(UserIdProperty); }
            set { SetValue(UserIdProperty, value); }
        }

        protected override void InvokeMethod()
        {
            ((SharePointSequentialWorkflowActivity)Root).Workflow.Log(EventId, UserId, (string)GetValue(HistoryDescriptionProperty), (string)GetValue(HistoryOutcomeProperty));
        }
    }

    public class CreateTaskWithContentType : CallExternalMethodActivity
    {
        public static DependencyProperty ContentTypeIdProperty = DependencyProperty.Register("ContentTypeId", typeof(string), typeof(CreateTaskWithContentType));
        public static DependencyProperty TaskIdProperty = DependencyProperty.Register("TaskId", typeof(Guid), typeof(CreateTaskWithContentType));
        public static DependencyProperty TaskPropertiesProperty = DependencyProperty.Register("TaskProperties", typeof(SPWorkflowTaskProperties), typeof(CreateTaskWithContentType));

        /// <summary>
        /// ListItemId is never set and SpecialPermissions is ignored. SharePoint gives ListItemId
        /// the id of the created task item and applies the special permissions to that item.
        /// </summary>
        public int ListItemId { get; set; }
        public HybridDictionary SpecialPermissions { get; set; }

        protected override void InvokeMethod()
        {
            ((SharePointSequentialWorkflowActivity)Root).Workflow.CreateTask((Guid)GetValue(TaskIdProperty), (string)GetValue(ContentTypeIdProperty), (SPWorkflowTaskProperties)GetValue(TaskPropertiesProperty));
        }
    }

    public class CompleteTask : CallExternalMethodActivity
    {
        public static DependencyProperty TaskIdProperty = DependencyProperty.Register("TaskId", typeof(Guid), typeof(CompleteTask));
        public static DependencyProperty TaskOutcomeProperty = DependencyProperty.Register("TaskOutcome", typeof(string), typeof(CompleteTask));

        public string TaskOutcome
        {
            get { return (string)GetValue(TaskOutcomeProperty); }
            set { SetValue(TaskOutcomeProperty, value); }
        }

        protected override void InvokeMethod()
        {
            ((SharePointSequentialWorkflowActivity)Root).Workflow.CompleteTask((Guid)GetValue(TaskIdProperty));
        }
    }
}
