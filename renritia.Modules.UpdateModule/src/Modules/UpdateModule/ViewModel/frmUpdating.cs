/*
 * Downloads the files of an update scenario while showing progress. SetScenario stores the
 * scenario and resets the counter, and OnShown starts a background thread that runs each
 * DownloadFile operation and sends progress back through BeginInvoke. SetScenario must be called
 * before the form is shown, because the thread reads mScenario. When the downloads end, the other
 * operations are saved as their own scenario, the form closes, and UpdatesDownloadedEvent carries
 * the full scenario.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using renritia.Modules.UpdateModule.mResources;
using renritia.Modules.UpdateModule.Properties;
using renritia.Updating.Controllers;
using renritia.Updating.Model;
using renritia.Updating.Model.BaseOperations;
using renritia.Updating.Model.Utilities;

namespace renritia.Modules.UpdateModule.ViewModel
{
    /// <summary>
    ///     Окно загрузки обновлений: загружает файлы сценария в папку update и сохраняет сценарий для OutUpdater
    /// </summary>
    public partial class frmUpdating : Form
    {
        /// <summary>
        ///     Порождается, когда обновления загружены
        /// </summary>
        public event EventHandler<mUpdatesAvailableEventArgs> UpdatesDownloadedEvent;

        private Scenario mScenario;

        public frmUpdating()
        {
            InitializeComponent();

            this.Text = Strings.UpdateDialogFormTitle;
            this.lblDownloadUpdate.Text = Strings.DownloadUpdateText;
            this.pictureBox1.Image = Resources.update_manager;
        }

        public void SetScenario(Scenario inScenario)
        {
            mScenario = inScenario;
            ShowProgress(0, UpdateController.GetOperationListByType(mScenario, OperationType.DownloadFile).Count);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            Thread DownloadThread = new Thread(DownloadUpdates);
            // A background thread does not keep the process alive if the application exits during
            // a download.
            DownloadThread.IsBackground = true;
            DownloadThread.Start();
        }

        private void DownloadUpdates()
        {
            List<OperationFactory> DownloadList = UpdateController.GetOperationListByType(mScenario, OperationType.DownloadFile);

            for (int i = 0; i < DownloadList.Count; i++)
            {
                // A failed operation is logged and the loop goes on, so progress still reaches the
                // full count.
                Exception ex = DownloadList[i].Run();
                if (ex != null)
                    UpdateController.LogException(DownloadList[i], ex);

                // Controls are changed only on the UI thread; after the second of three files the
                // label shows 2 of 3.
                BeginInvoke(new Action<int, int>(ShowProgress), i + 1, DownloadList.Count);
            }

            //Сценарий для OutUpdater: без загрузки и без запуска самого OutUpdater
            Scenario OutUpdaterScenario = new Scenario();
            // FindAll keeps the remaining operations in their original order.
            OutUpdaterScenario.OperationList = mScenario.OperationList.FindAll(
                item => item.OperationType != OperationType.DownloadFile && item.OperationType != OperationType.OutUpdater);
            UpdateController.SaveScenarioData(OutUpdaterScenario);

            BeginInvoke(new MethodInvoker(OnUpdatesDownloaded));
        }

        private void ShowProgress(int inDownloaded, int inCount)
        {
            // The maximum is at least 1, so a scenario with no downloads still gives a valid bar
            // at 0.
            this.progressBar1.Maximum = Math.Max(inCount, 1);
            this.progressBar1.Value = inDownloaded;
            this.lblDownloaded.Text = string.Format("{0} {1} {2} {3}", Strings.DownloadText, inDownloaded, Strings.DownloadOfText, inCount);
        }

        private void OnUpdatesDownloaded()
        {
            // The event is raised after Close and passes the original scenario, download
            // operations included.
            Close();

            if (UpdatesDownloadedEvent != null)
                UpdatesDownloadedEvent(this, new mUpdatesAvailableEventArgs() { UpdateScenario = mScenario });
        }
    }
}
