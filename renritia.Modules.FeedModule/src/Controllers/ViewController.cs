/*
 * Owns the module's Windows Forms pieces: the news viewer, the add-feed and manage-feeds forms,
 * the main-menu toggle item and the options page, each created on first access and then reused.
 * Handlers wired when the forms are created turn user actions into changes of the shared feed list
 * in FeedModuleController.FeedWrapper, followed by NotifyFeedChanged. It also keeps the current
 * theme, the module's string ResourceManager and two static events: FeedChanged for changes to the
 * feed list, and FeedSettingsChanged, on which the feed wrapper and the checker re-read settings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using renritia.Modules.FeedModule.ViewModel;
using renritia.Modules.FeedModule.ViewModel.Menu;
using System.Windows.Forms;
using renritia.Modules.FeedModule.ViewModel.Settings;
using feedReader.Components;
using renritia.Modules.FeedModule.Model.Settings;
using renritia.Modules.FeedModule.Model.Components;
using renritia.VisualStyles.Themes;
using System.Resources;

using Res = renritia.Modules.FeedModule.Properties.Resources;
using renritia.Controllers;
using renritia.Components.Controls.Options;

namespace renritia.Modules.FeedModule.Controllers
{
	static class ViewController
	{
		#region Properties (11)

		#region Themes

		/// <summary>
		/// Set by ApplyTheme; read once, when the options page's manage button is built.
		/// </summary>
		static public aWindowTheme Theme
		{
			get;
			set;
		}

		#endregion

		static frmFeeds _frmFeeds = null;
        /// <summary>
        /// <para>Форма просмотрщика новостей</para>
        /// </summary>
        static public frmFeeds FeedForm
		{
			get
			{
				if (_frmFeeds == null)
				{
					_frmFeeds = new frmFeeds ();
				}

				return _frmFeeds;
			}
		}

		static frmNewFeed _frmNewFeed = null;
        /// <summary>
        /// <para>Форма добавления новой ленты</para>
        /// </summary>
        public static frmNewFeed NewFeedForm
		{
			get
			{
				if (_frmNewFeed == null)
				{
					_frmNewFeed = new frmNewFeed ();
					// Subscribed only when the form is created, so repeated accesses do not stack
					// handlers.
					_frmNewFeed.FeedAddingEvent += new FeedAddingEventHander (_frmNewFeed_FeedAddingEvent);
				}

				return _frmNewFeed;
			}
		}

		static frmFeedManage _frmFeedManage = null;
        /// <summary>
        /// <para>Форма управления лентами новостей</para>
        /// </summary>
        public static frmFeedManage FeedManageForm
		{
			get
			{
				if (_frmFeedManage == null)
				{
					_frmFeedManage = new frmFeedManage ();
					// The manage form's add request opens NewFeedForm, and its delete request asks
					// for confirmation before removing the feed.
					_frmFeedManage.FeedAddingEvent += new EventHandler (_frmFeedManage_FeedAddingEvent);
					_frmFeedManage.FeedDeletingEvent += new FeedDeleteEventHandler (_frmFeedManage_FeedDeletingEvent);
				}

				return _frmFeedManage;
			}
		}

		static feedsMenuItem _OpenFeedForm = null;
        /// <summary>
        /// <para>Меню для отображения/скрытия окна с новостями</para>
        /// </summary>
        public static feedsMenuItem OpenFeedFormMenuItem
		{
			get
			{
				if (_OpenFeedForm == null)
				{
					// Text comes from the module strings and Ctrl+D is the shortcut. The item
					// starts checked but hidden, and each click sets the feed form's visibility to
					// the new checked state.
					_OpenFeedForm = new feedsMenuItem (ResourceManager.GetString("OpenFeedFormText", Res.Culture), Res.feeds, (Keys)(Keys.Control | Keys.D));
					_OpenFeedForm.CheckOnClick = true;
					_OpenFeedForm.Checked = true;
					_OpenFeedForm.Visible = false;

					_OpenFeedForm.ClickAction = (args) =>
					{
						FeedForm.Visible = _OpenFeedForm.Checked;
					};
				}

				return _OpenFeedForm;
			}
		}

		static FeedSettingsPanel _FeedSettingsPanel = null;
        /// <summary>
        /// <para>Панель настроек модуля</para>
        /// </summary>
        public static FeedSettingsPanel FeedSettingsPanel
		{
			get
			{
				if (_FeedSettingsPanel == null)
				{
					_FeedSettingsPanel = new FeedSettingsPanel ();
				}

				return _FeedSettingsPanel;
			}
		}

		static dmOptionsTabControl.TabPage _FeedSettingsTabPage = null;
        /// <summary>
        /// <para>Страница TabControl'а для настроек модуля</para>
        /// </summary>
        public static dmOptionsTabControl.TabPage FeedSettingsPage
		{
			get
			{
				if (_FeedSettingsTabPage == null)
				{
					// Built once: the settings panel is docked into a plain Panel that becomes the
					// page content, and the manage button takes Theme as it is at this moment.
					_FeedSettingsTabPage = new dmOptionsTabControl.TabPage (FeedSettingsTabPageManager);

					Panel pan  = new Panel ();
					pan.Controls.Add (FeedSettingsPanel);
					FeedSettingsPanel.Dock = DockStyle.Fill;

					_FeedSettingsTabPage.ContentPanel = pan;
					_FeedSettingsTabPage.ManageNode = new Components.Controls.Options.dmOptionsNodeButton (ResourceManager.GetString("Settings_FeedManageButton", Res.Culture), Res.feed, Theme);
				}

				return _FeedSettingsTabPage;
			}
		}

		static FeedSettingsTabPageManager FeedSettingsTabPageManager
		{
			get
			{
				// Returns a new manager on every access; FeedSettingsPage reads it once, when the
				// page is built.
				return new FeedSettingsTabPageManager ();
			}
		}

		static ResourceManager _resourceManager;

		static public ResourceManager ResourceManager
		{
			get
			{
				if (_resourceManager == null)
				{
					// Looks strings up under this base name in the assembly that holds
					// Model.FeedModule.
					_resourceManager = new ResourceManager ("renritia.Modules.FeedModule.mResources.Strings", typeof (Model.FeedModule).Assembly);
				}

				return _resourceManager;
			}
		}

		#endregion

		#region Events (3)

		/// <summary>
		/// <para>Настройки против сохранения с паралельными вызовами или при перезаписи.Вдруг какой-то другой модуль попытается изменить настройки</para>
		/// </summary>
		static public event EventHandler FeedChanged;

		/// <summary>
		/// Raised by NotifySettingsChanged; FeedWrapper and FeedChecker subscribe to it to reapply
		/// filter state, check interval and time window.
		/// </summary>
		static public event EventHandler FeedSettingsChanged;

		#endregion

		//Уведомляет, каксия-то настройка была изменена
		#region Methods (8)

		// Public Methods (3) 

		public static void NotifySettingsChanged ()
		{
			if (FeedSettingsChanged != null)
			{
				FeedSettingsChanged (null, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Применяет цветовую схему
		/// </summary>
		/// <param name="theme"></param>
		public static void ApplyTheme (aWindowTheme inTheme)
		{
			try
			{
				// Theme is stored before applying it to the form, so it is kept even if applying
				// fails; the form is created here if it does not exist yet.
				Theme = inTheme;
				FeedForm.applyTheme (inTheme);
			}
			catch (Exception e)
			{
				dmGlobalEventController.NotifyBugs (e);
			}
		}

        //Нотификация, до событие с паралельным вызовом. Вдруг какой-то другой модуль попытается изменить настройки
        //то будем в стоянии перехватить и устранить конфликт
        //Status - не актуально, т.к происходит паралелльна работа
        /// <summary>
        /// <para>Уведомляет подписчиков, что лента была изменина: загружена или обнавлена из сети.</para>
        /// </summary>
        static public void NotifyFeedChanged ()
		{
			// Raised after a feed is added or removed here and after the checker's successful
			// update; the sender is null.
			if (FeedChanged != null)
			{
				FeedChanged (null, EventArgs.Empty);
			}
		}

		// Private Methods (5) 

		static void _frmNewFeed_FeedAddingEvent (object sender, Model.Utilities.mFeedAddingEventArgs args)
		{
			try
			{
				// The item list is locked while adding because the checker thread updates the same
				// feed; the new reader gets the filter state read fresh from the settings file.
				lock (FeedModuleController.FeedWrapper.FeedObject.Items)
				{
					FeedModuleController.FeedWrapper.FeedObject.Add (new RssReader (args.Name, args.URL, FeedModuleController.FeedSettings.FilterState));
				}

				((Form)sender).Close ();
				// Runs after the form is closed; if adding throws, the form stays open and the
				// error goes to NotifyBugs.
				NotifyFeedChanged ();
			}
			catch (Exception e)
			{
				dmGlobalEventController.NotifyBugs (e);
			}
		}

		static void _frmFeedManage_FeedDeletingEvent (object sender, Model.Utilities.mFeedDeleteEventArgs args)
		{
			try
			{
				// Button2 makes Cancel the default, so pressing Enter does not delete.
				if (MessageBox.Show ((frmFeedManage)sender, ResourceManager.GetString("DeleteFeedQuestionText", Res.Culture),
					"",
					MessageBoxButtons.OKCancel,
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button2) == DialogResult.OK)
				{
					// Matched by URL; only the first match is removed, and nothing changes when
					// none is found.
					RssReader item = FeedModuleController.FeedWrapper.FeedObject.Items.Find (delegate (RssReader item_)
					{
						return item_.FeedUrl == args.FeedURL;
					});

					if (item != null)
					{
						lock (FeedModuleController.FeedWrapper.FeedObject.Items)
						{
							FeedModuleController.FeedWrapper.FeedObject.Remove (item);
						}

						NotifyFeedChanged ();
					}
				}
			}
			catch (Exception e)
			{
				dmGlobalEventController.NotifyBugs (e);
			}
		}

		static void _frmFeedManage_FeedAddingEvent (object sender, EventArgs e)
		{
			try
			{
				// Modal; the adding handler closes it once a feed has been added.
				NewFeedForm.ShowDialog ();
			}
			catch (Exception ex)
			{
				dmGlobalEventController.NotifyBugs (ex);
			}
		}

		#endregion
    }
}
