/*
 * Shows the user's orders in an upper grid and the selected order's items in a lower one, and
 * talks to the outside only through events. UpdateData raises GetFinanceInfoEvent, a selection
 * raises GetOrderDetailsEvent, and the buttons raise AddOrderEvent, PurchaseOrderEvent and, after
 * a Yes, CancelOrderEvent. The grids are filled by whoever calls GotFinanceInfo and
 * GotOrderDetails. Each row's Tag holds its order ID, and SelectedOrderID and the reselection both
 * depend on it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using renritia.Components.Order;
using renritia.Utilities;
using renritia.Modules.StoreModule.Controllers;

namespace renritia.Modules.StoreModule.ViewModel.Store
{
    /// <summary>
    /// The user's orders (finances). The list is asked for each time the window is shown and after
    /// an order is added or paid; selecting an order shows its items.
    /// </summary>
    public class frmOrders : Form
    {
        #region Events
        public event EventHandler GetFinanceInfoEvent;
        public event OrderEventHandler GetOrderDetailsEvent;
        public event EventHandler AddOrderEvent;
        public event OrderEventHandler CancelOrderEvent;
        public event EventHandler PurchaseOrderEvent;
        #endregion

        #region Controls
        private DataGridView OrdersTable;
        private DataGridView OrderItemsTable;
        private Button btnAdd;
        private Button btnCancel;
        private Button btnPurchase;
        #endregion

        #region Constructors
        public frmOrders()
        {
            InitializeComponent();

            // UpdateData runs on these events whether the form is shown or hidden.
            ViewController.OrderAddedEvent += new OrderAddedEventHandler(UpdateData);
            ViewController.OrderPaidEvent += new OrderAddedEventHandler(UpdateData);
        }
        #endregion

        #region Public
        /// <summary>
        /// ID of the order selected in the list, -1 when none is.
        /// </summary>
        public int SelectedOrderID
        {
            get
            {
                // A row gets its ID only after it is added, so a row still being added reads as none.
                if (OrdersTable.SelectedRows.Count > 0 && OrdersTable.SelectedRows[0].Tag is int l_ID)
                    return l_ID;
                return -1;
            }
        }

        public void UpdateData()
        {
            if (GetFinanceInfoEvent != null)
                GetFinanceInfoEvent(this, EventArgs.Empty);
        }

        /// <summary>
        /// Fills the list; the order selected before stays selected when it is still there.
        /// </summary>
        public void GotFinanceInfo(List<aOrderFactory> inOrderList)
        {
            // The ID is read before Rows.Clear, which drops the selection.
            int l_SelectedID = SelectedOrderID;
            OrdersTable.Rows.Clear();
            foreach (aOrderFactory l_Order in inOrderList)
            {
                // The values follow the column order set in InitializeComponent: name with ID,
                // date in the culture's short "g" format, status icon, status text, sum rounded to
                // two places, and currency.
                int l_Row = OrdersTable.Rows.Add(string.Format("{0} #{1}", ViewController.GetResourceString("OrderName"), l_Order.ID),
                    l_Order.AddDate.ToString("g"), ViewController.getLocalizableStatusImage(l_Order.OrderStatus),
                    ViewController.getLocalizableStatus(l_Order.OrderStatus), Math.Round(l_Order.Sum, 2).ToString(), l_Order.Currency.ToString());
                OrdersTable.Rows[l_Row].Tag = l_Order.ID;
            }
            // The selection is rebuilt by ID. If order 42 was selected and is still in the new
            // list, its row is selected again. If it is gone, nothing stays selected and
            // SelectedOrderID reads -1.
            OrdersTable.ClearSelection();
            foreach (DataGridViewRow l_Row in OrdersTable.Rows)
                if ((int)l_Row.Tag == l_SelectedID)
                    l_Row.Selected = true;
            // This call comes last, so the buttons and the items grid match the final selection.
            OnSelectionChanged();
        }

        public void GotOrderDetails(aOrderFactory inOrder)
        {
            OrderItemsTable.Rows.Clear();
            foreach (aOrderItemFactory l_Item in inOrder.Items)
                OrderItemsTable.Rows.Add(l_Item.Description, string.Format("${0}", Math.Round(l_Item.Sum, 2)));
        }
        #endregion

        #region Event Handlers
        private void OnSelectionChanged()
        {
            // Old items are cleared at once, and new ones arrive only through GotOrderDetails.
            OrderItemsTable.Rows.Clear();
            // Cancel and Purchase act on the selected order, so both are enabled only while one is
            // selected.
            btnCancel.Enabled = btnPurchase.Enabled = SelectedOrderID != -1;
            if (SelectedOrderID != -1 && GetOrderDetailsEvent != null)
            {
                mOrderEventArgs args = new mOrderEventArgs();
                args.OrderID = SelectedOrderID;
                GetOrderDetailsEvent(this, args);
            }
        }

        private void OnCancelOrder()
        {
            // The user is asked first; only a Yes cancels the order.
            if (SelectedOrderID == -1 || MessageBox.Show(this, ViewController.GetResourceString("OrderForm_CencelQuestion"), Text,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            if (CancelOrderEvent != null)
            {
                mOrderEventArgs args = new mOrderEventArgs();
                args.OrderID = SelectedOrderID;
                CancelOrderEvent(this, args);
            }
        }

        /// <summary>
        /// The delegate is read when the button is clicked, so handlers added after construction
        /// are called too.
        /// </summary>
        private void OnEvent(EventHandler inEvent)
        {
            if (inEvent != null)
                inEvent(this, EventArgs.Empty);
        }
        #endregion

        #region Layout
        /// <summary>
        /// With MultiSelect off, SelectedRows[0] is the only selected row. Without a theme, the
        /// selection keeps the grid's default back colour but still uses black text.
        /// </summary>
        private static DataGridView NewTable(string inName)
        {
            DataGridView l_Table = new DataGridView();
            l_Table.Name = inName;
            l_Table.AllowUserToAddRows = false;
            l_Table.AllowUserToDeleteRows = false;
            l_Table.AllowUserToResizeRows = false;
            l_Table.ReadOnly = true;
            l_Table.MultiSelect = false;
            l_Table.RowHeadersVisible = false;
            l_Table.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            l_Table.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            l_Table.BackgroundColor = Color.White;
            l_Table.Dock = DockStyle.Fill;
            if (ViewController.Theme != null)
                l_Table.DefaultCellStyle.SelectionBackColor = ViewController.Theme.CheckedColor;
            l_Table.DefaultCellStyle.SelectionForeColor = Color.Black;
            return l_Table;
        }

        private Button NewButton(string inTextKey, EventHandler inClick)
        {
            Button l_Button = new Button();
            l_Button.Text = ViewController.GetResourceString(inTextKey);
            l_Button.AutoSize = true;
            l_Button.Click += inClick;
            return l_Button;
        }

        /// <summary>
        /// The buttons run left to right as Add, Purchase, Cancel, and the last two stay disabled
        /// until a row is selected. The status image column has a fixed width of 24 and no header,
        /// and the other columns share the rest.
        /// </summary>
        private void InitializeComponent()
        {
            OrdersTable = NewTable("OrdersTable");
            OrdersTable.Columns.Add("OrdersTable_Name", ViewController.GetResourceString("OrderName"));
            OrdersTable.Columns.Add("OrdersTable_Date", ViewController.GetResourceString("OrdersForm_Date"));
            DataGridViewImageColumn l_StatusImage = new DataGridViewImageColumn();
            l_StatusImage.Name = "OrdersTable_StatusImage";
            l_StatusImage.HeaderText = string.Empty;
            l_StatusImage.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            l_StatusImage.Width = 24;
            OrdersTable.Columns.Add(l_StatusImage);
            OrdersTable.Columns.Add("OrdersTable_Status", ViewController.GetResourceString("OrdersForm_Status"));
            OrdersTable.Columns.Add("OrdersTable_Sum", ViewController.GetResourceString("OrdersForm_Sum"));
            OrdersTable.Columns.Add("OrdersTable_Currency", ViewController.GetResourceString("OrdersForm_Currency"));
            OrdersTable.SelectionChanged += delegate { OnSelectionChanged(); };

            OrderItemsTable = NewTable("OrderItemsTable");
            OrderItemsTable.Columns.Add("OrderItemsTable_Description", ViewController.GetResourceString("OrdersForm_Description"));
            OrderItemsTable.Columns.Add("OrderItemsTable_Sum", ViewController.GetResourceString("OrdersForm_Sum"));
            OrderItemsTable.Columns[0].FillWeight = 400;

            btnAdd = NewButton("OrdersForm_AddButton", delegate { OnEvent(AddOrderEvent); });
            btnCancel = NewButton("OrdersForm_CancelButton", delegate { OnCancelOrder(); });
            btnPurchase = NewButton("OrdersForm_PurchaseButton", delegate { OnEvent(PurchaseOrderEvent); });
            btnCancel.Enabled = btnPurchase.Enabled = false;

            FlowLayoutPanel l_Buttons = new FlowLayoutPanel();
            l_Buttons.Dock = DockStyle.Bottom;
            l_Buttons.AutoSize = true;
            l_Buttons.Controls.AddRange(new Control[] { btnAdd, btnPurchase, btnCancel });

            SplitContainer l_Split = new SplitContainer();
            l_Split.Dock = DockStyle.Fill;
            l_Split.Orientation = Orientation.Horizontal;
            l_Split.Panel1.Controls.Add(OrdersTable);
            l_Split.Panel2.Controls.Add(OrderItemsTable);

            Text = ViewController.GetResourceString("FinancesMenuItemText");
            ClientSize = new Size(640, 440);
            l_Split.SplitterDistance = 260;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            Controls.Add(l_Split);
            Controls.Add(l_Buttons);

            // The list is asked for again each time the window is shown.
            VisibleChanged += delegate { if (Visible) UpdateData(); };
        }
        #endregion
    }
}
