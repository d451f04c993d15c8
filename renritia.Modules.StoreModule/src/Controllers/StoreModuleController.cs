/*
 * Holds store-wide static state that every caller shares: the communication manager, the order
 * list and a settings-changed event. The sums build on each other. GetCurrentOrderSum adds up the
 * items in the store form's tab control and then applies GetDiscount. GetDiscount asks the
 * subscription object for a discount on GetTotalSum, which is the sum of Worked orders.
 * GetSelectedOrder looks up the orders form's selected ID in that same list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;

using renritia.Controllers;
using renritia.Components.Order;
using renritia.Components.Payment;
using renritia.Components.Settings;
using renritia.Components;


namespace renritia.Modules.StoreModule.Controllers
{
    /// <summary>
    /// Main Store module controller class
    /// </summary>
    ///
    public static class StoreModuleController
    {
        /// <summary>
        /// Raised with no arguments by NotifyStoresSettingsChanged, and null while it has no
        /// subscribers.
        /// </summary>
        public static event StoreSettingsChangedEventHandger StoreSettingsChangedEvent;

        #region folderNames Mechanism

        private static string mStoreSettingsFolder = "config";
        private static string mStoreSettingsFile = "Stores";

        #endregion


        #region Communication

        private static dmCommunicationManager _communicationManager;
        public static dmCommunicationManager CommunicationManager
        {
            get { return _communicationManager; }
            set
            {
                _communicationManager = value;            
            }
        }

        #endregion

        #region OrderList Business

		private static List<aOrderFactory> _OrderList = new List<aOrderFactory>();
		public static List<aOrderFactory> OrderList
		{
			set
			{
				// Clear followed by AddRange replaces the contents in place, so code that already
				// holds OrderList keeps the same list instance.
				_OrderList.Clear();
				_OrderList.AddRange(value);
			}
			get
			{
				return _OrderList;
			}
		}

        #endregion

        #region HyperLink Handler

        public static void OpenLink(Uri inUri)
        {
            try
            {
                // An empty original string opens nothing, and any exception from Process.Start
                // goes to the global bug notifier instead of propagating.
                if (inUri.OriginalString != string.Empty)
                {
                    Process.Start(inUri.ToString());
                }
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
        }

        #endregion

        #region GetOrderSum

        // Get selected order
        public static aOrderFactory GetSelectedOrder()
        {

            // A selected ID of -1 means nothing is selected; otherwise Find returns the first
            // order with a matching ID, or null if none matches.
            if (ViewController.OrdersForm.SelectedOrderID != -1)
            {                

                return StoreModuleController.OrderList.Find(
                delegate(aOrderFactory item)
                {
                    return item.ID == ViewController.OrdersForm.SelectedOrderID;
                });       

            }

            return null;

        }

        public static double GetTotalSum()
        {

            double lSum = 0.0;

            // Compute email ifno/i.e. total sum
            foreach (aOrderFactory lItem in
                    StoreModuleController.OrderList.FindAll(
                        delegate(aOrderFactory item)
                        {
                            // Only Worked orders count toward the total, and an empty list gives
                            // 0.0.
                            return item.OrderStatus == StatusType.Worked;
                        }))
            {
                lSum += lItem.Sum;
            }

            return lSum;

        }

        public static double GetDiscount()
        {
            return DataController.SubscriptionObject.ComputeDiscount(GetTotalSum());
        }

        public static double GetCurrentOrderSum()
        {

            double lSum = 0.0;

            // Compute email ifno/i.e. total sum
            foreach (aOrderItemFactory lItem in
                    ViewController.StoreForm.TabControl.getOrderItems())
            {
                lSum += lItem.Sum;
            }

            // The discount is applied as a fraction; for example, items summing to 200 with a
            // discount of 0.1 give 200 * 0.9 = 180.
            lSum = lSum * (1 - GetDiscount());

            return lSum;

        }



        #endregion

        #region Config paths get functions

        public static string getStoreSettingsFilePath()
        {


            // With C:\App as the working directory this gives C:\App\config\Stores.<extension>, so
            // the path depends on the current directory at the time of the call.
            string fullPath = string.Format("{0}\\{1}\\{2}.{3}",
                Directory.GetCurrentDirectory(),
                mStoreSettingsFolder,               
                mStoreSettingsFile,
                mSettings.Extension);


            return fullPath;
        }




        #endregion

        #region Notifications

        private static void NotifyStoresSettingsChanged()
        {
            // The null check is needed because invoking an event that has no subscribers would
            // throw.
            if (StoreSettingsChangedEvent != null)
            {
                StoreSettingsChangedEvent();
            }
        }

        #endregion


    }
}
