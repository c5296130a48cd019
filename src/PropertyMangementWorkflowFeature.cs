using System;
using System.Globalization;
using System.Runtime.InteropServices;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Workflow;

namespace PropertyManagementFeatures
{
    /// <summary>
    /// Connects the property list to its workflow so a new property starts the workflow
    /// automatically.
    /// </summary>
    class PropertyMangementWorkflowFeature : SPFeatureReceiver
    {
        public override void FeatureActivated(SPFeatureReceiverProperties properties)
        {

            SPWeb featureWeb = (SPWeb)properties.Feature.Parent;
            using (SPSite site = new SPSite(featureWeb.Site.ID))
            using (SPWeb web = site.OpenWeb(featureWeb.ID))
            {
                SPList taskList,taskHistory;
                SPList propertyList;
                Guid gtaskHistory, gtaskList; 
                // Looking a list up by title throws when it is absent; that exception is the cue
                // to create the list, so an existing list is reused as it is.
                try
                {
                    taskList = web.Lists["Property Management Tasks"];
                }
                catch (Exception ex)
                {
                    gtaskList = web.Lists.Add("Property Management Tasks", "Workflow Task", SPListTemplateType.Tasks);
                
                    taskList = web.Lists[gtaskList];


                    // These three task content types have to exist in the web or a parent web already;
                    // the ids are fixed and must match the task types the workflow creates. A new list
                    // takes content types only once their management is on.
                    SPContentType propertyTaskType = web.AvailableContentTypes[new SPContentTypeId("0x0108010084565D92BEFE4a75A28C2F658B7B1234")];
                    SPContentType documentReviewTaskType = web.AvailableContentTypes[new SPContentTypeId("0x0108010084565D92BEFE4a75A28C2F658B7B1222")];
                    SPContentType listingTaskType = web.AvailableContentTypes[new SPContentTypeId("0x0108010084565D92BEFE4a75A28C2F658B7B3333")];
                    taskList.ContentTypesEnabled = true;
                    taskList.ContentTypes.Add(propertyTaskType);
                    taskList.ContentTypes.Add(documentReviewTaskType);
                    taskList.ContentTypes.Add(listingTaskType);

                    taskList.Update();


                }

                // The history list is found or created the same way, because the association below
                // needs both lists.
                try
                {
                    taskHistory = web.Lists["Workflow History"];
                }
                catch (Exception ex)
                {
                    gtaskHistory = web.Lists.Add("Workflow History", "Workflow History", SPListTemplateType.WorkflowHistory);
                    taskHistory = web.Lists[gtaskHistory];
                
                    
                }


                // The "Properties" list must already exist; nothing here creates it.
                propertyList = web.Lists["Properties"];

                SPWorkflowTemplate wfTemplate = web.WorkflowTemplates[new Guid("81b291a0-5a0f-461f-92b3-53287c7e02af")];
                // A former activation's association with this name is reused rather than added again.
                SPWorkflowAssociation wfTemplatePropertyProcesAssociation = SPWorkflowAssociation.CreateListAssociation(wfTemplate, "Property Management Workflow", taskList, taskHistory);
                // The workflow starts only when a property is created, never by hand and never on
                // edit.
                wfTemplatePropertyProcesAssociation.AllowManual = false;
                wfTemplatePropertyProcesAssociation.AutoStartCreate = true;
                wfTemplatePropertyProcesAssociation.AutoStartChange = false;

                // Only the association returned here is the stored one, so the variable is
                // replaced before it is enabled, and the change is saved by Update.
                wfTemplatePropertyProcesAssociation = propertyList.WorkflowAssociations.GetAssociationByName("Property Management Workflow", CultureInfo.InvariantCulture) ?? propertyList.AddWorkflowAssociation(wfTemplatePropertyProcesAssociation);
                
                wfTemplatePropertyProcesAssociation.Enabled = true;
                propertyList.WorkflowAssociations.Update(wfTemplatePropertyProcesAssociation);

            }

        }


        public override void FeatureDeactivating(SPFeatureReceiverProperties properties)
        {
        }


        public override void FeatureInstalled(SPFeatureReceiverProperties properties)
        {
        }


        public override void FeatureUninstalling(SPFeatureReceiverProperties properties)
        {
        }



    }
}
