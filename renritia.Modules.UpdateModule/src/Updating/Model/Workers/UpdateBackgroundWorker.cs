/*
 * Background update checker derived from ConnectionCheckerFactory and obtained as a singleton by
 * UpdateModuleController. setConfig stores the check period in hours and the source address.
 * UpdateMethod asks the controller for the processed update scenario and counts an update when it
 * holds at least one DownloadFile operation. Setting UpdatesAvailable to true raises
 * UpdatesAvailableEvent synchronously, before UpdateMethod returns. CheckMethod repeats the check,
 * suspending after a hit, clearing the update folder and sleeping for the configured hours.
 */
using System;
using System.Threading;
using renritia.Updating.Model;
using renritia.Components.Connection;
using renritia.Patterns.Singleton;
using renritia.Modules.UpdateModule.Controllers;
using renritia.Updating.Controllers;
using renritia.Updating.Model.BaseOperations;
using renritia.Updating.Model.Utilities;
namespace renritia.Updating.Model.Workers
{
    public class UpdateBackgroundWorker : ConnectionCheckerFactory
    {
        #region Event
        /// <summary>
        ///     Порождается при обнаружении обновлений
        /// </summary>
        public event EventHandler<mUpdatesAvailableEventArgs> UpdatesAvailableEvent;
        #endregion

        #region Private
        private bool _UpdatesAvailable = false;
        private Scenario _UpdateScenario;
        #endregion

        #region Protected Constructor
        /// <summary>
        ///     Закрытый конструктор UpdateBackgroundWorker
        /// </summary>
        protected UpdateBackgroundWorker()
        {
        }
        #endregion

        #region ConfigMethod
        /// <summary>
        ///     Устанавливает путь к сценарию обновлений и период проверки
        /// </summary>
        public void setConfig(uint inSleepTime, String inUpdateScenarioURL)
        {
            // Hours are kept as a double for TimeSpan.FromHours: setConfig(4, url) makes
            // CheckMethod sleep four hours between checks.
            SleepTime                   = (double)inSleepTime;
            UpdateScenarioURL           = inUpdateScenarioURL;
        }

        public bool IsUpdatesAvailable()
        {
            return UpdateMethod();
        }
        #endregion

        #region CheckMethod
        /// <summary>
        ///     Метод проверки наличия обновлений
        /// </summary>
        public bool UpdateMethod()
        {
            _UpdateScenario = UpdateModuleController.getUpdateScenario(UpdateScenarioURL);
            // A scenario without DownloadFile operations reports no updates.
            UpdatesAvailable = UpdateController.GetOperationListByType(_UpdateScenario, OperationType.DownloadFile).Count > 0;
            return UpdatesAvailable;
        }

        /// <summary>
        /// Loops for the worker's lifetime; after a positive check Suspend is called before the
        /// folder cleanup, and ViewController calls Resume when the user cancels the available
        /// dialog.
        /// </summary>
        public override void CheckMethod()
        {
            while (true)
            {
                if(UpdateMethod())
                    Suspend();

                UpdateModuleController.DeleteUpdateFolder();
                Thread.Sleep(TimeSpan.FromHours(SleepTime));
            }
        }
        #endregion

        #region NotifyMethod
        /// <summary>
        ///     Отправка сообщения о наличии обновлений
        /// </summary>        
        private void NotifyUpdatesAvailable()
        {
            if (UpdatesAvailableEvent != null)
            {
                mUpdatesAvailableEventArgs e = new mUpdatesAvailableEventArgs();
                // Handlers receive a clone, so the dialog keeps its scenario even after the next
                // check replaces _UpdateScenario.
                e.UpdateScenario = _UpdateScenario.Clone();
                UpdatesAvailableEvent(this, e);
            }
        }
        #endregion

        #region Props
        /// <summary>
        ///     Путь к файлу со сценарием обновления
        /// </summary>
        public string UpdateScenarioURL
        {
            get;
            private set;
        }

        /// <summary>
        ///     Содержит true - есть обновления и false - нет обновлений. При установке состояния true, генерируется UpdatesAvailableEvent 
        /// </summary>
        public bool UpdatesAvailable
        {
            get 
            { 
                return _UpdatesAvailable; 
            }
            // Only a true value raises the event, and every positive check raises it again even if
            // the state was already true.
            private set
            {
                _UpdatesAvailable = value;
                if (value == true)
                    NotifyUpdatesAvailable();
            }
        }
        #endregion
    }
}
