using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using renritia.Components;
using renritia.Components.Connection;
using renritia.Components.Controls.Menu;
using renritia.Components.Controls.Proposal;
using renritia.Components.Order;
using renritia.Components.Regions;
using renritia.Controllers;
using renritia.Modules.StoreModule.Controllers;
using renritia.Modules.StoreModule.Model;
using renritia.Stubs.ForecastServer;
using renritia.Utilities;
using renritia.VisualStyles.Themes;
using Xunit;
using static renritia.Tests.Fixtures;
using Timer = System.Windows.Forms.Timer;

namespace renritia.Tests
{
    /// <summary>
    /// The server stand-in on a copy of its sample data, reached over remoting on its own port and
    /// URI, signed in, and the store module initialized against the one dmCommunicationManager.
    /// The windows live on one UI thread, as in the client: Ui runs a test's steps there.
    /// </summary>
    public class StoreFixture : IDisposable
    {
        /// <summary>
        /// Dispose deletes this copied folder, so whatever the server writes never reaches the
        /// sample itself.
        /// </summary>
        public readonly string Folder = Fixtures.CopySample("store");
        public readonly CommunicationController Server;
        public readonly dmCommunicationManager Manager;
        public readonly RegionAggregator Regions = new RegionAggregator();
        public readonly mAuthEventArgs Auth = Fixtures.DemoAuth();
        Control mUi;

        public StoreFixture()
        {
            // The UI thread is started first because Ui and Modal marshal through mUi, and the
            // module initialization below depends on them.
            mUi = Fixtures.StartUiThread(null);
            Server = new CommunicationController(Folder, TimeSpan.FromHours(1));
            // The port and URI given here must match the ones in ManagerAt and SignIn, or the
            // manager cannot reach the host.
            Program.Host(Server, 50791, "StoreTests");
            Manager = Fixtures.ManagerAt(50791, "StoreTests");
            // Initialize runs on the UI thread, so the windows and controls it creates belong to
            // that thread's message loop.
            Ui(() => new StoreModule().Initialize(Manager, Regions, new standardMainWindowThemeCreator().CreateStandardTheme()));
        }

        /// <summary>
        /// Invoke blocks until the steps finish. An exception is caught on the UI thread and
        /// rethrown here with its original stack trace, so a failed assertion fails the test
        /// instead of breaking the message loop.
        /// </summary>
        public void Ui(Action inSteps)
        {
            ExceptionDispatchInfo error = null;
            mUi.Invoke((MethodInvoker)delegate { try { inSteps(); } catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); } });
            if (error != null) error.Throw();
        }

        /// <summary>
        /// Runs inOpen, which shows inForm modally, runs inWhileShown once the form is up, then closes it.
        /// </summary>
        public void Modal(Action inOpen, Form inForm, Action inWhileShown)
        {
            // Nothing reaches step until this thread's message loop runs again.
            ExceptionDispatchInfo error = null;
            int tries = 0;
            MethodInvoker step = null;
            step = delegate
            {
                if (!inForm.Visible)
                {
                    // Until inForm is visible, step queues itself again, up to 10000 times; once
                    // that count is reached it stops queuing.
                    if (++tries < 10000) mUi.BeginInvoke(step);
                    return;
                }
                // This runs inside the modal loop of the ShowDialog started by inOpen, which is
                // why step is queued before inOpen blocks.
                try { inWhileShown(); } catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                // The form is closed only if inWhileShown has not already closed it. Closing it
                // ends the ShowDialog, so inOpen returns and any captured error is rethrown.
                if (inForm.Visible) inForm.Close();
            };
            mUi.BeginInvoke(step);
            inOpen();
            if (error != null) error.Throw();
        }

        public void SignIn()
        {
            Fixtures.ManagerAt(50791, "StoreTests");
            // Connecting with the demo credentials must report NoError, or the test fails here.
            Assert.Equal(dmError.NoError, Manager.Connect(Auth));
        }

        public void Dispose()
        {
            // ExitThread has to run on the UI thread to end that thread's message loop, so it goes
            // through Ui.
            Ui(Application.ExitThread);
            // An IOException while deleting the copy is ignored so that teardown itself does not
            // fail.
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// xUnit does not run tests in the same collection in parallel, so tests sharing the
    /// communication manager take turns.
    /// </summary>
    [Collection("dmCommunicationManager")]
    public class StoreTests : IClassFixture<StoreFixture>
    {
        readonly StoreFixture f;

        public StoreTests(StoreFixture inFixture)
        {
            f = inFixture;
            // xUnit builds a new instance for each test, so every test starts signed in with the
            // general store tab cleared.
            f.Ui(() => { f.SignIn(); ViewController.GeneralStoreTab.ClearItems(); });
        }

        #region Helpers

        /// <summary>
        /// A click as the user makes it, also on a control of a window that is not shown.
        /// </summary>
        static void Click(Control inControl)
        {
            // OnClick is protected, so it is reached by reflection. It runs the Click handlers
            // directly, whether or not the control is visible or enabled.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(inControl, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Both arguments are indexes into the combo boxes. AddSignal(1, 1, true), for example,
        /// picks the second instrument and the second duration, which the signal test expects to be
        /// Month_3.
        /// </summary>
        static void AddSignal(int inInstrument, int inDuration, bool inSms)
        {
            var form = ViewController.SignalOrderItemForm;
            form.Show();
            Get<ComboBox>(form, "InstrumentValue").SelectedIndex = inInstrument;
            Get<ComboBox>(form, "DurationValue").SelectedIndex = inDuration;
            Get<CheckBox>(form, "cbxSMSInforming").Checked = inSms;
            Click(Get<Button>(form, "btnDone"));
        }

        /// <summary>
        /// inPage selects a proposal page. The duration is always six months, and Done adds the
        /// bundle to the proposal tab.
        /// </summary>
        static void AddProposal(int inPage, bool inSms = false)
        {
            var form = ViewController.ProposalOrderItemForm;
            form.Show();
            dmProposalTabControl tabs = Get<dmProposalTabControl>(form, "ProposalTabControl");
            tabs.SelectTab(inPage);
            Get<RadioButton>(tabs, "Duration_6month").Checked = true;
            Get<CheckBox>(tabs, "cbxSMSInforming").Checked = inSms;
            Click(Get<Button>(form, "btnDone"));
        }

        /// <summary>
        /// Adds one signal item and sends the store as an order. The highest order ID the server
        /// returns is taken as the order just sent.
        /// </summary>
        int CreateOrder()
        {
            AddSignal(0, 0, false);
            Click(Get<Button>(ViewController.StoreForm, "btnOrder"));
            List<aOrderFactory> orders;
            Assert.Equal(dmError.NoError, f.Manager.GetFinanceInfo(out orders));
            return orders.Max(o => o.ID);
        }

        static DataGridView OrdersTable { get { return Get<DataGridView>(ViewController.OrdersForm, "OrdersTable"); } }

        static DataGridViewRow OrderRow(int inID)
        {
            // Row tags hold the order IDs. Single throws if no row, or more than one row, has this
            // ID.
            return OrdersTable.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Tag == inID);
        }

        static void SelectOrder(int inID)
        {
            ViewController.OrdersForm.Show();
            // The selection is cleared first so that only this order is selected. The Cancel and
            // Purchase buttons and GetSelectedOrder act on that selection.
            OrdersTable.ClearSelection();
            OrderRow(inID).Selected = true;
        }
        #endregion

        [Fact]
        public void AccountFinances_ListsTheServersOrders_SelectingOneShowsItsItems()
        {
            f.Ui(() =>
            {
                int id = CreateOrder();
                // The module must register FinancesMenuItem in the main menu's account region
                // under its own ModuleGuid.
                Assert.Same(ViewController.FinancesMenuItem, f.Regions.Regions.Single(r => r.RegionType == RegionType.MainMenuAccount && r.ModuleGuid == new StoreModule().ModuleGuid).ModuleControl);

                // The menu item shows the window modally; shown here without the modal loop.
                SelectOrder(id);
                // The grids keep their rows after Hide, so the checks below still read them.
                ViewController.OrdersForm.Hide();

                DataGridViewRow row = OrderRow(id);
                // A newly sent order is Waited, and its only item is the one signal item
                // CreateOrder added.
                Assert.Equal("Waited", row.Cells["OrdersTable_Status"].Value);
                Assert.IsType<System.Drawing.Bitmap>(row.Cells["OrdersTable_StatusImage"].Value);
                DataGridView items = Get<DataGridView>(ViewController.OrdersForm, "OrderItemsTable");
                Assert.Equal(1, items.Rows.Count);
                Assert.StartsWith("Expert: #", (string)items.Rows[0].Cells[0].Value);
            });
        }

        [Fact]
        public void CancelOrder_AsksFirst_ThenTheOrderIsCancelled()
        {
            f.Ui(() =>
            {
                int id = CreateOrder();
                SelectOrder(id);
                Form box = null;
                // The Cancel click opens a modal question and blocks until it closes. This Timer
                // ticks on the UI thread inside that modal loop, finds the question, and sets
                // DialogResult to Yes, which closes it.
                Timer timer = new Timer { Interval = 50 };
                timer.Tick += delegate
                {
                    box = Application.OpenForms.Cast<Form>().FirstOrDefault(fm => fm.Modal && fm != ViewController.OrdersForm);
                    if (box == null) return;
                    // The timer stops as soon as the box is found so that later ticks cannot
                    // answer any other modal form.
                    timer.Stop();
                    box.DialogResult = DialogResult.Yes;
                };
                timer.Start();
                Click(Get<Button>(ViewController.OrdersForm, "btnCancel"));
                timer.Dispose();
                ViewController.OrdersForm.Hide();

                // A non-null box proves the user was asked before the order was cancelled.
                Assert.NotNull(box);
                Assert.Equal("Cancelled", OrderRow(id).Cells["OrdersTable_Status"].Value);
                List<aOrderFactory> orders;
                f.Manager.GetFinanceInfo(out orders);
                Assert.Equal(StatusType.Cancelled, orders.Single(o => o.ID == id).OrderStatus);
            });
        }

        [Fact]
        public void SignalTab_AddsAnItemPricedFromTheCatalogue()
        {
            f.Ui(() =>
            {
                AddSignal(1, 1, true);

                simpleSignalOrderItem item = (simpleSignalOrderItem)ViewController.SignalStoreTab.OrderItems.Single();
                Assert.Equal(Duration.Month_3, item.Duration);
                Assert.True(item.SmsInforming);
                // Instrument index 1 must be the second distinct instrument in the catalogue, and
                // the item's strategy must belong to it.
                Assert.Equal(DataController.SubscriptionObject.getDistinctFI()[1].ShortName, DataController.SubscriptionObject.getStrategy(item.Strategy).fn.ShortName);
                Assert.Equal(DataController.SubscriptionObject.ComputeCost(item.Strategy, Duration.Month_3, true), item.Sum);
                DataGridViewRow row = Get<DataGridView>(ViewController.SignalStoreTab, "signalOrderItemTable").Rows[0];
                Assert.Equal(item.Strategy.ToString(), row.Cells[0].Value);
                Assert.Equal("3 months", row.Cells[3].Value);

                // With no strategy selected, Done adds nothing.
                ComboBox strategies = Get<ComboBox>(ViewController.SignalOrderItemForm, "StrategyValue");
                // An index of -1 clears the strategy. It is set back to 0 afterwards so that later
                // AddSignal calls have a strategy to use.
                strategies.SelectedIndex = -1;
                Click(Get<Button>(ViewController.SignalOrderItemForm, "btnDone"));
                strategies.SelectedIndex = 0;
                Assert.Single(ViewController.SignalStoreTab.OrderItems);
            });
        }

        [Fact]
        public void ProposalTab_AddsABundle()
        {
            f.Ui(() =>
            {
                AddProposal(0, true);

                proposalOrderItem item = (proposalOrderItem)ViewController.ProposalStoreTab.OrderItems.Single();
                Assert.Equal(Duration.Month_6, item.Duration);
                Assert.True(item.SmsInforming);
                // The description joins the strategy numbers with ", #". Strategies 3 and 7, for
                // example, read "Experts: #3, #7".
                Assert.Equal(string.Format("Proposal: {0} SMS: True Experts: #{1}", item.Name, string.Join(", #", item.StrategyList)), item.Description);
                Assert.Contains(DataController.SubscriptionObject.getAllProposals(), p => p.Name == item.Name);
                Assert.Equal(DataController.SubscriptionObject.ComputeProposal(item), item.Sum);
                Assert.Equal(item.Name, Get<DataGridView>(ViewController.ProposalStoreTab, "proposalOrderItemTable").Rows[0].Cells[0].Value);
            });
        }

        [Fact]
        public void BothTabs_DeleteTheSelectedItem()
        {
            f.Ui(() =>
            {
                AddSignal(0, 0, false);
                // Duration index 2 makes this item differ from the first one, which has index 0,
                // that is Month_1.
                AddSignal(0, 2, false);
                AddProposal(0);
                ViewController.StoreForm.Show();
                try
                {
                    ViewController.StoreForm.TabControl.SelectPage(ViewController.SignalStoreTabPage);
                    DataGridView signals = Get<DataGridView>(ViewController.SignalStoreTab, "signalOrderItemTable");
                    signals.ClearSelection();
                    signals.Rows[1].Selected = true;
                    Click(Get<Button>(ViewController.SignalStoreTab, "btnDelete"));
                    // Deleting row 1 removes the second item, so the remaining item must be the
                    // Month_1 one.
                    Assert.Equal(Duration.Month_1, ((simpleSignalOrderItem)ViewController.SignalStoreTab.OrderItems.Single()).Duration);

                    ViewController.StoreForm.TabControl.SelectPage(ViewController.ProposalStoreTabPage);
                    DataGridView proposals = Get<DataGridView>(ViewController.ProposalStoreTab, "proposalOrderItemTable");
                    proposals.Rows[0].Selected = true;
                    Click(Get<Button>(ViewController.ProposalStoreTab, "btnDelete"));
                    Assert.Empty(ViewController.ProposalStoreTab.OrderItems);
                    // After both deletions the general tab lists only the remaining signal item.
                    Assert.Equal(1, Get<DataGridView>(ViewController.GeneralStoreTab, "OrderItemsTable").Rows.Count);
                }
                finally
                {
                    // The store window is hidden even when an assertion fails, so it is not left
                    // shown for later tests.
                    ViewController.StoreForm.Hide();
                }
            });
        }

        [Fact]
        public void GeneralTab_ListsAllItems_WithTheDiscountAndTheTotal()
        {
            f.Ui(() =>
            {
                List<aOrderFactory> saved = new List<aOrderFactory>(StoreModuleController.OrderList);
                // A single Worked order of 120 stands in for the account's history, which is what
                // gives the 5% discount checked below.
                StoreModuleController.OrderList = new List<aOrderFactory> { new dmOrder { ID = 900, OrderStatus = StatusType.Worked, Sum = 120 } };
                try
                {
                    AddSignal(0, 0, true);
                    AddProposal(0);

                    double sum = ViewController.SignalStoreTab.OrderItems[0].Sum + ViewController.ProposalStoreTab.OrderItems[0].Sum;
                    Assert.Equal(2, Get<DataGridView>(ViewController.GeneralStoreTab, "OrderItemsTable").Rows.Count);
                    Assert.Equal("Discount: 5%", Get<Label>(ViewController.GeneralStoreTab, "DiscountValue").Text);
                    // The total is the items' sum less 5%, rounded to cents. Items summing to 100,
                    // for example, show "Total: $95".
                    Assert.Equal(string.Format("Total: ${0}", Math.Round(sum * 0.95, 2)), Get<Label>(ViewController.GeneralStoreTab, "TotalValue").Text);
                }
                finally
                {
                    // The real order list is restored even on failure, so other tests are not
                    // affected by the discount.
                    StoreModuleController.OrderList = saved;
                }
            });
        }

        [Fact]
        public void Order_SendsTheItemsAsAWaitedOrder_AndEmptiesTheStore()
        {
            f.Ui(() =>
            {
                AddSignal(0, 0, false);
                AddProposal(0);
                Button order = Get<Button>(ViewController.StoreForm, "btnOrder");
                // Order is enabled only while the store holds items.
                Assert.True(order.Enabled);

                int id = CreateOrder();

                List<aOrderFactory> orders;
                f.Manager.GetFinanceInfo(out orders);
                aOrderFactory sent = orders.Single(o => o.ID == id);
                Assert.Equal(StatusType.Waited, sent.OrderStatus);
                // Three items: the two added above plus the signal item that CreateOrder adds.
                Assert.Equal(3, sent.Items.Count);
                Assert.Empty(ViewController.StoreForm.TabControl.getOrderItems());
                Assert.False(order.Enabled);
                Assert.Equal("Waited", OrderRow(id).Cells["OrdersTable_Status"].Value);
            });
        }

        [Fact]
        public void Checkout_PurchaseShowsTheSumInTheCurrency_PaySendsTheDescription_OrderStaysUnpaid()
        {
            f.Ui(() =>
            {
                int id = CreateOrder();
                SelectOrder(id);
                double sum = StoreModuleController.GetSelectedOrder().Sum;
                try
                {
                    // The Modal calls are nested. The outer one waits for CheckoutForm, which
                    // Purchase opens, and the inner one runs inside it, waiting for PurchaseForm,
                    // which Select opens.
                    f.Modal(() => Click(Get<Button>(ViewController.OrdersForm, "btnPurchase")), ViewController.CheckoutForm, () =>
                    {
                        ViewController.CheckoutForm.TabControl.SelectPage(ViewController.CheckoutTab_UAH_Page);
                        Get<ListBox>(ViewController.CheckoutTab_UAH, "PaymentSystemList").SelectedItem = "PrivatBank_Terminal";
                        f.Modal(() => Click(Get<Button>(ViewController.CheckoutTab_UAH, "btnSelect")), ViewController.PurchaseForm, () =>
                        {
                            // The dollar sum is converted at USDUAH and shown with two decimals. A
                            // sum of 10 at a rate of 27, for example, reads "270.00 UAH".
                            Assert.Equal(string.Format("{0:0.00} UAH", sum * PaymentController.USDUAH), Get<Label>(ViewController.PurchaseForm, "SumValue").Text);
                            Assert.Equal("PrivatBank_Terminal", Get<Label>(ViewController.PurchaseForm, "MethodValue").Text);
                            Get<TextBox>(ViewController.PurchaseForm, "DescriptionValue").Text = "receipt 42";
                            Click(Get<Button>(ViewController.PurchaseForm, "btnPay"));
                        });
                    });
                }
                finally
                {
                    ViewController.OrdersForm.Hide();
                }

                List<aOrderFactory> orders;
                f.Manager.GetFinanceInfo(out orders);
                aOrderFactory paid = orders.Single(o => o.ID == id);
                // The description sent with Pay combines the payment method, the converted amount
                // and the text the user entered.
                Assert.Equal(string.Format("PrivatBank_Terminal: {0:0.00} UAH; receipt 42", sum * PaymentController.USDUAH), paid.PaymentMethod.Description);
                // Paying from the client leaves the order Waited; here only the server's MarkPaid
                // turns it into Paid.
                Assert.Equal(StatusType.Waited, paid.OrderStatus);
                Assert.Equal("Waited", OrderRow(id).Cells["OrdersTable_Status"].Value);
            });
        }

        [Fact]
        public void PaidOrder_ShowsPaid()
        {
            f.Ui(() =>
            {
                int id = CreateOrder();
                Assert.Equal(dmError.NoError, f.Server.MarkPaid(id));

                // UpdateData reloads the orders, so the grid shows the status the server now
                // holds.
                ViewController.OrdersForm.UpdateData();

                Assert.Equal("Paid", OrderRow(id).Cells["OrdersTable_Status"].Value);
            });
        }

        [Fact]
        public void SignedOut_TheFinancesAndCheckoutItemsAreDisabled()
        {
            f.Ui(() =>
            {
                Assert.True(ViewController.FinancesMenuItem.Enabled);
                // While signed in at the start of this test, Finances is enabled and Checkouts is
                // not.
                Assert.False(ViewController.CheckoutsMenuItem.Enabled);

                // Disconnecting disables both items. Signing in again enables both and leaves the
                // manager connected for the tests that follow.
                f.Manager.Disconnect();
                Assert.False(ViewController.FinancesMenuItem.Enabled);
                Assert.False(ViewController.CheckoutsMenuItem.Enabled);

                f.SignIn();
                Assert.True(ViewController.FinancesMenuItem.Enabled);
                Assert.True(ViewController.CheckoutsMenuItem.Enabled);
            });
        }
    }
}
