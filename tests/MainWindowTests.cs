using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using renritia.Components;
using renritia.Controllers;
using renritia.dmWindows.Controllers;
using renritia.dmWindows.Model.Settings;
using renritia.dmWindows.ViewModel.Windows;
using renritia.Modules.AuthModule.Model.Settings;
using Xunit;
using static renritia.Tests.Fixtures;

namespace renritia.Tests
{
	/// <summary>
	/// The shell's main window on a UI thread of its own, with the shell's own items and pages placed
	/// by RenderModulesToView as the builder does after the modules. Settings go to bin/config.
	/// </summary>
	public class MainWindowFixture
	{
		public dmMainWindow Window;
		Control mUi;

		public MainWindowFixture()
		{
			mUi = Fixtures.StartUiThread(() =>
			{
				ViewController.FinishRegionAggregatorRender();
				Window = new dmMainWindow();
				// A handle now, so connection events from other threads reach the title through Invoke.
				IntPtr handle = Window.Handle;
				Window.RenderModulesToView(AppController.ModuleCatalog);
			});
		}

		/// <summary>
		/// Runs inAction on the UI thread and waits for it.
		/// </summary>
		public void Ui(Action inAction)
		{
			Fixtures.OnUi(mUi, inAction);
		}
	}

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
			inForm.GetType().GetMethod(inButton + "_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(inForm, new object[] { null, EventArgs.Empty });
		}

		/// <summary>
		/// Shows inForm modally and runs inSteps from a timer in its modal loop; the steps close it.
		/// </summary>
		static void ShowDialog(Form inForm, Action inSteps)
		{
			Exception error = null;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += delegate
			{
				timer.Stop();
				try { inSteps(); }
				catch (Exception e) { error = e; }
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
					Get<ComboBox>(form, "cbLanguage").SelectedItem = Language.Russian;
					Get<CheckBox>(form, "cbxShowAtStart").Checked = false;
					Click(form, "btnOK");
				});
			});
			mLanguageSettings saved = WindowController.LanguageSettings;
			Assert.Equal(Language.Russian, saved.Language);
			Assert.False(saved.IsShowLanguageForm);
			WindowController.LanguageSettings = new mLanguageSettings { Language = Language.English };
		}

		[Fact]
		public void TitleShowsTheProgramNameAndFollowsTheConnectionStatus()
		{
			f.Ui(() =>
			{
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
				WindowController.MainSettings = mMainSettings.getDefault();
				f.Window.Show();
				ToolStripMenuItem status = Get<ToolStripMenuItem>(f.Window, "Menu_View_StatusPanel");
				ToolStripMenuItem toolbox = Get<ToolStripMenuItem>(f.Window, "Menu_View_Toolbox");
				ToolStripPanel top = Get<ToolStripContainer>(f.Window, "toolStripContainer1").TopToolStripPanel;
				status.Checked = false;
				toolbox.Checked = false;
				Assert.False(Get<StatusStrip>(f.Window, "StatusPanel").Visible);
				Assert.False(top.Visible);
				status.Checked = true;
				toolbox.Checked = true;
				Assert.True(Get<StatusStrip>(f.Window, "StatusPanel").Visible);
				Assert.True(top.Visible);
			});
		}

		[Fact]
		public void OptionsOkWritesEveryPageReopeningShowsThemAndDefaultRestoresThePanels()
		{
			mMainSettings shown = null, defaults = null;
			f.Ui(() =>
			{
				ToolStripItemCollection service = Get<ToolStripMenuItem>(f.Window, "Menu_Service").DropDownItems;
				Assert.Contains(ViewController.OptionsMenuItem, service.Cast<ToolStripItem>());
				Assert.Contains(ViewController.TradeTerminalMenuItem, service.Cast<ToolStripItem>());
				frmOptions options = WindowController.OptionsForm;
				ShowDialog(options, () =>
				{
					ViewController.MainSettingsPanel.SetSettings(new mMainSettings { IsMinimizeOnClose = true, IsSeveralApplicationRun = true });
					ViewController.LanguageSettingsPanel.SetSettings(new mLanguageSettings { Language = Language.Ukrainian });
					ViewController.AddonsSettingsPanel.SetSettings(new mAddonsSettings { TradeTerminalPath = "terminal" });
					Click(options, "btnOK");
				});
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
			WindowController.MainSettings = mMainSettings.getDefault();
			WindowController.LanguageSettings = new mLanguageSettings { Language = Language.English };
			WindowController.AddonsSettings = mAddonsSettings.getDefault();
		}

		[Fact]
		public void CloseHidesToTheTrayOnlyWhenTheMainSettingSaysSo()
		{
			f.Ui(() =>
			{
				f.Window.Show();
				FormClosingEventArgs close = new FormClosingEventArgs(CloseReason.UserClosing, false);
				WindowController.MainSettings = mMainSettings.getDefault();
				typeof(dmMainWindow).GetMethod("dmMainWindow_FormClosing", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f.Window, new object[] { null, close });
				Assert.False(close.Cancel);
				WindowController.MainSettings = new mMainSettings { IsMinimizeOnClose = true };
				f.Window.Close();
				Assert.False(f.Window.IsDisposed);
				Assert.False(f.Window.Visible);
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
				Assert.Contains(typeof(frmAbout).Assembly.GetName().Version.ToString(), Get<Label>(about, "lblVersion").Text);
			});
		}

		[Fact]
		public void TradeTerminalItemStartsTheProgramNamedInTheAddonsSettings()
		{
			string marker = Path.Combine(Path.GetTempPath(), "renritia-terminal-" + Guid.NewGuid().ToString("N"));
			File.WriteAllText(marker + ".sh", "#!/bin/sh\ntouch " + marker + "\n");
			System.Diagnostics.Process.Start("chmod", "+x " + marker + ".sh").WaitForExit();
			WindowController.AddonsSettings = new mAddonsSettings { TradeTerminalPath = marker + ".sh" };
			ViewController.TradeTerminalMenuItem.ClickAction(EventArgs.Empty);
			for (int i = 0; i < 50 && !File.Exists(marker); i++) Thread.Sleep(100);
			WindowController.AddonsSettings = mAddonsSettings.getDefault();
			Assert.True(File.Exists(marker));
			File.Delete(marker);
			File.Delete(marker + ".sh");
		}

		[Fact]
		public void HelpHomepageAndSupportItemsReportAFailedOpenerInsteadOfThrowing()
		{
			int reported = 0;
			BugsEventHandler count = delegate { reported++; };
			string path = Environment.GetEnvironmentVariable("PATH");
			dmGlobalEventController.BugsEvent += count;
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
				Environment.SetEnvironmentVariable("PATH", path);
				dmGlobalEventController.BugsEvent -= count;
			}
			Assert.Equal(5, reported);
		}
	}
}
