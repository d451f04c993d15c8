using System;
using System.Collections.Generic;
using System.Windows.Forms;
using renritia.Controllers;
using renritia.Interfaces;
using renritia.Modules.ChartModule.Controllers;
using renritia.Modules.ChartModule.Model.Events;
using renritia.Modules.ChartModule.Model.Report;

namespace renritia.Modules.ChartModule.ViewModel.Reports
{
    /// <summary>
    /// The transactions report: a paged table of the report rows, with save, export to Excel,
    /// print and print preview handed to the listeners of its events.
    /// </summary>
    public partial class frmGeneralReport : Form, IdmControl
    {
        #region Events

        public event ReportSavingEventHandler ReportSavingEvent;
        public event EventHandler ReportExportingToExcelEvent;
        public event ReportPrintingEventHandler ReportPrintingEvent;
        public event ReportPrintingEventHandler ReportPrintPreviewingEvent;
        #endregion

        #region Public Methods

        public frmGeneralReport()
        {
            InitializeComponent();
            this.Text = mResources.Strings.frmReportName;
            applyTheme(ViewController.Theme);
        }

        public void FillReportTable(List<ReportItem> inReportItems)
        {
            ReportTable.BindRetriever(new ListPageRetriever<ReportItem>(inReportItems), RowsPerPage);
        }
        #endregion

        #region Private Methods

        private const int RowsPerPage = 100;

        /// <summary>
        /// Raises a report event; an error of the listener (no printer, no viewer) is reported.
        /// </summary>
        private void NotifyReport(ReportPrintingEventHandler inHandler, string inPath)
        {
            try
            {
                if (inHandler != null)
                {
                    inHandler(this, new mReportSavingEventArgs { Path = inPath });
                }
            }
            catch (Exception E)
            {
                dmGlobalEventController.NotifyBugs(E);
            }
        }
        #endregion

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK && ReportSavingEvent != null)
            {
                NotifyReport((s, args) => ReportSavingEvent(s, args), saveFileDialog.FileName);
            }
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            try
            {
                if (ReportExportingToExcelEvent != null)
                {
                    ReportExportingToExcelEvent(this, EventArgs.Empty);
                }
            }
            catch (Exception E)
            {
                dmGlobalEventController.NotifyBugs(E);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // An empty path saves the report under a generated name in the reports folder.
            NotifyReport(ReportPrintingEvent, string.Empty);
        }

        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            NotifyReport(ReportPrintPreviewingEvent, string.Empty);
        }

        private void frmGeneralReport_FormClosing(object sender, FormClosingEventArgs e)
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

        private void ReportTable_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            ViewController.SomeTable_CellMouseMove(sender, e);
        }

        private void ReportTable_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ViewController.SomeTable_CellMouseLeave(sender, e);
        }

        #region IdmControl Members

        public void applyTheme(VisualStyles.Themes.aWindowTheme inTheme)
        {
            try
            {
                ReportTable.DefaultCellStyle.SelectionBackColor = inTheme.CheckedColor;
            }
            catch (Exception E)
            {
                dmGlobalEventController.NotifyBugs(E);
            }
        }

        #endregion
    }
}
