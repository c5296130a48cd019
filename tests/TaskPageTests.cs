/*
 * Drives the workflow's two task pages as ASP.NET requests, on a site with every feature active
 * and one property added. Earlier tasks are completed first; then a form is opened on the next
 * task and its button handler is called directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using Microsoft.SharePoint;
using PropertyManagementFeatures.FormCode;
using Xunit;

namespace PropertyManagementFeatures.Tests
{
    public class TaskPageTests
    {
        /// <summary>
        /// Loads the page as ASP.NET does, for a request whose query is given.
        /// </summary>
        private static T Open<T>(string query) where T : System.Web.UI.Page, new()
        {
            T page = new T();
            // ProcessRequest needs an application root, and these domain keys give it the test
            // folder and the virtual path "/".
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            // The page writes into a discarded StringWriter. The context stays current after the
            // call, so a test can read Response.RedirectLocation.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/_layouts/PropertyManagementFeatures/Form.aspx", query), new HttpResponse(new StringWriter()));
            page.ProcessRequest(HttpContext.Current);
            return page;
        }

        /// <summary>
        /// Completes the workflow's first tasks, as the standard task form does.
        /// </summary>
        private static SPList CompleteTasks(SPWeb web, int count)
        {
            SPList tasks = web.Lists["Property Management Tasks"];
            for (int i = 0; i < count; i++)
            {
                // Each completion makes the workflow add the next task, so Items[i] exists when
                // the loop reaches it: there is one task after AddProperty and two after the first
                // completion.
                WorkflowTests.Complete(tasks.Items[i]);
            }
            return tasks;
        }

        private static string Query(SPListItem task)
        {
            // Gives, for example, "List=<list guid>&ID=2", the two values the forms read on load.
            return "List=" + task.ParentList.ID + "&ID=" + task.ID;
        }

        [Fact]
        public void SubmitCompletesThePublishingTaskAndPublishesTheProperty()
        {
            SPWeb web = Host.ActivateAll();
            SPListItem property = Host.AddProperty(web);
            SPList tasks = CompleteTasks(web, 1);

            // Task 1 is the publishing task. Submitting it adds a third task, and the handler
            // redirects to the Source given in the query.
            Open<PropertyOnlineTaskForm>(Query(tasks.Items[1]) + "&Source=/Default.aspx").submit_OnClick(null, EventArgs.Empty);

            Assert.Equal("Completed", tasks.Items[1]["Status"]);
            Assert.Equal(3, tasks.Items.Count);
            Assert.Equal("Published", property["Property Status"]);
            Assert.Equal("/Default.aspx", HttpContext.Current.Response.RedirectLocation);
        }

        [Fact]
        public void CancelChangesNothingAndSoldEndsTheWorkflowWithThePropertySold()
        {
            SPWeb web = Host.ActivateAll();
            SPListItem property = Host.AddProperty(web);
            SPList tasks = CompleteTasks(web, 2);

            // Cancel leaves the sale task and the property unchanged, so the same task can be
            // opened again in a new request.
            Open<PropertySaleTaskForm>(Query(tasks.Items[2])).cancel_OnClick(null, EventArgs.Empty);
            Assert.Equal("Not Started", tasks.Items[2]["Status"]);
            Assert.Null(property["Property Status"]);

            Open<PropertySaleTaskForm>(Query(tasks.Items[2])).Sold_OnClick(null, EventArgs.Empty);

            Assert.Equal("Completed", tasks.Items[2]["Status"]);
            Assert.Equal("Sold", property["Property Status"]);
            Assert.Equal("Workflow completed ", web.Lists["Workflow History"].Items.Last()["Description"]);
            // With no Source in the query, the redirect goes to the all-items page of the
            // Properties list.
            Assert.Equal("/Lists/Properties/AllItems.aspx", HttpContext.Current.Response.RedirectLocation);
        }

        [Fact]
        public void APageWithoutListOrIdThrowsOnLoad()
        {
            SPWeb web = Host.ActivateAll();
            Host.AddProperty(web);
            SPList tasks = web.Lists["Property Management Tasks"];

            // Failures during load come out of ProcessRequest wrapped in HttpUnhandledException: a
            // missing List gives ArgumentNullException, and a missing ID gives ArgumentException.
            Assert.IsType<ArgumentNullException>(Assert.Throws<HttpUnhandledException>(() => Open<PropertyOnlineTaskForm>("ID=1")).InnerException);
            Assert.IsType<ArgumentException>(Assert.Throws<HttpUnhandledException>(() => Open<PropertySaleTaskForm>("List=" + tasks.ID)).InnerException);
        }
    }
}
