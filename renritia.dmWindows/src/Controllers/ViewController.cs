/*
 * Builds and caches the localized pieces of the main window's user interface: the settings tab
 * pages for main, language and add-on options, and the menu items with their click handlers.
 * FinishRegionAggregatorRender registers all of them with AppController.RegionAggregator, under
 * main-menu, tray-menu and options regions. Every piece is created on first read and reused
 * afterwards, and no lock guards this. Texts come from one ResourceManager using
 * Resources.Culture. The tab page buttons read Theme when they are first built, so ApplyTheme has
 * to run before the pages are first read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using renritia.dmWindows.Model.Settings;
using renritia.dmWindows.ViewModel.Settings;
using System.Resources;
using renritia.VisualStyles.Themes;
using renritia.Components.Controls.Menu;
using System.Windows.Forms;
using renritia.dmWindows.Properties;
using System.Diagnostics;
using renritia.Utilities;
using renritia.Controllers;
using System.Globalization;
using renritia.dmWindows.ViewModel.Windows;
using renritia.Components.Regions;
using renritia.Components.Controls.Options;

namespace renritia.dmWindows.Controllers
{
	static class ViewController
	{
		#region " Global properties in current object "
		/// <summary>
		/// Set only through ApplyTheme. Each settings page reads it once, when its navigation
		/// button is created, so a theme assigned after that does not reach existing buttons.
		/// </summary>
		public static aWindowTheme Theme { get; set; }
		#endregion

		#region " Settings "
		#region " Panels "
		private static MainSettingsPanel _MainSettingsPanel;
		public static MainSettingsPanel MainSettingsPanel
		{
			get
			{
				if (_MainSettingsPanel == null)
				{
					_MainSettingsPanel = new MainSettingsPanel();
				}
				return _MainSettingsPanel;
			}
		}

        /// <summary>
        /// Each page is built once and pairs two things: a content panel holding the cached
        /// settings panel, and a navigation button labelled from the string resources.
        /// </summary>
        private static dmOptionsTabControl.TabPage _MainSettingsTabPage;
        public static dmOptionsTabControl.TabPage MainSettingsPage
		{
			get
			{
				if (_MainSettingsTabPage == null)
				{
                    _MainSettingsTabPage = new dmOptionsTabControl.TabPage(MainSettingsTabPageManager);
					// The settings panel is placed inside a plain host Panel and docked to fill
					// it, so it resizes with whatever area the options control gives ContentPanel.
					Panel lPanel = new Panel();
					lPanel.Controls.Add(MainSettingsPanel);
					MainSettingsPanel.Dock = DockStyle.Fill;
					_MainSettingsTabPage.ContentPanel = lPanel;

                    // The button text is looked up in Resources.Culture, so the culture has to be
                    // applied before the first read. The button also captures the current Theme
                    // value.
                    _MainSettingsTabPage.ManageNode = new dmOptionsNodeButton(ResourceManager.GetString("MainTabPageText", Resources.Culture), renritia.dmWindows.Properties.Resources.general, Theme);
				}
				return _MainSettingsTabPage;
			}
		}
		/// <summary>
		/// Returns a new manager on every read. The cached page reads it only once, when the page
		/// is created.
		/// </summary>
		private static MainSettingsTabPageManager MainSettingsTabPageManager
		{
			get
			{
				return new MainSettingsTabPageManager();
			}
		}


		private static LanguageSettingsPanel _LanguageSettingsPanel;
		public static LanguageSettingsPanel LanguageSettingsPanel
		{
			get
			{
				if (_LanguageSettingsPanel == null)
				{
					_LanguageSettingsPanel = new LanguageSettingsPanel();
				}
				return _LanguageSettingsPanel;
			}
		}
        private static dmOptionsTabControl.TabPage _LanguageSettingsTabPage;
        public static dmOptionsTabControl.TabPage LanguageSettingsPage
		{
			get
			{
				if (_LanguageSettingsTabPage == null)
				{
                    // Built the same way as MainSettingsPage, with the language panel, the
                    // LanguageTabPageText string and the language icon.
                    _LanguageSettingsTabPage = new dmOptionsTabControl.TabPage(LanguageSettingsTabPageManager);
					Panel lPanel = new Panel();
					lPanel.Controls.Add(LanguageSettingsPanel);
					LanguageSettingsPanel.Dock = DockStyle.Fill;
					_LanguageSettingsTabPage.ContentPanel = lPanel;

                    _LanguageSettingsTabPage.ManageNode = new dmOptionsNodeButton(ResourceManager.GetString("LanguageTabPageText", Resources.Culture), renritia.dmWindows.Properties.Resources.language, Theme);
				}
				return _LanguageSettingsTabPage;
			}
		}
		private static LanguageSettingsTabPageManager LanguageSettingsTabPageManager
		{
			get
			{
				return new LanguageSettingsTabPageManager();
			}
		}

		private static AddonsSettingsPanel _AddonsSettingsPanel;
		public static AddonsSettingsPanel AddonsSettingsPanel
		{
			get
			{
				if (_AddonsSettingsPanel == null)
				{
					_AddonsSettingsPanel = new AddonsSettingsPanel();
				}
				return _AddonsSettingsPanel;
			}
		}
        private static dmOptionsTabControl.TabPage _AddonsSettingsTabPage;
        public static dmOptionsTabControl.TabPage AddonsSettingsPage
		{
			get
			{
				if (_AddonsSettingsTabPage == null)
				{
                    // Built the same way as MainSettingsPage, with the add-ons panel, the
                    // AddonsTabPageText string and the add-ons icon.
                    _AddonsSettingsTabPage = new dmOptionsTabControl.TabPage(AddonsSettingsTabPageManager);
					Panel lPanel = new Panel();
					lPanel.Controls.Add(AddonsSettingsPanel);
					AddonsSettingsPanel.Dock = DockStyle.Fill;
					_AddonsSettingsTabPage.ContentPanel = lPanel;

                    _AddonsSettingsTabPage.ManageNode = new dmOptionsNodeButton(ResourceManager.GetString("AddonsTabPageText", Resources.Culture), renritia.dmWindows.Properties.Resources.addons, Theme);
				}
				return _AddonsSettingsTabPage;
			}
		}
		private static AddonsSettingsTabPageManager AddonsSettingsTabPageManager
		{
			get
			{
				return new AddonsSettingsTabPageManager();
			}
		}
		#endregion
		#endregion

		#region " Menu items "
		private static dmMenuItem _QuitMenuItem;
		public static dmMenuItem QuitMenuItem
		{
			get
			{
				if (_QuitMenuItem == null)
				{
					// No icon and no shortcut. A click asks the main window to close through
					// OnClose rather than ending the process directly.
					_QuitMenuItem = new dmMenuItem(ResourceManager.GetString("QuitMenuItemText", Resources.Culture), null, Keys.None, delegate(EventArgs args)
					{
                        WindowController.MainWindow.OnClose();
					}

					);
				}
				return _QuitMenuItem;
			}
		}
		private static dmMenuItem _OptionsMenuItem;
		public static dmMenuItem OptionsMenuItem
		{
			get
			{
				if (_OptionsMenuItem == null)
				{
					// Ctrl+O opens the options form as a modal dialog, so the calling window waits
					// until the form is closed.
					_OptionsMenuItem = new dmMenuItem(ResourceManager.GetString("OptionsMenuItemText", Resources.Culture), Resources.optionsForm, Keys.O | Keys.Control, delegate(EventArgs args)
					{
						WindowController.OptionsForm.ShowDialog();
					}

					);
				}
				return _OptionsMenuItem;
			}
		}
		private static dmMenuItem _TradeTerminalMenuItem;
		public static dmMenuItem TradeTerminalMenuItem
		{
			get
			{
				if (_TradeTerminalMenuItem == null)
				{
					// Ctrl+T starts the external program whose path is stored in the add-on
					// settings; see OnTradeTerminalMenuItemClick.
					_TradeTerminalMenuItem = new dmMenuItem(ResourceManager.GetString("TradeTerminalMenuItemText", Resources.Culture), Resources.trade_terminal, Keys.T | Keys.Control, delegate(EventArgs args)
					{
						OnTradeTerminalMenuItemClick();
					}

					);
				}
				return _TradeTerminalMenuItem;
			}
		}
		private static dmMenuItem _HelpMenuItem;
		public static dmMenuItem HelpMenuItem
		{
			get
			{
				if (_HelpMenuItem == null)
				{
					// F1 opens help for the thread's current culture through DataController.
					_HelpMenuItem = new dmMenuItem(ResourceManager.GetString("HelpMenuItemText", Resources.Culture), Resources.help, Keys.F1, delegate(EventArgs args)
					{
						OnHelpMenuItemClick();
					}
					);
				}
				return _HelpMenuItem;
			}
		}
		private static dmMenuItem _HomepageMenuItem;
		public static dmMenuItem HomepageMenuItem
		{
			get
			{
				if (_HomepageMenuItem == null)
				{
					_HomepageMenuItem = new dmMenuItem(ResourceManager.GetString("HomepageMenuItemText", Resources.Culture), Resources.home, Keys.None, delegate(EventArgs args)
					{
						OnHomePageMenuItemClick();
					}
					);
				}
				return _HomepageMenuItem;
			}
		}
		private static dmMenuItem _WelcomeScreenMenuItem;
		public static dmMenuItem WelcomeScreenMenuItem
		{
			get
			{
				if (_WelcomeScreenMenuItem == null)
				{
					_WelcomeScreenMenuItem = new dmMenuItem(ResourceManager.GetString("WelcomeScreenMenuItemText", Resources.Culture), Resources.welcome_screen, Keys.None, delegate(EventArgs args)
					{
						OnWelcomeScreenMenuItemClick();
					}
					);
				}
				return _WelcomeScreenMenuItem;
			}
		}
		private static dmMenuItem _OnlineSupportMenuItem;
		public static dmMenuItem OnlineSupportMenuItem
		{
			get
			{
				if (_OnlineSupportMenuItem == null)
				{
					// This item only groups other items and has no click handler. Its first read
					// also creates the three support sub-items, which are added to its drop-down
					// in the order ICQ, e-mail, Skype.
					_OnlineSupportMenuItem = new dmMenuItem(
						ResourceManager.GetString("OnlineSupportMenuItemText", Resources.Culture), Resources.support_online, Keys.None);
					_OnlineSupportMenuItem.DropDownItems.AddRange(new ToolStripItem[]{
						OnlineSupportMenuItem_ICQ, OnlineSupportMenuItem_EMail, OnlineSupportMenuItem_Skype});
				}
				return _OnlineSupportMenuItem;
			}
		}
		private static dmMenuItem _OnlineSupportMenuItem_ICQ;
		public static dmMenuItem OnlineSupportMenuItem_ICQ
		{
			get
			{
				if (_OnlineSupportMenuItem_ICQ == null)
				{
					_OnlineSupportMenuItem_ICQ = new dmMenuItem(ResourceManager.GetString("OnlineSupportMenuItem_ICQText", Resources.Culture), Resources.icq, Keys.None, delegate(EventArgs args)
					{
						OnOnlineSupportMenuItem_ICQClick();
					}
					);
				}
				return _OnlineSupportMenuItem_ICQ;
			}
		}
		private static dmMenuItem _OnlineSupportMenuItem_EMail;
		public static dmMenuItem OnlineSupportMenuItem_EMail
		{
			get
			{
				if (_OnlineSupportMenuItem_EMail == null)
				{
					_OnlineSupportMenuItem_EMail = new dmMenuItem(ResourceManager.GetString("OnlineSupportMenuItem_EMailText", Resources.Culture), Resources.e_mail, Keys.None, delegate(EventArgs args)
					{
						OnOnlineSupportMenuItem_EMailClick();
					}
					);
				}
				return _OnlineSupportMenuItem_EMail;
			}
		}
		private static dmMenuItem _OnlineSupportMenuItem_Skype;
		public static dmMenuItem OnlineSupportMenuItem_Skype
		{
			get
			{
				if (_OnlineSupportMenuItem_Skype == null)
				{
					_OnlineSupportMenuItem_Skype = new dmMenuItem(ResourceManager.GetString("OnlineSupportMenuItem_SkypeText", Resources.Culture), Resources.skype, Keys.None, delegate(EventArgs args)
					{
						OnOnlineSupportMenuItem_SkypeClick();
					}
					);
				}
				return _OnlineSupportMenuItem_Skype;
			}
		}
		private static dmMenuItem _SendErrorMenuItem;
		public static dmMenuItem SendErrorMenuItem
		{
			get
			{
				if (_SendErrorMenuItem == null)
				{
					_SendErrorMenuItem = new dmMenuItem(ResourceManager.GetString("SendErrorMenuItemText", Resources.Culture), Resources.send_error, Keys.None, delegate(EventArgs args)
					{
						OnSendErrorMenuItemClick();
					}
					);
				}
				return _SendErrorMenuItem;
			}
		}
		private static dmMenuItem _AboutMenuItem;
		public static dmMenuItem AboutMenuItem
		{
			get
			{
				if (_AboutMenuItem == null)
				{
					// The caption joins two resource strings with a space and adds an ellipsis.
					// For example, the texts "A" and "P" give "A P...".
					_AboutMenuItem = new dmMenuItem(
						ResourceManager.GetString("AboutMenuItemText", Resources.Culture) + " " + ResourceManager.GetString("About_ProgramName", Resources.Culture) + "..."
						, Resources.about, Keys.None, delegate(EventArgs args)
					{
						OnAboutMenuItemClick();
					}
					);
				}
				return _AboutMenuItem;
			}
		}
		private static dmMenuItem _ShowHideMainWindowMenuItem;
		public static dmMenuItem ShowHideMainWindowMenuItem
		{
			get
			{
				if (_ShowHideMainWindowMenuItem == null)
				{
					// Ctrl+Shift+O, kept apart from the Ctrl+O of the options item. It is
					// registered only in the tray menu.
					_ShowHideMainWindowMenuItem = new dmMenuItem(ResourceManager.GetString("ShowHideMainWindowMenuItemText", Resources.Culture), Resources.showhide_mainwindow, Keys.O | Keys.Control | Keys.Shift, delegate(EventArgs args)
					{
						OnShowHideMainWindowMenuItemClick();
					}
					);
				}
				return _ShowHideMainWindowMenuItem;
			}
		}
		#endregion

		#region " Resource Manager "
		private static ResourceManager _resourceManager;

		/// <summary>
		/// Loads the Strings resources under renritia.dmWindows.mResources from the assembly that
		/// holds dmMainWindow. Every caller passes Resources.Culture, and GetString returns null
		/// for a key it cannot find.
		/// </summary>
		public static ResourceManager ResourceManager
		{
			get
			{
				if (_resourceManager == null)
				{
					_resourceManager = new ResourceManager("renritia.dmWindows.mResources.Strings", typeof(dmMainWindow).Assembly);
				}
				return _resourceManager;
			}
		}
		#endregion

		#region " Menu items Click directions "
		private static void OnTradeTerminalMenuItemClick()
		{
			try
			{
				// An empty path means no terminal is configured, and the click does nothing. A
				// path that cannot be started raises an exception from Process.Start, which is
				// written to the console.
				string lPath = WindowController.AddonsSettings.TradeTerminalPath;
				if (lPath != string.Empty)
				{
					Process.Start(lPath);
				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}
		private static void OnHelpMenuItemClick()
		{
			try
			{
                // Help uses CultureInfo.CurrentCulture, while the menu texts use
                // Resources.Culture.
                DataController.OpenHelp(CultureInfo.CurrentCulture);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}
		private static void OnHomePageMenuItemClick()
		{
			try
			{
				DataController.OpenHomepage();
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}
		private static void OnWelcomeScreenMenuItemClick()
		{
		}
		private static void OnOnlineSupportMenuItem_ICQClick()
		{
			try
			{
				DataController.OpenICQ();
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}
		private static void OnOnlineSupportMenuItem_EMailClick()
		{
			try
			{
				DataController.OpenEmail();
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}
		private static void OnOnlineSupportMenuItem_SkypeClick()
		{
			try
			{
				DataController.OpenSkype();
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}
		private static void OnSendErrorMenuItemClick()
		{
		}
		private static void OnAboutMenuItemClick()
		{
			try
			{
				WindowController.AboutForm.ShowDialog();
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}
		private static void OnShowHideMainWindowMenuItemClick()
		{
			try
			{
				// Showing and hiding is allowed only when closing minimizes the window. If it is
				// not, the click leaves the window unchanged.
				if (WindowController.MainSettings.IsMinimizeOnClose)
				{
                    // Flips the main window's visibility, so each click switches between shown and
                    // hidden.
                    WindowController.MainWindow.Visible = !WindowController.MainWindow.Visible;
				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}
		#endregion

		#region " Core functions "
		/// <summary>
		/// Registers every menu item, separator and settings page with the shared region
		/// aggregator. It is called once modules have loaded, and calls are made in the listed
		/// order within each region. Each entry gets a fresh Guid, and each separator is a new
		/// object, so calling this again would register a second set.
		/// </summary>
		public static void FinishRegionAggregatorRender()
		{
			AppController.RegionAggregator.AddItem(new mRegion(RegionType.MainMenuFile, Guid.NewGuid(), QuitMenuItem));
			AppController.RegionAggregator.AddItem(new mRegion(RegionType.MainMenuService, Guid.NewGuid(), OptionsMenuItem));
			// Separators are passed with an empty string as the extra argument.
			AppController.RegionAggregator.AddItem(new mRegion(RegionType.MainMenuService, Guid.NewGuid(), new ToolStripSeparator(), string.Empty));
			AppController.RegionAggregator.AddItem(new mRegion(RegionType.MainMenuService, Guid.NewGuid(), TradeTerminalMenuItem));
			AppController.RegionAggregator.AddItem(new mRegion(RegionType.MainMenuHelp, Guid.NewGuid(), HelpMenuItem));
			AppController.RegionAggregator.AddItem(new mRegion(RegionType.MainMenuHelp, Guid.NewGuid(), HomepageMenuItem));
			AppController.RegionAggregator.AddItem(new mRegion(RegionType.MainMenuHelp, Guid.NewGuid(), OnlineSupportMenuItem));
			AppController.RegionAggregator.AddItem(new mRegion(RegionType.MainMenuHelp, Guid.NewGuid(), new ToolStripSeparator(),
				string.Empty));
			AppController.RegionAggregator.AddItem(new mRegion(RegionType.MainMenuHelp, Guid.NewGuid(), AboutMenuItem));

			AppController.RegionAggregator.AddItem(new mRegion(RegionType.NotifyIconMenu, Guid.NewGuid(), new ToolStripSeparator(), string.Empty));
			AppController.RegionAggregator.AddItem(new mRegion(RegionType.NotifyIconMenu, Guid.NewGuid(), ShowHideMainWindowMenuItem));
			AppController.RegionAggregator.AddItem(new mRegion(RegionType.NotifyIconMenu, Guid.NewGuid(), new ToolStripSeparator(), string.Empty));
			// In WinForms a ToolStripItem can belong to only one strip at a time. The tray menu
			// therefore gets clones of the items already placed in the main menu;
			// ShowHideMainWindowMenuItem appears only here and is passed as is.
			AppController.RegionAggregator.AddItem(new mRegion(RegionType.NotifyIconMenu, Guid.NewGuid(), OptionsMenuItem.Clone()));
			AppController.RegionAggregator.AddItem(new mRegion(RegionType.NotifyIconMenu, Guid.NewGuid(), new ToolStripSeparator(), string.Empty));
			AppController.RegionAggregator.AddItem(new mRegion(RegionType.NotifyIconMenu, Guid.NewGuid(), HomepageMenuItem.Clone()));
			AppController.RegionAggregator.AddItem(new mRegion(RegionType.NotifyIconMenu, Guid.NewGuid(), AboutMenuItem.Clone()));
			AppController.RegionAggregator.AddItem(new mRegion(RegionType.NotifyIconMenu, Guid.NewGuid(), new ToolStripSeparator(), string.Empty));
			AppController.RegionAggregator.AddItem(new mRegion(RegionType.NotifyIconMenu, Guid.NewGuid(), QuitMenuItem.Clone()));

			// Settings pages are registered in the order add-ons, language, main. Reading these
			// properties here is what first builds the pages, so Theme must already be set.
			AppController.RegionAggregator.AddItem(new mRegion(RegionType.OptionsControl, Guid.NewGuid(), AddonsSettingsPage));
			AppController.RegionAggregator.AddItem(new mRegion(RegionType.OptionsControl, Guid.NewGuid(), LanguageSettingsPage));
			AppController.RegionAggregator.AddItem(new mRegion(RegionType.OptionsControl, Guid.NewGuid(), MainSettingsPage));
		}
		/// <summary>
		/// Only stores the theme. It has no effect on pages and buttons that already exist.
		/// </summary>
		public static void ApplyTheme(aWindowTheme inTheme)
		{
			try
			{
				Theme = inTheme;
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}
		#endregion
	}
}
