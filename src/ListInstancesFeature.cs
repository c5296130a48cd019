/*
 * Fills a SharePoint web with sample estate-agency data when the feature is activated on a web:
 * two homes, then vendors, fees, feature notes, rooms and viewing appointments that point back to
 * those homes. FeatureActivated casts the feature's parent to the web, checks that the Properties
 * list is empty, and then calls the six populate helpers in a fixed order. Each helper opens its
 * own SPSite and SPWeb from the feature web's IDs, finds its target list by display name, and adds
 * items one at a time, saving each with its own Update call. The later helpers link to the homes
 * only through lookup IDs 1 and 2, so they depend on the Properties helper running first. The
 * other three receiver overrides do nothing.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Security;
using Microsoft.SharePoint.Administration;
using Microsoft.SharePoint.WebPartPages;

namespace PropertyManagementFeatures
{
    /// <summary>
    /// This class handles events raised during feature activation, deactivation, installation and uninstallation.
    /// </summary>
    /// <remarks>
    /// The GUID attached to this class may be used during packaging and should not be modified.
    /// </remarks>

    [Guid("707e01de-3371-49ec-b546-34e1baad1ef5")]
    internal class ListInstancesFeature : SPFeatureReceiver
    {
        /// <summary>
        /// Runs every time the feature is activated, but fills the lists only while the Properties
        /// list is empty, so activating again adds no second set of sample items.
        /// </summary>
        public override void FeatureActivated(SPFeatureReceiverProperties properties)
        {
            // Feature.Parent is typed as object, and this cast succeeds only when the feature is
            // scoped to a web; any other scope throws InvalidCastException before anything is
            // written. This web is passed to every helper, and each helper reopens it by ID
            // instead of writing through it.
            SPWeb featureWeb = (SPWeb)properties.Feature.Parent;
            // The Lists indexer finds the list by display name and throws if no list has that
            // name. A single existing item of any kind in Properties is enough to skip all six
            // lists.
            if (featureWeb.Lists["Properties"].Items.Count > 0)
            {
                // Returning here leaves Vendors, Fees and the other lists untouched, even if some
                // of them still hold no items.
                return;
            }
            // Order matters: Properties is filled first so the two homes get item IDs 1 and 2,
            // which every later list refers to by hard-coded lookup ID; this holds because the
            // Properties list is empty before.
            PopulatePropertyList(featureWeb);
            // Each helper saves its items one by one, with no rollback. If a later helper throws,
            // the homes already saved keep Properties non-empty. A retried activation then returns
            // at the count check and does not fill the remaining lists.
            PopulateVendorList(featureWeb);
            PopulateFeeList(featureWeb);
            PopulatePropertyFeaturesList(featureWeb);
            PopulateRoomList(featureWeb);
            // Appointments are added last. Their dates are computed from the day this call runs,
            // so activating on another day gives other dates.
            PopulateViewingAppointmentList(featureWeb);
        }

        /// <summary>
        /// Deactivation removes nothing, so the sample items stay. When the feature is activated
        /// again, Properties is not empty and FeatureActivated adds nothing.
        /// </summary>
        public override void FeatureDeactivating(SPFeatureReceiverProperties properties)
        {
        }

        /// <summary>
        /// No work happens at install; all items are added in FeatureActivated.
        /// </summary>
        public override void FeatureInstalled(SPFeatureReceiverProperties properties)
        {
        }

        /// <summary>
        /// Uninstalling also leaves every list item in place.
        /// </summary>
        public override void FeatureUninstalling(SPFeatureReceiverProperties properties)
        {
        }

        /// <summary>
        /// Adds the two homes that the other helpers refer to by ID. Items.Add builds each item in
        /// memory, and only its Update call saves it. The first Update here is the home that lookup
        /// ID 1 expects, and the second is the one ID 2 expects.
        /// </summary>
        protected void PopulatePropertyList(SPWeb featureWeb)
        {
            // A new SPSite is opened from the feature's web rather than reusing that web, so it can
            // be disposed here by the using block; disposing the feature's own objects would break
            // the rest of the activation. The feature's web is there whether activation happens in
            // a web request or from a command line.
            using (SPSite site = new SPSite(featureWeb.Site.ID))
            {
                // OpenWeb with the web's ID opens the feature's own web, so items go into the
                // lists of that web; a list missing by these display names throws when the indexer
                // runs.
                using (SPWeb web = site.OpenWeb(featureWeb.ID))
                {
                    // Built once from the web's current user, that is the account running the
                    // activation. It is reused as negotiator, author and editor of both homes.
                    SPFieldUserValue userValue1 = new SPFieldUserValue(web, web.CurrentUser.ID, web.CurrentUser.LoginName);
                    SPList list = web.Lists["Properties"];
                    SPListItem item = list.Items.Add();
                    // Title holds the short address. The lookup values in the other helpers carry
                    // a longer form of this address as their display text.
                    item["Title"] = "9 John Street";
                    // Names with _x0020_ are internal field names with each space escaped. Names
                    // such as Property Area below are written with plain spaces; the item indexer
                    // accepts them because it resolves display names as well as internal names.
                    item["House_x0020_Number"] = "9";
                    item["Street_x0020_Line1"] = "John Street";
                    item["Street_x0020_Line2"] = "Lake Distract";
                    item["Town"] = "Hull";
                    item["Country"] = "UK";
                    item["Postcode"] = "HT1 4TW";
                    item["Property_x0020_Class"] = "Residential";
                    item["Property_x0020_Type"] = "Bungalow";
                    item["Ownership"] = "Freehold";
                    item["Property Area"] = "London";
                    item["Agent Branch"] = "London";
                    item["Property Description"] = "Lorem ipsum dolor sit amet, consectetur adipisicing elit, sed do eiusmod tempor incididunt ut labore et dolore magna aliqua. Ut enim ad minim veniam, quis nostrud exercitation ullamco laboris nisi ut aliquip ex ea commodo consequat. Duis aute irure dolor in reprehenderit in voluptate velit esse cillum dolore eu fugiat nulla pariatur. Excepteur sint occaecat cupidatat non proident, sunt in culpa qui officia deserunt mollit anim id est laborum.";
                    item["Property Note"] = "";
                    item["Price_x0020_Qualifier"] = "Offer Over";
                    // The price is passed as a number rather than text: 230000 here and 300000 for
                    // the second home.
                    item["Property Price"] = 230000;
                    // The negotiator is set from the user value built above, not from a fixed
                    // account.
                    item["Negotiator"] = userValue1;
                    item["Require_x0020_Mortage"] = 1;
                    item["Preferred_x0020_Contact_x0020_me"] = "Phone";
                    // Author and Editor are written together with the other fields, both set to
                    // the same user value.
                    item["Author"] = userValue1;
                    item["Editor"] = userValue1;
                    // Saves the first home; before this call it is not stored in the list.
                    item.Update();

                    // The same variable is reused for the second home. The first item is already
                    // saved, so replacing the reference loses nothing.
                    item = list.Items.Add();
                    item["Title"] = "15 Queens Square";
                    item["House_x0020_Number"] = "15";
                    item["Street_x0020_Line1"] = "Queens Square";
                    item["Street_x0020_Line2"] = "West Area";
                    item["Town"] = "Durham";
                    item["Country"] = "UK";
                    item["Postcode"] = "DD1 3RW";
                    item["Property_x0020_Class"] = "Residential";
                    item["Property_x0020_Type"] = "Bungalow";
                    item["Ownership"] = "Freehold";
                    item["Property Area"] = "London";
                    item["Agent Branch"] = "London";
                    item["Property Description"] = "Lorem ipsum dolor sit amet, consectetur adipisicing elit, sed do eiusmod tempor incididunt ut labore et dolore magna aliqua. Ut enim ad minim veniam, quis nostrud exercitation ullamco laboris nisi ut aliquip ex ea commodo consequat. Duis aute irure dolor in reprehenderit in voluptate velit esse cillum dolore eu fugiat nulla pariatur. Excepteur sint occaecat cupidatat non proident, sunt in culpa qui officia deserunt mollit anim id est laborum."; 
                    item["Property Note"] = "";
                    item["Price_x0020_Qualifier"] = "Offer Over";
                    item["Property Price"] = 300000;
                    item["Negotiator"] = userValue1;
                    item["Require_x0020_Mortage"] = 1;
                    item["Preferred_x0020_Contact_x0020_me"] = "Phone"; 
                    item["Author"] = userValue1;
                    item["Editor"] = userValue1;
                    // Saves the second home, the one that every lookup with ID 2 points to.
                    item.Update();
                    
                }
            }
        }

        /// <summary>
        /// Adds three vendors: the first two point to home 1 and the third to home 2.
        /// </summary>
        protected void PopulateVendorList(SPWeb featureWeb)
        {
            using (SPSite site = new SPSite(featureWeb.Site.ID))
            {
                using (SPWeb web = site.OpenWeb(featureWeb.ID))
                {
                    SPFieldUserValue userValue1 = new SPFieldUserValue(web, web.CurrentUser.ID, web.CurrentUser.LoginName);
                    SPList list = web.Lists["Vendors"];
                    SPListItem item = list.Items.Add();
                    item["Title"] = "Mr Mark Wilson";
                    item["House_x0020_Number"] = "9";
                    item["Street_x0020_Line1"] = "John Street";
                    item["Street_x0020_Line2"] = "Lake Distract";
                    item["Town"] = "Hull";
                    item["Country"] = "UK";
                    item["Postcode"] = "HT1 4TW";
                    item["Contact_x0020_Title"] = "Mr";
                    item["Surname"] = "Wilson";
                    item["FirstName"] = "Mark";
                    item["CellPhone"] = "07700900123";
                    // A lookup value pairs the target item's ID with display text. ID 1 selects
                    // the first home, and the text repeats its address. This same object is reused
                    // for the next vendor.
                    SPFieldLookupValue lookupValue1 = new SPFieldLookupValue(1, "9 John Street, Lake Distract, Hull, HT1 4TW");
                    item["Property"] = lookupValue1;
                    item.Update();

                    item = list.Items.Add();
                    item["Title"] = "Ms Linda Lee";
                    item["House_x0020_Number"] = "9";
                    item["Street_x0020_Line1"] = "John Street";
                    item["Street_x0020_Line2"] = "Lake Distract";
                    item["Town"] = "Hull";
                    item["Country"] = "UK";
                    item["Postcode"] = "HT1 4TW";
                    item["Contact_x0020_Title"] = "Ms";
                    item["Surname"] = "Lee";
                    item["FirstName"] = "Linda";
                    item["CellPhone"] = "07700900456";
                    // Same lookup object as the first vendor, so both vendors link to home 1.
                    item["Property"] = lookupValue1;
                    item.Update();

                    item = list.Items.Add();
                    item["Title"] = "Mr Andy Johnson";
                    item["House_x0020_Number"] = "9";
                    item["Street_x0020_Line1"] = "John Street";
                    item["Street_x0020_Line2"] = "Lake Distract";
                    item["Town"] = "Hull";
                    item["Country"] = "UK";
                    item["Postcode"] = "HT1 4TW";
                    item["Contact_x0020_Title"] = "Mr";
                    item["Surname"] = "Johnson";
                    item["FirstName"] = "Andy";
                    item["CellPhone"] = "07700900789";
                    // A fresh lookup value with ID 2 links this vendor to the second home.
                    item["Property"] = new SPFieldLookupValue(2, "15 Queens Square, West Area, Durham, DD1 3RW");
                    item.Update();

                }
            }
        }

        /// <summary>
        /// Adds the same five fee titles and amounts for each home. Each home's fees sum to 300 +
        /// 200 + 150 + 550 + 150 = 1350.
        /// </summary>
        protected void PopulateFeeList(SPWeb featureWeb)
        {
            using (SPSite site = new SPSite(featureWeb.Site.ID))
            {
                using (SPWeb web = site.OpenWeb(featureWeb.ID))
                {
                    SPList list = web.Lists["Fees"];
                    SPListItem item = list.Items.Add();
                    item["Title"] = "Registration Fee";
                    // Amount is given as an int, not as text.
                    item["Amount"] = 300;
                    // Shared by the first five fees, so all of them link to home 1.
                    SPFieldLookupValue lookupValue1 = new SPFieldLookupValue(1, "9 John Street, Lake Distract, Hull, HT1 4TW");
                    item["Property"] = lookupValue1;
                    item.Update();
                    
                    item = list.Items.Add();
                    item["Title"] = "Survay";
                    item["Amount"] = 200;
                    item["Property"] = lookupValue1;
                    item.Update();
                    
                    item = list.Items.Add();
                    item["Title"] = "Floor Planning";
                    item["Amount"] = 150;
                    item["Property"] = lookupValue1;
                    item.Update();

                    item = list.Items.Add();
                    item["Title"] = "Marketting";
                    item["Amount"] = 550;
                    item["Property"] = lookupValue1;
                    item.Update();

                    item = list.Items.Add();
                    item["Title"] = "Search";
                    item["Amount"] = 150;
                    item["Property"] = lookupValue1;
                    item.Update();

                    // From here on the fees belong to home 2.
                    item = list.Items.Add();
                    item["Title"] = "Registration Fee";
                    item["Amount"] = 300;
                    // Shared by the last five fees, as lookupValue1 was by the first five.
                    SPFieldLookupValue lookupValue2 = new SPFieldLookupValue(2, "15 Queens Square, West Area, Durham, DD1 3RW");
                    item["Property"] = lookupValue2;
                    item.Update();

                    item = list.Items.Add();
                    item["Title"] = "Survay";
                    item["Amount"] = 200;
                    item["Property"] = lookupValue2;
                    item.Update();

                    item = list.Items.Add();
                    item["Title"] = "Floor Planning";
                    item["Amount"] = 150;
                    item["Property"] = lookupValue2;
                    item.Update();

                    item = list.Items.Add();
                    item["Title"] = "Marketting";
                    item["Amount"] = 550;
                    item["Property"] = lookupValue2;
                    item.Update();

                    item = list.Items.Add();
                    item["Title"] = "Search";
                    item["Amount"] = 150;
                    item["Property"] = lookupValue2;
                    item.Update();
                }
            }
        }

        /// <summary>
        /// Adds ten feature descriptions, five linked to home 1 and five to home 2.
        /// </summary>
        protected void PopulatePropertyFeaturesList(SPWeb featureWeb)
        {
            using (SPSite site = new SPSite(featureWeb.Site.ID))
            {
                using (SPWeb web = site.OpenWeb(featureWeb.ID))
                {
                    // The list name must match the list's display name exactly as written, or the
                    // indexer throws before any item is added.
                    SPList list = web.Lists["Property Featurs"];
                    SPListItem item = list.Items.Add();
                    item["Title"] = "Open style staircase with wood handrail, newels";
                    // Shared by the first five items, all linked to home 1.
                    SPFieldLookupValue lookupValue1 = new SPFieldLookupValue(1, "9 John Street, Lake Distract, Hull, HT1 4TW");
                    item["Property"] = lookupValue1;
                    item.Update();

                    item = list.Items.Add();
                    item["Title"] = "Open plan living, dining and kitchen";
                    item["Property"] = lookupValue1;
                    item.Update();

                    item = list.Items.Add();
                    item["Title"] = "Large utility room for washing and drying";
                    item["Property"] = lookupValue1;
                    item.Update();

                    item = list.Items.Add();
                    item["Title"] = "Contemporary sanitaryware by Ideal Standard";
                    item["Property"] = lookupValue1;
                    item.Update();

                    item = list.Items.Add();
                    item["Title"] = "Contemporary sanitaryware by Ideal Standard";
                    item["Property"] = lookupValue1;
                    item.Update();

                    item = list.Items.Add();
                    item["Title"] = "Large linen cupboard";
                    // Each of home 2's items gets its own new lookup value with ID 2. The link is
                    // the same as one shared value would give.
                    item["Property"] = new SPFieldLookupValue(2, "15 Queens Square, West Area, Durham, DD1 3RW");
                    item.Update();

                    item = list.Items.Add();
                    item["Title"] = "Ground floor bedroom/study and shower/wc";
                    item["Property"] = new SPFieldLookupValue(2, "15 Queens Square, West Area, Durham, DD1 3RW");
                    item.Update();

                    item = list.Items.Add();
                    item["Title"] = "Open style staircase with wood handrail, newels";
                    item["Property"] = new SPFieldLookupValue(2, "15 Queens Square, West Area, Durham, DD1 3RW");
                    item.Update();

                    item = list.Items.Add();
                    item["Title"] = "Open plan living, dining and kitchen";
                    item["Property"] = new SPFieldLookupValue(2, "15 Queens Square, West Area, Durham, DD1 3RW");
                    item.Update();

                    item = list.Items.Add();
                    item["Title"] = "Large utility room for washing and drying";
                    item["Property"] = new SPFieldLookupValue(2, "15 Queens Square, West Area, Durham, DD1 3RW");
                    item.Update();
                }
            }
        }

        /// <summary>
        /// Adds ten rooms with type and dimensions, five for home 1 and five for home 2.
        /// </summary>
        protected void PopulateRoomList(SPWeb featureWeb)
        {
            using (SPSite site = new SPSite(featureWeb.Site.ID))
            {
                using (SPWeb web = site.OpenWeb(featureWeb.ID))
                {
                    SPList list = web.Lists["Rooms"];
                    SPListItem item = list.Items.Add();
                    item["Title"] = "Bed Room 1";
                    item["Room_x0020_Type"] = "Bedroom";
                    // Length and width are passed as strings. In the internal names, _x0028_ and
                    // _x0029_ escape parentheses, just as _x0020_ escapes spaces. For this room,
                    // 4.5 by 3.5 would be a floor area of 15.75, but no area is stored.
                    item["Length_x0020__x0028_m_x0029_"] = "4.5";
                    item["Width_x0020__x0028_m_x0029_"] = "3.5";
                    item["Property"] = new SPFieldLookupValue(1, "9 John Street, Lake Distract, Hull, HT1 4TW");
                    item.Update();

                    item = list.Items.Add();
                    item["Title"] = "Bed Room 2";
                    item["Room_x0020_Type"] = "Bedroom";
                    item["Length_x0020__x0028_m_x0029_"] = "3.7";
                    item["Width_x0020__x0028_m_x0029_"] = "3.5";
                    item["Property"] = new SPFieldLookupValue(1, "9 John Street, Lake Distract, Hull, HT1 4TW"); ;
                    item.Update();

                    item = list.Items.Add();
                    item["Title"] = "Bed Room 3";
                    item["Room_x0020_Type"] = "Bedroom";
                    item["Length_x0020__x0028_m_x0029_"] = "4.5";
                    item["Width_x0020__x0028_m_x0029_"] = "3.8";
                    item["Property"] = new SPFieldLookupValue(1, "9 John Street, Lake Distract, Hull, HT1 4TW"); ;
                    item.Update();

                    item = list.Items.Add();
                    item["Title"] = "Living Room";
                    item["Room_x0020_Type"] = "Living Room";
                    item["Length_x0020__x0028_m_x0029_"] = "5.1";
                    item["Width_x0020__x0028_m_x0029_"] = "4.8";
                    item["Property"] = new SPFieldLookupValue(1, "9 John Street, Lake Distract, Hull, HT1 4TW"); ;
                    item.Update();

                    item = list.Items.Add();
                    item["Title"] = "Kitchen";
                    item["Room_x0020_Type"] = "Kitchen";
                    item["Length_x0020__x0028_m_x0029_"] = "2.5";
                    item["Width_x0020__x0028_m_x0029_"] = "3.4";
                    item["Property"] = new SPFieldLookupValue(1, "9 John Street, Lake Distract, Hull, HT1 4TW"); ;
                    item.Update();

                    // From this room on, items link to home 2 through ID 2.
                    item = list.Items.Add();
                    item["Title"] = "Bathroom";
                    item["Room_x0020_Type"] = "Bathroom";
                    item["Length_x0020__x0028_m_x0029_"] = "2.3";
                    item["Width_x0020__x0028_m_x0029_"] = "3.5";
                    item["Property"] = new SPFieldLookupValue(2, "15 Queens Square, West Area, Durham, DD1 3RW");
                    item.Update();

                    item = list.Items.Add();
                    item["Title"] = "Kitchen";
                    item["Room_x0020_Type"] = "Kitchen";
                    item["Length_x0020__x0028_m_x0029_"] = "2.5";
                    item["Width_x0020__x0028_m_x0029_"] = "3.4";
                    item["Property"] = new SPFieldLookupValue(2, "15 Queens Square, West Area, Durham, DD1 3RW");
                    item.Update();

                    item = list.Items.Add();
                    item["Title"] = "Living Room";
                    item["Room_x0020_Type"] = "Living Room";
                    item["Length_x0020__x0028_m_x0029_"] = "5.1";
                    item["Width_x0020__x0028_m_x0029_"] = "4.8";
                    item["Property"] = new SPFieldLookupValue(2, "15 Queens Square, West Area, Durham, DD1 3RW");
                    item.Update();

                    item = list.Items.Add();
                    item["Title"] = "Bed Room 1";
                    item["Room_x0020_Type"] = "Bedroom";
                    item["Length_x0020__x0028_m_x0029_"] = "4.5";
                    item["Width_x0020__x0028_m_x0029_"] = "3.5";
                    item["Property"] = new SPFieldLookupValue(2, "15 Queens Square, West Area, Durham, DD1 3RW");
                    item.Update();

                    item = list.Items.Add();
                    item["Title"] = "Bed Room 2";
                    item["Room_x0020_Type"] = "Bedroom";
                    item["Length_x0020__x0028_m_x0029_"] = "3.7";
                    item["Width_x0020__x0028_m_x0029_"] = "3.5";
                    item["Property"] = new SPFieldLookupValue(2, "15 Queens Square, West Area, Durham, DD1 3RW"); ;
                    item.Update();
                    
                }
            }
        }

        /// <summary>
        /// Adds four viewings, two per home. Each is dated relative to the day this runs and
        /// assigned to the current user as agent.
        /// </summary>
        protected void PopulateViewingAppointmentList(SPWeb featureWeb)
        {
            using (SPSite site = new SPSite(featureWeb.Site.ID))
            {
                using (SPWeb web = site.OpenWeb(featureWeb.ID))
                {
                    // Used for the Agent, Author and Editor fields of all four viewings.
                    SPFieldUserValue userValue1 = new SPFieldUserValue(web, web.CurrentUser.ID, web.CurrentUser.LoginName);
                    SPList list = web.Lists["ViewingAppointments"];
                    SPListItem item = list.Items.Add();
                    item["Title"] = "Mr Peter Wilson";
                    item["Property"] = new SPFieldLookupValue(1, "9 John Street, Lake Distract, Hull, HT1 4TW");
                    // DateTime.Today is midnight of the current local day. Adding 9 days and then
                    // 16 hours gives a start at 16:00 nine days ahead; run on day D, it starts on
                    // day D+9 at 16:00.
                    DateTime dt = DateTime.Today;
                    dt = dt.AddDays(9);
                    item["StartDate"] = dt.AddHours(16);
                    // DateTime is immutable, so AddDays and AddHours return new values. Rebuilding
                    // dt from Today keeps the end on the same day as the start: 17:00, one hour
                    // after it.
                    dt = DateTime.Today;
                    dt = dt.AddDays(9);
                    // The end time goes into the field named _EndDate, while the start goes into
                    // StartDate.
                    item["_EndDate"] = dt.AddHours(17);
                    item["CellPhone"] = "07700900123";
                    item["EMail"] = "viewer.one@mail.example";
                    item["Agent"] = userValue1;
                    item["Author"] = userValue1;
                    item["Editor"] = userValue1;
                    // Saves this viewing. Each later Update adds one more item, never changing
                    // this one.
                    item.Update();

                    item = list.Items.Add();
                    item["Title"] = "Mr Linda Johnson";
                    item["Property"] = new SPFieldLookupValue(1, "9 John Street, Lake Distract, Hull, HT1 4TW");
                    dt = DateTime.Today;
                    // Three days ahead, from 11:00 to 12:00.
                    dt = dt.AddDays(3);
                    item["StartDate"] = dt.AddHours(11);
                    dt = DateTime.Today;
                    dt = dt.AddDays(3);
                    item["_EndDate"] = dt.AddHours(12);
                    item["CellPhone"] = "07700900321";
                    item["EMail"] = "viewer.two@mail.example";
                    item["Agent"] = userValue1;
                    item["Author"] = userValue1;
                    item["Editor"] = userValue1;
                    item.Update();

                    item = list.Items.Add();
                    item["Title"] = "Mr Peter Johnson";
                    item["Property"] = new SPFieldLookupValue(2, "15 Queens Square, West Area, Durham, DD1 3RW");
                    dt = DateTime.Today;
                    // Tomorrow, from 14:00 to 16:00; at two hours, this is the longest of the four
                    // viewings.
                    dt = dt.AddDays(1);
                    item["StartDate"] = dt.AddHours(14);
                    dt = DateTime.Today;
                    dt = dt.AddDays(1);
                    item["_EndDate"] = dt.AddHours(16);
                    item["CellPhone"] = "07700900123";
                    item["EMail"] = "viewer.one@mail.example";
                    item["Agent"] = userValue1;
                    item["Author"] = userValue1;
                    item["Editor"] = userValue1;
                    item.Update();

                    item = list.Items.Add();
                    item["Title"] = "Mr Emma Edison";
                    item["Property"] = new SPFieldLookupValue(2, "15 Queens Square, West Area, Durham, DD1 3RW");
                    dt = DateTime.Today;
                    // Five days ahead, from 10:00 to 11:00.
                    dt = dt.AddDays(5);
                    item["StartDate"] = dt.AddHours(10);
                    dt = DateTime.Today;
                    dt = dt.AddDays(5);
                    item["_EndDate"] = dt.AddHours(11);
                    item["CellPhone"] = "07700900321";
                    item["EMail"] = "viewer.two@mail.example";
                    item["Agent"] = userValue1;
                    item["Author"] = userValue1;
                    item["Editor"] = userValue1;
                    item.Update();
                }
            }
        }
    }
}
