/*
 * Builds and caches the module's UI pieces: the sounds toggle menu item, the settings panel and
 * the options tab page that hosts it. Each is created on first access and reused afterwards. A
 * click on the menu item flips the stored enabled flag through SoundModuleController, whose change
 * event then updates every subscribed menu item. The tab page pairs the shared settings panel with
 * a SoundSettingsTabPageManager that moves settings between the panel and storage. ApplyTheme
 * stores Theme, and the tab page's button reads it when first built.
 */
using System.Resources;
using System.Windows.Forms;
using static renritia.Components.Controls.Options.dmOptionsTabControl;
using renritia.Modules.SoundModule.Model;
using renritia.Modules.SoundModule.Model.Settings;
using renritia.Modules.SoundModule.ViewModel.Menu;
using renritia.Modules.SoundModule.ViewModel.Settings;
using renritia.VisualStyles.Themes;
using TabPage = renritia.Components.Controls.Options.dmOptionsTabControl.TabPage;

namespace renritia.Modules.SoundModule.Controllers {
    internal static class ViewController {
        #region Helper
        public static aWindowTheme Theme { get; set; }

        private static ResourceManager _resourceManager;
        public static ResourceManager ResourceManager {
            get {
                // Reads strings from the module's embedded Strings resources in the assembly that
                // holds SoundModule; created once on first use.
                if (_resourceManager == null) _resourceManager = new ResourceManager("renritia.Modules.SoundModule.mResources.Strings", typeof(Model.SoundModule).Assembly);
                return _resourceManager;
            }
        }
        #endregion Helper

        private static SoundMenuItem _SoundsMenuItem;
        public static SoundMenuItem SoundsMenuItem {
            get {
                // Created once, so the main-menu item and its tray clone both derive from this
                // instance. The click action ignores its arguments.
                if (_SoundsMenuItem == null) _SoundsMenuItem = new SoundMenuItem(ResourceManager.GetString("SoundsMenuItemText", Properties.Resources.Culture), Properties.Resources.menu_sounds, Keys.None, (args) => OnSoundsMenuItemClick());
                return _SoundsMenuItem;
            }
        }

        private static SoundSettingsPanel _SoundSettingsPanel;
        public static SoundSettingsPanel SoundSettingsPanel {
            get {
                // The tab page and SoundSettingsTabPageManager share this one panel instance, and
                // the manager reads and fills it through ViewController.
                if (_SoundSettingsPanel == null) _SoundSettingsPanel = new SoundSettingsPanel();
                return _SoundSettingsPanel;
            }
        }

        private static TabPage _SoundSettingsTabPage;
        private static SoundSettingsTabPageManager SoundSettingsTabPageManager {
            // Returns a new manager on every read; this class reads it only once, when the page is
            // built.
            get { return new SoundSettingsTabPageManager(); }
        }
        public static TabPage SoundSettingsPage {
            get {
                if (_SoundSettingsTabPage == null) {
                    _SoundSettingsTabPage = new TabPage(SoundSettingsTabPageManager);
                    {
                        // The settings panel is wrapped in a plain panel and docked to fill it, so
                        // it resizes with the page's content area.
                        Panel contentPanel = new Panel();
                        contentPanel.Controls.Add(SoundSettingsPanel);
                        {
                            SoundSettingsPanel.Dock = DockStyle.Fill;
                        }
                        _SoundSettingsTabPage.ContentPanel = contentPanel;
                    }
                    // Uses whatever Theme holds at first access. A later ApplyTheme does not
                    // rebuild this button, because the page is cached.
                    _SoundSettingsTabPage.ManageNode = new Components.Controls.Options.dmOptionsNodeButton(ResourceManager.GetString("Settings_SoundManageButton", Properties.Resources.Culture), Properties.Resources.sounds, Theme);
                }
                return _SoundSettingsTabPage;
            }
        }


        /// <summary>
        /// Runs for the main item and its tray clone alike, so it flips the stored setting rather
        /// than reading one item's check state; the change event then sets both check marks.
        /// </summary>
        private static void OnSoundsMenuItemClick() {
            try {
                // The getter returns a freshly loaded copy, so the flipped flag counts only after
                // it is assigned back, which saves it and raises the change event.
                mSoundSettings settings = SoundModuleController.SoundSettings;
                settings.IsSoundsEnabled = !settings.IsSoundsEnabled;
                SoundModuleController.SoundSettings = settings;
            } catch (System.Exception ex) {
                renritia.Controllers.dmGlobalEventController.NotifyBugs(ex);
            }
        }


        public static void ApplyTheme(aWindowTheme inTheme) {
            try {
                // Only stores the theme; controls that are already built keep the theme they were
                // given.
                Theme = inTheme;
            } catch (System.Exception ex) {
                renritia.Controllers.dmGlobalEventController.NotifyBugs(ex);
            }
        }
    }
}
