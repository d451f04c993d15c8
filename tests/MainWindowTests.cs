/*
 * Drives the shell's main window and its dialogs through a fixture that builds the window once, on
 * a UI thread of its own, and shares it with every test in the class. Tests call private click and
 * closing handlers and read private controls by reflection. Modal dialogs are driven from a Forms
 * timer that fires inside their modal loop. Results are checked against the static
 * WindowController settings, the window title and panels, the tray icon, the Run registry key and
 * a file that a shell script touches. Tests that change settings set them back before they end,
 * because the window and the settings outlive each test.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using renritia.Components;
using renritia.Components.Regions;
using renritia.Controllers;
using renritia.dmWindows.Controllers;
using renritia.dmWindows.Model.Settings;
using renritia.dmWindows.ViewModel.Windows;
using renritia.Modules.AuthModule.Model.Settings;
using Microsoft.Win32;
using Xunit;
using static renritia.Tests.Fixtures;

namespace renritia.Tests
{
	/// <summary>
	/// The shell's main window on a UI thread of its own, with the shell's own items and pages and two
	/// module tool strips placed by RenderModulesToView as the builder does after the modules. It
	/// starts with the tray icon off and the trade terminal on (a script that touches Marker), then the
	/// settings are set back to their defaults. Settings go to bin/config.
	/// </summary>
	public class MainWindowFixture
	{
		/// <summary>
		/// Created on the fixture's UI thread, so tests work with its controls through Ui.
		/// </summary>
		public dmMainWindow Window;
		/// <summary>
		/// Recorded in the constructor before the settings are reset, so the startup test can check
		/// them afterwards.
		/// </summary>
		public bool IconShownAtStart, TerminalStartedAtStart;
		/// <summary>
		/// The script at Marker + ".sh" creates this file, and the file's existence is the only
		/// sign that the terminal was launched. The GUID keeps runs apart.
		/// </summary>
		public readonly string Marker = Path.Combine(Path.GetTempPath(), "renritia-terminal-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// The fixture thread's control; OnUi invokes through it.
		/// </summary>
		Control mUi;

		public MainWindowFixture()
		{
			// The shebang line lets the path be started directly as a program.
			File.WriteAllText(Marker + ".sh", "#!/bin/sh\ntouch " + Marker + "\n");
			// WaitForExit makes sure the execute bit is set before the window reads
			// TradeTerminalPath and starts the script.
			System.Diagnostics.Process.Start("chmod", "+x " + Marker + ".sh").WaitForExit();
			// Set before the window is built, so its construction sees the icon as off.
			WindowController.MainSettings = new mMainSettings { IsShowNotifyIcon = false };
			// The launch at start is pointed at the script, so it can be observed through Marker.
			WindowController.AddonsSettings = new mAddonsSettings { IsLaunchTradeTerminalOnStart = true, TradeTerminalPath = Marker + ".sh" };
			mUi = Fixtures.StartUiThread(() =>
			{
				ViewController.FinishRegionAggregatorRender();
				// Two strips of two items each are registered as Tools regions with fresh GUIDs.
				// The side-by-side test expects three controls in the top panel: these two plus
				// one more.
				foreach (string name in new[] { "Connect", "Chart" })
				{
					ToolStrip strip = new ToolStrip { Dock = DockStyle.Top };
					strip.Items.Add(name + " A");
					strip.Items.Add(name + " B");
					AppController.RegionAggregator.AddItem(new mRegion(RegionType.Tools, Guid.NewGuid(), strip, string.Empty));
				}
				// Built after the strips are registered and while the startup settings are still
				// in place.
				Window = new dmMainWindow();
				// Read before the reset below. Setting the defaults shows the icon again, as the
				// options test checks.
				IconShownAtStart = Get<NotifyIcon>(Window, "notifyIcon1").Visible;
				// A handle now, so connection events from other threads reach the title through Invoke.
				IntPtr handle = Window.Handle;
				Window.RenderModulesToView(AppController.ModuleCatalog);
				// Done on the UI thread because changing MainSettings updates the tray icon, which
				// belongs to this thread.
				WindowController.MainSettings = mMainSettings.getDefault();
			});
			// Reset once the window has been built and has started the terminal.
			WindowController.AddonsSettings = mAddonsSettings.getDefault();
			// Polls up to 50 times at 100 ms, about 5 s, because the script runs as a separate
			// process.
			for (int i = 0; i < 50 && !File.Exists(Marker); i++) Thread.Sleep(100);
			TerminalStartedAtStart = File.Exists(Marker);
		}

		/// <summary>
		/// Runs inAction on the UI thread and waits for it.
		/// </summary>
		public void Ui(Action inAction)
		{
			// An exception thrown on the UI thread comes back here, wrapped.
			Fixtures.OnUi(mUi, inAction);
		}
	}

	/// <summary>
	/// Shares a collection with PersonalOfficeTests, so xUnit runs them one after another; both use
	/// the process's one manager.
	/// </summary>
	[Collection("dmCommunicationManager")]
	public class MainWindowTests : IClassFixture<MainWindowFixture>
	{
		readonly MainWindowFixture f;

		public MainWindowTests(MainWindowFixture inFixture)
		{
			f = inFixture;
		}

		static void Click(Form inForm, string inButton)
		{
			// Calls the form's private <name>_Click handler with a null sender. If there is no
			// such handler, GetMethod returns null and the call fails.
			inForm.GetType().GetMethod(inButton + "_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(inForm, new object[] { null, EventArgs.Empty });
		}

		/// <summary>
		/// Shows inForm modally and runs inSteps from a timer in its modal loop; the steps close it.
		/// </summary>
		static void ShowDialog(Form inForm, Action inSteps)
		{
			// An exception from the steps is caught in the tick and rethrown after ShowDialog
			// returns, so it does not escape into the modal loop.
			Exception error = null;
			// A Forms timer ticks on the thread running the modal loop, so the steps run while the
			// dialog is up.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += delegate
			{
				// Stopped first, so the steps run only once even if they take longer than the
				// interval.
				timer.Stop();
				try { inSteps(); }
				catch (Exception e) { error = e; }
				// Closes the dialog if the steps did not, so ShowDialog returns even after a
				// failure.
				if (inForm.Visible) inForm.Close();
			};
			timer.Start();
			inForm.ShowDialog();
			timer.Dispose();
			if (error != null) throw new Exception("in the dialog", error);
		}

		[Fact]
		public void LanguageDialogSavesTheChoiceAndTheShowAtStartBox()
		{
			f.Ui(() =>
			{
				frmSelectLanguage form = WindowController.SelectLanguageForm;
				ShowDialog(form, () =>
				{
					// Russian is chosen and the show-at-start box unticked; OK must persist both.
					Get<ComboBox>(form, "cbLanguage").SelectedItem = Language.Russian;
					Get<CheckBox>(form, "cbxShowAtStart").Checked = false;
					Click(form, "btnOK");
				});
			});
			mLanguageSettings saved = WindowController.LanguageSettings;
			Assert.Equal(Language.Russian, saved.Language);
			Assert.False(saved.IsShowLanguageForm);
			// Put back to English, because the settings are saved to bin/config and later tests
			// read them.
			WindowController.LanguageSettings = new mLanguageSettings { Language = Language.English };
		}

		[Fact]
		public void TitleShowsTheProgramNameAndFollowsTheConnectionStatus()
		{
			f.Ui(() =>
			{
				// No server listens on this port: the sign-in fails and leaves the manager Unavailable.
				Fixtures.ManagerAt(50799, "MainWindowTests").Connect(Fixtures.DemoAuth());
				// The title is read right after each call, so a status change must update it
				// before the call returns on this thread.
				AppController.CommunicationManager.Standby();
				Assert.Equal("Light Terminal Desktop [Standby]", f.Window.Text);
				AppController.CommunicationManager.Disconnect();
				Assert.Equal("Light Terminal Desktop [Disconnected]", f.Window.Text);
			});
		}

		[Fact]
		public void ViewMenuTogglesTheStatusBarAndTheToolbox()
		{
			f.Ui(() =>
			{
				// The defaults put both panels into a known state, whatever an earlier test left.
				WindowController.MainSettings = mMainSettings.getDefault();
				// Shown first: a control inside a hidden form reports Visible as false, which
				// would make the checks meaningless.
				f.Window.Show();
				ToolStripMenuItem status = Get<ToolStripMenuItem>(f.Window, "Menu_View_StatusPanel");
				ToolStripMenuItem toolbox = Get<ToolStripMenuItem>(f.Window, "Menu_View_Toolbox");
				ToolStripPanel top = Get<ToolStripContainer>(f.Window, "toolStripContainer1").TopToolStripPanel;
				// Setting Checked alone must hide the panels, without going through a menu click.
				status.Checked = false;
				toolbox.Checked = false;
				Assert.False(Get<StatusStrip>(f.Window, "StatusPanel").Visible);
				Assert.False(top.Visible);
				// Turned back on, so later tests find both panels visible.
				status.Checked = true;
				toolbox.Checked = true;
				Assert.True(Get<StatusStrip>(f.Window, "StatusPanel").Visible);
				Assert.True(top.Visible);
			});
		}

		[Fact]
		public void OptionsOkWritesEveryPageReopeningShowsThemAndDefaultRestoresThePanels()
		{
			// Filled inside the dialogs and checked after the UI work ends, so a failure is not
			// reported from inside a modal loop.
			mMainSettings shown = null, defaults = null;
			NotifyIcon icon = Get<NotifyIcon>(f.Window, "notifyIcon1");
			bool iconShownAfterOk = true;
			f.Ui(() =>
			{
				ToolStripItemCollection service = Get<ToolStripMenuItem>(f.Window, "Menu_Service").DropDownItems;
				Assert.Contains(ViewController.OptionsMenuItem, service.Cast<ToolStripItem>());
				Assert.Contains(ViewController.TradeTerminalMenuItem, service.Cast<ToolStripItem>());
				frmOptions options = WindowController.OptionsForm;
				ShowDialog(options, () =>
				{
					// Each page gets values through its panel, and OK must write all three into
					// WindowController.
					ViewController.MainSettingsPanel.SetSettings(new mMainSettings { IsLaunchOnWindowsStart = true, IsMinimizeOnClose = true, IsSeveralApplicationRun = true });
					ViewController.LanguageSettingsPanel.SetSettings(new mLanguageSettings { Language = Language.Ukrainian });
					ViewController.AddonsSettingsPanel.SetSettings(new mAddonsSettings { TradeTerminalPath = "terminal" });
					Click(options, "btnOK");
				});
				// The new main settings leave IsShowNotifyIcon false, so after OK the icon must be
				// hidden.
				iconShownAfterOk = icon.Visible;
				// Reopened to read back what the panel shows. Default resets only the panel, and
				// Cancel keeps it from being saved.
				ShowDialog(options, () =>
				{
					shown = ViewController.MainSettingsPanel.GetSettings();
					Click(options, "btnDefault");
					defaults = ViewController.MainSettingsPanel.GetSettings();
					Click(options, "btnCancel");
				});
			});
			Assert.True(WindowController.MainSettings.IsSeveralApplicationRun);
			Assert.Equal(Language.Ukrainian, WindowController.LanguageSettings.Language);
			Assert.Equal("terminal", WindowController.AddonsSettings.TradeTerminalPath);
			Assert.True(shown.IsMinimizeOnClose && shown.IsSeveralApplicationRun);
			Assert.False(defaults.IsMinimizeOnClose || defaults.IsSeveralApplicationRun);
			Assert.True(defaults.IsShowNotifyIcon);
			Assert.False(iconShownAfterOk);
			// IsLaunchOnWindowsStart must add a Run value holding the quoted assembly path.
			RegistryKey run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
			Assert.Equal("\"" + typeof(WindowController).Assembly.Location + "\"", run.GetValue("Light Terminal Desktop"));
			// The defaults must show the icon again and remove the Run value.
			f.Ui(() => WindowController.MainSettings = mMainSettings.getDefault());
			Assert.True(icon.Visible);
			Assert.Null(Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run").GetValue("Light Terminal Desktop"));
			WindowController.LanguageSettings = new mLanguageSettings { Language = Language.English };
			WindowController.AddonsSettings = mAddonsSettings.getDefault();
		}

		[Fact]
		public void CloseHidesToTheTrayOnlyWhenTheMainSettingSaysSo()
		{
			f.Ui(() =>
			{
				f.Window.Show();
				// The handler is called directly with a UserClosing event. With the default
				// settings it must leave Cancel false, and the form is not actually closed.
				FormClosingEventArgs close = new FormClosingEventArgs(CloseReason.UserClosing, false);
				WindowController.MainSettings = mMainSettings.getDefault();
				typeof(dmMainWindow).GetMethod("dmMainWindow_FormClosing", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f.Window, new object[] { null, close });
				Assert.False(close.Cancel);
				// With IsMinimizeOnClose set, a real Close must be cancelled and the form hidden,
				// which keeps the shared window alive for the later tests.
				WindowController.MainSettings = new mMainSettings { IsMinimizeOnClose = true };
				f.Window.Close();
				Assert.False(f.Window.IsDisposed);
				Assert.False(f.Window.Visible);
			});
			// Under Mono a recreated window is mapped on the screen while the form says it is hidden.
			Thread.Sleep(1000);
			f.Ui(() =>
			{
				// Asks the windowing driver's private static IsVisible about the native handle,
				// because Form.Visible alone does not show whether the window is mapped.
				Assert.False((bool)typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("IsVisible", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { f.Window.Handle }));
				WindowController.MainSettings = mMainSettings.getDefault();
			});
		}

		[Fact]
		public void AboutShowsTheProgramNameAndVersion()
		{
			f.Ui(() =>
			{
				frmAbout about = WindowController.AboutForm;
				Assert.Equal("Light Terminal Desktop", Get<Label>(about, "lblProgramName").Text);
				// The version label only has to contain the assembly version string.
				Assert.Contains(typeof(frmAbout).Assembly.GetName().Version.ToString(), Get<Label>(about, "lblVersion").Text);
			});
		}

		[Fact]
		public void TradeTerminalItemStartsTheProgramNamedInTheAddonsSettings()
		{
			// The file is deleted first, so only this click can create it.
			File.Delete(f.Marker);
			WindowController.AddonsSettings = new mAddonsSettings { TradeTerminalPath = f.Marker + ".sh" };
			ViewController.TradeTerminalMenuItem.ClickAction(EventArgs.Empty);
			for (int i = 0; i < 50 && !File.Exists(f.Marker); i++) Thread.Sleep(100);
			// Reset before the assert, so a failure does not leave the script path in the saved
			// settings.
			WindowController.AddonsSettings = mAddonsSettings.getDefault();
			Assert.True(File.Exists(f.Marker));
		}

		[Fact]
		public void AtStartTheTrayIconAndTheTradeTerminalFollowTheSettings()
		{
			// Both values were recorded by the fixture constructor while the startup settings were
			// in effect.
			Assert.False(f.IconShownAtStart);
			Assert.True(f.TerminalStartedAtStart);
		}

		[Fact]
		public void ModuleToolStripsStandSideBySideAndEachCanBeReached()
		{
			f.Ui(() => f.Window.Show());
			// Mono's X11 driver reports the strips' first places late: they must not fall back onto each other.
			Thread.Sleep(1500);
			f.Ui(() =>
			{
				ToolStripPanel top = Get<ToolStripContainer>(f.Window, "toolStripContainer1").TopToolStripPanel;
				// Two module strips plus one more control.
				Assert.Equal(3, top.Controls.Count);
				foreach (Control strip in top.Controls)
					Assert.Same(strip, top.GetChildAtPoint(new System.Drawing.Point(strip.Left + strip.Width / 2, strip.Top + strip.Height / 2)));
			});
		}

		[Fact]
		public void ForecastChangeShowsTheBalloonOnTheWindowsOwnThread()
		{
			// Raised from the test thread, not the UI thread.
			AppController.CommunicationManager.NotifyForecastChanged();
			Form balloon = null;
			bool createdElsewhere = true;
			for (int i = 0; i < 50 && balloon == null; i++)
			{
				Thread.Sleep(100);
				f.Ui(() =>
				{
					balloon = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name == "BalloonWindow");
					// Queried from the UI thread, InvokeRequired is false only if the balloon's
					// handle belongs to that thread.
					createdElsewhere = balloon != null && balloon.InvokeRequired;
				});
			}
			Assert.NotNull(balloon);
			Assert.False(createdElsewhere);
		}

		[Fact]
		public void HelpHomepageAndSupportItemsReportAFailedOpenerInsteadOfThrowing()
		{
			int reported = 0;
			BugsEventHandler count = delegate { reported++; };
			string path = Environment.GetEnvironmentVariable("PATH");
			dmGlobalEventController.BugsEvent += count;
			// With PATH pointing nowhere, the program launched for each item cannot be found, so
			// each click fails.
			Environment.SetEnvironmentVariable("PATH", "/nonexistent");
			try
			{
				ViewController.HelpMenuItem.ClickAction(EventArgs.Empty);
				ViewController.HomepageMenuItem.ClickAction(EventArgs.Empty);
				ViewController.OnlineSupportMenuItem_ICQ.ClickAction(EventArgs.Empty);
				ViewController.OnlineSupportMenuItem_EMail.ClickAction(EventArgs.Empty);
				ViewController.OnlineSupportMenuItem_Skype.ClickAction(EventArgs.Empty);
			}
			finally
			{
				// The finally block restores PATH and unsubscribes even if a click throws.
				Environment.SetEnvironmentVariable("PATH", path);
				dmGlobalEventController.BugsEvent -= count;
			}
			// Five items, so one report each.
			Assert.Equal(5, reported);
		}
	}
}
