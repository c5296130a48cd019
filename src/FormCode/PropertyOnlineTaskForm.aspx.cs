/*
 * Backs a workflow task page that completes a property's publishing step. OnLoad reads the task
 * list id and task item id from the request, follows the task's WorkflowInstanceID to the workflow
 * instance, and from there finds the property item the workflow runs on. submit_OnClick completes
 * the task, sets the property's status to Published and redirects; cancel_OnClick only redirects.
 * ASP.NET raises Load before postback click events, so the fields the handlers use are filled on
 * every request.
 */
using System;
using System.Collections;
using System.Web;

using Microsoft.SharePoint;
using Microsoft.SharePoint.WebControls;
using Microsoft.SharePoint.WebPartPages;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint.Workflow;
using Microsoft.SharePoint.Security;

using System.Web.UI;

namespace PropertyManagementFeatures.FormCode
{
    public class PropertyOnlineTaskForm : LayoutsPageBase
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
            // A missing or malformed List value makes the Guid constructor below throw, so the
            // page fails while loading.
            ListId = Request.QueryString["List"];
            TaskList = Web.Lists[new Guid(ListId)];
            TaskItem = TaskList.GetItemById(Convert.ToInt32(Request.Params["ID"]));
            // Every later lookup depends on this link from the task item back to its workflow
            // instance.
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

        public void submit_OnClick(object sender, EventArgs e)
        {
            //process the workflow task

            Hashtable ht = new Hashtable();
            ht["TaskStatus"] = "Completed";
            // The status goes through the workflow task API, so the running workflow sees the task
            // as completed, not just the list item.
            SPWorkflowTask.AlterTask(TaskItem, ht, true);

            // change property status;

            Item["Property_x0020_Status"] = "Published";
            // Property_x0020_Status is the internal name of a Property Status column, with the
            // space encoded as _x0020_.
            Item.Update();

            // UseSource sends the user to the request's Source parameter when one is given, else
            // to the property list's default view.
            SPUtility.Redirect(ItemList.DefaultViewUrl, SPRedirectFlags.UseSource, HttpContext.Current);



        }
        public void cancel_OnClick(object sender, EventArgs e)
        {
            SPUtility.Redirect(ItemList.DefaultViewUrl, SPRedirectFlags.UseSource, HttpContext.Current);
        }
    }
}
