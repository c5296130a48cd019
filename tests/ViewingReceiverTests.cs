/*
 * Checks that saving an item in the ViewingAppointments list mails the viewer at its EMail
 * address. Each add and each update should put one message in the web's Outbox. An item with no
 * EMail should put nothing there.
 */
using System;
using System.Net.Mail;
using Microsoft.SharePoint;
using Xunit;

namespace PropertyManagementFeatures.Tests
{
    public class ViewingReceiverTests
    {
        /// <summary>
        /// Sets every field the mail draws on. The lookup id 2 must resolve to the property whose
        /// address the first test finds in the subject. Update saves the new item, and that save
        /// counts as the add.
        /// </summary>
        private static SPListItem AddViewing(SPWeb web, string email)
        {
            SPListItem viewing = web.Lists["ViewingAppointments"].Items.Add();
            viewing["Title"] = "Ms Ann Baker";
            viewing["Property"] = new SPFieldLookupValue(2, "");
            viewing["StartDate"] = new DateTime(2027, 1, 4, 10, 0, 0);
            viewing["_EndDate"] = new DateTime(2027, 1, 4, 11, 0, 0);
            viewing["EMail"] = email;
            viewing.Update();
            return viewing;
        }

        [Fact]
        public void AViewingIsMailedToTheViewerWhenAddedAndWhenUpdated()
        {
            SPWeb web = Host.Activate(Host.NewWeb(), "ListInstances", "PropertyManagementTypes");

            SPListItem viewing = AddViewing(web, "ann@mail.example");
            // Changing only the end time is enough to send a second mail, so the Outbox then holds
            // one message for the add and one for the update.
            viewing["_EndDate"] = new DateTime(2027, 1, 4, 12, 0, 0);
            viewing.Update();

            Assert.Equal(2, web.Outbox.Count);
            // Index 1 is the message from the update, so its body must show the new 12:00 end, not
            // the original 11:00.
            MailMessage updated = web.Outbox[1];
            Assert.Equal("ann@mail.example", updated.To[0].Address);
            Assert.Contains("15 Queens Square", updated.Subject);
            Assert.Contains("Ms Ann Baker", updated.Body);
            // The expected text uses the default DateTime.ToString, so the mail body has to format
            // dates the same way for this to match.
            Assert.Contains(new DateTime(2027, 1, 4, 10, 0, 0).ToString(), updated.Body);
            Assert.Contains(new DateTime(2027, 1, 4, 12, 0, 0).ToString(), updated.Body);
        }

        [Fact]
        public void AViewingWithoutEMailSendsNothing()
        {
            SPWeb web = Host.Activate(Host.NewWeb(), "ListInstances", "PropertyManagementTypes");

            AddViewing(web, null);

            Assert.Empty(web.Outbox);
        }
    }
}
