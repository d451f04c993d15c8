/*
 * Collects order items in a dmStoreTabControl and turns them into one order. OnOrder takes the
 * items from the tab control, takes the sum from StoreModuleController, sets USD, raises
 * OrderAddingEvent and clears the tabs. The Order button starts disabled and then follows the
 * has-items flag of ViewController.OrderItemsCountChangedEvent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using renritia.Components;
using renritia.Components.Controls.Store;
using renritia.Components.Order;
using renritia.Utilities;
using renritia.Modules.StoreModule.Controllers;
using renritia.Modules.StoreModule.Model.Utilities;

namespace renritia.Modules.StoreModule.ViewModel.Store
{
    /// <summary>
    /// The store: its tabs gather the order items, and Order sends them as one order (in USD, with
    /// the current discount) and empties the tabs. Order is enabled while there are items.
    /// </summary>
    public class frmStore : Form
    {
        #region Events
        public event OrderAddingEventHandler OrderAddingEvent;
        #endregion

        #region Controls
        private dmStoreTabControl mTabControl;
        private Button btnOrder;
        #endregion

        #region Constructors
        public frmStore()
        {
            InitializeComponent();

            // btnOrder stays disabled until this event reports that the order has items.
            ViewController.OrderItemsCountChangedEvent += new OrderItemsCountChangedEventHandler(ViewController_OrderItemsCountChangedEvent);
        }
        #endregion

        #region Public
        public dmStoreTabControl TabControl
        {
            get { return mTabControl; }
        }
        #endregion

        #region Event Handlers
        private void ViewController_OrderItemsCountChangedEvent(mOrderItemsCountChangedEventArgs args)
        {
            btnOrder.Enabled = args.OrderHasItems;
        }

        private void OnOrder()
        {
            dmOrder l_Order = new dmOrder();
            l_Order.Items.AddRange(TabControl.getOrderItems());
            // The items and the sum are taken before ClearItems runs at the end.
            l_Order.Sum = StoreModuleController.GetCurrentOrderSum();
            l_Order.Currency = Currency.USD;

            if (OrderAddingEvent != null)
            {
                mCreateOrderEventArgs args = new mCreateOrderEventArgs();
                args.Order = l_Order;
                OrderAddingEvent(this, args);
            }

            // The tabs are cleared whether or not anyone handled OrderAddingEvent.
            TabControl.ClearItems();
        }
        #endregion

        #region Layout
        private void InitializeComponent()
        {
            mTabControl = new dmStoreTabControl();
            mTabControl.Dock = DockStyle.Fill;

            btnOrder = new Button();
            btnOrder.Name = "btnOrder";
            btnOrder.Text = ViewController.GetResourceString("StoreForm_OrderButton");
            btnOrder.AutoSize = true;
            btnOrder.Enabled = false;
            btnOrder.Click += delegate { OnOrder(); };

            FlowLayoutPanel l_Buttons = new FlowLayoutPanel();
            l_Buttons.Dock = DockStyle.Bottom;
            l_Buttons.AutoSize = true;
            l_Buttons.FlowDirection = FlowDirection.RightToLeft;
            l_Buttons.Controls.Add(btnOrder);

            Text = ViewController.GetResourceString("StoresMenuItemText");
            ClientSize = new Size(720, 480);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            Controls.Add(mTabControl);
            Controls.Add(l_Buttons);
        }
        #endregion
    }
}
