/*
 * The main application window, which keeps its title and tray icon in step with the communication
 * manager's connection status and shows a balloon when the forecast changes. After startup,
 * RenderModulesToView takes every region from the region aggregator and places its module control,
 * by region type, into a menu, strip, side panel or options page. View menu items whose tag asks
 * for a form to be shown get that form added to the right-side tab control. A user close either
 * hides the window to the tray or lets the close go on with the tray icon removed, depending on
 * the main settings. Themes recolour the panels and menus and are then announced through a
 * lock-free event.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;

using renritia.dmWindows.Properties;
using renritia.dmWindows.Controllers;
using renritia.dmWindows.Model.Interfaces;

using renritia.Components.Connection;
using renritia.Components.Modules;
using renritia.Components.Regions;
using renritia.Components.Controls.Options;

using renritia.Controls;

using renritia.Controllers;

using renritia.Interfaces;

using renritia.Utilities;
using renritia.Components.Threading;

using renritia.VisualStyles.Themes;



namespace renritia.dmWindows.ViewModel.Windows
{
	public partial class dmMainWindow : Form, IdmMainWindow
	{

		#region themes

		/// <summary>
		/// Backing delegate for ThemeChangedEvent; it is changed only by the compare-exchange loops
		/// in the accessors and read by NotifyThemeChanged.
		/// </summary>
		private ThemeChangedEventHandler themeChangedEvent;
		/// <summary>
		/// The last non-null theme given to applyTheme; it stays null until then.
		/// </summary>
		private aWindowTheme mTheme;

		#endregion
		
		#region =========================== ===================== ============================== 
		#region --------------------------- Constructions and init function ------------------------------

		public dmMainWindow()
		{
			// Must run before init, which reads notifyIcon1 and sets the title on controls created
			// here.
			InitializeComponent();
			this.init(); 
		}

		private void init()
		{
			// Both handlers can be raised off the UI thread, so each one marshals to the window's
			// thread before touching controls.
			AppController.CommunicationManager.ConnectionStatusChangedEvent
				+= this.CommunicationManager_ConnectionStatusChangedEvent;
			AppController.CommunicationManager.ForecastChangedEvent +=
				this.CommunicationManager_ForecastChangedEvent; 

			// Passes the enum's zero value, so whether the first title includes the login depends
			// on which member that is; the bracketed status text still comes from the manager's
			// current Status.
			this.UpdateExplorerNameSafe(default(ConnectionStatus));

			// The tray icon follows the main settings at start and each time they are saved.
			this.ShowNotifyIcon();
			// The anonymous handler reads IsShowNotifyIcon again each time the main settings
			// change.
			WindowController.MainSettingsChangedEvent += delegate { this.ShowNotifyIcon(); };

			// At start the trade terminal is launched through the same opener as its menu item.
			if (WindowController.AddonsSettings.IsLaunchTradeTerminalOnStart)
			{
				ViewController.TradeTerminalMenuItem.ClickAction(EventArgs.Empty);
			}
		}

		private void ShowNotifyIcon()
		{
			this.notifyIcon1.Visible = WindowController.MainSettings.IsShowNotifyIcon;
		}

		void showBallonToolTip()
		{
			// Requests a 10000 ms (ten second) balloon; it must run on the UI thread, which the
			// forecast handler ensures.
			this.notifyIcon1.ShowBalloonTip(10000,
			                                Resources.ProgramName,
			                                ViewController.ResourceManager.GetString("ForecastChangedNotifyIconText", Resources.Culture),
			                                ToolTipIcon.Info);
		}

		/// <summary>
		/// Connected and Unavailable both give the title with the login; every other status gives
		/// the shorter form. The bracketed text is read from the manager and not from inStatus, so
		/// the two can disagree. The tray tooltip copies the title.
		/// </summary>
		private void UpdateExplorerName(ConnectionStatus inStatus)
		{
			if (inStatus == ConnectionStatus.Connected || inStatus == ConnectionStatus.Unavailable)
			{
				this.Text = GetTitleText(true);
			}
			else
			{
				this.Text = GetTitleText(false);
			}

			notifyIcon1.Text = this.Text;
		}

		/// <summary>
		/// For example, true gives "ProgramName [status text: login]" and false gives "ProgramName
		/// [status text]".
		/// </summary>
		private string GetTitleText(bool isConnected)
		{
			if (!isConnected)
			{
				return String.Format("{0} [{1}]", Resources.ProgramName,
				                     GetConnectionText());
			}
			
			return String.Format("{0} [{1}: {2}]", Resources.ProgramName,
			                     GetConnectionText(),
			                     AppController.CommunicationManager.Login);
		}

		private void UpdateExplorerNameSafe(ConnectionStatus inStatus)
		{
			if (this.InvokeRequired)
			{
				// Invoke is synchronous, so the raising thread waits until the title is set.
				this.Invoke(new UpdateExplorerNameDelegate(this.UpdateExplorerName), new object[] { inStatus });
			}
			else
			{
				this.UpdateExplorerName(inStatus);
			}
		}

		private string GetConnectionText()
		{
			switch (AppController.CommunicationManager.Status)
			{
				case ConnectionStatus.Connected:
					return ViewController.ResourceManager.GetString("StatusConnectedText", Resources.Culture);
				case ConnectionStatus.Disconnected:
					return ViewController.ResourceManager.GetString("StatusDisconnectedText", Resources.Culture);
				case ConnectionStatus.Unavailable:
					return ViewController.ResourceManager.GetString("StatusUnavailableText", Resources.Culture);
				case ConnectionStatus.Standby:
					return ViewController.ResourceManager.GetString("StatusStandbyText", Resources.Culture);
				// Any other status yields an empty string, and the title then shows "ProgramName
				// []".
				default:
					return String.Empty;
			}
		}

		
		#endregion

		public void OnClose()
		{
			// Disconnects before disposing so the connection is closed while the window still
			// exists. The tray icon is hidden first, as on a real close: under Mono a tray icon
			// left to the finalizer keeps the process from ending.
			AppController.CommunicationManager.Disconnect(); 
			notifyIcon1.Visible = false;
			// Runs after Disconnect so that the connection is closed before the form's controls go
			// away.
			this.Dispose();
		}

		#region работа с темами

		private void setTheme(aWindowTheme inWindowTheme)
		{
			// A null theme is ignored, so Theme keeps its previous value.
			if (inWindowTheme != null)
				Theme = inWindowTheme;
		}

		public void applyTheme(aWindowTheme inTheme)
		{
			this.setTheme(inTheme);

			this.SuspendLayout();
			// With a null theme only the layout suspend and resume happen and no event is raised.
			if (inTheme != null)
			{
				this.BackColor = inTheme.BodyColor;
				
				this.LeftSidePanel.BackColor = inTheme.BodyColor;
				this.RightSidePanel.BackColor = inTheme.BodyColor;
				
				this.MainMenu.BackgroundImage = inTheme.MenuBackgroundImage;
				this.MainToolStrip.BackgroundImage = inTheme.ToolMenuBackgroundImage;
				
				StatusPanel.BackColor = inTheme.StatusLineColor;
				
				// Raised only after the colours are set, so handlers reading Theme see the new
				// value.
				this.NotifyThemeChanged();
			}
			this.ResumeLayout(false);
		}


		#endregion
		
		#region отображение плагинов

		public void RenderModulesToView(ModuleCatalog inModuleCatalog)
		{
			this.SuspendLayout();
			// Any exception, such as a control whose type does not fit its region, ends the loop.
			// Regions after it are not placed, and the exception is reported through NotifyBugs.
			try
			{
				foreach (mRegion mregion in AppController.RegionAggregator.Regions)
				{
					// Region types without a case are skipped without notice.
					switch (mregion.RegionType)
					{
						case RegionType.frmMainLeft:
							this.LeftSidePanel.Controls.Add((Control)mregion.ModuleControl);
							break;
						case RegionType.MainMenuFile:
							this.Menu_File.DropDownItems.Add((ToolStripItem)mregion.ModuleControl);
							break;
						case RegionType.StatusPanel:
							this.StatusPanel.Items.Add((ToolStripItem)mregion.ModuleControl);
							break;
						case RegionType.MainMenuView:
							this.Menu_View.DropDownItems.Add((ToolStripItem)mregion.ModuleControl);
							// A View item can also open a form in the right tab control straight
							// away, through its tag.
							this.RenderViewFromTag((ToolStripItem)mregion.ModuleControl);
							break;
						case RegionType.MainMenuNew:
							this.MainMenu.Items.Add((ToolStripItem)mregion.ModuleControl);
							break;
						case RegionType.MainMenuAddons:
							this.Menu_Additions.DropDownItems.Add((ToolStripItem)mregion.ModuleControl);
							break;
						case RegionType.MainMenuAccount:
							this.Menu_Account.DropDownItems.Add((ToolStripItem)mregion.ModuleControl);
							break;
						case RegionType.MainMenuService:
							this.Menu_Service.DropDownItems.Add((ToolStripItem)mregion.ModuleControl);
							break;
						case RegionType.MainMenuHelp:
							this.Menu_Help.DropDownItems.Add((ToolStripItem)mregion.ModuleControl);
							break;
						case RegionType.NotifyIconMenu:
							this.NotifyIconMenuStrip.Items.Add((ToolStripItem)mregion.ModuleControl);
							break;
						case RegionType.ToolsNew:
							this.MainToolStrip.Items.Add((ToolStripItem)mregion.ModuleControl);
							break;
						// The first Tools region needs at least one control in the top panel;
						// MainToolStrip, added in InitializeComponent, provides it.
						case RegionType.Tools:
							// Placed after the last strip, so the strips stand side by side.
							Control last = this.toolStripContainer1.TopToolStripPanel.Controls[this.toolStripContainer1.TopToolStripPanel.Controls.Count - 1];
							((ToolStrip)mregion.ModuleControl).Location = new System.Drawing.Point(last.Left + last.PreferredSize.Width, last.Top);
							this.toolStripContainer1.TopToolStripPanel.Controls.Add((ToolStrip)mregion.ModuleControl);
							break;
						case RegionType.OptionsControl:
							// Options pages go to the shared options form, not to this window.
							WindowController.OptionsForm.TabControl.AddPage((dmOptionsTabControl.TabPage)mregion.ModuleControl);
							break;
					}
				}
			}
			catch (Exception ex)
			{
				dmGlobalEventController.NotifyBugs(ex);
			}

			// Runs once every module form has been added, so the tab control has pages to choose
			// from.
			this.dmRightControlTab.ActivateNext();

			// True performs the layout that was held back while the controls were added.
			this.ResumeLayout(true);
		}

		private void RenderViewFromTag(ToolStripItem inItem)
		{
			try
			{
				if (inItem.Tag != null)
				{
					// Only NodeInfo tags with the Show action are handled; any other tag is left
					// alone.
					NodeInfo node = inItem.Tag as NodeInfo;
					if (node != null && node.NodeAction == NodeAction.Show)
					{
						Form form = node.Form;
						if (form != null)
						{
							{
								IWinControllable iw = form as IWinControllable;
								if (iw != null)
								{
									// Controllable forms get a fresh WinInfo before they are
									// docked.
									iw.WinInfo = new WinInfo();
								}

								// The form is added with an empty caption and no image.
								this.dmRightControlTab.AddForm(form, String.Empty, null);
							}
						}
						else
						{
							dmRightControlTab.ActivateForm(form);
						}
					}
				}
			}
			catch (Exception ex)
			{
				dmGlobalEventController.NotifyBugs(ex);
			}
			
		}
		
		#endregion

		#region Event Handlers

		private void OnStatusPanelCheckedChanged()
		{
			this.StatusPanel.Visible = this.Menu_View_StatusPanel.Checked;
		}

		private void OnToolBoxPanelCheckedChanged()
		{
			// Hides or shows the whole top strip panel, including the module strips placed there
			// by Tools regions.
			this.toolStripContainer1.TopToolStripPanel.Visible = this.Menu_View_Toolbox.Checked;
		}

		private void OnMainWindowVisibleChanged()
		{
			Boolean visible = this.Visible;

			// A hidden window has no taskbar button, so it is reachable only through the tray icon.
			if (visible)
			{
				// Becoming visible always maximizes the window and shows the forms docked in the
				// tab.
				this.WindowState = FormWindowState.Maximized;
				this.dmRightControlTabFormVisible(true);
			}
			else
			{
				// Hiding the window goes through the closing rule as a user close. With
				// IsMinimizeOnClose set, the docked forms are hidden too; without it, the tray
				// icon is removed.
				this.OnFormClosing(new FormClosingEventArgs(CloseReason.UserClosing, true));
			}
		}

		private void dmRightControlTabFormVisible(bool inVisible)
		{
			try
			{
				// An exception on one form stops the loop, so later forms keep their old
				// visibility.
				foreach (Form f in dmRightControlTab.Forms)
				{
					f.Visible = inVisible;
				}
			}
			catch (Exception ex)
			{
				dmGlobalEventController.NotifyBugs(ex);
			}
		}

		private void OnMainWindowFormClosing(FormClosingEventArgs e)
		{
			try
			{
				// Only a user close with IsMinimizeOnClose set is turned into hide-to-tray. The
				// docked forms are hidden as well, because they are separate forms and would
				// otherwise stay on screen.
				if (WindowController.MainSettings.IsMinimizeOnClose && e.CloseReason == CloseReason.UserClosing)
				{
					dmRightControlTabFormVisible(false);
					
					e.Cancel = true;
					this.WindowState = FormWindowState.Minimized;
					this.Hide();
				}
				else
				{
					// Any other close goes ahead, and the tray icon is hidden first so it does not
					// outlive the window.
					notifyIcon1.Visible = false;
				}
			}
			catch (Exception ex)
			{
				dmGlobalEventController.NotifyBugs(ex); 
			}
		}

		public void setTitle(String inTitle)
		{
			this.Text = inTitle;
		}

		private void OnNotifyIconDoubleClick()
		{
			// Uses the same action as the show/hide menu item, so both paths behave alike.
			ViewController.ShowHideMainWindowMenuItem.ClickAction(EventArgs.Empty);
		}
	
		#endregion

		#region --------------------------- Handlers events ------------------------------
		private void CommunicationManager_ConnectionStatusChangedEvent(object sender, ConnectionStatusChangedEventArgs args)
		{
			// This event can arrive off the UI thread, so the update goes through the marshalling
			// wrapper.
			this.UpdateExplorerNameSafe(args.ConnectionStatus); 
		}

		private void Menu_View_Toolbox_CheckedChanged(object sender, EventArgs e)
		{
			this.OnToolBoxPanelCheckedChanged();
		}

		private void Menu_View_StatusPanel_CheckedChanged(object sender, EventArgs e)
		{
			this.OnStatusPanelCheckedChanged();
		}
		
		private void dmMainWindow_FormClosing(object sender, FormClosingEventArgs e)
		{
			OnMainWindowFormClosing(e);
		}

		private void dmMainWindow_VisibleChanged(object sender, EventArgs e)
		{
			OnMainWindowVisibleChanged();
		}
		
		private void notifyIcon1_DoubleClick(object sender, EventArgs e)
		{
			OnNotifyIconDoubleClick(); 
		}
		
		void CommunicationManager_ForecastChangedEvent(object sender, EventArgs e)
		{
			// Raised on the remoting callback or the connection checker thread: as the title, the
			// balloon is shown on the window's own thread.
			if (this.InvokeRequired)
			{
				// BeginInvoke does not block the raising thread. The handler runs again on the UI
				// thread, where InvokeRequired is false and the balloon is shown.
				this.BeginInvoke(new EventHandler<EventArgs>(this.CommunicationManager_ForecastChangedEvent), sender, e);
			}
			else
			{
				ThreadSafeWrapper.Wrap(showBallonToolTip);
			}
		}

		#endregion
		#endregion

		#region ==================== Реализация интерфейса IThemableWindow ==========================

		/// <summary>
		/// Each accessor reads the field, builds a new combined delegate, and stores it only if the
		/// field is still unchanged, retrying otherwise. This way two threads subscribing at once
		/// do not lose each other's handler.
		/// </summary>
		public event ThemeChangedEventHandler ThemeChangedEvent
		{
			add
			{
				ThemeChangedEventHandler prevHandler;
				ThemeChangedEventHandler currHandler = themeChangedEvent;
				do
				{
					prevHandler = currHandler;
					ThemeChangedEventHandler newHandler = (ThemeChangedEventHandler)Delegate.Combine(prevHandler, value);
					currHandler = System.Threading.Interlocked.CompareExchange(ref themeChangedEvent, newHandler, prevHandler);
				} while (currHandler != prevHandler);
			}

			remove
			{
				ThemeChangedEventHandler prevHandler;
				ThemeChangedEventHandler currHandler = themeChangedEvent;
				do
				{
					prevHandler = currHandler;
					ThemeChangedEventHandler newHandler = (ThemeChangedEventHandler)Delegate.Remove(prevHandler, value);
					currHandler = System.Threading.Interlocked.CompareExchange(ref themeChangedEvent, newHandler, prevHandler);
				} while (currHandler != prevHandler);
			}
		}

		/// <summary>
		/// Handlers run synchronously on the caller's thread; with no subscribers nothing is built
		/// or raised.
		/// </summary>
		public void NotifyThemeChanged()
		{
			if (this.themeChangedEvent != null)
			{
				mThemeChangedEventArgs args = new mThemeChangedEventArgs();
				args.WindowTheme = this.Theme;
				
				themeChangedEvent(this, args);
			}
		}

		public aWindowTheme Theme
		{
			get {
				return mTheme;
			}
			// Private so that only setTheme, and therefore applyTheme, can change the theme.
			private set {
				mTheme = value;
			}
		}
		
		#endregion
	}
}
