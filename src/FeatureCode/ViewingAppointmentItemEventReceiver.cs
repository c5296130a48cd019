using System;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Utilities;

namespace PropertyManagementFeatures.FeatureCode
{
    /// <summary>
    /// Registered by PropertyManagementTypes on "ViewingAppointments": e-mails the viewer the details
    /// of a viewing when it is booked and again when it changes.
    /// </summary>
    public class ViewingAppointmentItemEventReceiver : SPItemEventReceiver
    {
        public override void ItemAdded(SPItemEventProperties properties)
        {
            SendViewingDetails(properties.ListItem);
        }

        public override void ItemUpdated(SPItemEventProperties properties)
        {
            SendViewingDetails(properties.ListItem);
        }

        /// <summary>
        /// A viewing with no e-mail address sends nothing.
        /// </summary>
        protected void SendViewingDetails(SPListItem item)
        {
            string email = Convert.ToString(item["EMail"]);
            if (string.IsNullOrEmpty(email))
            {
                return;
            }
            string property = new SPFieldLookupValue(Convert.ToString(item["Property"])).LookupValue;
            string body = "Dear " + item.Title + ",\n\nyour viewing of " + property
                + " is booked from " + item["StartDate"] + " to " + item["_EndDate"] + ".";
            SPUtility.SendEmail(item.Web, false, false, email, "Viewing appointment: " + property, body);
        }
    }
}
