/*
 * Shows a read-only grid of the distinct finance instruments returned by the subscription object,
 * with their short name, lot size and market type. The table is filled once, when the form is
 * constructed. Closing the form only hides it, so the same instance can be shown again through
 * OnVisibleChange. Hover effects and theme colours are handed to shared controllers.
 */
using System;
using System.Windows.Forms;
using renritia;
using renritia.Components.Trade;
using renritia.Controllers;
using renritia.Interfaces;

namespace renritia.Modules.ChartModule.ViewModel.Addons
{
    public partial class frmSpecifications : Form, IdmControl
    {
        public frmSpecifications()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because FillTable writes into the grid's
            // columns.
            init();
        }
        void init()
        {
            FillTable();
        }
        public void OnVisibleChange()
        {
            Visible = !Visible;
        }
        private void FillTable()
        {
            try
            {
                // With user-added rows disabled, the grid has no placeholder row, so countnum
                // always matches the index of the row just appended.
                int countnum = 0;
                foreach (FinanceInstrument instr in renritia.Controllers.DataController.SubscriptionObject.getDistinctFI())
                {
                    SpecificationTable.Rows.Add();
                    SpecificationTable.Rows[countnum].Cells[0].Value = instr.ShortName;
                    SpecificationTable.Rows[countnum].Cells[1].Value = instr.Lot;
                    SpecificationTable.Rows[countnum].Cells[2].Value = instr.MarketType.ToString();
                    countnum++;
                }
            }
            catch (Exception e)
            {
                // A failure stops filling part-way, and rows already added stay in the grid.
                dmGlobalEventController.NotifyBugs(e);
            }
        }
        private void frmSpecifications_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling keeps the form from being disposed.
            e.Cancel = true;
            this.Hide();
        }
        private void SpecificationTable_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ComputerGraphicsController.SomeTable_CellMouseLeave(sender,e,renritia.Modules.ChartModule.Controllers.ViewController.Theme);
        }

        private void SpecificationTable_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
             ComputerGraphicsController.SomeTable_CellMouseMove(sender,e,renritia.Modules.ChartModule.Controllers.ViewController.Theme);
        }

        public void applyTheme(renritia.VisualStyles.Themes.aWindowTheme inTheme)
        {
            try
            {
                
                // Only the selection background follows the theme.
                SpecificationTable.DefaultCellStyle.SelectionBackColor = inTheme.CheckedColor;
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
        }

    }
}
