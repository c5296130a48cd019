/*
 * Activates the solution's features on new sites through Host and checks what each one leaves
 * behind: the sample lists and their items, lookup columns, event receivers, and the workflow
 * association with its task and history lists. Host.Activate installs each feature from its
 * manifest before adding it, so a test can activate one feature, the first two in order, or all
 * three. A test can also remove the features and add them again on the same web.
 */
using System;
using System.Linq;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Workflow;
using Xunit;

namespace PropertyManagementFeatures.Tests
{
    public class FeatureTests
    {
        /// <summary>
        /// Titles of the six sample lists, including "Property Featurs" as it is spelled. Each
        /// title pairs by position with SampleCounts, so "Fees" must hold 10 items.
        /// </summary>
        private static readonly string[] SampleLists = { "Properties", "Vendors", "Fees", "Property Featurs", "Rooms", "ViewingAppointments" };
        private static readonly int[] SampleCounts = { 2, 3, 10, 10, 10, 4 };

        [Fact]
        public void ListInstancesFillsTheSixListsWithLookupsToTheFirstTwoProperties()
        {
            SPWeb web = Host.Activate(Host.NewWeb(), "ListInstances");

            Assert.Equal(SampleCounts, SampleLists.Select(title => web.Lists[title].Items.Count));
            SPListItem home = web.Lists["Properties"].GetItemById(1);
            Assert.Equal("Bungalow", home["Property Type"]);
            // The price is read by its internal name, where the space is encoded as _x0020_, and
            // it is compared as the integer 230000.
            Assert.Equal(230000, home["Property_x0020_Price"]);
            // Lookup values come back in the "id;#text" form: vendor 1 points at property item 1,
            // and appointment 4 points at item 2.
            Assert.Equal("1;#9 John Street", web.Lists["Vendors"].GetItemById(1)["Property"]);
            Assert.Equal("2;#15 Queens Square", web.Lists["ViewingAppointments"].GetItemById(4)["Property"]);
        }

        [Fact]
        public void TypesAddsPropertyLookupsAndRegistersTheViewingReceiver()
        {
            SPWeb web = Host.Activate(Host.NewWeb(), "ListInstances", "PropertyManagementTypes");

            SPFieldLookup documents = (SPFieldLookup)web.Lists["Property Documents"].Fields["Property"];
            SPFieldLookup pictures = (SPFieldLookup)web.Lists["Property Pictures"].Fields["Property"];
            // LookupList holds the target list's ID as a string, so it is compared with the
            // ID.ToString() of the Properties list.
            Assert.Equal(web.Lists["Properties"].ID.ToString(), documents.LookupList);
            Assert.Equal("Title", documents.LookupField);
            Assert.Equal("Address", pictures.LookupField);
            SPEventReceiverDefinitionCollection receivers = web.Lists["ViewingAppointments"].EventReceivers;
            // The order is checked too: ItemAdded comes before ItemUpdated, and both use the same
            // handler class.
            Assert.Equal(new[] { "ItemAdded", "ItemUpdated" }, receivers.Select(r => r.Type.ToString()));
            Assert.All(receivers, r => Assert.Equal("PropertyManagementFeatures.FeatureCode.ViewingAppointmentItemEventReceiver", r.Class));
        }

        [Fact]
        public void FeaturesActivatedAgainAfterDeactivationAddNothingTwice()
        {
            SPWeb web = Host.ActivateAll();

            foreach (string feature in Host.Features)
            {
                // Install adds the definition again and returns its Id, which Features.Remove
                // takes; the feature is then activated again on the same web.
                web.Features.Remove(Host.Install(feature));
                Host.Activate(web, feature);
            }

            // If activating again duplicated anything, these checks would see two of it. A second
            // association would start two workflows, so one new property must still give a single
            // task.
            Assert.Equal(SampleCounts, SampleLists.Select(title => web.Lists[title].Items.Count));
            Assert.Single(web.Lists["Property Pictures"].Fields, f => f.InternalName == "Property");
            Assert.Equal(2, web.Lists["ViewingAppointments"].EventReceivers.Count);
            Assert.Single(web.Lists["Properties"].WorkflowAssociations);
            Host.AddProperty(web);
            Assert.Single(web.Lists["Property Management Tasks"].Items);
        }

        [Fact]
        public void WorkflowCreatesTaskAndHistoryListsAndStartsOnNewProperties()
        {
            SPWeb web = Host.ActivateAll();

            SPList tasks = web.Lists["Property Management Tasks"];
            Assert.Equal(3, tasks.ContentTypes.Count);
            Assert.Contains(tasks.ContentTypes, c => c.Id.Equals(new SPContentTypeId("0x0108010084565d92befe4a75a28c2f658b7b3333")));
            SPWorkflowAssociation association = web.Lists["Properties"].WorkflowAssociations.Values.Single();
            Assert.Equal(new Guid("81b291a0-5a0f-461f-92b3-53287c7e02af"), association.BaseTemplate.Id);
            Assert.Same(tasks, association.TaskList);
            Assert.Same(web.Lists["Workflow History"], association.HistoryList);
            Assert.True(association.Enabled && association.AutoStartCreate);
            Assert.False(association.AllowManual || association.AutoStartChange);
        }

        [Fact]
        public void WorkflowReusesTaskAndHistoryListsThatExist()
        {
            SPWeb web = Host.Activate(Host.NewWeb(), "ListInstances", "PropertyManagementTypes");
            Guid tasks = web.Lists.Add("Property Management Tasks", "", SPListTemplateType.Tasks);
            Guid history = web.Lists.Add("Workflow History", "", SPListTemplateType.WorkflowHistory);

            Host.Activate(web, "PropertyManagementWorkflow");

            SPWorkflowAssociation association = web.Lists["Properties"].WorkflowAssociations.Values.Single();
            Assert.Equal(tasks, association.TaskList.ID);
            Assert.Equal(history, association.HistoryList.ID);
            // The reused task list gets no content types, unlike the three seen when the feature
            // creates that list itself.
            Assert.Empty(association.TaskList.ContentTypes);
            // The count of ten means neither the task list nor the history list was created a
            // second time.
            Assert.Equal(10, web.Lists.Count);
        }
    }
}
