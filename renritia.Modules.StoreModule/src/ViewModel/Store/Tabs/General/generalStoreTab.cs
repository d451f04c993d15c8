/*
 * Shows the whole order as one summary. UpdateTable reads the signal and proposal tabs' items
 * through ViewController, lists them with their sums, shows the discount and total from
 * StoreModuleController, and reports whether any items exist. ClearItems empties the other two
 * tabs before it refreshes this summary, and the tab keeps no state beyond its three controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using renritia.Components.Controls.Store;
using renritia.Components.Order;
using renritia.Modules.StoreModule.Controllers;

namespace renritia.Modules.StoreModule.ViewModel.Store.Tabs.General
{
    /// <summary>
    /// Summary of the order: the items of the signal and proposal tabs, the discount and the total.
    /// </summary>
    public class generalStoreTab : UserControl, IStoreTabManager
    {
        #region Controls
        private DataGridView OrderItemsTable;
        private Label DiscountValue;
        private Label TotalValue;
        #endregion

        #region Constructors
        public generalStoreTab()
        {
            InitializeComponent();

            // The discount follows the orders list, so the summary is recomputed whenever it is shown.
            VisibleChanged += delegate { if (Visible) UpdateTable(); };
        }
        #endregion

        #region IStoreTabManager
        /// <summary>
        /// The tab holds no items of its own; the store's items are those of the other tabs, so
        /// they are not counted twice.
        /// </summary>
        public List<aOrderItemFactory> getOrderItems()
        {
            return new List<aOrderItemFactory>();
        }

        /// <summary>
        /// Empties the whole order: the signal and proposal tabs' lists and tables, then this
        /// summary.
        /// </summary>
        public void ClearItems()
        {
            // Both lists are emptied before any table is refreshed, and this summary is refreshed
            // last, so it reads two empty lists and reports no items.
            ViewController.SignalStoreTab.OrderItems.Clear();
            ViewController.ProposalStoreTab.OrderItems.Clear();
            ViewController.SignalStoreTab.UpdateTable();
            ViewController.ProposalStoreTab.UpdateTable();
            UpdateTable();
        }
        #endregion

        #region Public
        public void UpdateTable()
        {
            // Signal items come first and proposal items follow, which sets the row order;
            // AddRange works on this copy, not on the signal tab's list.
            List<aOrderItemFactory> l_Items = new List<aOrderItemFactory>(ViewController.SignalStoreTab.getOrderItems());
            l_Items.AddRange(ViewController.ProposalStoreTab.getOrderItems());

            OrderItemsTable.Rows.Clear();
            foreach (aOrderItemFactory l_Item in l_Items)
            {
                // Proposal items take their text from ViewController.GetProposalDescription, and
                // any other item shows its own Description.
                proposalOrderItem l_Proposal = l_Item as proposalOrderItem;
                // Sums are rounded to two places by Math.Round's default to-even rule, so 0.125
                // shows as $0.12.
                OrderItemsTable.Rows.Add(l_Proposal != null ? ViewController.GetProposalDescription(l_Proposal) : l_Item.Description,
                    string.Format("${0}", Math.Round(l_Item.Sum, 2)));
            }

            // The discount is a fraction scaled to a percent, so 0.15 shows as 15%.
            DiscountValue.Text = string.Format("{0}: {1}%", ViewController.GetResourceString("StoreTabControlTab_General_Discont"),
                Math.Round(StoreModuleController.GetDiscount() * 100, 2));
            TotalValue.Text = string.Format("{0}: ${1}", ViewController.GetResourceString("StoreTabControlTab_General_Total"),
                Math.Round(StoreModuleController.GetCurrentOrderSum(), 2));

            // An empty order passes false and a non-empty one passes true.
            ViewController.NotifyOrderItemsCountChanged(l_Items.Count > 0);
        }
        #endregion

        #region Layout
        /// <summary>
        /// Docked controls are laid out from the last one added: TotalValue takes the bottom edge,
        /// DiscountValue sits above it, and the table fills the rest. A FillWeight of 400 against
        /// the default 100 gives the description column four fifths of the width.
        /// </summary>
        private void InitializeComponent()
        {
            OrderItemsTable = new DataGridView();
            OrderItemsTable.Name = "OrderItemsTable";
            OrderItemsTable.AllowUserToAddRows = false;
            OrderItemsTable.AllowUserToDeleteRows = false;
            OrderItemsTable.AllowUserToResizeRows = false;
            OrderItemsTable.ReadOnly = true;
            OrderItemsTable.RowHeadersVisible = false;
            OrderItemsTable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            OrderItemsTable.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            OrderItemsTable.BackgroundColor = Color.White;
            OrderItemsTable.Dock = DockStyle.Fill;
            OrderItemsTable.Columns.Add("OrderItemsTable_Description", ViewController.GetResourceString("OrdersForm_Description"));
            OrderItemsTable.Columns.Add("OrderItemsTable_Sum", ViewController.GetResourceString("OrdersForm_Sum"));
            OrderItemsTable.Columns[0].FillWeight = 400;

            DiscountValue = new Label();
            DiscountValue.Name = "DiscountValue";
            DiscountValue.Dock = DockStyle.Bottom;
            DiscountValue.Height = 22;
            TotalValue = new Label();
            TotalValue.Name = "TotalValue";
            TotalValue.Dock = DockStyle.Bottom;
            TotalValue.Height = 22;
            TotalValue.Font = new Font(Font, FontStyle.Bold);

            Controls.Add(OrderItemsTable);
            Controls.Add(DiscountValue);
            Controls.Add(TotalValue);
        }
        #endregion
    }
}
