/*
 * Backs the workflow task page where a property's sale outcome is recorded. OnLoad resolves the
 * same chain each request: the task item from the List and ID request values, then the workflow
 * instance named in the task, then the property item that workflow runs on. Sold_OnClick and
 * Terminated_OnClick both complete the task and differ only in the status written to the property.
 * cancel_OnClick changes nothing and redirects. Because ASP.NET runs Load before postback click
 * events, the handlers can rely on the fields OnLoad sets.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;

using Microsoft.SharePoint;
using Microsoft.SharePoint.WebControls;
using Microsoft.SharePoint.WebPartPages;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint.Workflow;
using Microsoft.SharePoint.Security;



namespace PropertyManagementFeatures.FormCode
{
    public class PropertySaleTaskForm : LayoutsPageBase
    {
        protected string ListId;
        protected SPList TaskList;
        protected SPListItem TaskItem;

        protected Guid WorkflowInstanceId;
        protected SPWorkflow WorkflowInstance;
        protected SPList ItemList;
        protected SPListItem Item;
        protected SPWorkflowTask Task;
        protected string TaskData;
        protected string TaskName;
        protected SPWorkflowAssociation WorkflowAssociation;

        protected string PageTitle;
        protected string PageTitleInArea;
        protected string PageDescription;


        protected override void OnLoad(EventArgs ea)
        {
            ListId = Request.QueryString["List"];
            TaskList = Web.Lists[new Guid(ListId)];
            // Convert.ToInt32 gives 0 when ID is absent, and GetItemById(0) then fails, since no
            // list item has id 0.
            TaskItem = TaskList.GetItemById(Convert.ToInt32(Request.Params["ID"]));
            WorkflowInstanceId = new Guid((string)TaskItem["WorkflowInstanceID"]);
            WorkflowInstance = new SPWorkflow(Web, WorkflowInstanceId);
            Task = WorkflowInstance.Tasks[0];
            ItemList = WorkflowInstance.ParentList;
            Item = ItemList.GetItemById(WorkflowInstance.ItemId);
            WorkflowAssociation = ItemList.WorkflowAssociations[WorkflowInstance.AssociationId];

            TaskName = ((object)TaskItem["Title"]).ToString();
            string PropertyName = ((SPListItem)Item).Title;

            PageTitle = "Property Online";
            PageTitleInArea = "Publish Property into Market";
            PageDescription = "Please publish property into market";
        }

        public void Sold_OnClick(object sender, EventArgs e)
        {
            //process the workflow task

            Hashtable ht = new Hashtable();
            ht["TaskStatus"] = "Completed";
            // Completing the task through the workflow API lets the running workflow react to the
            // change.
            SPWorkflowTask.AlterTask(TaskItem, ht, true);

            // change property status;

            Item["Property_x0020_Status"] = "Sold";
            // Property_x0020_Status is the internal name of a column shown as Property Status;
            // Update saves Sold to the property item.
            Item.Update();

            SPUtility.Redirect(ItemList.DefaultViewUrl, SPRedirectFlags.UseSource, HttpContext.Current);



        }

        /// <summary>
        /// Same steps as Sold_OnClick, but the property ends as Terminated; either button completes
        /// the task.
        /// </summary>
        public void Terminated_OnClick(object sender, EventArgs e)
        {
            //process the workflow task

            Hashtable ht = new Hashtable();
            ht["TaskStatus"] = "Completed";
            SPWorkflowTask.AlterTask(TaskItem, ht, true);

            // change property status;

            Item["Property_x0020_Status"] = "Terminated";
            Item.Update();

            SPUtility.Redirect(ItemList.DefaultViewUrl, SPRedirectFlags.UseSource, HttpContext.Current);
        }

        public void cancel_OnClick(object sender, EventArgs e)
        {
            // Leaves task and property unchanged; UseSource prefers a Source parameter in the
            // request over the list's default view URL.
            SPUtility.Redirect(ItemList.DefaultViewUrl, SPRedirectFlags.UseSource, HttpContext.Current);
        }
    }
}
