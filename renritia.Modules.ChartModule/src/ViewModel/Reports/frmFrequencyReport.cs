/*
 * Shows per-period trading statistics for one strategy number over a date range and lets the user
 * ask for a new report. A caller first passes in strategies, dates and base statistics through
 * ImplProperties. Update then raises mGotFrequencyReportParralelEvent with the picker, combo and
 * statistics values. Results come back through FillTableSafe, which may be called from any thread
 * and fills the grid on the UI thread. Closing a non-modal form only hides it, and hiding clears
 * the rows, so one instance can be reused.
 */
using System.Windows.Forms;
using renritia.Interfaces;
using renritia.Components;
using System.Collections.Generic;
using renritia.Components.Trade;
using System;
using renritia.Controllers;
using renritia.Modules.ChartModule.Controllers;
using renritia.Modules.ChartModule.Model.Events;

namespace renritia.Modules.ChartModule.ViewModel.Reports
{
    public partial class frmFrequencyReport : Form, IdmControl
    {
        #region Properties

        public DateTime ReportStartDate
        {
            get
            {
                return fromValue.Value;
            }
            set
            {
                fromValue.Value = value;
            }
        }
        
        public DateTime ReportFinishDate
        {
            get
            {
                return tillValue.Value;
            }
            set
            {
                tillValue.Value = value;
            }
        }

        public Statistics ReportStatistics { get; set; }
        
        public StatisticsFrequency ReportFrequency
        {
            get
            {
                // With no frequency items the report falls back to weekly rather than casting an
                // index from an empty list.
                if (frequencyValue.Items.Count == 0)
                    return StatisticsFrequency.Weekly;

                // The cast maps list position to the enum's underlying value, so the frequency
                // items must stay in the same order as StatisticsFrequency; the constructor
                // selects index 0, the enum's zero value.
                return (StatisticsFrequency)frequencyValue.SelectedIndex;
            }
        }

        public int ReportExpertNumber
        {
            get
            {
                // Needs a selected item that parses as an integer; FillExpertValues selects the
                // first strategy number whenever the list is non-empty.
                return Convert.ToInt32(expertValue.SelectedItem.ToString());
            }
        }
        #endregion

        #region Events
        
        /// <summary>
        /// Raised only by NotifyGotFrequencyParallelReport, when the Update button is clicked.
        /// </summary>
        public event mGotFrequencyReportEventHandler mGotFrequencyReportParralelEvent;
        #endregion

        #region Public Methodos
        
        public frmFrequencyReport()
        {
            InitializeComponent();
            // The theme is applied after InitializeComponent because applyTheme writes to
            // StatisticsTable's cell style.
            applyTheme(ViewController.Theme);

            frequencyValue .SelectedIndex = 0;
        }

        /// <summary>
        /// Method called for properties to be implemented
        /// </summary>
        /// <param name="inStrategyList"></param>
        /// <param name="inStartDate"></param>
        /// <param name="inFinishDate"></param>
        /// <param name="inStatistics"></param>
        public void ImplProperties(List<Strategy> inStrategyList, DateTime inStartDate, DateTime inFinishDate,Statistics inStatistics)
        {
            // The experts are filled first so that UpdateControls, run last, sees the new list
            // when it enables or disables Update.
            FillExpertValues(inStrategyList);
            
            // A date earlier than the pickers' MinDate makes the DateTimePicker setter throw.
            ReportStartDate = inStartDate;
            ReportFinishDate = inFinishDate;
            ReportStatistics = inStatistics;
            
            UpdateControls();
        }

        private void FillExpertValues(List<Strategy> inStrategyList)
        {
            expertValue.Items.Clear();
            foreach (Strategy str in inStrategyList)
            {
                expertValue.Items.Add(str.Number);
            }

            if (expertValue.Items.Count != 0)
            {
                expertValue.SelectedIndex = 0;
            }

        }

        private void UpdateControls()
        {
            // The short-circuit keeps SelectedItem from being read when the list is empty and
            // there is no selection.
            Boolean childVisible = expertValue.Items.Count > 0 && expertValue.SelectedItem.ToString().Length > 0;
            btnUpdate.Enabled = childVisible;
        }

        /// <summary>
        /// Thread-safe call of FillTable()
        /// </summary>
        /// <param name="inStatisticsList"></param>
        public void FillTableSafe(List<Statistics> inStatisticsList)
        {
            try
            {
                // Invoke runs FillTable on the UI thread and waits for it to finish; errors on
                // either path go to NotifyBugs and are not rethrown.
                if (this.InvokeRequired)
                {
                    FillTableDelegate D = new FillTableDelegate(FillTable);
                    this.Invoke(D, new object[] { inStatisticsList });
                }
                else
                {
                    FillTable(inStatisticsList);
                }
            }
            catch (Exception E)
            {
                dmGlobalEventController.NotifyBugs(E);
            }
        }

        /// <summary>
        /// Method to safely fill the table that contains the statistics
        /// </summary>
        /// <param name="inStatisticsList"></param>
        private void FillTable(List<Statistics> inStatisticsList)
        {
            // A null or empty list leaves the previous rows and dates untouched.
            if (inStatisticsList == null || inStatisticsList.Count == 0)
                return;
            try
            {
                StatisticsTable.Rows.Clear(); //Clear its contents to avoid messing up

                int i = 0;
                foreach (Statistics st in inStatisticsList)
                {
                    // User-added rows are disabled, so there is no placeholder new row and row i
                    // is always the row just added.
                    StatisticsTable.Rows.Add();
                    StatisticsTable.Rows[i].Cells[0].Value = string.Format("{0} - {1}",st.StartPeriod.Date.ToShortDateString(), st.EndPeriod.Date.ToShortDateString());
                    // The expert number is the current combo selection, not a value from st, so
                    // every row shows the same number.
                    StatisticsTable.Rows[i].Cells[1].Value = ReportExpertNumber;
                    // The cells follow the column order set in InitializeComponent, and values are
                    // rounded to two places, e.g. 1234.5678 becomes 1234.57.
                    StatisticsTable.Rows[i].Cells[2].Value = Math.Round(st.Depo,2);
                    StatisticsTable.Rows[i].Cells[3].Value = Math.Round(st.MaxDrawDown,2);
                    StatisticsTable.Rows[i].Cells[4].Value = st.CueCount;
                    StatisticsTable.Rows[i].Cells[5].Value = Math.Round(st.TotalBrokerage,2);
                    StatisticsTable.Rows[i].Cells[6].Value = Math.Round(st.TradeVolume,2);
                    StatisticsTable.Rows[i].Cells[7].Value = Math.Round(st.MarketVolume,2);
                    i += 1;
                }

                // The pickers are widened to the first row's start and the last row's end, which
                // takes the list to be in time order; three weekly rows span from the first week's
                // start to the third week's end.
                ReportStartDate = inStatisticsList[0].StartPeriod;
                ReportFinishDate = inStatisticsList[inStatisticsList.Count - 1].EndPeriod;
            }
            catch (Exception E)
            {
                dmGlobalEventController.NotifyBugs(E);
            }
        }
        #endregion

        #region Private Methods
        
        private void NotifyGotFrequencyParallelReport()
        {
            // With no subscribers nothing happens and no arguments are built.
            if (mGotFrequencyReportParralelEvent != null)
            {
                mGotFrequencyReportEventArgs args = new mGotFrequencyReportEventArgs();
                args.StartDate = ReportStartDate;
                args.FinishDate = ReportFinishDate;
                args.Frequency = ReportFrequency;
                args.Statistics = ReportStatistics;
                // The expert number is read here, which needs a selection; Update is enabled only
                // when UpdateControls finds one.
                args.Strategy = ReportExpertNumber;

                mGotFrequencyReportParralelEvent(this, args);
            }
        }

        /// <summary>
        /// What happens on visible change
        /// </summary>
        private void OnVisibleChanged()
        {
            if (!this.Visible)
            {
                // Only the rows are cleared; the dates and selections stay, so a reopened form
                // shows an empty table until FillTableSafe runs again.
                StatisticsTable.Rows.Clear();
            }

        }
        #endregion

        private void frmFrequencyReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing only hides the form, so the same instance can be filled again. A modal
            // close hides it too, and under Mono only a close that goes ahead ends the dialog
            // and enables the main window again.
            if (!Modal)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            NotifyGotFrequencyParallelReport();
        }

        private void frmFrequencyReport_VisibleChanged(object sender, EventArgs e)
        {
            OnVisibleChanged();
        }

        private void StatisticsTable_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Hover styling is handed to the shared controller with the current theme, as with
            // CellMouseMove below.
            ComputerGraphicsController.SomeTable_CellMouseLeave(sender, e, ViewController.Theme);
        }

        private void StatisticsTable_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            ComputerGraphicsController.SomeTable_CellMouseMove(sender, e, ViewController.Theme);
        }

        #region IdmControl Members
        
        public void applyTheme(VisualStyles.Themes.aWindowTheme inTheme)
        {
            try
            {
                // Only the selection background follows the theme; a failure is reported rather
                // than stopping the caller.
                StatisticsTable.DefaultCellStyle.SelectionBackColor = inTheme.CheckedColor;
            }
            catch (Exception E)
            {
                dmGlobalEventController.NotifyBugs(E);
            }
        }

        #endregion
    }
}
