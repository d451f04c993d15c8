/*
 * Builds the update module's UI pieces once and keeps them in static fields: the menu item, the
 * options tab page wrapping one shared settings panel, and the updating form. It shows the message
 * boxes of the update flow with strings from the module's string resources and hands the user's
 * answer back to UpdateModuleController. The flow goes from menu click to check, then to the
 * available dialog, the updating form, the restart dialog and RunOutUpdater. Cancelling the
 * available dialog deletes the update folder and resumes the background worker.
 */
using renritia.Components.Controls.Menu;
using renritia.Components.Controls.Options;
using renritia.Modules.UpdateModule.Model.Settings;
using renritia.Modules.UpdateModule.ViewModel;
using renritia.Modules.UpdateModule.ViewModel.Settings;
using renritia.VisualStyles.Themes;
using System.Resources;
using System;
using renritia.Controllers;
using renritia.Modules.UpdateModule.Properties;

namespace renritia.Modules.UpdateModule.Controllers
{
    /// <summary>
    ///     Контроллер отображений модуля обновления
    /// </summary>
    internal static class ViewController
    {
        public static aWindowTheme Theme
        {
            get; set;
        }

        /// <summary>
        /// Only stores the theme; it is read when UpdateSettingsPage is first built, so a theme
        /// applied afterwards does not reach the existing manage button.
        /// </summary>
        public static void ApplyTheme(aWindowTheme inTheme)
        {
            try
            {
                Theme = inTheme;
            }
            catch (Exception ex)
            {
                dmGlobalEventController.NotifyBugs(ex);
            }
        }

        /// <summary>
        /// Clears the update folder left by the check before telling the user nothing was found.
        /// </summary>
        public static void ShowUpdatesNotAvailableDialog()
        {
            UpdateModuleController.DeleteUpdateFolder();
            System.Windows.Forms.MessageBox.Show(ResourceManager.GetString("UpdatesNotAvailableText", Resources.Culture), ResourceManager.GetString("UpdateDialogFormTitle", Resources.Culture), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// OK passes the scenario from the event args to the shared updating form and shows it
        /// modally; Cancel removes the update folder and resumes the background worker.
        /// </summary>
        public static void ShowUpdatesAvailableDialog(renritia.Updating.Model.Utilities.mUpdatesAvailableEventArgs args)
        {
            if (System.Windows.Forms.MessageBox.Show(ResourceManager.GetString("UpdatesAvailableText", Resources.Culture), ResourceManager.GetString("UpdateDialogFormTitle", Resources.Culture), System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.OK)
            {
                UpdatingForm.SetScenario(args.UpdateScenario);
                UpdatingForm.ShowDialog();
            }
            else
            {
                UpdateModuleController.DeleteUpdateFolder();
                UpdateModuleController.UpdateBackgroundWorker.Resume();
            }
        }

        /// <summary>
        /// Reached from the updating form's UpdatesDownloadedEvent; OK calls RunOutUpdater, which
        /// ends this process when the launch succeeds, and Cancel does nothing.
        /// </summary>
        public static void ShowNecessaryRestartDialog(renritia.Updating.Model.Scenario inScenario)
        {
            if (System.Windows.Forms.MessageBox.Show(ResourceManager.GetString("NecessaryRestartText", Resources.Culture), ResourceManager.GetString("UpdateDialogFormTitle", Resources.Culture), System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.OK)
            {
                UpdateModuleController.RunOutUpdater(inScenario);
            }
        }

        #region PrivateMethods
        /// <summary>
        ///     Событие щелчка по пункту меню UpdateMenuItem
        /// </summary>
        private static void OnUpdateMenuItemClick()
        {
            // Exceptions from the check are reported through NotifyBugs instead of escaping the
            // menu click.
            try
            {
                UpdateModuleController.IsUpdatesAvailable();
            }
            catch (Exception ex)
            {
                dmGlobalEventController.NotifyBugs(ex);
            }
        }

        private static void _frmUpdating_UpdatesDownloadedEvent(object sender, renritia.Updating.Model.Utilities.mUpdatesAvailableEventArgs e)
        {
            ShowNecessaryRestartDialog(e.UpdateScenario);
        }

        #endregion

        #region PrivateProperties
        /// <summary>
        /// Created once and reused, so the UpdatesDownloadedEvent handler is attached a single time
        /// however often the form is shown.
        /// </summary>
        public static frmUpdating UpdatingForm
        {
            get
            {
                if (_frmUpdating == null)
                {
                    _frmUpdating = new frmUpdating();
                    _frmUpdating.UpdatesDownloadedEvent += _frmUpdating_UpdatesDownloadedEvent;
                }

                return _frmUpdating;
            }
        }

        /// <summary>
        /// One panel instance is shared by the tab page and by UpdateSettingsTabPageManager, which
        /// loads and saves through it.
        /// </summary>
        public static UpdateSettingsPanel UpdateSettingsPanel
        {
            get
            {
                if (_UpdateSettingsPanel == null)
                {
                    _UpdateSettingsPanel = new UpdateSettingsPanel();
                }
                return _UpdateSettingsPanel;
            }
        }

        /// <summary>
        /// Returns a new manager on every access; it is read only while the tab page is first
        /// built.
        /// </summary>
        private static UpdateSettingsTabPageManager UpdateSettingsTabPageManager
        {
            get { return new UpdateSettingsTabPageManager(); }
        }
        #endregion

        #region PublicProperties

        /// <summary>
        /// Built on first access: the shared settings panel is docked inside a new content panel,
        /// and the manage button takes the theme stored at that moment.
        /// </summary>
        public static dmOptionsTabControl.TabPage UpdateSettingsPage
        {
            get
            {
                if (_UpdateSettingsTabPage == null)
                {
                    _UpdateSettingsTabPage = new dmOptionsTabControl.TabPage(UpdateSettingsTabPageManager);

                    System.Windows.Forms.Panel ContentPanel = new System.Windows.Forms.Panel();

                    ContentPanel.Controls.Add(UpdateSettingsPanel);
                    UpdateSettingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                    _UpdateSettingsTabPage.ContentPanel = ContentPanel;
                    _UpdateSettingsTabPage.ManageNode = new dmOptionsNodeButton(ResourceManager.GetString("Settings_UpdateManageButtonText", Resources.Culture), Resources.update_manager_small, Theme);
                }

                return _UpdateSettingsTabPage;
            }
        }
        
        /// <summary>
        ///     Создает пункт меню обновления приложения
        /// </summary>
        public static dmMenuItem UpdateMenuItem
        {
            get
            {
                if (_UpdateMenuItem == null)
                {
                    // The click lambda ignores its argument and just runs the check.
                    _UpdateMenuItem = new dmMenuItem(ResourceManager.GetString("UpdateMenuItemText", Resources.Culture), Resources.software_update, System.Windows.Forms.Keys.None, x => OnUpdateMenuItemClick());
                }

                return _UpdateMenuItem;
            }
        }

        /// <summary>
        ///     Определяет свойство ResourceManager
        /// </summary>
        public static ResourceManager ResourceManager
        {
            // Reads strings from the mResources.Strings resources of the module assembly; callers
            // pass Resources.Culture, and a null culture makes ResourceManager use the current UI
            // culture.
            get
            {
                if (_resourceManager == null)
                {
                     _resourceManager =
                         new ResourceManager("renritia.Modules.UpdateModule.mResources.Strings",
                                             typeof(Model.UpdateModule).Assembly);
                }

                return _resourceManager;
            }
        }
        #endregion

        private static ResourceManager _resourceManager;
        private static dmMenuItem _UpdateMenuItem;
        private static UpdateSettingsPanel _UpdateSettingsPanel;
        private static dmOptionsTabControl.TabPage _UpdateSettingsTabPage;
        private static frmUpdating _frmUpdating;
    }
}
