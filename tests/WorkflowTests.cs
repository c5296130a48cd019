/*
 * Runs the property management workflow from start to finish by completing its tasks, then checks
 * the tasks and Workflow History entries it leaves. Adding a property starts the workflow with one
 * task. Each completed task should add the next one, in the order evaluation, publishing, sale.
 * Any status other than Completed should leave the workflow waiting on the same task.
 */
using System;
using System.Collections;
using System.Linq;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Workflow;
using Xunit;

namespace PropertyManagementFeatures.Tests
{
    public class WorkflowTests
    {
        /// <summary>
        /// Writes TaskStatus through SPWorkflowTask.AlterTask. The true argument makes the change
        /// synchronous, so the workflow has reacted before the caller asserts. Passing any status
        /// other than the default changes the task without finishing it.
        /// </summary>
        public static void Complete(SPListItem task, string status = "Completed")
        {
            SPWorkflowTask.AlterTask(task, new Hashtable { { "TaskStatus", status } }, true);
        }

        [Fact]
        public void ANewPropertyRunsThroughEvaluationPublishingAndSaleTasks()
        {
            SPWeb web = Host.ActivateAll();
            Host.AddProperty(web);

            SPList tasks = web.Lists["Property Management Tasks"];
            // Each pass takes the newest task, checks that its content type id ends in the suffix
            // for that stage, and completes it. Completing is what adds the next task, which
            // Last() then picks up on the following pass.
            foreach (string type in new[] { "1234", "1222", "3333" })
            {
                SPListItem task = tasks.Items.Last();
                Assert.Equal(new SPContentTypeId("0x0108010084565D92BEFE4a75A28C2F658B7B" + type), task.ContentType.Id);
                Assert.Equal("Not Started", task["Status"]);
                Complete(task);
                Assert.Equal("Completed", task["Status"]);
            }

            // Completed tasks stay in the list, so the three stages leave exactly three items.
            Assert.Equal(3, tasks.Items.Count);
            // The first task's WorkflowInstanceID identifies the run, which is expected to have
            // finished once the sale task is completed.
            Assert.True(new SPWorkflow(web, new Guid((string)tasks.Items[0]["WorkflowInstanceID"])).IsCompleted);
            SPListItemCollection history = web.Lists["Workflow History"].Items;
            Assert.Equal(new[]
            {
                "Property Management Workflow started on item 3 Mill Lane",
                "Property management task assinged to " + Host.Owner, "Evaluation Task Completed.",
                "Property management task assinged to " + Host.Owner, "Publishing Task Completed.",
                "Property Sale task assinged to " + Host.Owner, "Property Sale task completed ",
                "Workflow completed "
            }, history.Select(h => h["Description"]));
            // Entry 1 is the first assignment, which records the task status at the moment of
            // assignment.
            Assert.Equal("Task status: Not Started", history[1]["Outcome"]);
            Assert.Equal(SPWorkflowHistoryEventType.WorkflowCompleted, history.Last()["Event"]);
            Assert.Equal(1, history.Last()["User"]);
        }

        [Fact]
        public void AChangeToAnotherStatusKeepsTheWorkflowWaitingOnTheTask()
        {
            SPWeb web = Host.ActivateAll();
            Host.AddProperty(web);
            SPListItem task = web.Lists["Property Management Tasks"].Items.Single();

            // A status other than Completed should add neither a task nor history entries beyond
            // the start and first assignment.
            Complete(task, "In Progress");

            Assert.Single(web.Lists["Property Management Tasks"].Items);
            Assert.Equal(2, web.Lists["Workflow History"].Items.Count);
            // Only the later change to Completed moves the workflow on and adds the second task.
            Complete(task);
            Assert.Equal(2, web.Lists["Property Management Tasks"].Items.Count);
        }
    }
}
