/*
 * Drives the chart module through its real controls and checks the results against the sample
 * quotes and the module's own controllers. ChartFixture connects a communication manager to an
 * in-process server over a copied sample folder, initializes the module on one message-pumping UI
 * thread and hosts the aggregator in a form. Tests reach private controls and handlers by name
 * through reflection, and every control access is marshalled with Ui. Dialogs are answered by
 * starting a timer with Answer before the call that shows them modally, because that call does not
 * return until the dialog closes. Files the module writes are deleted at start, after some tests
 * and on dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;
using static renritia.Tests.Fixtures;

using renritia.Charts.View;
using renritia.Components;
using renritia.Components.Communication;
using renritia.Components.Regions;
using renritia.Components.Trade;
using renritia.Controllers;
using renritia.Controls;
using renritia.Modules.ChartModule.Controllers;
using renritia.Modules.ChartModule.Model.Report;
using renritia.Modules.ChartModule.ViewModel.Addons;
using renritia.Modules.ChartModule.ViewModel.Chart;
using renritia.Modules.ChartModule.ViewModel.Reports;
using renritia.Stubs.ForecastServer;
using renritia.Utilities;
using renritia.VisualStyles.Themes;
using ChartModule = renritia.Modules.ChartModule.Model.ChartModule;

namespace renritia.Tests
{
    /// <summary>
    /// The chart module initialized as the client does, on its own communication manager that talks
    /// in-process to the forecast server stand-in over a copy of its sample data. The instrument
    /// tree is shown in a form on one UI thread that pumps messages; dialogs are answered by Answer.
    /// </summary>
    public class ChartFixture : IDisposable
    {
        class Manager : dmCommunicationManager { }

        public readonly string Folder = Fixtures.CopySample("chart");
        public readonly CommunicationController Server;
        public readonly dmCommunicationManager CommunicationManager = new Manager();
        public ChartAggregatorControl Aggregator;
        public readonly List<Exception> Bugs = new List<Exception>();
        Control mUi;
        Form mHost;

        public ChartFixture()
        {
            // The server reads the copied sample folder, so the module's writes never touch the
            // shared sample data.
            Server = new CommunicationController(Folder, TimeSpan.FromHours(1));
            // The manager's non-public communication object and callback are set through
            // reflection so that its calls go to the in-process server rather than a network
            // connection.
            typeof(dmCommunicationManager).GetProperty("CommunicationObject", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(CommunicationManager, Server);
            typeof(dmCommunicationManager).GetField("mCallback", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(CommunicationManager, new CommunicationCallbackClass());
            SignIn();
            DeleteFiles();
            // Exceptions reported through this event are collected so that tests can assert that
            // an action raised none, or raised a given one. The handler and the clears in the
            // tests take the list's lock.
            dmGlobalEventController.BugsEvent += args => { lock (Bugs) Bugs.Add(args.Exception); };

            mUi = Fixtures.StartUiThread(null);
            Ui(() =>
            {
                // Initialization runs on the UI thread so that the module's forms and controls are
                // created on the thread that pumps their messages.
                new ChartModule().Initialize(CommunicationManager, new RegionAggregator(), new standardMainWindowThemeCreator().CreateStandardTheme());
                Aggregator = ViewController.ChartAggregator;
                mHost = new Form { Width = 1000, Height = 700 };
                mHost.Controls.Add(Aggregator);
                mHost.Show();
            });
        }

        public void SignIn()
        {
            if (CommunicationManager.Status != renritia.Components.Connection.ConnectionStatus.Connected)
                Assert.Equal(dmError.NoError, CommunicationManager.Connect(Fixtures.DemoAuth()));
        }

        /// <summary>History, chart settings and exported sheets the tests leave in the working folder.</summary>
        public static void DeleteFiles()
        {
            if (Directory.Exists("history")) Directory.Delete("history", true);
            if (File.Exists(Path.Combine("config", "chart.cfg"))) File.Delete(Path.Combine("config", "chart.cfg"));
            foreach (string file in Directory.GetFiles(".", "excel_Book*.csv")) File.Delete(file);
        }

        public void Ui(Action inAction)
        {
            Fixtures.OnUi(mUi, inAction);
        }

        public T Ui<T>(Func<T> inFunc)
        {
            return Fixtures.OnUi(mUi, inFunc);
        }

        /// <summary>
        /// On the UI thread, answers the next form that opens (a modal dialog, a message box, a file
        /// dialog) with inAnswer, polling from inside the dialog's own message loop.
        /// </summary>
        public System.Windows.Forms.Timer Answer(Action<Form> inAnswer)
        {
            // Both the snapshot of open forms and the timer are created on the UI thread. A
            // Windows Forms timer ticks only while that thread pumps messages, and a modal
            // dialog's own loop does the pumping. If no new visible form appears, the timer keeps
            // polling until the caller stops the returned instance.
            return Ui(() =>
            {
                List<Form> before = Application.OpenForms.Cast<Form>().ToList();
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    // Only forms missing from the snapshot count, so the host form and any window
                    // already open are never answered. Hidden forms are skipped until they are
                    // shown.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && f.Visible);
                    if (dialog != null)
                    {
                        // The timer is stopped before the answer runs, so a slow answer cannot be
                        // re-entered by a later tick.
                        timer.Stop();
                        inAnswer(dialog);
                    }
                };
                timer.Start();
                return timer;
            });
        }

        /// <summary>Opens (or activates) the chart of an instrument as Enter on its tree node does, and waits for its quotes.</summary>
        public ChartControl Open(string inShortName)
        {
            Ui(() =>
            {
                TreeView tree = Get<TreeView>(Aggregator, "treeView");
                // The search covers the root nodes' children and grandchildren, which is where
                // instrument nodes sit. First throws if no node has the short name.
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>().Concat(n.Nodes.Cast<TreeNode>().SelectMany(c => c.Nodes.Cast<TreeNode>())))
                    .First(n => n.Text == inShortName);
                // each test starts from a fresh chart of the instrument
                Form open = ((NodeInfo)tree.SelectedNode.Tag).Form;
                if (open != null) open.Close();
                // The private Enter handler is invoked directly because a synthesized key press
                // would not reach it reliably.
                ChartTests.Call(Aggregator, "OnTreeView_KeyDown", Keys.Enter);
            });
            WaitLoaded();
            ChartControl chart = Ui(() => Aggregator.SelectedTab);
            if (Ui(() => chart.TimeFrame) != TimeFrame.H4)
            {
                // The sample server has only H4 quotes of the forex pairs; the empty first draw
                // narrowed the period to no candle, so the period is widened as a user would.
                Ui(() =>
                {
                    // The earliest and latest picker values are chosen only to span every sample
                    // candle; clicking H4 afterwards reloads the chart with that range.
                    Get<DateTimePicker>(chart, "fromValue").Value = new DateTime(1970, 1, 1);
                    Get<DateTimePicker>(chart, "tillValue").Value = DateTime.Today.AddYears(2);
                    Get<ToolStripMenuItem>(chart, "ChartContextMenu_TimeFrame_H4").PerformClick();
                });
                WaitLoaded();
            }
            return chart;
        }

        public void WaitLoaded()
        {
            // The first pause gives the loading form time to appear before it is polled. The loop
            // then waits up to 30 s for it to hide, and the last pause lets drawing settle. A
            // timeout is not reported; the caller's assertions fail instead.
            Thread.Sleep(300);
            DateTime until = DateTime.Now.AddSeconds(30);
            while (Ui(() => ViewController.LoadingForm.Visible) && DateTime.Now < until) Thread.Sleep(100);
            Thread.Sleep(200);
        }

        public void Dispose()
        {
            // Every open form is disposed on the UI thread. Failures are ignored so that the file
            // cleanup still runs.
            try { Ui(() => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose(); }); } catch (Exception) { }
            DeleteFiles();
            // An IOException here only leaves the copied folder behind.
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    [Collection("dmCommunicationManager")]
    public class ChartTests : IClassFixture<ChartFixture>
    {
        readonly ChartFixture f;

        public ChartTests(ChartFixture inFixture)
        {
            f = inFixture;
            // A test may have disconnected the shared manager, so each test instance reconnects if
            // needed.
            f.SignIn();
        }

        internal static object Call(object inObject, string inMethod, params object[] inArgs)
        {
            // A Type argument selects a static call on that type; any other object is the instance
            // target.
            Type type = inObject as Type ?? inObject.GetType();
            // Overloads are told apart only by parameter count, so the first method with the name
            // and arity wins.
            MethodInfo method = type.GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
                .First(m => m.Name == inMethod && m.GetParameters().Length == inArgs.Length);
            return method.Invoke(inObject is Type ? null : inObject, inArgs);
        }

        static Chart MsChart(ChartControl inChart) { return inChart.Chart.Chart; }

        static AxisScaleView View(ChartControl inChart) { return MsChart(inChart).ChartAreas.First().AxisX.ScaleView; }

        static int ServerCandles(string inFile)
        {
            // Only lines that start with a digit count as candles, so blank and header lines are
            // skipped. For example, a header followed by three quote lines gives 3.
            return File.ReadAllLines(inFile).Count(l => l.Length > 0 && char.IsDigit(l[0]));
        }

        [Fact]
        public void InstrumentTree_ListsTheSubscribedInstrumentsUnderTheirMarkets()
        {
            TreeView tree = f.Ui(() => Get<TreeView>(f.Aggregator, "treeView"));
            // Instrument nodes are the ones tagged with NodeInfo, labelled as market/instrument
            // through their parent node.
            List<string> instruments = f.Ui(() => tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>().Concat(n.Nodes.Cast<TreeNode>().SelectMany(c => c.Nodes.Cast<TreeNode>())))
                .Where(n => n.Tag is NodeInfo).Select(n => n.Parent.Text + "/" + n.Text).ToList());
            Assert.Contains("Exchange market/EURUSD", instruments);
            // Each distinct subscribed instrument must appear exactly once.
            Assert.Equal(DataController.SubscriptionObject.getDistinctFI().Count, instruments.Count);
        }

        [Fact]
        public void OpenInstrument_AddsATabWithQuotesFromTheServerCachedInHistoryProfitCurvesAndStatistics()
        {
            ChartControl chart = f.Open("EURUSD");
            Assert.Equal("EURUSD", chart.Text);
            // A second Enter on the same selected node must activate the existing tab; the next
            // two assertions show that no second tab was added.
            f.Ui(() => Call(f.Aggregator, "OnTreeView_KeyDown", Keys.Enter));
            Assert.Equal(chart, f.Ui(() => f.Aggregator.SelectedTab));
            Assert.Equal(1, f.Ui(() => Get<dmTabControl>(f.Aggregator, "dmTabControl1").Forms.Count));

            int candles = ServerCandles(Path.Combine(f.Folder, "quotes", "EURUSD_H4.txt"));
            Assert.True(File.Exists(ChartModuleController.getHistoryFilePath(chart.FinanceInstrument, TimeFrame.H4)));
            // The cached history must hold exactly the server's candle count, and so must the
            // price series.
            Assert.Equal(candles, ChartModuleController.LoadChartData(chart.FinanceInstrument, TimeFrame.H4).CandleDataList.Count);
            Assert.Equal(candles, f.Ui(() => MsChart(chart).Series.First().Points.Count));
            List<Strategy> selected = f.Ui(() => chart.Chart.SelectedStrategyList);
            Assert.NotEmpty(selected);
            // A strategy's curve is recognized by its number within the series name, and it needs
            // one point per candle.
            Assert.All(selected, s => Assert.Contains(f.Ui(() => MsChart(chart).Series.Cast<Series>().ToList()), series => series.Name.Contains(s.Number.ToString()) && series.Points.Count == candles));
            DataGridView table = f.Ui(() => Get<DataGridView>(chart, "StatisticsTable"));
            Assert.True(f.Ui(() => table.Rows.Count) >= selected.Count);
        }

        [Fact]
        public void ChartControls_TimeFrameTypeExpertsParametersZoomVisibilityAndToolTips()
        {
            ChartControl chart = f.Open("EURUSD");
            Series price = f.Ui(() => MsChart(chart).Series.First());

            f.Ui(() => Get<ToolStripMenuItem>(chart, "ChartContextMenu_Type_Candlesticks").PerformClick());
            Assert.Equal(SeriesChartType.Candlestick, f.Ui(() => price.ChartType));
            f.Ui(() => Get<ToolStripMenuItem>(chart, "ChartContextMenu_Type_Bars").PerformClick());
            Assert.Equal(SeriesChartType.Stock, f.Ui(() => price.ChartType));

            double min = f.Ui(() => View(chart).ViewMinimum), max = f.Ui(() => View(chart).ViewMaximum);
            f.Ui(() => chart.Chart.ZoomIn());
            // Zooming in must shrink the visible span below three quarters of the original, and
            // zooming out must bring it back above that. For a view from 0 to 100, zoom in must
            // leave less than 75.
            Assert.True(f.Ui(() => View(chart).ViewMaximum - View(chart).ViewMinimum) < (max - min) * 0.75);
            f.Ui(() => chart.Chart.ZoomOut());
            Assert.True(f.Ui(() => View(chart).ViewMaximum - View(chart).ViewMinimum) > (max - min) * 0.75);

            f.Ui(() => Get<ToolStripMenuItem>(chart, "ChartContextMenu_Quotes").PerformClick());
            Assert.False(f.Ui(() => price.Enabled));
            f.Ui(() => Get<ToolStripMenuItem>(chart, "ChartContextMenu_Quotes").PerformClick());
            Assert.True(f.Ui(() => price.Enabled));

            // HitTestResult and ToolTipEventArgs expose no public constructors, so the first
            // non-public one of each builds a hit on the first price point.
            ConstructorInfo hit = typeof(HitTestResult).GetConstructors(BindingFlags.NonPublic | BindingFlags.Instance)[0];
            ConstructorInfo tip = typeof(ToolTipEventArgs).GetConstructors(BindingFlags.NonPublic | BindingFlags.Instance)[0];
            ToolTipEventArgs args = (ToolTipEventArgs)tip.Invoke(new object[] { hit.Invoke(new object[] { ChartElementType.DataPoint, f.Ui(() => price.Points[0]), price }), "" });
            // The private tool tip handler writes its text into args, which is then checked for
            // the close price label.
            f.Ui(() => Call(chart.Chart, "chart1_GetToolTipText", MsChart(chart), args));
            Assert.Contains("Close: ", args.Text);

            // back-test parameters, then Refresh: a start balance twice as big doubles no trade count but changes the profit
            NumericUpDown balance = f.Ui(() => Get<NumericUpDown>(chart, "startBalanceValue"));
            f.Ui(() => { balance.Value = 20000; Get<Button>(chart, "btnRefresh").PerformClick(); });
            f.WaitLoaded();
            Assert.Equal(20000, f.Ui(() => chart.Chart.StartDepo));

            // one expert less
            ToolStripMenuItem experts = f.Ui(() => Get<ToolStripMenuItem>(chart, "ChartContextMenu_Experts"));
            int selected = f.Ui(() => chart.Chart.SelectedStrategyList.Count);
            // Unticking needs more than one selected expert, so with a single one this step is
            // skipped. The first ticked item is unticked, then the first unticked item is ticked,
            // which restores the count.
            if (selected > 1)
            {
                f.Ui(() => experts.DropDownItems.Cast<ToolStripItem>().OfType<ToolStripMenuItem>().First(i => i.Checked).PerformClick());
                f.WaitLoaded();
                Assert.Equal(selected - 1, f.Ui(() => chart.Chart.SelectedStrategyList.Count));
                f.Ui(() => experts.DropDownItems.Cast<ToolStripItem>().OfType<ToolStripMenuItem>().First(i => !i.Checked).PerformClick());
                f.WaitLoaded();
            }

            // Switching to D1 and back checks that both menu items change the time frame. It also
            // leaves the chart on H4.
            f.Ui(() => Get<ToolStripMenuItem>(chart, "ChartContextMenu_TimeFrame_D1").PerformClick());
            f.WaitLoaded();
            Assert.Equal(TimeFrame.D1, f.Ui(() => chart.TimeFrame));
            f.Ui(() => Get<ToolStripMenuItem>(chart, "ChartContextMenu_TimeFrame_H4").PerformClick());
            f.WaitLoaded();
            Assert.Equal(TimeFrame.H4, f.Ui(() => chart.TimeFrame));
        }

        /// <summary>Clicks the button with this text (mnemonic aside) anywhere in the form.</summary>
        static void Press(Control inForm, string inText)
        {
            // Ampersands are removed so that a caption such as &OK matches OK.
            All(inForm).OfType<Button>().First(b => b.Text.Replace("&", "") == inText).PerformClick();
        }

        static IEnumerable<Control> All(Control inParent)
        {
            // The walk is depth first: each control comes before its descendants.
            foreach (Control c in inParent.Controls)
            {
                yield return c;
                foreach (Control child in All(c)) yield return child;
            }
        }

        /// <summary>Answers a file dialog with a file name and its Save button.</summary>
        static void SaveAs(Form inDialog, string inPath)
        {
            // The file name box is taken to be the first combo box that accepts typed text.
            All(inDialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = inPath;
            Press(inDialog, "Save");
        }

        [Fact]
        public void ChartSettings_OkAppliesToTheChartApplySavesTheDefaultForTheNextChartDefaultAndCancel()
        {
            ChartControl chart = f.Open("EURUSD");
            // OK must change the open chart without writing the settings file. The fixture deleted
            // that file at start, so its absence here is meaningful.
            f.Answer(d => { Get<RadioButton>(d, "btnType_Candlesticks").Checked = true; Press(d, "OK"); });
            f.Ui(() => chart.Chart.OpenSettings());
            Assert.Equal(SeriesChartType.Candlestick, f.Ui(() => chart.Chart.Chart_SeriesType));
            Assert.False(File.Exists(Path.Combine("config", "chart.cfg")));

            // Apply writes the line type as the saved default, while Cancel leaves the open
            // chart's type unchanged.
            f.Answer(d => { Get<RadioButton>(d, "btnType_Line").Checked = true; Press(d, "Apply"); Press(d, "Cancel"); });
            f.Ui(() => chart.Chart.OpenSettings());
            Assert.True(File.Exists(Path.Combine("config", "chart.cfg")));
            Assert.Equal(SeriesChartType.Candlestick, f.Ui(() => chart.Chart.Chart_SeriesType));
            Assert.Contains("FastLine", File.ReadAllText(Path.Combine("config", "chart.cfg")));

            bool barsByDefault = false;
            // The default is read from the dialog after pressing Default and before Cancel closes
            // it.
            f.Answer(d => { Press(d, "Default"); barsByDefault = Get<RadioButton>(d, "btnType_Bars").Checked; Press(d, "Cancel"); });
            f.Ui(() => chart.Chart.OpenSettings());
            Assert.True(barsByDefault);
            Assert.Equal(SeriesChartType.Candlestick, f.Ui(() => chart.Chart.Chart_SeriesType));
            // The saved default is removed so that charts opened later start with the built-in
            // settings.
            ChartFixture.DeleteFiles();
        }

        [Fact]
        public void ChartOutput_CopiesToTheClipboardAndSavesAnImageFile()
        {
            ChartControl chart = f.Open("EURUSD");
            lock (f.Bugs) f.Bugs.Clear();
            f.Ui(() => Get<ToolStripMenuItem>(chart, "ChartContextMenu_Copy").PerformClick());
            // Copying is checked only by the absence of reported exceptions.
            Assert.Empty(f.Bugs);

            string file = Path.Combine(f.Folder, "chart.png");
            f.Answer(d => SaveAs(d, file));
            f.Ui(() => Get<ToolStripMenuItem>(chart, "ChartContextMenu_SaveAs").PerformClick());
            // The saved image must have the chart control's pixel size.
            using (System.Drawing.Image image = System.Drawing.Image.FromFile(file))
                Assert.Equal(f.Ui(() => MsChart(chart).Size), image.Size);

            // The format follows the ending whatever its case.
            file = Path.Combine(f.Folder, "chart.PNG");
            f.Answer(d => SaveAs(d, file));
            f.Ui(() => Get<ToolStripMenuItem>(chart, "ChartContextMenu_SaveAs").PerformClick());
            using (System.Drawing.Image image = System.Drawing.Image.FromFile(file))
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Png, image.RawFormat);
        }

        [Fact]
        public void SpecificationsAndCalculator_LotsFollowTheInputs()
        {
            frmSpecifications specifications = f.Ui(() => ViewController.SpecificationsForm);
            f.Ui(() => ViewController.SpecificationsMenuItem.PerformClick());
            // The specifications form is one instance that is shown and hidden, so closing it is
            // checked through Visible.
            Assert.True(f.Ui(() => specifications.Visible));
            Assert.Equal(DataController.SubscriptionObject.getDistinctFI().Count, f.Ui(() => Get<DataGridView>(specifications, "SpecificationTable").Rows.Count));
            f.Ui(() => specifications.Close());
            Assert.False(f.Ui(() => specifications.Visible));

            frmCalculator calculator = f.Ui(() => ViewController.CalculatorForm);
            FinanceInstrument eurusd = DataController.SubscriptionObject.getFI("EURUSD");
            decimal lots = f.Ui(() =>
            {
                Get<ComboBox>(calculator, "instrumentValue").SelectedItem = "EURUSD";
                Get<NumericUpDown>(calculator, "balanceValue").Value = 100000;
                Get<NumericUpDown>(calculator, "volumeValue").Value = 50;
                Get<NumericUpDown>(calculator, "wpValue").Value = 10;
                Get<NumericUpDown>(calculator, "priceValue").Value = 1.25m;
                return Get<NumericUpDown>(calculator, "lotsValue").Value;
            });
            // The expected lots are a floor of a ratio that scales with the volume field. For a
            // Lot of 100000, volume 50 gives floor(50000 / 12500) = 4, and volume 25 gives 2.
            Assert.Equal((decimal)Math.Floor(100000 * 0.5 / (1.25 * 0.1 * eurusd.Lot)), lots);
            f.Ui(() => Get<NumericUpDown>(calculator, "volumeValue").Value = 25);
            Assert.Equal((decimal)Math.Floor(100000 * 0.25 / (1.25 * 0.1 * eurusd.Lot)), f.Ui(() => Get<NumericUpDown>(calculator, "lotsValue").Value));
        }

        [Fact]
        public void Toggles_TreeAndStatisticsPanelsFromMenuToolbarAndHeaderButtons()
        {
            ChartControl chart = f.Open("EURUSD");
            Panel tree = f.Ui(() => Get<Panel>(f.Aggregator, "InstrumentPanel"));
            f.Ui(() => ViewController.TreePanelMenuItem.PerformClick());
            Assert.False(f.Ui(() => tree.Visible));
            // The panel is toggled by the menu item and the toolbar item. The header button only
            // hides it, so pressing it while the panel is already hidden keeps it hidden.
            f.Ui(() => Get<Button>(f.Aggregator, "dmHideButton1").PerformClick());
            Assert.False(f.Ui(() => tree.Visible));
            // The panel toggle is taken to be the last non-separator item on the view toolbar.
            f.Ui(() => ViewController.ViewToolStrip.Items.Cast<ToolStripItem>().Last(i => !(i is ToolStripSeparator)).PerformClick());
            Assert.True(f.Ui(() => tree.Visible));
            f.Ui(() => Get<Button>(f.Aggregator, "dmHideButton1").PerformClick());
            Assert.False(f.Ui(() => tree.Visible));
            f.Ui(() => ViewController.TreePanelMenuItem.PerformClick());
            Assert.True(f.Ui(() => tree.Visible));

            Assert.True(f.Ui(() => chart.IsStatisticsVisible));
            f.Ui(() => ViewController.StatisticsMenuItem.PerformClick());
            Assert.False(f.Ui(() => chart.IsStatisticsVisible));
            f.Ui(() => ViewController.ChartToolStrip.Items.OfType<renritia.Modules.ChartModule.ViewModel.ToolStrip.StatisticsToolStripButton>().First().PerformClick());
            Assert.True(f.Ui(() => chart.IsStatisticsVisible));
            f.Ui(() => Get<Button>(chart, "dmHideButton1").PerformClick());
            Assert.False(f.Ui(() => chart.IsStatisticsVisible));
            f.Ui(() => ViewController.StatisticsMenuItem.PerformClick());
            Assert.True(f.Ui(() => chart.IsStatisticsVisible));
        }

        [Fact]
        public void DeleteHistory_AsksFirstAndTheNextLoadComesFromTheServer()
        {
            ChartControl chart = f.Open("EURUSD");
            string history = ChartModuleController.getHistoryFilePath(chart.FinanceInstrument, TimeFrame.H4);
            // Without a cached file, one is written from pulled data, or from empty storage, so
            // that the deletion can be observed.
            if (!File.Exists(history))
                ChartModuleController.SaveChartData(chart.FinanceInstrument, TimeFrame.H4, ChartModuleController.pullCSD(chart.FinanceInstrument, TimeFrame.H4) ?? new CandleDataStorageDevice());
            // Cancel must keep the file and OK must delete it; each answer is armed before the
            // menu click that opens the confirmation.
            f.Answer(d => Press(d, "Cancel"));
            f.Ui(() => Get<ToolStripMenuItem>(chart, "ChartContextMenu_DeleteHistory").PerformClick());
            Assert.True(File.Exists(history));
            f.Answer(d => Press(d, "OK"));
            f.Ui(() => Get<ToolStripMenuItem>(chart, "ChartContextMenu_DeleteHistory").PerformClick());
            Assert.False(File.Exists(history));

            f.Ui(() => Get<ToolStripMenuItem>(chart, "ChartContextMenu_Refresh").PerformClick());
            f.WaitLoaded();
            // After the delete, a refresh must fetch every server candle again.
            Assert.Equal(ServerCandles(Path.Combine(f.Folder, "quotes", "EURUSD_H4.txt")), ChartModuleController.LoadChartData(chart.FinanceInstrument, TimeFrame.H4).CandleDataList.Count);
            ChartModuleController.pullCSD(chart.FinanceInstrument, TimeFrame.H4);
        }

        [Fact]
        public void HistoryMissingASubscribedStrategy_IsDeletedAndReloadedWhole()
        {
            ChartControl chart = f.Open("EURUSD");
            string history = ChartModuleController.getHistoryFilePath(chart.FinanceInstrument, TimeFrame.H4);
            // The stale history holds a single candle whose only forecast comes from strategy 1.
            // After a refresh the whole file must be replaced by the server's candles.
            CandleData stale = new CandleData { Date = new DateTime(2027, 1, 4), Open = 1, High = 1, Low = 1, Close = 1 };
            stale.ForecastList.Add(new Forecast { Strategy = 1, Cue = ForecastType.Buy });
            new renritia.Serialiazer.QuotesSerializer(history).Write(new List<CandleData> { stale });

            f.Ui(() => Get<ToolStripMenuItem>(chart, "ChartContextMenu_Refresh").PerformClick());
            f.WaitLoaded();
            List<CandleData> stored = ChartModuleController.LoadChartData(chart.FinanceInstrument, TimeFrame.H4).CandleDataList;
            ChartModuleController.pullCSD(chart.FinanceInstrument, TimeFrame.H4);
            Assert.Equal(ServerCandles(Path.Combine(f.Folder, "quotes", "EURUSD_H4.txt")), stored.Count);
            Assert.DoesNotContain(stored, c => c.Date == stale.Date);
        }

        [Fact]
        public void SignedOut_OpeningAChartGetsNoConnectionAndNothingBreaks()
        {
            f.CommunicationManager.Disconnect();
            try
            {
                List<CandleData> candles;
                // While disconnected, the manager must refuse quote requests with NotConnected.
                Assert.Equal(dmError.NotConnected, f.CommunicationManager.GetChartData(new mGettingChartDataEventArgs(), out candles));
                lock (f.Bugs) f.Bugs.Clear();
                // GBPUSD is used because the other tests open only EURUSD, so no cached history
                // exists for it.
                ChartControl chart = f.Open("GBPUSD");
                Assert.Equal("GBPUSD", chart.Text);
                Assert.Equal(0, f.Ui(() => MsChart(chart).Series.First().Points.Count));
                Assert.False(File.Exists(ChartModuleController.getHistoryFilePath(chart.FinanceInstrument, TimeFrame.H4)));
                f.Ui(() => chart.Close());
            }
            finally
            {
                // The shared manager is reconnected even when an assertion fails, so later tests
                // start signed in.
                f.SignIn();
            }
        }

        [Fact]
        public void TransactionsReport_TableSaveExcelAndPrintWithoutPrinter()
        {
            ChartControl chart = f.Open("EURUSD");
            List<ReportResult> trades = ViewController.ReportResultList;
            Assert.NotEmpty(trades);
            frmGeneralReport report = f.Ui(() => ViewController.GeneralReportForm);
            string text = Path.Combine(f.Folder, "report.txt");
            int rows = -1;
            string totals = null;
            lock (f.Bugs) f.Bugs.Clear();
            // The report dialog is answered from inside its own loop. A nested Answer is armed
            // before btnSave so that the save dialog it opens is answered too. Print is pressed
            // with no printer available, which is expected to surface as a reported
            // InvalidPrinterException.
            f.Answer(d =>
            {
                DataGridView table = Get<DataGridView>(d, "ReportTable");
                rows = table.Rows.Count;
                // The last grid row is the totals row, so the row count is one more than the
                // trades.
                totals = (string)table.Rows[rows - 1].Cells["Profit"].Value;
                f.Answer(save => SaveAs(save, text));
                Get<ToolStripButton>(d, "btnSave").PerformClick();
                Get<ToolStripButton>(d, "btnExcel").PerformClick();
                Get<ToolStripButton>(d, "btnPrint").PerformClick();
                d.Close();
            });
            f.Ui(() => Get<ToolStripMenuItem>(chart, "ChartContextMenu_Reports_TransactionsReport").PerformClick());
            Assert.True(f.Ui(() => chart.Enabled));

            Assert.Equal(trades.Count + 1, rows);
            Assert.Equal(Math.Round(DataController.GetFinalProfit(trades), 2).ToString(), totals);
            Assert.Equal(ChartModuleController.GetReportToStringText(trades), File.ReadAllText(text));
            // The newest exported sheet by write time is the one from this run. It holds a header,
            // one line per trade and a total line, so it has trades + 2 lines.
            string[] sheet = File.ReadAllLines(Directory.GetFiles(".", "excel_Book*.csv").OrderBy(File.GetLastWriteTime).Last());
            Assert.Equal(trades.Count + 2, sheet.Length);
            Assert.StartsWith("Number,Expert,Open date", sheet[0]);
            Assert.Contains("Total profit:", sheet.Last());
            Assert.True(Directory.Exists("reports"));
            Assert.Contains(f.Bugs, e => e is System.Drawing.Printing.InvalidPrinterException);
        }

        [Fact]
        public void IntervalReport_UpdateFillsEachPeriodAndDoesNotOpenWithNoStrategySelected()
        {
            ChartControl chart = f.Open("EURUSD");
            int expert = f.Ui(() => chart.Chart.SelectedStrategyList[0].Number);
            List<string> periods = new List<string>();
            f.Answer(d =>
            {
                // The frequency is chosen by casting the enum to the combo index, which relies on
                // the items being listed in enum order.
                Get<ComboBox>(d, "frequencyValue").SelectedIndex = (int)StatisticsFrequency.Weekly;
                Get<Button>(d, "btnUpdate").PerformClick();
                DateTime until = DateTime.Now.AddSeconds(30);
                System.Windows.Forms.Timer filled = new System.Windows.Forms.Timer { Interval = 200 };
                // The grid fills asynchronously, so a second timer polls it for up to 30 s. It
                // then records each row with its cells joined by '|' and closes the dialog.
                filled.Tick += (s, e) =>
                {
                    DataGridView table = Get<DataGridView>(d, "StatisticsTable");
                    if (table.Rows.Count == 0 && DateTime.Now < until) return;
                    filled.Stop();
                    foreach (DataGridViewRow row in table.Rows)
                        periods.Add(string.Join("|", row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value))));
                    d.Close();
                };
                filled.Start();
            });
            f.Ui(() => Get<ToolStripMenuItem>(chart, "ChartContextMenu_Reports_IntervalReport").PerformClick());

            Assert.True(f.Ui(() => chart.Enabled));
            List<CandleData> candles = ChartModuleController.LoadChartData(chart.FinanceInstrument, TimeFrame.H4).CandleDataList;
            List<Statistics> expected;
            // The expected periods come from the same statistics routine, applied to the cached
            // candles of the first selected expert.
            DataController.GetPeriodicallyStatistics(candles, expert, StatisticsFrequency.Weekly, f.Ui(() => chart.Chart.getStatistics()), out expected);
            Assert.Equal(expected.Count, periods.Count);
            Assert.True(expected.Count > 1);
            // Columns 1, 2 and 4 of a row are compared with the expert number, the rounded Depo
            // and the CueCount.
            Assert.Equal(expert.ToString(), periods[0].Split('|')[1]);
            Assert.Equal(Math.Round(expected[0].Depo, 2).ToString(), periods[0].Split('|')[2]);
            Assert.Equal(expected.Last().CueCount.ToString(), periods.Last().Split('|')[4]);

            // no expert selected (the menu keeps the last one ticked, so the model is changed): the report does not open
            List<Strategy> selected = f.Ui(() => chart.Chart.SelectedStrategyList);
            // The model is changed directly because the menu will not untick the last expert.
            selected.ForEach(s => s.IsSelected = false);
            bool opened = false;
            // The guard answers any dialog that does open, so the test cannot hang. It is stopped
            // after half a second, and the selection is restored for later tests.
            System.Windows.Forms.Timer guard = f.Answer(d => { opened = true; d.Close(); });
            f.Ui(() => Get<ToolStripMenuItem>(chart, "ChartContextMenu_Reports_IntervalReport").PerformClick());
            Thread.Sleep(500);
            f.Ui(() => guard.Stop());
            selected.ForEach(s => s.IsSelected = true);
            Assert.False(opened);
        }
    }
}
