/*
 * Sets up a web's property lists when the feature is activated. Activation gives the Property
 * Documents and Property Pictures libraries a Property lookup column pointing at the Properties
 * list. It then binds an item event receiver to ViewingAppointments. Each step opens its own site
 * and web from the feature web's ids and checks for earlier work first, so activating again leaves
 * a single lookup column per library and a single receiver registration. Deactivation,
 * installation and uninstallation do nothing.
 */
using System;
using System.Linq;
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
        

       public override void FeatureActivated(SPFeatureReceiverProperties properties)
       {
           // The cast requires a web-scoped feature; a feature whose parent is anything else would
           // throw InvalidCastException here.
           SPWeb featureWeb = (SPWeb)properties.Feature.Parent;
           CustomisePropertyDocumentLibrary(featureWeb);
           CustomisePropertyImageLibrary(featureWeb);

           BindEventHandlers(featureWeb);
          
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

       protected void CustomisePropertyDocumentLibrary(SPWeb featureWeb)
       {

           // The using blocks dispose only the site and web opened here, not featureWeb, which is
           // still in use after this method returns.
           using (SPSite site = new SPSite(featureWeb.Site.ID))
           using (SPWeb web = site.OpenWeb(featureWeb.ID))
           {
               // Lists are found by title, so a missing or renamed list throws an
               // ArgumentException and activation fails.
               SPList list = web.Lists["Property Documents"];
               SPList listProperties = web.Lists["Properties"];
               // Adding a field that already exists throws, so a former activation's lookup is
               // kept.
               if (!list.Fields.ContainsField("Property"))
               {
                   list.Fields.AddLookup("Property", listProperties.ID, false);
               }
               list.Update();

               SPFieldLookup categoriesLookup = (SPFieldLookup)list.Fields["Property"];
               categoriesLookup.Update();
               list.Update();


           }
       }

       protected void CustomisePropertyImageLibrary(SPWeb featureWeb)
       {

           using (SPSite site = new SPSite(featureWeb.Site.ID))
           using (SPWeb web = site.OpenWeb(featureWeb.ID))
           {
               SPList list = web.Lists["Property Pictures"];
               SPList listProperties = web.Lists["Properties"];
               // Same guard as the document library, so the lookup is added once per library.
               if (!list.Fields.ContainsField("Property"))
               {
                   list.Fields.AddLookup("Property", listProperties.ID, false);
               }
               list.Update();

               SPFieldLookup categoriesLookup = (SPFieldLookup)list.Fields["Property"];
               // Pictures show the related property's Address value; the internal name is used
               // because LookupField expects it, not the display name.
               categoriesLookup.LookupField = listProperties.Fields["Address"].InternalName;
              
               categoriesLookup.Update();
               list.Update();


           }
       }


       protected void BindEventHandlers(SPWeb featureWeb)
       {
           using (SPSite site = new SPSite(featureWeb.Site.ID))
           using (SPWeb web = site.OpenWeb(featureWeb.ID))
           {
               SPList list = web.Lists["ViewingAppointments"];
               // This strong name has to match the deployed assembly, or the receiver cannot be
               // loaded when an event fires.
               string ASM = "PropertyManagementFeatures, Version=1.0.0.0, Culture=neutral, PublicKeyToken=49dee2d491642181";
               string Class = "PropertyManagementFeatures.FeatureCode.ViewingAppointmentItemEventReceiver";

               // A second activation finds the handlers registered and adds none, so each event
               // runs the receiver once.
               if (!list.EventReceivers.Cast<SPEventReceiverDefinition>().Any(r => r.Class == Class))
               {
                   // Only the after-events for added and updated items are bound; deletions raise
                   // nothing in this receiver.
                   list.EventReceivers.Add(SPEventReceiverType.ItemAdded, ASM, Class);
                   list.EventReceivers.Add(SPEventReceiverType.ItemUpdated, ASM, Class);
               }
           
           }
       }

    }
}
