using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Security;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint.Workflow;
using Microsoft.SharePoint.WebControls;
using Microsoft.SharePoint.WebPartPages;

namespace PropertyManagementFeatures
{
    /// <summary>
    /// This class handles events raised during feature activation, deactivation, installation, uninstallation, and upgrade.
    /// </summary>
    /// <remarks>
    /// The GUID attached to this class may be used during packaging and should not be modified.
    /// </remarks>

    [Guid("6c8acf15-0a25-4415-8bda-f31bb1896702")]
    internal class PropertyManagementTypes : SPFeatureReceiver
    {
        

       /// <summary>
       /// The libraries are customised before handlers are bound; all three steps expect the named
       /// lists to exist already.
       /// </summary>
       public override void FeatureActivated(SPFeatureReceiverProperties properties)
       {
           CustomisePropertyDocumentLibrary();
           CustomisePropertyImageLibrary();

           BindEventHandlers();
          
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

       /// <summary>
       /// Adds a "Property" lookup to the document library so each document can point at a
       /// property; it shows the lookup list's default column.
       /// </summary>
       protected void CustomisePropertyDocumentLibrary()
       {

           using (SPSite site = new SPSite(SPContext.Current.Site.ID))
           using (SPWeb web = site.OpenWeb())
           {
               SPList list = web.Lists["Property Documents"];
               SPList listProperties = web.Lists["Properties"];
               // Adding a field that already exists throws, so activating twice fails at this
               // step.
               list.Fields.AddLookup("Property", listProperties.ID, false);
               list.Update();

               SPFieldLookup categoriesLookup = (SPFieldLookup)list.Fields["Property"];
               categoriesLookup.Update();
               list.Update();


           }
       }

       /// <summary>
       /// Adds a "Property" lookup to the pictures library so each picture can point at a property.
       /// </summary>
       protected void CustomisePropertyImageLibrary()
       {

           using (SPSite site = new SPSite(SPContext.Current.Site.ID))
           using (SPWeb web = site.OpenWeb())
           {
               SPList list = web.Lists["Property Pictures"];
               SPList listProperties = web.Lists["Properties"];
               list.Fields.AddLookup("Property", listProperties.ID, false);
               list.Update();

               SPFieldLookup categoriesLookup = (SPFieldLookup)list.Fields["Property"];
               // The lookup field has to be given by internal name; pictures then show the
               // property's address rather than its default column.
               categoriesLookup.LookupField = listProperties.Fields["Address"].InternalName;
              
               categoriesLookup.Update();
               list.Update();


           }
       }


       /// <summary>
       /// Registers the same receiver class for add and update events on viewing appointments.
       /// </summary>
       protected void BindEventHandlers()
       {
           using (SPSite site = new SPSite(SPContext.Current.Site.ID))
           using (SPWeb web = site.OpenWeb())
           {
               SPList list = web.Lists["ViewingAppointments"];
               // The strong name must exactly match the deployed assembly, or the receiver cannot
               // be loaded when an event fires.
               string ASM = "PropertyManagementFeatures, Version=1.0.0.0, Culture=neutral, PublicKeyToken=49dee2d491642181";
               string Class = "PropertyManagementFeatures.FeatureCode.ViewingAppointmentItemEventReceiver";

               // A second activation registers the handlers again, so each event would then run
               // the receiver twice.
               list.EventReceivers.Add(SPEventReceiverType.ItemAdded, ASM, Class);
               list.EventReceivers.Add(SPEventReceiverType.ItemUpdated, ASM, Class);
           
           }
       }

    }
}
