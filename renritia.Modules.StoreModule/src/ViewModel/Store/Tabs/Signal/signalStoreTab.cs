/*
 * A WinForms tab that lists signal order items in a read-only grid and lets the user add or delete
 * them. OrderItems holds the list, and UpdateTable rebuilds every grid row from it, looking up
 * each strategy's short name, time frame and cost through DataController.SubscriptionObject.
 * Setting OrderItems does not redraw the grid, so UpdateTable must be called after the list
 * changes. Deleting never edits the list here: it raises mSignalOrderDeleteEvent with the strategy
 * and duration read from the selected row, and the subscriber does the removal. Adding only opens
 * a shared dialog, and cell hover effects are passed to ComputerGraphicsController.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using renritia.Modules.StoreModule.Model.Utilities;
using renritia.Components.Order;
using renritia.Components;
using renritia.Modules.StoreModule.Controllers;
using renritia.Controllers;

namespace renritia.Modules.StoreModule.ViewModel.Store.Tabs.Signal
{
    public partial class signalStoreTab : UserControl, renritia.Components.Controls.Store.IStoreTabManager
    {
        public signalStoreTab()
        {
            InitializeComponent();
            // init must run after InitializeComponent, because it styles the grid that
            // InitializeComponent creates.
            init();
        }
        private void init()
        {
            this.signalOrderItemTable.DefaultCellStyle.SelectionBackColor = ViewController.Theme.CheckedColor;       
        }

        public List<aOrderItemFactory> getOrderItems()
        {
            return this.OrderItems;
        }

        public void ClearItems()
        {
            // Each pass raises the delete event for the selected row. The loop ends when no row
            // is selected, no handler is attached or the duration is unrecognised, so the handler
            // must remove that row from the table.
            while (this.SelectedStrategy != -1 && this.mSignalOrderDeleteEvent != null && this.SelectedDuration != new Duration())
                this.OnDelete();
        }

        public List<aOrderItemFactory> OrderItems
        {
            get
            {
                // Lazy creation means the getter never returns null, even after null is assigned
                // through the setter.
                if (mOrderItems == null)
                    mOrderItems = new List<aOrderItemFactory>();
                return mOrderItems;
            }
            set
            {
                mOrderItems = value;
                
            }
        }

        private List<aOrderItemFactory> mOrderItems;
        /// <summary>
        /// Reads column 0 of the selected row, which UpdateTable fills with the strategy number as
        /// text. MultiSelect is off, so at most one row is selected. Returns -1 when there is no
        /// selection.
        /// </summary>
        private int SelectedStrategy
        {
            get
            {
                if (this.signalOrderItemTable.SelectedRows.Count > 0)
                    return Convert.ToInt32(signalOrderItemTable.SelectedRows[0].Cells[0].Value);
                else
                    return -1;
            }
        }
        private Duration SelectedDuration
        {
            get
            {
                // Maps the localized text in column 3 back to a Duration. A default Duration
                // stands for "no selection", and callers treat it that way.
                if (this.signalOrderItemTable.SelectedRows.Count > 0)
                    return ViewController.getDurationByLocalizableString(signalOrderItemTable.SelectedRows[0].Cells[3].Value.ToString());
                else
                    return new Duration();
            }
        }

        #region IPublicControl Members

        public void UpdateTable()
        {
            try
            {
                signalOrderItemTable.Rows.Clear();
                int i = 0;
                // Each element is cast to simpleSignalOrderItem. An item of any other
                // aOrderItemFactory type throws, and the catch below stops the loop with only the
                // earlier rows filled.
                foreach (simpleSignalOrderItem item in this.OrderItems)
                {
                    // The table was just cleared, so the new row's index always equals i.
                    signalOrderItemTable.Rows.Add();
                    signalOrderItemTable.Rows[i].Cells[0].Value = item.Strategy.ToString();
                    signalOrderItemTable.Rows[i].Cells[1].Value = DataController.SubscriptionObject.getStrategy(item.Strategy).fn.ShortName;
                    signalOrderItemTable.Rows[i].Cells[2].Value = DataController.SubscriptionObject.getStrategy(item.Strategy).TF.ToString();
                    signalOrderItemTable.Rows[i].Cells[3].Value = ViewController.getLocalizableDuration(item.Duration);
                    signalOrderItemTable.Rows[i].Cells[4].Value = item.SmsInforming ? ViewController.GetResourceString("sms_PositiveText") : ViewController.GetResourceString("sms_NegativeText");
                    // The cost is rounded to two decimals and given a dollar prefix. For example,
                    // 3.14159 is shown as "$3.14".
                    signalOrderItemTable.Rows[i].Cells[5].Value = string.Format("${0}", (Math.Round(DataController.SubscriptionObject.ComputeCost(item.Strategy,item.Duration,item.SmsInforming),2).ToString()));
                    i = i + 1;
                }

            }
            catch (Exception ex)
            {
                // Errors are reported and not rethrown, so the grid can be left partly filled.
                dmGlobalEventController.NotifyBugs(ex);
            }
        }

        #endregion
        #region EventCodes
        public event mSignalOrderDeleteEventHandler mSignalOrderDeleteEvent;

        private void NotifySignalOrderDeleteEvent()
        {
            if (mSignalOrderDeleteEvent != null)
            {
                // Nothing is raised when no row is selected or the duration text is not
                // recognised. The item sent carries only strategy and duration.
                if (this.SelectedStrategy == -1 || this.SelectedDuration == new Duration())
                    return;
                mSignalOrderEventArgs e = new mSignalOrderEventArgs();
                simpleSignalOrderItem item = new simpleSignalOrderItem();
                item.Strategy = this.SelectedStrategy;
                item.Duration = this.SelectedDuration;
                e.SimpleSignalOrderItem = item;
                mSignalOrderDeleteEvent(this, e);
            }
        }
        #endregion
        #region ControlLogics
        private void OnAdd()
        {
            // The dialog is modal, and this tab does not add anything to OrderItems itself once it
            // closes.
            ViewController.SignalOrderItemForm.ShowDialog();            
            
        }
        private void OnDelete()
        {

            this.NotifySignalOrderDeleteEvent();       
        }
        #endregion
        #region EventCodes

        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.OnAdd();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.OnDelete();
        }


        private void signalOrderItemTable_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
           ComputerGraphicsController.SomeTable_CellMouseMove(sender, e,ViewController.Theme); 
        }

        private void signalOrderItemTable_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
          
            ComputerGraphicsController.SomeTable_CellMouseLeave(sender, e, ViewController.Theme);
        }

        #endregion
    }
}
