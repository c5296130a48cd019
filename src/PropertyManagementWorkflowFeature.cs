/*
 * Runs a three-stage sequential SharePoint workflow on a list item: after activation it creates an
 * evaluation task, then a publishing task, then a sale task, each assigned to the workflow's
 * originator. For each task it waits in a loop for change events, completes the task and writes
 * history entries. The activities built in InitializeComponent are bound to this class's public
 * fields by name, so taskId, taskProperties, taskAfterProperties, HistoryDescription,
 * HistoryOutcome, userID and ExecutingUser are shared by every stage and overwritten as each stage
 * begins. MethodInvoking handlers fill these fields just before their activity runs, and Invoked
 * handlers read what the task event delivered.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Workflow;
using Microsoft.SharePoint.WorkflowActions;
using Microsoft.SharePoint.Utilities;

namespace PropertyManagementFeatures
{
    public sealed partial class PropertyManagementWorkflowFeature : SharePointSequentialWorkflowActivity
    {
        public PropertyManagementWorkflowFeature()
        {
            // Builds the activity sequence and its bindings; without it the workflow has no steps.
            InitializeComponent();
        }

        /// <summary>
        /// The designer binds public fields by their exact names, so renaming one breaks its
        /// binding.
        /// </summary>
        public Guid workflowId = default(System.Guid);
        public SPWorkflowActivationProperties workflowProperties = new SPWorkflowActivationProperties();

        #region methods
        private void EnsureUserIsRecognized(string user)
        {
            // A login that ResolvePrincipal cannot resolve yields -1, and only then is it added to
            // the site's users, with empty email, display name and notes.
            if (GetUserIdFromName(workflowProperties.Web, user) == -1)
            {
                workflowProperties.Web.SiteUsers.Add(user, "", "", "");
            }
        }

        private int GetUserIdFromName(SPWeb site, string UserName)
        {
            // Searches every principal type and source; -1 on no match matches the default of
            // userID.
            SPPrincipalInfo user = SPUtility.ResolvePrincipal(site, UserName, SPPrincipalType.All, SPPrincipalSource.All, null, false);
            if (user == null)
            {
                return -1;
            }
            else
            {
                return user.PrincipalId;
            }
        }

        /// <summary>
        /// Flattens a task's extended properties into "key=value | " pairs, e.g.
        /// {TaskStatus=Completed} becomes "TaskStatus=Completed | ". An empty table gives an empty
        /// string, and Hashtable order is not fixed, so pair order can vary.
        /// </summary>
        private string DumpHashtable(Hashtable table)
        {
            string HashTableDump = string.Empty;
            foreach (DictionaryEntry table_row in table)
            {
                // Keys containing a hyphen, such as GUID-form field keys, are skipped so each
                // field appears once under its name.
                if (!table_row.Key.ToString().Contains("-")) // senseless dups removed
                {
                    HashTableDump = HashTableDump + table_row.Key.ToString() + "=" + table_row.Value + " | ";
                }
            }
            return HashTableDump;
        }
        #endregion

        #region task properties and setup methods
        /// <summary>
        /// Bound to every history-logging activity; each log handler sets both strings just before
        /// its entry is written.
        /// </summary>
        public string HistoryDescription = null;
        public string HistoryOutcome = null;
        /// <summary>
        /// Stays -1 until activation sets it to the originator's ID; each change handler then
        /// replaces it with the editing user's ID.
        /// </summary>
        public int userID = -1;
        public Guid taskId = default(System.Guid);
        public SPWorkflowTaskProperties taskProperties = new SPWorkflowTaskProperties();
        public SPWorkflowTaskProperties taskBeforeProperties = new SPWorkflowTaskProperties();
        public SPWorkflowTaskProperties taskAfterProperties = new SPWorkflowTaskProperties();

        /// <summary>
        /// Status field key used right after task creation; the change handlers look up the same
        /// status by the name "TaskStatus" instead.
        /// </summary>
        public Guid TaskStatusFieldId = new Guid("c15b34c3-ce7d-490a-b133-3f4de8801b76");
        public string TaskStatus = null;
        /// <summary>
        /// Starts true; a change handler sets it false when the status reads "Completed".
        /// </summary>
        public bool TaskNotComplete = true;
        public string taskOutcome = null;
        public String ExecutingUser = null;

        /// <summary>
        /// Bound to the three task-creation activities to choose each task's content type.
        /// </summary>
        public string propertyEvaluationTaskContentTypeId = "0x0108010084565D92BEFE4a75A28C2F658B7B1234";
        public string propertyOnlineTaskContentTypeId = "0x0108010084565D92BEFE4a75A28C2F658B7B1222";
        public string propertySaleTaskContentTypeId = "0x0108010084565D92BEFE4a75A28C2F658B7B3333";

        #endregion

        #region initializeWorkflow
        private void onWorkflowActivated_Invoked(object sender, ExternalDataEventArgs e)
        {
            workflowId = workflowProperties.WorkflowId;
            // OriginatorUser is cast to SPMember to read its numeric ID.
            userID = ((SPMember)workflowProperties.OriginatorUser).ID;
        }

        private void logWorkflowActivated_MethodInvoking(object sender, EventArgs e)
        {
            SPListItem item = workflowProperties.Item;
            HistoryDescription = "Property Management Workflow started on item " + item.Title;
            HistoryOutcome = "Workflow activation complete";

        }
        #endregion


        #region Evaluation Task

        /// <summary>
        /// Runs before the evaluation task is created. A fresh Guid per task keeps the shared
        /// taskId from pointing at the previous task.
        /// </summary>
        private void create_MethodInvoking(object sender, EventArgs e)
        {
            // create task and pass on to OnTaskCreated
            taskId = System.Guid.NewGuid();
            taskProperties.Title = "Property Evaluate Task ";
            taskProperties.Description = "Please evaluate the property ";
            taskProperties.AssignedTo = workflowProperties.OriginatorUser.LoginName;
            taskProperties.PercentComplete = 0;
            taskProperties.StartDate = DateTime.Today;
            // Due two weeks after today, e.g. a task started on the 1st is due on the 15th.
            taskProperties.DueDate = DateTime.Today.AddDays(14);

        }

        /// <summary>
        /// Runs after OnTaskCreated has filled taskAfterProperties; the status value must be
        /// present under TaskStatusFieldId, because ToString is called on it directly.
        /// </summary>
        private void logEvaluationTaskCreated_MethodInvoking(object sender, EventArgs e)
        {
            HistoryDescription = "Property management task assinged to " + taskProperties.AssignedTo;
            TaskStatus = taskAfterProperties.ExtendedProperties[TaskStatusFieldId].ToString();
            HistoryOutcome = "Task status: " + TaskStatus;
        }

        private void onEvaluationTaskChanged_Invoked(object sender, ExternalDataEventArgs e)
        {
            // Only an exact, case-sensitive "Completed" clears the flag. The outcome string is
            // rebuilt on every change event.
            if (taskAfterProperties.ExtendedProperties["TaskStatus"] != null)
            {
                TaskStatus = taskAfterProperties.ExtendedProperties["TaskStatus"].ToString();
                if (TaskStatus.Equals("Completed"))
                {
                    TaskNotComplete = false;
                }
                HistoryOutcome = DumpHashtable(taskAfterProperties.ExtendedProperties);
            }
            // Runs even when no status arrived; an unresolvable executor leaves userID at -1.
            userID = GetUserIdFromName(workflowProperties.Web, ExecutingUser);
        }

        private void completeEvaluationTask_MethodInvoking(object sender, EventArgs e)
        {
            // Sets the flag back to true, so the publishing stage starts with it true again.
            TaskNotComplete = true;
        }

        #endregion

        #region Publishing Task

        private void logPublishingTaskCreated_MethodInvoking(object sender, EventArgs e)
        {
            HistoryDescription = "Property management task assinged to " + taskProperties.AssignedTo;
            // Reads the publishing task's status, since onPropertyPublishingTaskCreated has just
            // refilled taskAfterProperties.
            TaskStatus = taskAfterProperties.ExtendedProperties[TaskStatusFieldId].ToString();
            HistoryOutcome = "Task status: " + TaskStatus;
        }

        /// <summary>
        /// Same completion test as the evaluation stage, applied to the publishing task's change
        /// events.
        /// </summary>
        private void onPublishingTaskChanged_Invoked(object sender, ExternalDataEventArgs e)
        {
            if (taskAfterProperties.ExtendedProperties["TaskStatus"] != null)
            {
                TaskStatus = taskAfterProperties.ExtendedProperties["TaskStatus"].ToString();
                if (TaskStatus.Equals("Completed"))
                {
                    TaskNotComplete = false;
                }
                HistoryOutcome = DumpHashtable(taskAfterProperties.ExtendedProperties);
            }
            userID = GetUserIdFromName(workflowProperties.Web, ExecutingUser);
        }

        private void completePublishingTask_MethodInvoking(object sender, EventArgs e)
        {
            // Sets the flag back to true before the sale stage starts.
            TaskNotComplete = true;
        }

        /// <summary>
        /// Reuses the shared taskProperties object, overwriting the evaluation task's values with
        /// the publishing task's.
        /// </summary>
        private void createPublishingTask_MethodInvoking(object sender, EventArgs e)
        {
            // create task and pass on to OnTaskCreated
            taskId = System.Guid.NewGuid();
            taskProperties.Title = "Property Publishing Task ";
            taskProperties.Description = "Please publish the property into market ";
            taskProperties.AssignedTo = workflowProperties.OriginatorUser.LoginName;
            taskProperties.PercentComplete = 0;
            taskProperties.StartDate = DateTime.Today;
            taskProperties.DueDate = DateTime.Today.AddDays(14);

        }

        private void logPublishingTaskCompleted_MethodInvoking(object sender, EventArgs e)
        {
            // Fixed text, because the completed task's fields are not read here.
            HistoryDescription = "Publishing Task Completed.";
            HistoryOutcome = "Task status: Task Completed";
        }

        private void logEvaluationTaskCompleted_MethodInvoking(object sender, EventArgs e)
        {
            HistoryDescription = "Evaluation Task Completed.";
            HistoryOutcome = "Task status: Task Completed";
        }

        #endregion

        #region Contract Sale Task
        /// <summary>
        /// No work is needed here; the bound fields are filled by the activity itself.
        /// </summary>
        private void onSaleTaskCreated_Invoked(object sender, ExternalDataEventArgs e)
        {
        }

        /// <summary>
        /// Same status lookup as the other created-task logs, so the status value must also be
        /// present for the sale task.
        /// </summary>
        private void logSaleTaskCreated_MethodInvoking(object sender, EventArgs e)
        {
            HistoryDescription = "Property Sale task assinged to " + taskProperties.AssignedTo;
            TaskStatus = taskAfterProperties.ExtendedProperties[TaskStatusFieldId].ToString();
            HistoryOutcome = "Task status: " + TaskStatus;
        }

        /// <summary>
        /// Same pattern as the earlier stages, applied to the sale task's change events.
        /// </summary>
        private void onSaleTaskChanged_Invoked(object sender, ExternalDataEventArgs e)
        {
            if (taskAfterProperties.ExtendedProperties["TaskStatus"] != null)
            {
                TaskStatus = taskAfterProperties.ExtendedProperties["TaskStatus"].ToString();
                if (TaskStatus.Equals("Completed"))
                {
                    TaskNotComplete = false;
                }
                HistoryOutcome = DumpHashtable(taskAfterProperties.ExtendedProperties);
            }
            userID = GetUserIdFromName(workflowProperties.Web, ExecutingUser);
        }

        private void logSaleTaskCompleted_MethodInvoking(object sender, EventArgs e)
        {
            HistoryDescription = "Property Sale task completed ";
            HistoryOutcome = "Task status: Task Completed";
        }

        /// <summary>
        /// Writes the final history entry, after the sale task is logged as completed.
        /// </summary>
        private void logWorkflowCompleted_MethodInvoking(object sender, EventArgs e)
        {
            HistoryDescription = "Workflow completed ";
            HistoryOutcome = "Workflow completed  ";
        }

        #endregion

        private void onPropertyEvaluationTaskCreated_Invoked(object sender, ExternalDataEventArgs e)
        {
        }

        /// <summary>
        /// Runs before the sale task is created; as in the earlier stages, a new taskId and
        /// refilled taskProperties replace the previous task's values.
        /// </summary>
        private void createSaleTask_MethodInvoking(object sender, EventArgs e)
        {
            // create task and pass on to OnTaskCreated
            taskId = System.Guid.NewGuid();
            taskProperties.Title = "Property Sale Task ";
            taskProperties.Description = "Please sell the property ";
            taskProperties.AssignedTo = workflowProperties.OriginatorUser.LoginName;
            taskProperties.PercentComplete = 0;
            taskProperties.StartDate = DateTime.Today;
            taskProperties.DueDate = DateTime.Today.AddDays(14);

        }

    }
}
