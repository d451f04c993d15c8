/*
 * A static hub for the store module's UI that lazily creates one instance of each form, menu item
 * and tab page, wires their events to handlers here, and caches them in static fields for reuse.
 * Menu clicks open modal dialogs, and forms raise events that this code answers. Order operations
 * go to StoreModuleController.CommunicationManager; on NoError a form is refreshed or
 * OrderAddedEvent/OrderPaidEvent is raised, and on any other result the handler just returns. The
 * finance-info handler replaces StoreModuleController.OrderList, which the order-details handler
 * then searches. Theme must be set before a tab page is first built, because its button reads
 * Theme only at creation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

using renritia.VisualStyles.Themes;
using renritia.Components;
using renritia.Utilities;
using renritia.Components.Trade;
using renritia.Controllers;
using renritia.Components.Order;

using renritia.Modules.StoreModule.ViewModel.Checkout;
using renritia.Modules.StoreModule.ViewModel.Store;
using renritia.Modules.StoreModule.ViewModel.Store.Tabs.General;
using renritia.Modules.StoreModule.ViewModel.Store.Tabs.Proposal;
using renritia.Modules.StoreModule.ViewModel.Store.Tabs.Signal;
using renritia.Modules.StoreModule.ViewModel.Store.Menu;
using renritia.Modules.StoreModule.ViewModel.Checkout.Tabs;
using renritia.Modules.StoreModule.Model.Store.Tabs;
using renritia.Modules.StoreModule.Model.Checkout.Tabs;
using renritia.Modules.StoreModule.Model.Utilities;

using renritia.Components.Controls.Checkout;
using renritia.Components.Controls.Store;

using renritia.Modules.CheckoutModule.ViewModel.Checkout.Menu;

using renritia.Modules.StoreModule.Properties;

namespace renritia.Modules.StoreModule.Controllers
{
    /// <summary>
    /// Every member is static, so each form, tab, page and menu item exists at most once per
    /// process after first access and is shared by every caller.
    /// </summary>
    internal static class ViewController
    {
        #region ViewModel
        #region Forms
        #region Private
        /// <summary>
        /// These fields stay null until the matching property getter first runs. Nothing here
        /// resets them, so a form once created is reused for each later ShowDialog.
        /// </summary>
        private static frmStore _frmStore = null;
        private static frmOrders _frmOrders = null;
        private static frmCheckout _frmCheckout = null;
        private static frmPurchase _frmPurchase = null;
        private static frmSignalOrderItem _frmSignalOrderItem = null;
        private static frmProposalOrderItem _frmProposalOrderItem = null;
        #endregion

        #region Public
        /// <summary>
        /// The event is subscribed only inside the null check, so OrderAddingEvent gets this
        /// handler exactly once however often the property is read.
        /// </summary>
        public static frmStore StoreForm
        {
            get
            {
                if (_frmStore == null)
                {
                    _frmStore = new frmStore();
                    _frmStore.OrderAddingEvent += new OrderAddingEventHandler(_frmStore_AddingOrderEvent);
                }
                return _frmStore;
            }
        }
        /// <summary>
        /// All five events are attached once, at creation. The form loads its data by raising
        /// GetFinanceInfoEvent, and the handler answers through GotFinanceInfo; details and
        /// cancellation follow the same request-and-callback pattern.
        /// </summary>
        public static frmOrders OrdersForm
        {
            get
            {
                if (_frmOrders == null)
                {
                    _frmOrders = new frmOrders();
                    _frmOrders.GetFinanceInfoEvent += new EventHandler(_frmOrders_GetFinanceInfoEvent);
                    _frmOrders.GetOrderDetailsEvent += new OrderEventHandler(_frmOrders_GetOrderDetailsEvent);
                    _frmOrders.AddOrderEvent += new EventHandler(_frmOrders_AddOrderEvent);
                    _frmOrders.CancelOrderEvent += new OrderEventHandler(_frmOrders_CancelOrderEvent);
                    _frmOrders.PurchaseOrderEvent += new EventHandler(_frmOrders_PurchaseOrderEvent);
                }
                return _frmOrders;
            }
        }
        public static frmCheckout CheckoutForm
        {
            get
            {
                if (_frmCheckout == null)
                {
                    _frmCheckout = new frmCheckout();
                }
                return _frmCheckout;
            }
        }
        /// <summary>
        /// PayForOrderEvent is attached once here; the data the form shows is set later by
        /// OpenPurchase through initInformation.
        /// </summary>
        public static frmPurchase PurchaseForm
        {
            get
            {
                if (_frmPurchase == null)
                {
                    _frmPurchase = new frmPurchase();
                    _frmPurchase.PayForOrderEvent += new PayForOrderEventHandler(_frmPurchase_PayForOrderEvent);
                }
                return _frmPurchase;
            }
        }
        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// Read when a tab page's ManageNode button is created. A page built before Theme is set
        /// gets whatever Theme held then, and later ApplyTheme calls do not reach pages that
        /// already exist.
        /// </summary>
        public static aWindowTheme Theme { get; set; }

        /// <summary>
        /// Only stores the theme for later page creation; any exception is passed to NotifyBugs
        /// instead of the caller.
        /// </summary>
        public static void ApplyTheme(aWindowTheme inTheme)
        {
            try
            {
                Theme = inTheme;
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Opens the checkout form modally on top of the orders form; ShowDialog blocks until it is
        /// closed.
        /// </summary>
        private static void _frmOrders_PurchaseOrderEvent(object sender, EventArgs e)
        {
            CheckoutForm.ShowDialog();
        }
        /// <summary>
        /// The orders form is refreshed through UpdateData only when cancellation returns NoError;
        /// on any other result it keeps its current data, and this handler shows nothing.
        /// </summary>
        private static void _frmOrders_CancelOrderEvent(object sender, mOrderEventArgs args)
        {
            dmError error = StoreModuleController.CommunicationManager.CancelOrder(args);
            if (error != dmError.NoError)
                return;

            OrdersForm.UpdateData();
        }
        /// <summary>
        /// Any result other than NoError ends the handler here, with no message from this code.
        /// </summary>
        private static void _frmStore_AddingOrderEvent(object sender, mCreateOrderEventArgs args)
        {
            // The OrderAddedEvent subscribers are told only after the server call reports
            // NoError.
            dmError error = StoreModuleController.CommunicationManager.CreateOrder(args);
            if (error != dmError.NoError)
                return;

            NotifyOrderAdded();
        }
        /// <summary>
        /// Like the order-adding handler, OrderPaidEvent is raised only after PayForOrder returns
        /// NoError; other results end the handler silently.
        /// </summary>
        private static void _frmPurchase_PayForOrderEvent(object sender, mPayForOrderEventArgs args)
        {
            dmError error = StoreModuleController.CommunicationManager.PayForOrder(args);
            if (error != dmError.NoError)
                return;

            NotifyOrderPaid();
        }
        /// <summary>
        /// Opens the store form as a second modal dialog from inside the orders form; control comes
        /// back here only when the store form closes.
        /// </summary>
        private static void _frmOrders_AddOrderEvent(object sender, EventArgs e)
        {
            StoreForm.ShowDialog();
        }
        /// <summary>
        /// Looks up the order by ID in StoreModuleController.OrderList, the list the finance-info
        /// handler last stored. If no order has that ID, GotOrderDetails is not called and the form
        /// gets no reply.
        /// </summary>
        private static void _frmOrders_GetOrderDetailsEvent(object sender, mOrderEventArgs args)
        {
            aOrderFactory selectedOrder = null;
            if ((selectedOrder = StoreModuleController.OrderList.Find(item => item.ID == args.OrderID)) != null)
            {
                OrdersForm.GotOrderDetails(selectedOrder);
            }
        }
        /// <summary>
        /// OrderList is replaced as a whole, and the form notified, only when the call returns
        /// NoError and a non-null list. Otherwise the previous list and the form's display stay as
        /// they were.
        /// </summary>
        private static void _frmOrders_GetFinanceInfoEvent(object sender, EventArgs e)
        {
            List<aOrderFactory> orderList = null;
            dmError error = StoreModuleController.CommunicationManager.GetFinanceInfo(out orderList);
            if (error != dmError.NoError)
                return;

            if (orderList != null)
            {
                StoreModuleController.OrderList = orderList;

                OrdersForm.GotFinanceInfo(StoreModuleController.OrderList);
            }
        }

        /// <summary>
        /// The three menu handlers route any exception from building or showing a form to
        /// NotifyBugs, so it does not reach the menu item.
        /// </summary>
        private static void OnStoreMenuItemClick()
        {
            try
            {
                StoreForm.ShowDialog();
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
        }
        private static void OnFinancesMenuItemClick()
        {
            try
            {
                OrdersForm.ShowDialog();
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
        }
        private static void OnCheckoutMenuItemClick()
        {
            try
            {
                CheckoutForm.ShowDialog();
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
        }
        #endregion

        #region Utility Functions
        /// <summary>
        /// Builds localized names in the order getAllDurations returns, using each Duration's name
        /// as the resource key. ResourceManager.GetString gives null for a missing key, so a null
        /// entry can appear. If an exception stops the loop, the partial list is still returned.
        /// </summary>
        public static List<string> getDurationList()
        {
            List<string> list = new List<string>();

            try
            {
                foreach (Duration duration in DataController.SubscriptionObject.getAllDurations())
                {
                    list.Add(GetResourceString(duration.ToString()));
                }
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }

            return list;
        }
        /// <summary>
        /// Index is the enum value minus one, so list order must match enum values counted from 1.
        /// For example, a Duration with value 3 maps to index 2, the third name. Values outside 1
        /// to list length throw ArgumentOutOfRangeException. The list is rebuilt on every call.
        /// </summary>
        public static string getLocalizableDuration(Duration inDuration)
        {
            return getDurationList()[(int)inDuration-1];
        }
        /// <summary>
        /// Reverses getLocalizableDuration: a string found at index 2 returns Duration 3. IndexOf
        /// does an exact match, so the string must come from a list built under the same culture; a
        /// miss gives -1, and the method returns Duration.None.
        /// </summary>
        public static Duration getDurationByLocalizableString(string inString)
        {
            Int16 index = (Int16)(getDurationList().IndexOf(inString));
            if (index != -1)
            {
                return (Duration)(index+1);
            }

            return Duration.None;
        }

        /// <summary>
        /// initInformation must run before ShowDialog so the form opens with the currently selected
        /// order, the payment method found from the payment-system name, and the given currency.
        /// </summary>
        public static void OpenPurchase(string inPaymentSystem, Currency inCurrency)
        {
            try
            {
                PurchaseForm.initInformation(StoreModuleController.GetSelectedOrder(), PaymentController.getPaymentMethod(inPaymentSystem), inCurrency);
                PurchaseForm.ShowDialog();
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
        }

        /// <summary>
        /// Raised only when there are subscribers; the flag tells listeners whether the order now
        /// has any items.
        /// </summary>
        public static void NotifyOrderItemsCountChanged(bool inHasItems)
        {
            if (OrderItemsCountChangedEvent != null)
            {
                mOrderItemsCountChangedEventArgs args = new mOrderItemsCountChangedEventArgs();
                args.OrderHasItems = inHasItems;
                OrderItemsCountChangedEvent(args);
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// OrderAddedEvent and OrderPaidEvent share the OrderAddedEventHandler delegate type and
        /// are invoked with no arguments, so listeners learn only that the event happened.
        /// </summary>
        public static event OrderAddedEventHandler OrderAddedEvent;
        public static event OrderItemsCountChangedEventHandler OrderItemsCountChangedEvent;
        public static event OrderAddedEventHandler OrderPaidEvent;
        /// <summary>
        /// An event with no subscribers is null, so invoking it without this check would throw
        /// NullReferenceException; the same holds in NotifyOrderPaid.
        /// </summary>
        private static void NotifyOrderAdded()
        {
            if (OrderAddedEvent != null)
            {
                OrderAddedEvent();
            }
        }
        private static void NotifyOrderPaid()
        {
            if (OrderPaidEvent != null)
            {
                OrderPaidEvent();
            }
        }
        #endregion
        #endregion

        #region ResourceManager
        private static ResourceManager _resourceManager;
        /// <summary>
        /// Created on first use from the assembly that contains Model.StoreModule, under the base
        /// name given here; every localized string in this class goes through it.
        /// </summary>
        public static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    _resourceManager = new ResourceManager("renritia.Modules.StoreModule.mResources.Strings", Assembly.GetAssembly(typeof(renritia.Modules.StoreModule.Model.StoreModule)));
                }
                return _resourceManager;
            }
        }
        /// <summary>
        /// Uses Properties.Resources.Culture, so changing that culture affects later lookups only.
        /// Menu and tab button texts are read once at creation, so they keep the culture in effect
        /// then.
        /// </summary>
        public static string GetResourceString(string inKey)
        {
            return ResourceManager.GetString(inKey, Properties.Resources.Culture);
        }
        #endregion

        #region Window
        private static StoreMenuItem _StoreMenuItem = null;
        /// <summary>
        /// The lambda ignores its argument and only calls OnStoreMenuItemClick, so the menu item
        /// depends on no click data.
        /// </summary>
        public static StoreMenuItem StoresMenuItem
        {
            get
            {
                if (_StoreMenuItem == null)
                {
                    _StoreMenuItem = new StoreMenuItem(GetResourceString("StoresMenuItemText"), Resources.menu_store, Keys.None, (args) => { OnStoreMenuItemClick(); }, true);
                }
                return _StoreMenuItem;
            }
        }

        private static FinancesMenuItem _FinancesMenuItem = null;
        /// <summary>
        /// Built the same way as the store menu item; text and icon are fixed when it is first
        /// created.
        /// </summary>
        public static FinancesMenuItem FinancesMenuItem
        {
            get
            {
                if (_FinancesMenuItem == null)
                {
                    _FinancesMenuItem = new FinancesMenuItem(GetResourceString("FinancesMenuItemText"),
                        Resources.finance, Keys.None, (args) => OnFinancesMenuItemClick(), true);
                }
                return _FinancesMenuItem;
            }
        }

        private static CheckoutMenuItem _CheckoutMenuItem = null;
        /// <summary>
        /// Clicking it opens the same cached CheckoutForm that the orders form opens for a
        /// purchase.
        /// </summary>
        public static CheckoutMenuItem CheckoutsMenuItem
        {
            get
            {
                if (_CheckoutMenuItem == null)
                {
                    _CheckoutMenuItem = new CheckoutMenuItem(GetResourceString("CheckoutMenuItemText"), Resources.menu_checkout, Keys.None, (args) => OnCheckoutMenuItemClick(), true);
                }
                return _CheckoutMenuItem;
            }
        }
        #endregion


        #region Tabs
        #region Checkout
        #region UAH
        /// <summary>
        /// One control shared by everything that reads it; the UAH page below places it inside its
        /// panel.
        /// </summary>
        private static CheckoutTab_UAH _CheckoutTab_UAH = null;
        public static CheckoutTab_UAH CheckoutTab_UAH
        {
            get
            {
                if (_CheckoutTab_UAH == null)
                {
                    _CheckoutTab_UAH = new CheckoutTab_UAH();
                }
                return _CheckoutTab_UAH;
            }
        }
        private static dmCheckoutTabControl.TabPage _CheckoutTab_UAH_Page = null;
        /// <summary>
        /// On first access, wraps the single CheckoutTab_UAH control in a new Panel filled by
        /// docking and adds a manage button with localized text, an icon and the current Theme. The
        /// USD and RUR pages follow the same steps.
        /// </summary>
        public static dmCheckoutTabControl.TabPage CheckoutTab_UAH_Page
        {
            get
            {
                if (_CheckoutTab_UAH_Page == null)
                {
                    _CheckoutTab_UAH_Page = new dmCheckoutTabControl.TabPage(CheckoutUAHTabPageManager);

                    Panel pbox = new Panel();
                    pbox.Controls.Add(CheckoutTab_UAH);
                    CheckoutTab_UAH.Dock = DockStyle.Fill;

                    _CheckoutTab_UAH_Page.ContentPanel = pbox;
                    _CheckoutTab_UAH_Page.ManageNode = new dmCheckoutNodeButton(GetResourceString("CheckoutTabControl_UAHManageButton"), Resources.ukraine, Theme);
                }
                return _CheckoutTab_UAH_Page;
            }
        }
        /// <summary>
        /// Returns a new manager on every read; it is read only inside the page's null check, so
        /// each page gets one manager.
        /// </summary>
        private static CheckoutUAHTabPageManager CheckoutUAHTabPageManager
        {
            get
            {
                return new CheckoutUAHTabPageManager();
            }
        }
        #endregion

        #region USD
        private static CheckoutTab_USD _CheckoutTab_USD = null;
        public static CheckoutTab_USD CheckoutTab_USD
        {
            get
            {
                if (_CheckoutTab_USD == null)
                {
                    _CheckoutTab_USD = new CheckoutTab_USD();
                }
                return _CheckoutTab_USD;
            }
        }
        private static dmCheckoutTabControl.TabPage _CheckoutTab_USD_Page = null;
        /// <summary>
        /// Same build as the UAH page, with the USD control, button text and icon.
        /// </summary>
        public static dmCheckoutTabControl.TabPage CheckoutTab_USD_Page
        {
            get
            {
                if (_CheckoutTab_USD_Page == null)
                {
                    _CheckoutTab_USD_Page = new dmCheckoutTabControl.TabPage(CheckoutUSDTabPageManager);

                    Panel pbox = new Panel();
                    pbox.Controls.Add(CheckoutTab_USD);
                    CheckoutTab_USD.Dock = DockStyle.Fill;

                    _CheckoutTab_USD_Page.ContentPanel = pbox;
                    _CheckoutTab_USD_Page.ManageNode = new dmCheckoutNodeButton(GetResourceString("CheckoutTabControl_USDManageButton"), Resources.united_states_of_america_usa, Theme);
                }
                return _CheckoutTab_USD_Page;
            }
        }
        /// <summary>
        /// A new instance per read, used once when the USD page is built.
        /// </summary>
        private static CheckoutUSDTabPageManager CheckoutUSDTabPageManager
        {
            get
            {
                return new CheckoutUSDTabPageManager();
            }
        }
        #endregion

        #region RUR
        private static CheckoutTab_RUR _CheckoutTab_RUR = null;
        public static CheckoutTab_RUR CheckoutTab_RUR
        {
            get
            {
                if (_CheckoutTab_RUR == null)
                {
                    _CheckoutTab_RUR = new CheckoutTab_RUR();
                }
                return _CheckoutTab_RUR;
            }
        }
        private static dmCheckoutTabControl.TabPage _CheckoutTab_RUR_Page = null;
        /// <summary>
        /// Same build as the UAH page, with the RUR control, button text and icon.
        /// </summary>
        public static dmCheckoutTabControl.TabPage CheckoutTab_RUR_Page
        {
            get
            {
                if (_CheckoutTab_RUR_Page == null)
                {
                    _CheckoutTab_RUR_Page = new dmCheckoutTabControl.TabPage(CheckoutRURTabPageManager);

                    Panel pbox = new Panel();
                    pbox.Controls.Add(CheckoutTab_RUR);
                    CheckoutTab_RUR.Dock = DockStyle.Fill;

                    _CheckoutTab_RUR_Page.ContentPanel = pbox;
                    _CheckoutTab_RUR_Page.ManageNode = new dmCheckoutNodeButton(GetResourceString("CheckoutTabControl_RURManageButton"), Resources.russia, Theme);
                }
                return _CheckoutTab_RUR_Page;
            }
        }
        /// <summary>
        /// A new instance per read, used once when the RUR page is built.
        /// </summary>
        private static CheckoutRURTabPageManager CheckoutRURTabPageManager
        {
            get
            {
                return new CheckoutRURTabPageManager();
            }
        }
        #endregion
        #endregion

        #region Store
        #region Signal
        private static signalStoreTab _signalStoreTab = null;
        /// <summary>
        /// The delete event is attached once, at creation; the delete handler below removes
        /// matching items from this same cached tab.
        /// </summary>
        public static signalStoreTab SignalStoreTab
        {
            get
            {
                if (_signalStoreTab == null)
                {
                    _signalStoreTab = new signalStoreTab();
                    _signalStoreTab.mSignalOrderDeleteEvent += new mSignalOrderDeleteEventHandler(_signalStoreTab_mSignalOrderDeleteEvent);
                }
                return _signalStoreTab;
            }
        }
        private static dmStoreTabControl.TabPage _signalStoreTabPage = null;
        /// <summary>
        /// Same panel-and-button build as the checkout pages, with the default priority; only the
        /// general page passes TabPagePriority.High.
        /// </summary>
        public static dmStoreTabControl.TabPage SignalStoreTabPage
        {
            get
            {
                if (_signalStoreTabPage == null)
                {
                    _signalStoreTabPage = new dmStoreTabControl.TabPage(SignalStoreTabPageManager);

                    Panel pbox = new Panel();
                    pbox.Controls.Add(SignalStoreTab);
                    SignalStoreTab.Dock = DockStyle.Fill;

                    _signalStoreTabPage.ContentPanel = pbox;
                    _signalStoreTabPage.ManageNode = new dmStoreNodeButton(GetResourceString("StoreTabControl_SignalManageButton"), Resources.signal2, Theme);
                }
                return _signalStoreTabPage;
            }
        }

        private static SignalStoreTabPageManager SignalStoreTabPageManager
        {
            get
            {
                return new SignalStoreTabPageManager();
            }
        }

        /// <summary>
        /// The add event is attached once; each added item goes into SignalStoreTab.OrderItems.
        /// </summary>
        public static frmSignalOrderItem SignalOrderItemForm
        {
            get
            {
                if (_frmSignalOrderItem == null)
                {
                    _frmSignalOrderItem = new frmSignalOrderItem();
                    _frmSignalOrderItem.mSignalOrderAddEvent += new mSignalOrderAddEventHandler(_frmSignalOrderItem_mSignalOrderAddEvent);
                }
                return _frmSignalOrderItem;
            }
        }
        #endregion

        #region Proposal
        private static proposalStoreTab _proposalStoreTab = null;
        /// <summary>
        /// The delete event is attached once, at creation, and handled by the proposal delete
        /// handler below.
        /// </summary>
        public static proposalStoreTab ProposalStoreTab
        {
            get
            {
                if (_proposalStoreTab == null)
                {
                    _proposalStoreTab = new proposalStoreTab();
                    _proposalStoreTab.mProposalOrderDeleteEvent += new mProposalOrderDeleteEventHandler(_proposalStoreTab_mProposalOrderDeleteEvent);
                }
                return _proposalStoreTab;
            }
        }
        private static dmStoreTabControl.TabPage _proposalStoreTabPage = null;
        /// <summary>
        /// Built like the signal page: the cached proposal tab in a filling panel, plus a manage
        /// button that uses the current Theme.
        /// </summary>
        public static dmStoreTabControl.TabPage ProposalStoreTabPage
        {
            get
            {
                if (_proposalStoreTabPage == null)
                {
                    _proposalStoreTabPage = new dmStoreTabControl.TabPage(ProposalStoreTabPageManager);

                    Panel pbox = new Panel();
                    pbox.Controls.Add(ProposalStoreTab);
                    ProposalStoreTab.Dock = DockStyle.Fill;

                    _proposalStoreTabPage.ContentPanel = pbox;
                    _proposalStoreTabPage.ManageNode = new dmStoreNodeButton(GetResourceString("StoreTabControl_ProposalManageButton"), Resources.Proposal, Theme);
                }
                return _proposalStoreTabPage;
            }
        }

        private static ProposalStoreTabPageManager ProposalStoreTabPageManager
        {
            get
            {
                return new ProposalStoreTabPageManager();
            }
        }

        /// <summary>
        /// The add event is attached once; each item it sends is cloned into
        /// ProposalStoreTab.OrderItems.
        /// </summary>
        public static frmProposalOrderItem ProposalOrderItemForm
        {
            get
            {
                if (_frmProposalOrderItem == null)
                {
                    _frmProposalOrderItem = new frmProposalOrderItem();
                    _frmProposalOrderItem.mProposalOrderAddEvent += new mProposalOrderAddEventHandler(_frmProposalOrderItem_mProposalOrderAddEvent);
                }
                return _frmProposalOrderItem;
            }
        }
        #endregion

        #region General
        private static generalStoreTab _generalStoreTab = null;
        /// <summary>
        /// No events are attached to this tab; it is only refreshed through UpdateTable after each
        /// signal or proposal item is added or removed.
        /// </summary>
        public static generalStoreTab GeneralStoreTab
        {
            get
            {
                if (_generalStoreTab == null)
                {
                    _generalStoreTab = new generalStoreTab();
                }
                return _generalStoreTab;
            }
        }
        private static dmStoreTabControl.TabPage _generalStoreTabPage = null;
        /// <summary>
        /// Differs from the signal and proposal pages only in passing TabPagePriority.High to the
        /// TabPage constructor.
        /// </summary>
        public static dmStoreTabControl.TabPage GeneralStoreTabPage
        {
            get
            {
                if (_generalStoreTabPage == null)
                {
                    _generalStoreTabPage = new dmStoreTabControl.TabPage(GeneralStoreTabPageManager, dmStoreTabControl.TabPagePriority.High);

                    Panel pbox = new Panel();
                    pbox.Controls.Add(GeneralStoreTab);
                    GeneralStoreTab.Dock = DockStyle.Fill;

                    _generalStoreTabPage.ContentPanel = pbox;
                    _generalStoreTabPage.ManageNode = new dmStoreNodeButton(GetResourceString("StoreTabControl_GeneralManageButton"), Resources.order2, Theme);
                }
                return _generalStoreTabPage;
            }
        }
        private static GeneralStoreTabPageManager GeneralStoreTabPageManager
        {
            get
            {
                return new GeneralStoreTabPageManager();
            }
        }
        #endregion
        #endregion
        #endregion

        #region Helper Functions
        /// <summary>
        /// Any status outside these four cases returns an empty string rather than a resource
        /// lookup.
        /// </summary>
        public static string getLocalizableStatus(StatusType inStatus)
        {
            switch (inStatus)
            {
                case StatusType.Waited: return GetResourceString("StatusType_Waited");
                case StatusType.Worked: return GetResourceString("StatusType_Worked");
                case StatusType.Cancelled: return GetResourceString("StatusType_Cancelled");
                case StatusType.Paid: return GetResourceString("StatusType_Paid");
                default: return string.Empty;
            }
        }
        /// <summary>
        /// Any status outside these four cases returns null, so callers must allow for a missing
        /// image.
        /// </summary>
        public static Bitmap getLocalizableStatusImage(StatusType inStatus)
        {
            switch (inStatus)
            {
                case StatusType.Waited: return Resources.clock_yellow;
                case StatusType.Worked: return Resources.worked;
                case StatusType.Cancelled: return Resources.cancel;
                case StatusType.Paid: return Resources.tick;
                default: return null;
            }
        }

        /// <summary>
        /// Produces text shaped like "{ExpertText}: #7 (ShortName TF) ({SMS name}: {yes/no text}):
        /// {duration}" for strategy number 7. It relies on getLocalizableDuration, so the same
        /// duration range rule applies.
        /// </summary>
        public static string GetExpertDescription(Strategy inStrategy, bool inSmsInforming, Duration inDuration)
        {
            return string.Format("{0}: #{1} ({2} {3}) ({4}: {5}): {6}",
                GetResourceString("ExpertText"), inStrategy.Number, inStrategy.fn.ShortName, inStrategy.TF,
                GetResourceString("sms_ServiceName"), (inSmsInforming) ? GetResourceString("sms_PositiveText") : GetResourceString("sms_NegativeText"),
                ViewController.getLocalizableDuration(inDuration));
        }
        /// <summary>
        /// The label after the SMS part reuses the signal tab button's resource text. Each strategy
        /// adds "#n, ", and the final Substring removes the last two characters: strategies 3 and 8
        /// end the text with "#3, #8". With an empty list, it removes the ": " that closes the base
        /// string.
        /// </summary>
        public static string GetProposalDescription(proposalOrderItem inProposalItem)
        {
            string description = string.Format("{0}: {1}, {2}: {3}, {4}: ", GetResourceString("ProposalText"),
                inProposalItem.Name, GetResourceString("sms_ServiceName"), (inProposalItem.SmsInforming) ? GetResourceString("sms_PositiveText") : GetResourceString("sms_NegativeText"),
                GetResourceString("StoreTabControl_SignalManageButton"));
            foreach (int strategyNumber in inProposalItem.StrategyList)
            {
                description += string.Format("#{0}, ", strategyNumber);
            }
            description = description.Substring(0, description.Length - 2);
            return description;
        }
        #endregion

        #region EventHandlers
        /// <summary>
        /// The general tab is refreshed along with the signal tab so both show the new item.
        /// </summary>
        private static void _frmSignalOrderItem_mSignalOrderAddEvent(object sender, mSignalOrderEventArgs args)
        {
            SignalStoreTab.OrderItems.Add(args.SimpleSignalOrderItem);
            SignalStoreTab.UpdateTable();
            GeneralStoreTab.UpdateTable();
        }
        /// <summary>
        /// Items are matched by Strategy and Duration, compared with ==, not by reference; Find
        /// returns only the first match, so just one item is removed per event. If none matches, no
        /// table is refreshed.
        /// </summary>
        private static void _signalStoreTab_mSignalOrderDeleteEvent(object sender, mSignalOrderEventArgs args)
        {
            simpleSignalOrderItem selectedOrderItem = null;
            if ((selectedOrderItem = (simpleSignalOrderItem)SignalStoreTab.OrderItems.Find(item => ((simpleSignalOrderItem)item).Strategy == args.SimpleSignalOrderItem.Strategy &&
                ((simpleSignalOrderItem)item).Duration == args.SimpleSignalOrderItem.Duration)) != null)
            {
                SignalStoreTab.OrderItems.Remove(selectedOrderItem);
                SignalStoreTab.UpdateTable();
                GeneralStoreTab.UpdateTable();
            }
        }

        /// <summary>
        /// Stores the result of Clone rather than the object in the event args, then refreshes the
        /// proposal and general tables.
        /// </summary>
        private static void _frmProposalOrderItem_mProposalOrderAddEvent(object sender, mProposalOrderEventArgs args)
        {
            ProposalStoreTab.OrderItems.Add(args.ProposalOrderItem.Clone());
            ProposalStoreTab.UpdateTable();
            GeneralStoreTab.UpdateTable();
        }
        /// <summary>
        /// Matching uses proposalOrderItem.Equals against the item in the args; only the first
        /// match is removed, and both tables refresh only when one is found.
        /// </summary>
        private static void _proposalStoreTab_mProposalOrderDeleteEvent(object sender, mProposalOrderEventArgs args)
        {
            proposalOrderItem selectedOrderItem = null;
            if ((selectedOrderItem = (proposalOrderItem)ProposalStoreTab.OrderItems.Find(item => ((proposalOrderItem)item).Equals(args.ProposalOrderItem))) != null)
            {
                ProposalStoreTab.OrderItems.Remove(selectedOrderItem);
                ProposalStoreTab.UpdateTable();
                GeneralStoreTab.UpdateTable();
            }
        }
        #endregion
    }
}
