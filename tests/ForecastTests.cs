using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using renritia.Components.Connection;
using renritia.Components.Regions;
using renritia.Components.Time;
using renritia.Controllers;
using renritia.Modules.ForecastModule.Controllers;
using renritia.Modules.ForecastModule.Model;
using renritia.Modules.ForecastModule.Model.Settings;
using renritia.Stubs.ForecastServer;
using renritia.VisualStyles.Themes;
using Xunit;
using static renritia.Tests.Fixtures;

namespace renritia.Tests
{
    /// <summary>
    /// The forecast server stand-in on a copy of its sample data, served over remoting, and the
    /// forecast module initialized against the one dmCommunicationManager on a UI thread of its own
    /// that keeps running, as the client's does (the module's forms outlive this class).
    /// </summary>
    public class ForecastFixture : IDisposable
    {
        /// <summary>
        /// The fixed TCP port the server is published on; ManagerAt builds its tcp address from
        /// this port and Program.Uri.
        /// </summary>
        public const int Port = 50790;
        /// <summary>
        /// A fresh temporary copy, so quotes appended by a test never touch the sample itself;
        /// Dispose deletes it.
        /// </summary>
        public readonly string Folder = Fixtures.CopySample("forecast");
        public readonly CommunicationController Server;
        public readonly dmCommunicationManager Manager;
        Control mUi;

        public ForecastFixture()
        {
            Server = new CommunicationController(Folder, TimeSpan.FromHours(1));
            Program.Host(Server, Port);
            Manager = Fixtures.ManagerAt(Port, Program.Uri);
            // the manager is one for the process: a session another test class left open is closed
            Manager.Disconnect();
            // The module is created and initialized inside the thread's start action, so its forms
            // belong to that thread; any later access to them must go through Ui.
            mUi = Fixtures.StartUiThread(() => new ForecastModule().Initialize(Manager, new RegionAggregator(), new standardMainWindowThemeCreator().CreateStandardTheme()));
        }

        /// <summary>
        /// Runs the action on the module's UI thread and waits for it; a failed assertion there is
        /// rethrown on the test thread, wrapped in an outer exception.
        /// </summary>
        public void Ui(Action inAction)
        {
            Fixtures.OnUi(mUi, inAction);
        }

        public void SignIn()
        {
            // Connects only when not already connected, so calling it before every test is
            // harmless, and a test that disconnected leaves the next one to sign in again. The
            // connection must succeed with NoError.
            if (Manager.Status != ConnectionStatus.Connected)
                Assert.Equal(renritia.Components.dmError.NoError, Manager.Connect(Fixtures.DemoAuth()));
        }

        public void Dispose()
        {
            // Resets the static forecast settings so later test classes start from defaults. An
            // IOException while deleting the folder is ignored, leaving the folder behind rather
            // than failing the run.
            ForecastModuleController.ForecastSettings = mForecastSettings.getDefault();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// Puts this class in the collection named after the shared manager; xUnit runs the tests of
    /// one collection one after another.
    /// </summary>
    [Collection("dmCommunicationManager")]
    public class ForecastTests : IClassFixture<ForecastFixture>
    {
        readonly ForecastFixture f;

        /// <summary>
        /// xUnit builds a new instance for each test, so this sign-in runs before every test.
        /// </summary>
        public ForecastTests(ForecastFixture inFixture)
        {
            f = inFixture;
            f.SignIn();
        }

        /// <summary>
        /// Both look the member up by name on the forecast form, so renaming a field on the form
        /// breaks these lookups.
        /// </summary>
        static DataGridView Grid(string inName) { return Get<DataGridView>(ViewController.ForecastForm, inName); }
        static Panel Panel(string inName) { return Get<Panel>(ViewController.ForecastForm, inName); }

        [Fact]
        public void SignedIn_PanelListsTheSubscribedStrategiesSignals()
        {
            f.Ui(() =>
            {
                DataGridView grid = Grid("ForecastGridView");
                // sample subscriptions: strategies 1 and 20 (EURUSD H4), 4 (GBPUSD H4), 36 (Oil D1)
                Assert.Equal(new[] { "1", "20", "36", "4" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).OrderBy(s => s));
                // Row layout: cell 0 is an image, 1 the strategy number, 2 the instrument's short
                // name, 3 the time frame, 4 the cue time moved on by one time frame, and 5 the
                // price text.
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == "4");
                Assert.IsType<System.Drawing.Bitmap>(row.Cells[0].Value);
                Assert.Equal(DataController.SubscriptionObject.getStrategy(4).fn.ShortName, row.Cells[2].Value);
                Assert.Equal(renritia.Components.TimeFrame.H4, row.Cells[3].Value);
                Assert.Equal(DataController.AddTimeFrameToDateTime(new DateTime(2026, 12, 11, 20, 0, 0), DataController.SubscriptionObject.getStrategy(4)), row.Cells[4].Value);
                // ToString uses the current culture, so the expected text has the same decimal
                // separator as the grid's.
                Assert.Equal(1.3069.ToString(), row.Cells[5].Value);
            });
        }

        [Fact]
        public void NewCueOnTheServer_RefreshesTheListAndRaisesForecastChanged()
        {
            int changed = 0;
            EventHandler<EventArgs> onChanged = (s, e) => changed++;
            // Counts raises on the shared manager; the handler is removed in finally so it does
            // not stay attached for later tests.
            f.Manager.ForecastChangedEvent += onChanged;
            try
            {
                DateTime cue = new DateTime(2026, 12, 12, 0, 0, 0);
                // Appends a tab-separated row dated 00:00 on 12 Dec 2026 to the copied EURUSD H4
                // quotes; strategy 1 is then expected to show this time and a Buy cue.
                File.AppendAllText(Path.Combine(f.Folder, "quotes", "EURUSD_H4.txt"), cue.ToString("yyyy-MM-dd HH:mm") + "\t1.07\t1.08\t1.06\t1.075\t500\tBuy\tSell\n");
                // called here, not on the UI thread: the callback comes back on a remoting thread
                f.Server.CheckQuotes();

                f.Ui(() =>
                {
                    DataGridViewRow row = Grid("ForecastGridView").Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == "1");
                    Assert.Equal(DataController.AddTimeFrameToDateTime(cue, DataController.SubscriptionObject.getStrategy(1)), row.Cells[4].Value);
                });
                Assert.Equal(renritia.Components.ForecastType.Buy, ForecastModuleController.CurrentForecastList.First(fc => fc.Strategy == 1).Cue);
                // At least one raise is required, not exactly one.
                Assert.True(changed >= 1);
            }
            finally
            {
                f.Manager.ForecastChangedEvent -= onChanged;
            }
        }

        [Fact]
        public void HistoryPanel_ReQueriesWhenTheDayCountChanges()
        {
            f.Ui(() =>
            {
                NumericUpDown days = Get<NumericUpDown>(ViewController.ForecastForm, "FarecastHistoryLagValue");
                DataGridView grid = Grid("ForecastHistoryGridView");
                // Setting 1 before 31 makes the 31 a real change even if the control already held
                // 31. After that, going back to 1 must leave fewer rows than a month gives, but at
                // least one.
                days.Value = 1;
                days.Value = 31;
                int month = grid.Rows.Count;
                days.Value = 1;
                Assert.InRange(grid.Rows.Count, 1, month - 1);
                // The count box must match the rows actually shown.
                Assert.Equal(grid.Rows.Count.ToString(), Get<TextBox>(ViewController.ForecastForm, "ForecastHistoryCountValue").Text);
            });
        }

        [Fact]
        public void PanelToggles_MenuToolbarAndHideButtonsEachToggleOnce()
        {
            f.Ui(() =>
            {
                ViewController.ForecastForm.Show();
                Panel forecasts = Panel("ForecastPanel"), history = Panel("ForecastHistoryPanel");
                Assert.True(forecasts.Visible);

                // Each assertion follows one click: the hide button hides the panel and unchecks
                // the menu item, the menu item shows it again, and the toolbar button flips it. A
                // control that toggled twice would leave the state unchanged and fail the check.
                Get<Button>(ViewController.ForecastForm, "btnForecastPanelHide").PerformClick();
                Assert.False(forecasts.Visible);
                Assert.False(ViewController.ForecastMenuItem.Checked);
                ViewController.ForecastMenuItem.PerformClick();
                Assert.True(forecasts.Visible);
                ViewController.ForecastToolStripButton.PerformClick();
                Assert.False(forecasts.Visible);
                ViewController.ForecastToolStripButton.PerformClick();
                Assert.True(ViewController.ForecastToolStripButton.Checked);

                Get<Button>(ViewController.ForecastForm, "btnForecastHistoryPanelHide").PerformClick();
                Assert.False(history.Visible);
                ViewController.ForecastHistoryMenuItem.PerformClick();
                Assert.True(history.Visible);
                ViewController.ForecastHistoryToolStripButton.PerformClick();
                Assert.False(history.Visible);
                ViewController.ForecastHistoryToolStripButton.PerformClick();
                Assert.True(history.Visible);
                // Hiding the inside form shows the detached one, so that one is hidden too,
                // leaving both hidden for later tests.
                ViewController.ForecastForm.Hide();
                ViewController.OutsideForecastForm.Hide();
            });
        }

        [Fact]
        public void HidingTheInsideForm_ShowsTheDetachedOne()
        {
            f.Ui(() =>
            {
                // Showing the inside form hides the detached one. Hiding it shows the detached one
                // on top, and the cycle repeats.
                ViewController.ForecastForm.Show();
                Assert.False(ViewController.OutsideForecastForm.Visible);
                ViewController.ForecastForm.Hide();
                Assert.True(ViewController.OutsideForecastForm.Visible);
                Assert.True(ViewController.OutsideForecastForm.TopMost);
                ViewController.ForecastForm.Show();
                Assert.False(ViewController.OutsideForecastForm.Visible);
                ViewController.ForecastForm.Hide();
                ViewController.OutsideForecastForm.Hide();
            });
        }

        [Fact]
        public void CalendarAndLiveWindows_OpenAndCloseFromMenuAndToolbar()
        {
            f.Ui(() =>
            {
                // The menu item opens the calendar and checks its toolbar button, while the online
                // item stays unchecked; the toolbar button then closes it.
                ViewController.EconomicCalendarMenuItem.PerformClick();
                Assert.True(ViewController.EconomicCalendarForm.Visible);
                Assert.True(ViewController.EconomicCalendarToolStripButton.Checked);
                Assert.False(ViewController.OnlineMenuItem.Checked);
                Assert.Equal("ecal.forexpros.com", ViewController.EconomicCalendarForm.Uri.Host);
                ViewController.EconomicCalendarToolStripButton.PerformClick();
                Assert.False(ViewController.EconomicCalendarForm.Visible);

                // Each entry is a menu item, the window it opens, and the host that window's
                // address must have. Two clicks must open and then close the window.
                var live = new[] {
                    Tuple.Create((ToolStripItem)ViewController.IndicesLiveMenuItem, (Form)ViewController.IndicesLiveForm, "indrates.forexpros.com"),
                    Tuple.Create((ToolStripItem)ViewController.CommodityFuturesLiveToolStripMenuItem, (Form)ViewController.CommodityFuturesLiveForm, "comrates.forexpros.com"),
                    Tuple.Create((ToolStripItem)ViewController.Notify_CurrencyExchangeRatesLiveMenuItem, (Form)ViewController.CurrencyExchangeRatesLiveForm, "fxrates.forexpros.com") };
                foreach (var item in live)
                {
                    item.Item1.PerformClick();
                    Assert.True(item.Item2.Visible);
                    Assert.True(((ToolStripMenuItem)item.Item1).Checked);
                    Assert.Equal(item.Item3, ((renritia.Modules.ForecastModule.ViewModel.Addons.frmLiveContainer)item.Item2).Uri.Host);
                    item.Item1.PerformClick();
                    Assert.False(item.Item2.Visible);
                }
            });
        }

        [Fact]
        public void SettingsPage_SavesAndReloads_AndTheTimeZoneGoesIntoTheCalendarUri()
        {
            f.Ui(() =>
            {
                var page = ViewController.ForecastSettingsPage;
                ComboBox zones = Get<ComboBox>(ViewController.ForecastSettingsPanel, "TimeZoneValue");
                CheckBox calendarOnTop = Get<CheckBox>(ViewController.ForecastSettingsPanel, "cbxEconomicCalendar");
                // A half-hour zone west of UTC shows and sorts by its own offset.
                int caracas = zones.Items.IndexOf("(-4:30) Caracas");
                // Caracas, at -4:30, must sit between the -5:00 and -4:00 zones in the list.
                Assert.StartsWith("(-5:00)", (string)zones.Items[caracas - 1]);
                Assert.StartsWith("(-4:00)", (string)zones.Items[caracas + 1]);
                page.Manager.SetDefaultSettings();
                // Chooses index 3, or 4 when getTimeZoneIndexList(17) returns 3, so the saved
                // index always differs from that returned index.
                int zone = dmTimeZoneInfo.getTimeZoneIndexList(17) == 3 ? 4 : 3;
                zones.SelectedIndex = zone;
                calendarOnTop.Checked = false;
                // An incomplete time keeps the last one set.
                Get<MaskedTextBox>(ViewController.ForecastSettingsPanel, "TimeFromValue").Text = "1";
                page.Manager.SaveSettings();

                // Defaults are applied before loading, so the zone and check box seen afterwards
                // can only come from the saved settings.
                page.Manager.SetDefaultSettings();
                page.Manager.LoadSettings();
                Assert.Equal(zone, zones.SelectedIndex);
                Assert.False(calendarOnTop.Checked);

                // After the first call, the calendar address ends with the chosen zone's ID and
                // the window is not on top, because the on-top box was cleared before saving.
                ViewController.EconomicCalendarForm.OnVisibleChange();
                Assert.EndsWith("timezone_ID=" + dmTimeZoneInfo.TimeZones[zone].ID, ViewController.EconomicCalendarForm.Uri.ToString());
                Assert.False(ViewController.EconomicCalendarForm.TopMost);
                ViewController.EconomicCalendarForm.OnVisibleChange();
                // Settings are reset here on the UI thread too, so later tests in this class see
                // the defaults.
                ForecastModuleController.ForecastSettings = mForecastSettings.getDefault();
            });
        }

        [Fact]
        public void SignedOut_PanelsClear()
        {
            f.Ui(() =>
            {
                // Thirty-one days makes sure the history grid has rows before signing out.
                Get<NumericUpDown>(ViewController.ForecastForm, "FarecastHistoryLagValue").Value = 31;
                Assert.NotEqual(0, Grid("ForecastGridView").Rows.Count);
                Assert.NotEqual(0, Grid("ForecastHistoryGridView").Rows.Count);
                // Disconnecting must empty both grids and set the history count to "0"; the next
                // test's constructor signs in again.
                f.Manager.Disconnect();
                Assert.Equal(0, Grid("ForecastGridView").Rows.Count);
                Assert.Equal(0, Grid("ForecastHistoryGridView").Rows.Count);
                Assert.Equal("0", Get<TextBox>(ViewController.ForecastForm, "ForecastHistoryCountValue").Text);
            });
        }
    }
}
