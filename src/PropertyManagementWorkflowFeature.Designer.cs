#pragma warning disable 1591

using System.Workflow.Activities;
using Microsoft.SharePoint.WorkflowActions;

namespace PropertyManagementFeatures
{
    partial class PropertyManagementWorkflowFeature
    {
        #region Designer generated code
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("System.Workflow.Activities", "4.0.0.0")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Runtime.CorrelationToken correlationtoken1 = new System.Workflow.Runtime.CorrelationToken();
            System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind14 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind15 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind16 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Runtime.CorrelationToken correlationtoken2 = new System.Workflow.Runtime.CorrelationToken();
            System.Workflow.ComponentModel.ActivityBind activitybind17 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind18 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind19 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind20 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Runtime.CorrelationToken correlationtoken3 = new System.Workflow.Runtime.CorrelationToken();
            System.Workflow.ComponentModel.ActivityBind activitybind21 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind22 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind23 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind24 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind25 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind26 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind27 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind28 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind29 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind30 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind31 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind32 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind33 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind34 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind35 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind36 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind37 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind38 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind39 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind40 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind41 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference2 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind42 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind43 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind44 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind45 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind46 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind47 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind48 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Runtime.CorrelationToken correlationtoken4 = new System.Workflow.Runtime.CorrelationToken();
            System.Workflow.ComponentModel.ActivityBind activitybind49 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind50 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind51 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind52 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind53 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind54 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind55 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference3 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind56 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind57 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind58 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind59 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind60 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind61 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind62 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind63 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind64 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind65 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind66 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind67 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Runtime.CorrelationToken correlationtoken5 = new System.Workflow.Runtime.CorrelationToken();
            System.Workflow.ComponentModel.ActivityBind activitybind68 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind69 = new System.Workflow.ComponentModel.ActivityBind();
            this.onSaleTaskChanged = new Microsoft.SharePoint.WorkflowActions.OnTaskChanged();
            this.onPublishingTaskChanged = new Microsoft.SharePoint.WorkflowActions.OnTaskChanged();
            this.onEvaluationTaskChanged = new Microsoft.SharePoint.WorkflowActions.OnTaskChanged();
            this.logWorkflowCompleted = new Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity();
            this.logSaleTaskCompleted = new Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity();
            this.completeSaleTask = new Microsoft.SharePoint.WorkflowActions.CompleteTask();
            this.whileActivity3 = new System.Workflow.Activities.WhileActivity();
            this.logSaleTaskCreated = new Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity();
            this.onSaleTaskCreated = new Microsoft.SharePoint.WorkflowActions.OnTaskCreated();
            this.createSaleTask = new Microsoft.SharePoint.WorkflowActions.CreateTaskWithContentType();
            this.logPublishingTaskCompleted = new Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity();
            this.completePublishingTask = new Microsoft.SharePoint.WorkflowActions.CompleteTask();
            this.whileActivity2 = new System.Workflow.Activities.WhileActivity();
            this.logPublishingTaskCreated = new Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity();
            this.onPropertyPublishingTaskCreated = new Microsoft.SharePoint.WorkflowActions.OnTaskCreated();
            this.createPublishingTask = new Microsoft.SharePoint.WorkflowActions.CreateTaskWithContentType();
            this.logEvaluationTaskCompleted = new Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity();
            this.completeEvaluationTask = new Microsoft.SharePoint.WorkflowActions.CompleteTask();
            this.whileActivity1 = new System.Workflow.Activities.WhileActivity();
            this.logEvaluationTaskCreated = new Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity();
            this.onPropertyEvaluationTaskCreated = new Microsoft.SharePoint.WorkflowActions.OnTaskCreated();
            this.createPropertyEvaluatingTask = new Microsoft.SharePoint.WorkflowActions.CreateTaskWithContentType();
            this.logWorkflowActivated = new Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity();
            this.onWorkflowActivated = new Microsoft.SharePoint.WorkflowActions.OnWorkflowActivated();
            // 
            // onSaleTaskChanged
            // 
            activitybind11.Name = "PropertyManagementWorkflowFeature";
            activitybind11.Path = "taskAfterProperties";
            activitybind12.Name = "PropertyManagementWorkflowFeature";
            activitybind12.Path = "taskBeforeProperties";
            correlationtoken1.Name = "SaleTask";
            correlationtoken1.OwnerActivityName = "PropertyManagementWorkflowFeature";
            this.onSaleTaskChanged.CorrelationToken = correlationtoken1;
            activitybind13.Name = "PropertyManagementWorkflowFeature";
            activitybind13.Path = "ExecutingUser";
            this.onSaleTaskChanged.Name = "onSaleTaskChanged";
            activitybind14.Name = "PropertyManagementWorkflowFeature";
            activitybind14.Path = "taskId";
            this.onSaleTaskChanged.Invoked += new System.EventHandler<System.Workflow.Activities.ExternalDataEventArgs>(this.onSaleTaskChanged_Invoked);
            this.onSaleTaskChanged.SetBinding(Microsoft.SharePoint.WorkflowActions.OnTaskChanged.AfterPropertiesProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            this.onSaleTaskChanged.SetBinding(Microsoft.SharePoint.WorkflowActions.OnTaskChanged.BeforePropertiesProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            this.onSaleTaskChanged.SetBinding(Microsoft.SharePoint.WorkflowActions.OnTaskChanged.ExecutorProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            this.onSaleTaskChanged.SetBinding(Microsoft.SharePoint.WorkflowActions.OnTaskChanged.TaskIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
            // 
            // onPublishingTaskChanged
            // 
            activitybind15.Name = "PropertyManagementWorkflowFeature";
            activitybind15.Path = "taskAfterProperties";
            activitybind16.Name = "PropertyManagementWorkflowFeature";
            activitybind16.Path = "taskBeforeProperties";
            correlationtoken2.Name = "PropertyPublishingTask";
            correlationtoken2.OwnerActivityName = "PropertyManagementWorkflowFeature";
            this.onPublishingTaskChanged.CorrelationToken = correlationtoken2;
            activitybind17.Name = "PropertyManagementWorkflowFeature";
            activitybind17.Path = "ExecutingUser";
            this.onPublishingTaskChanged.Name = "onPublishingTaskChanged";
            activitybind18.Name = "PropertyManagementWorkflowFeature";
            activitybind18.Path = "taskId";
            this.onPublishingTaskChanged.Invoked += new System.EventHandler<System.Workflow.Activities.ExternalDataEventArgs>(this.onPublishingTaskChanged_Invoked);
            this.onPublishingTaskChanged.SetBinding(Microsoft.SharePoint.WorkflowActions.OnTaskChanged.AfterPropertiesProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
            this.onPublishingTaskChanged.SetBinding(Microsoft.SharePoint.WorkflowActions.OnTaskChanged.BeforePropertiesProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
            this.onPublishingTaskChanged.SetBinding(Microsoft.SharePoint.WorkflowActions.OnTaskChanged.ExecutorProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind17)));
            this.onPublishingTaskChanged.SetBinding(Microsoft.SharePoint.WorkflowActions.OnTaskChanged.TaskIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind18)));
            // 
            // onEvaluationTaskChanged
            // 
            activitybind19.Name = "PropertyManagementWorkflowFeature";
            activitybind19.Path = "taskAfterProperties";
            activitybind20.Name = "PropertyManagementWorkflowFeature";
            activitybind20.Path = "taskBeforeProperties";
            correlationtoken3.Name = "PropertyEvaluationTask";
            correlationtoken3.OwnerActivityName = "PropertyManagementWorkflowFeature";
            this.onEvaluationTaskChanged.CorrelationToken = correlationtoken3;
            activitybind21.Name = "PropertyManagementWorkflowFeature";
            activitybind21.Path = "ExecutingUser";
            this.onEvaluationTaskChanged.Name = "onEvaluationTaskChanged";
            activitybind22.Name = "PropertyManagementWorkflowFeature";
            activitybind22.Path = "taskId";
            this.onEvaluationTaskChanged.Invoked += new System.EventHandler<System.Workflow.Activities.ExternalDataEventArgs>(this.onEvaluationTaskChanged_Invoked);
            this.onEvaluationTaskChanged.SetBinding(Microsoft.SharePoint.WorkflowActions.OnTaskChanged.AfterPropertiesProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind19)));
            this.onEvaluationTaskChanged.SetBinding(Microsoft.SharePoint.WorkflowActions.OnTaskChanged.BeforePropertiesProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind20)));
            this.onEvaluationTaskChanged.SetBinding(Microsoft.SharePoint.WorkflowActions.OnTaskChanged.ExecutorProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind21)));
            this.onEvaluationTaskChanged.SetBinding(Microsoft.SharePoint.WorkflowActions.OnTaskChanged.TaskIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind22)));
            // 
            // logWorkflowCompleted
            // 
            this.logWorkflowCompleted.Duration = System.TimeSpan.Parse("-10675199.02:48:05.4775808");
            this.logWorkflowCompleted.EventId = Microsoft.SharePoint.Workflow.SPWorkflowHistoryEventType.WorkflowCompleted;
            activitybind23.Name = "PropertyManagementWorkflowFeature";
            activitybind23.Path = "HistoryDescription";
            activitybind24.Name = "PropertyManagementWorkflowFeature";
            activitybind24.Path = "HistoryOutcome";
            this.logWorkflowCompleted.Name = "logWorkflowCompleted";
            this.logWorkflowCompleted.OtherData = "";
            activitybind25.Name = "PropertyManagementWorkflowFeature";
            activitybind25.Path = "userID";
            this.logWorkflowCompleted.MethodInvoking += new System.EventHandler(this.logWorkflowCompleted_MethodInvoking);
            this.logWorkflowCompleted.SetBinding(Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity.HistoryDescriptionProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind23)));
            this.logWorkflowCompleted.SetBinding(Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity.HistoryOutcomeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind24)));
            this.logWorkflowCompleted.SetBinding(Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind25)));
            // 
            // logSaleTaskCompleted
            // 
            this.logSaleTaskCompleted.Duration = System.TimeSpan.Parse("-10675199.02:48:05.4775808");
            this.logSaleTaskCompleted.EventId = Microsoft.SharePoint.Workflow.SPWorkflowHistoryEventType.TaskCompleted;
            activitybind26.Name = "PropertyManagementWorkflowFeature";
            activitybind26.Path = "HistoryDescription";
            activitybind27.Name = "PropertyManagementWorkflowFeature";
            activitybind27.Path = "HistoryOutcome";
            this.logSaleTaskCompleted.Name = "logSaleTaskCompleted";
            this.logSaleTaskCompleted.OtherData = "";
            activitybind28.Name = "PropertyManagementWorkflowFeature";
            activitybind28.Path = "userID";
            this.logSaleTaskCompleted.MethodInvoking += new System.EventHandler(this.logSaleTaskCompleted_MethodInvoking);
            this.logSaleTaskCompleted.SetBinding(Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity.HistoryDescriptionProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind26)));
            this.logSaleTaskCompleted.SetBinding(Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity.HistoryOutcomeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind27)));
            this.logSaleTaskCompleted.SetBinding(Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind28)));
            // 
            // completeSaleTask
            // 
            this.completeSaleTask.CorrelationToken = correlationtoken1;
            this.completeSaleTask.Name = "completeSaleTask";
            activitybind29.Name = "PropertyManagementWorkflowFeature";
            activitybind29.Path = "taskId";
            this.completeSaleTask.TaskOutcome = null;
            this.completeSaleTask.SetBinding(Microsoft.SharePoint.WorkflowActions.CompleteTask.TaskIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind29)));
            // 
            // whileActivity3
            // 
            this.whileActivity3.Activities.Add(this.onSaleTaskChanged);
            ruleconditionreference1.ConditionName = "Condition3";
            this.whileActivity3.Condition = ruleconditionreference1;
            this.whileActivity3.Name = "whileActivity3";
            // 
            // logSaleTaskCreated
            // 
            this.logSaleTaskCreated.Duration = System.TimeSpan.Parse("-10675199.02:48:05.4775808");
            this.logSaleTaskCreated.EventId = Microsoft.SharePoint.Workflow.SPWorkflowHistoryEventType.TaskCreated;
            activitybind30.Name = "PropertyManagementWorkflowFeature";
            activitybind30.Path = "HistoryDescription";
            activitybind31.Name = "PropertyManagementWorkflowFeature";
            activitybind31.Path = "HistoryOutcome";
            this.logSaleTaskCreated.Name = "logSaleTaskCreated";
            this.logSaleTaskCreated.OtherData = "";
            activitybind32.Name = "PropertyManagementWorkflowFeature";
            activitybind32.Path = "userID";
            this.logSaleTaskCreated.MethodInvoking += new System.EventHandler(this.logSaleTaskCreated_MethodInvoking);
            this.logSaleTaskCreated.SetBinding(Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind32)));
            this.logSaleTaskCreated.SetBinding(Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity.HistoryDescriptionProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind30)));
            this.logSaleTaskCreated.SetBinding(Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity.HistoryOutcomeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind31)));
            // 
            // onSaleTaskCreated
            // 
            activitybind33.Name = "PropertyManagementWorkflowFeature";
            activitybind33.Path = "taskAfterProperties";
            this.onSaleTaskCreated.CorrelationToken = correlationtoken1;
            activitybind34.Name = "PropertyManagementWorkflowFeature";
            activitybind34.Path = "ExecutingUser";
            this.onSaleTaskCreated.Name = "onSaleTaskCreated";
            activitybind35.Name = "PropertyManagementWorkflowFeature";
            activitybind35.Path = "taskId";
            this.onSaleTaskCreated.Invoked += new System.EventHandler<System.Workflow.Activities.ExternalDataEventArgs>(this.onSaleTaskCreated_Invoked);
            this.onSaleTaskCreated.SetBinding(Microsoft.SharePoint.WorkflowActions.OnTaskCreated.AfterPropertiesProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind33)));
            this.onSaleTaskCreated.SetBinding(Microsoft.SharePoint.WorkflowActions.OnTaskCreated.ExecutorProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind34)));
            this.onSaleTaskCreated.SetBinding(Microsoft.SharePoint.WorkflowActions.OnTaskCreated.TaskIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind35)));
            // 
            // createSaleTask
            // 
            activitybind36.Name = "PropertyManagementWorkflowFeature";
            activitybind36.Path = "propertySaleTaskContentTypeId";
            this.createSaleTask.CorrelationToken = correlationtoken1;
            this.createSaleTask.ListItemId = -1;
            this.createSaleTask.Name = "createSaleTask";
            this.createSaleTask.SpecialPermissions = null;
            activitybind37.Name = "PropertyManagementWorkflowFeature";
            activitybind37.Path = "taskId";
            activitybind38.Name = "PropertyManagementWorkflowFeature";
            activitybind38.Path = "taskProperties";
            this.createSaleTask.MethodInvoking += new System.EventHandler(this.createSaleTask_MethodInvoking);
            this.createSaleTask.SetBinding(Microsoft.SharePoint.WorkflowActions.CreateTaskWithContentType.ContentTypeIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind36)));
            this.createSaleTask.SetBinding(Microsoft.SharePoint.WorkflowActions.CreateTaskWithContentType.TaskIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind37)));
            this.createSaleTask.SetBinding(Microsoft.SharePoint.WorkflowActions.CreateTaskWithContentType.TaskPropertiesProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind38)));
            // 
            // logPublishingTaskCompleted
            // 
            this.logPublishingTaskCompleted.Duration = System.TimeSpan.Parse("-10675199.02:48:05.4775808");
            this.logPublishingTaskCompleted.EventId = Microsoft.SharePoint.Workflow.SPWorkflowHistoryEventType.TaskCompleted;
            activitybind39.Name = "PropertyManagementWorkflowFeature";
            activitybind39.Path = "HistoryDescription";
            activitybind40.Name = "PropertyManagementWorkflowFeature";
            activitybind40.Path = "HistoryOutcome";
            this.logPublishingTaskCompleted.Name = "logPublishingTaskCompleted";
            this.logPublishingTaskCompleted.OtherData = "";
            activitybind41.Name = "PropertyManagementWorkflowFeature";
            activitybind41.Path = "userID";
            this.logPublishingTaskCompleted.MethodInvoking += new System.EventHandler(this.logPublishingTaskCompleted_MethodInvoking);
            this.logPublishingTaskCompleted.SetBinding(Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity.HistoryDescriptionProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind39)));
            this.logPublishingTaskCompleted.SetBinding(Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity.HistoryOutcomeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind40)));
            this.logPublishingTaskCompleted.SetBinding(Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind41)));
            // 
            // completePublishingTask
            // 
            this.completePublishingTask.CorrelationToken = correlationtoken2;
            this.completePublishingTask.Name = "completePublishingTask";
            activitybind42.Name = "PropertyManagementWorkflowFeature";
            activitybind42.Path = "taskId";
            activitybind43.Name = "PropertyManagementWorkflowFeature";
            activitybind43.Path = "taskOutcome";
            this.completePublishingTask.MethodInvoking += new System.EventHandler(this.completePublishingTask_MethodInvoking);
            this.completePublishingTask.SetBinding(Microsoft.SharePoint.WorkflowActions.CompleteTask.TaskIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind42)));
            this.completePublishingTask.SetBinding(Microsoft.SharePoint.WorkflowActions.CompleteTask.TaskOutcomeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind43)));
            // 
            // whileActivity2
            // 
            this.whileActivity2.Activities.Add(this.onPublishingTaskChanged);
            ruleconditionreference2.ConditionName = "Condition2";
            this.whileActivity2.Condition = ruleconditionreference2;
            this.whileActivity2.Name = "whileActivity2";
            // 
            // logPublishingTaskCreated
            // 
            this.logPublishingTaskCreated.Duration = System.TimeSpan.Parse("-10675199.02:48:05.4775808");
            this.logPublishingTaskCreated.EventId = Microsoft.SharePoint.Workflow.SPWorkflowHistoryEventType.TaskCreated;
            activitybind44.Name = "PropertyManagementWorkflowFeature";
            activitybind44.Path = "HistoryDescription";
            activitybind45.Name = "PropertyManagementWorkflowFeature";
            activitybind45.Path = "HistoryOutcome";
            this.logPublishingTaskCreated.Name = "logPublishingTaskCreated";
            this.logPublishingTaskCreated.OtherData = "";
            activitybind46.Name = "PropertyManagementWorkflowFeature";
            activitybind46.Path = "userID";
            this.logPublishingTaskCreated.MethodInvoking += new System.EventHandler(this.logPublishingTaskCreated_MethodInvoking);
            this.logPublishingTaskCreated.SetBinding(Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity.HistoryDescriptionProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind44)));
            this.logPublishingTaskCreated.SetBinding(Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity.HistoryOutcomeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind45)));
            this.logPublishingTaskCreated.SetBinding(Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind46)));
            // 
            // onPropertyPublishingTaskCreated
            // 
            activitybind47.Name = "PropertyManagementWorkflowFeature";
            activitybind47.Path = "taskAfterProperties";
            this.onPropertyPublishingTaskCreated.CorrelationToken = correlationtoken2;
            activitybind48.Name = "PropertyManagementWorkflowFeature";
            activitybind48.Path = "ExecutingUser";
            this.onPropertyPublishingTaskCreated.Name = "onPropertyPublishingTaskCreated";
            activitybind49.Name = "PropertyManagementWorkflowFeature";
            activitybind49.Path = "taskId";
            this.onPropertyPublishingTaskCreated.SetBinding(Microsoft.SharePoint.WorkflowActions.OnTaskCreated.AfterPropertiesProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind47)));
            this.onPropertyPublishingTaskCreated.SetBinding(Microsoft.SharePoint.WorkflowActions.OnTaskCreated.TaskIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind49)));
            this.onPropertyPublishingTaskCreated.SetBinding(Microsoft.SharePoint.WorkflowActions.OnTaskCreated.ExecutorProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind48)));
            // 
            // createPublishingTask
            // 
            activitybind50.Name = "PropertyManagementWorkflowFeature";
            activitybind50.Path = "propertyOnlineTaskContentTypeId";
            correlationtoken4.Name = "PropertyPublishingTask";
            correlationtoken4.OwnerActivityName = "PropertyManagementWorkflowFeature";
            this.createPublishingTask.CorrelationToken = correlationtoken4;
            this.createPublishingTask.ListItemId = -1;
            this.createPublishingTask.Name = "createPublishingTask";
            this.createPublishingTask.SpecialPermissions = null;
            activitybind51.Name = "PropertyManagementWorkflowFeature";
            activitybind51.Path = "taskId";
            activitybind52.Name = "PropertyManagementWorkflowFeature";
            activitybind52.Path = "taskProperties";
            this.createPublishingTask.MethodInvoking += new System.EventHandler(this.createPublishingTask_MethodInvoking);
            this.createPublishingTask.SetBinding(Microsoft.SharePoint.WorkflowActions.CreateTaskWithContentType.ContentTypeIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind50)));
            this.createPublishingTask.SetBinding(Microsoft.SharePoint.WorkflowActions.CreateTaskWithContentType.TaskIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind51)));
            this.createPublishingTask.SetBinding(Microsoft.SharePoint.WorkflowActions.CreateTaskWithContentType.TaskPropertiesProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind52)));
            // 
            // logEvaluationTaskCompleted
            // 
            this.logEvaluationTaskCompleted.Duration = System.TimeSpan.Parse("-10675199.02:48:05.4775808");
            this.logEvaluationTaskCompleted.EventId = Microsoft.SharePoint.Workflow.SPWorkflowHistoryEventType.TaskCompleted;
            activitybind53.Name = "PropertyManagementWorkflowFeature";
            activitybind53.Path = "HistoryDescription";
            activitybind54.Name = "PropertyManagementWorkflowFeature";
            activitybind54.Path = "HistoryOutcome";
            this.logEvaluationTaskCompleted.Name = "logEvaluationTaskCompleted";
            this.logEvaluationTaskCompleted.OtherData = "";
            activitybind55.Name = "PropertyManagementWorkflowFeature";
            activitybind55.Path = "userID";
            this.logEvaluationTaskCompleted.MethodInvoking += new System.EventHandler(this.logEvaluationTaskCompleted_MethodInvoking);
            this.logEvaluationTaskCompleted.SetBinding(Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity.HistoryDescriptionProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind53)));
            this.logEvaluationTaskCompleted.SetBinding(Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity.HistoryOutcomeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind54)));
            this.logEvaluationTaskCompleted.SetBinding(Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind55)));
            // 
            // completeEvaluationTask
            // 
            this.completeEvaluationTask.CorrelationToken = correlationtoken3;
            this.completeEvaluationTask.Name = "completeEvaluationTask";
            activitybind56.Name = "PropertyManagementWorkflowFeature";
            activitybind56.Path = "taskId";
            activitybind57.Name = "PropertyManagementWorkflowFeature";
            activitybind57.Path = "taskOutcome";
            this.completeEvaluationTask.MethodInvoking += new System.EventHandler(this.completeEvaluationTask_MethodInvoking);
            this.completeEvaluationTask.SetBinding(Microsoft.SharePoint.WorkflowActions.CompleteTask.TaskIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind56)));
            this.completeEvaluationTask.SetBinding(Microsoft.SharePoint.WorkflowActions.CompleteTask.TaskOutcomeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind57)));
            // 
            // whileActivity1
            // 
            this.whileActivity1.Activities.Add(this.onEvaluationTaskChanged);
            ruleconditionreference3.ConditionName = "Condition1";
            this.whileActivity1.Condition = ruleconditionreference3;
            this.whileActivity1.Name = "whileActivity1";
            // 
            // logEvaluationTaskCreated
            // 
            this.logEvaluationTaskCreated.Duration = System.TimeSpan.Parse("-10675199.02:48:05.4775808");
            this.logEvaluationTaskCreated.EventId = Microsoft.SharePoint.Workflow.SPWorkflowHistoryEventType.TaskCreated;
            activitybind58.Name = "PropertyManagementWorkflowFeature";
            activitybind58.Path = "HistoryDescription";
            activitybind59.Name = "PropertyManagementWorkflowFeature";
            activitybind59.Path = "HistoryOutcome";
            this.logEvaluationTaskCreated.Name = "logEvaluationTaskCreated";
            this.logEvaluationTaskCreated.OtherData = "";
            this.logEvaluationTaskCreated.UserId = -1;
            this.logEvaluationTaskCreated.MethodInvoking += new System.EventHandler(this.logEvaluationTaskCreated_MethodInvoking);
            this.logEvaluationTaskCreated.SetBinding(Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity.HistoryDescriptionProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind58)));
            this.logEvaluationTaskCreated.SetBinding(Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity.HistoryOutcomeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind59)));
            // 
            // onPropertyEvaluationTaskCreated
            // 
            activitybind60.Name = "PropertyManagementWorkflowFeature";
            activitybind60.Path = "taskAfterProperties";
            this.onPropertyEvaluationTaskCreated.CorrelationToken = correlationtoken3;
            this.onPropertyEvaluationTaskCreated.Executor = null;
            this.onPropertyEvaluationTaskCreated.Name = "onPropertyEvaluationTaskCreated";
            activitybind61.Name = "PropertyManagementWorkflowFeature";
            activitybind61.Path = "taskId";
            this.onPropertyEvaluationTaskCreated.Invoked += new System.EventHandler<System.Workflow.Activities.ExternalDataEventArgs>(this.onPropertyEvaluationTaskCreated_Invoked);
            this.onPropertyEvaluationTaskCreated.SetBinding(Microsoft.SharePoint.WorkflowActions.OnTaskCreated.AfterPropertiesProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind60)));
            this.onPropertyEvaluationTaskCreated.SetBinding(Microsoft.SharePoint.WorkflowActions.OnTaskCreated.TaskIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind61)));
            // 
            // createPropertyEvaluatingTask
            // 
            activitybind62.Name = "PropertyManagementWorkflowFeature";
            activitybind62.Path = "propertyEvaluationTaskContentTypeId";
            this.createPropertyEvaluatingTask.CorrelationToken = correlationtoken3;
            this.createPropertyEvaluatingTask.ListItemId = -1;
            this.createPropertyEvaluatingTask.Name = "createPropertyEvaluatingTask";
            this.createPropertyEvaluatingTask.SpecialPermissions = null;
            activitybind63.Name = "PropertyManagementWorkflowFeature";
            activitybind63.Path = "taskId";
            activitybind64.Name = "PropertyManagementWorkflowFeature";
            activitybind64.Path = "taskProperties";
            this.createPropertyEvaluatingTask.MethodInvoking += new System.EventHandler(this.create_MethodInvoking);
            this.createPropertyEvaluatingTask.SetBinding(Microsoft.SharePoint.WorkflowActions.CreateTaskWithContentType.TaskPropertiesProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind64)));
            this.createPropertyEvaluatingTask.SetBinding(Microsoft.SharePoint.WorkflowActions.CreateTaskWithContentType.TaskIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind63)));
            this.createPropertyEvaluatingTask.SetBinding(Microsoft.SharePoint.WorkflowActions.CreateTaskWithContentType.ContentTypeIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind62)));
            // 
            // logWorkflowActivated
            // 
            this.logWorkflowActivated.Duration = System.TimeSpan.Parse("-10675199.02:48:05.4775808");
            this.logWorkflowActivated.EventId = Microsoft.SharePoint.Workflow.SPWorkflowHistoryEventType.WorkflowStarted;
            activitybind65.Name = "PropertyManagementWorkflowFeature";
            activitybind65.Path = "HistoryDescription";
            activitybind66.Name = "PropertyManagementWorkflowFeature";
            activitybind66.Path = "HistoryOutcome";
            this.logWorkflowActivated.Name = "logWorkflowActivated";
            this.logWorkflowActivated.OtherData = "";
            activitybind67.Name = "PropertyManagementWorkflowFeature";
            activitybind67.Path = "userID";
            this.logWorkflowActivated.MethodInvoking += new System.EventHandler(this.logWorkflowActivated_MethodInvoking);
            this.logWorkflowActivated.SetBinding(Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity.HistoryDescriptionProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind65)));
            this.logWorkflowActivated.SetBinding(Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity.HistoryOutcomeProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind66)));
            this.logWorkflowActivated.SetBinding(Microsoft.SharePoint.WorkflowActions.LogToHistoryListActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind67)));
            // 
            // onWorkflowActivated
            // 
            activitybind68.Name = "PropertyManagementWorkflowFeature";
            activitybind68.Path = "workflowId";
            correlationtoken5.Name = "workflowToken";
            correlationtoken5.OwnerActivityName = "PropertyManagementWorkflowFeature";
            this.onWorkflowActivated.CorrelationToken = correlationtoken5;
            this.onWorkflowActivated.EventName = "OnWorkflowActivated";
            this.onWorkflowActivated.Name = "onWorkflowActivated";
            activitybind69.Name = "PropertyManagementWorkflowFeature";
            activitybind69.Path = "workflowProperties";
            this.onWorkflowActivated.Invoked += new System.EventHandler<System.Workflow.Activities.ExternalDataEventArgs>(this.onWorkflowActivated_Invoked);
            this.onWorkflowActivated.SetBinding(Microsoft.SharePoint.WorkflowActions.OnWorkflowActivated.WorkflowIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind68)));
            this.onWorkflowActivated.SetBinding(Microsoft.SharePoint.WorkflowActions.OnWorkflowActivated.WorkflowPropertiesProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind69)));
            // 
            // PropertyManagementWorkflowFeature
            // 
            this.Activities.Add(this.onWorkflowActivated);
            this.Activities.Add(this.logWorkflowActivated);
            this.Activities.Add(this.createPropertyEvaluatingTask);
            this.Activities.Add(this.onPropertyEvaluationTaskCreated);
            this.Activities.Add(this.logEvaluationTaskCreated);
            this.Activities.Add(this.whileActivity1);
            this.Activities.Add(this.completeEvaluationTask);
            this.Activities.Add(this.logEvaluationTaskCompleted);
            this.Activities.Add(this.createPublishingTask);
            this.Activities.Add(this.onPropertyPublishingTaskCreated);
            this.Activities.Add(this.logPublishingTaskCreated);
            this.Activities.Add(this.whileActivity2);
            this.Activities.Add(this.completePublishingTask);
            this.Activities.Add(this.logPublishingTaskCompleted);
            this.Activities.Add(this.createSaleTask);
            this.Activities.Add(this.onSaleTaskCreated);
            this.Activities.Add(this.logSaleTaskCreated);
            this.Activities.Add(this.whileActivity3);
            this.Activities.Add(this.completeSaleTask);
            this.Activities.Add(this.logSaleTaskCompleted);
            this.Activities.Add(this.logWorkflowCompleted);
            this.Name = "PropertyManagementWorkflowFeature";
            this.CanModifyActivities = false;

        }

        #endregion

        private OnWorkflowActivated onWorkflowActivated;

        private LogToHistoryListActivity logWorkflowActivated;

        private CreateTaskWithContentType createPropertyEvaluatingTask;

        private OnTaskCreated onPropertyEvaluationTaskCreated;

        private LogToHistoryListActivity logEvaluationTaskCreated;

        private WhileActivity whileActivity1;

        private CompleteTask completeEvaluationTask;

        private LogToHistoryListActivity logEvaluationTaskCompleted;

        private CreateTaskWithContentType createPublishingTask;

        private OnTaskCreated onPropertyPublishingTaskCreated;

        private LogToHistoryListActivity logPublishingTaskCreated;

        private WhileActivity whileActivity2;

        private CompleteTask completePublishingTask;

        private LogToHistoryListActivity logPublishingTaskCompleted;

        private CreateTaskWithContentType createSaleTask;

        private OnTaskCreated onSaleTaskCreated;

        private LogToHistoryListActivity logSaleTaskCreated;

        private WhileActivity whileActivity3;

        private CompleteTask completeSaleTask;

        private LogToHistoryListActivity logSaleTaskCompleted;

        private LogToHistoryListActivity logWorkflowCompleted;

        private OnTaskChanged onEvaluationTaskChanged;

        private OnTaskChanged onPublishingTaskChanged;

        private OnTaskChanged onSaleTaskChanged;


    }
}

#pragma warning restore 1591
