using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using renritia.Components;
using renritia.Components.Analytics;
using renritia.Components.Connection;
using renritia.Components.Regions;
using renritia.Components.User;
using renritia.Controllers;
using renritia.Modules.PersonalOfficeModule.Controllers;
using renritia.Modules.PersonalOfficeModule.Model;
using renritia.Parameters;
using renritia.Stubs.ForecastServer;
using renritia.Utilities;
using renritia.VisualStyles.Themes;
using Xunit;
using static renritia.Tests.Fixtures;

namespace renritia.Tests
{
    /// <summary>
    /// The forecast server stand-in on a copy of its sample data, the client's one
    /// dmCommunicationManager pointed at it, and one UI thread that pumps messages for the forms.
    /// </summary>
    public class OfficeFixture : IDisposable
    {
        /// <summary>
        /// Each fixture works on its own temp copy, so test edits leave the sample untouched;
        /// Dispose deletes the copy.
        /// </summary>
        public readonly string Folder = Fixtures.CopySample("office");
        public readonly CommunicationController Server;
        public readonly dmCommunicationManager Manager;
        /// <summary>
        /// The module's own aggregator, so the sign-out test can find its menu regions without the
        /// shell.
        /// </summary>
        public readonly RegionAggregator Regions = new RegionAggregator();
        /// <summary>
        /// The same credentials serve the client sign-in and the direct server reads.
        /// </summary>
        public readonly mAuthEventArgs Auth = Fixtures.DemoAuth();
        Control mUi;
        /// <summary>
        /// The first exception from a Later step; Modal rethrows it once its UI call returns.
        /// </summary>
        Exception mError;

        /// <summary>
        /// The base constructor has already started the UI thread. The module is initialized on
        /// that thread so the forms it creates belong to it.
        /// </summary>
        public OfficeFixture() : this(50797, "PersonalOfficeTests")
        {
            Ui(() => new PersonalOfficeModule().Initialize(Manager, Regions, new standardMainWindowThemeCreator().CreateStandardTheme()));
        }

        /// <summary>
        /// Hosts the server and points the manager at it without initializing the module.
        /// </summary>
        protected OfficeFixture(int inPort, string inUri)
        {
            Server = new CommunicationController(Folder, TimeSpan.FromHours(1));
            Program.Host(Server, inPort, inUri);
            Manager = Fixtures.ManagerAt(inPort, inUri);
            // Starts signed out whatever state the shared manager was left in; SignIn connects.
            Manager.Disconnect();
            mUi = Fixtures.StartUiThread(null);
        }

        public void SignIn()
        {
            // Connects only when needed, so per-test construction reuses the session, and a failed
            // connect fails in the constructor.
            if (Manager.Status != ConnectionStatus.Connected)
                Assert.Equal(dmError.NoError, Manager.Connect(Auth));
        }

        public void Ui(Action inAction)
        {
            Fixtures.OnUi(mUi, inAction);
        }

        /// <summary>Runs the steps once the UI thread is idle again, e.g. inside a modal dialog it is about to open.</summary>
        public void Later(Action inSteps)
        {
            // Must be called on the UI thread. The timer ticks only when that thread pumps
            // messages again, such as inside a dialog opened right afterwards.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += delegate
            {
                timer.Stop();
                try { inSteps(); }
                catch (Exception e)
                {
                    // Keeps the first error and ignores later ones.
                    mError = mError ?? e;
                    // Closing every modal form lets each blocked ShowDialog return so Modal can
                    // report. ToList is needed because closing changes OpenForms.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList()) form.Close();
                }
            };
            timer.Start();
        }

        /// <summary>Opens a modal form the way the user does and runs the steps while it is up.</summary>
        public void Modal(Action inOpen, Action inSteps)
        {
            // Cleared so an earlier call's error is not rethrown.
            mError = null;
            // The steps are queued before inOpen, so they run in the dialog's modal loop, and Ui
            // returns only after the dialog closes.
            Ui(() => { Later(inSteps); inOpen(); });
            if (mError != null) throw new Exception("in the dialog", mError);
        }

        /// <summary>Reads and closes the next message box; gives its text.</summary>
        public Func<string> NextMessageBox()
        {
            string text = null;
            Later(() =>
            {
                // The newest open form is taken to be the box, and its text is read from a private
                // field by reflection. A click that shows the box blocks until this tick closes
                // it, so the returned Func already has the text.
                Form box = Application.OpenForms.Cast<Form>().Last();
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            });
            return () => text;
        }

        public virtual void Dispose()
        {
            // Disconnects, ends the UI thread's message loop, then deletes the copy; an
            // IOException is ignored so cleanup does not fail the run.
            Manager.Disconnect();
            Ui(() => Application.ExitThread());
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    [Collection("dmCommunicationManager")]
    public class PersonalOfficeTests : IClassFixture<OfficeFixture>
    {
        readonly OfficeFixture f;

        public PersonalOfficeTests(OfficeFixture inFixture)
        {
            f = inFixture;
            f.SignIn();
        }

        PersonalData ServerData()
        {
            // Read straight from the server, bypassing the client, to see what was actually saved.
            PersonalData data;
            f.Server.GetPersonalData(f.Auth, out data);
            return data;
        }

        List<AnalyticsHistoryItem> ServerSubscriptions()
        {
            List<AnalyticsHistoryItem> list;
            f.Server.GetAnalyticsInfo(f.Auth, out list);
            return list;
        }

        static DataGridView Table(string inName)
        {
            return Find<DataGridView>(ViewController.ServicesForm, inName);
        }

        static string[] FinishDates(DataGridView inTable)
        {
            // Column 4 holds the finish date as text, which the tests compare with
            // DateTime.ToString() of the server's dates.
            return inTable.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[4].Value).ToArray();
        }

        static ToolStripItem ContextItem(string inName)
        {
            // The context menu items are private fields of the services form.
            return (ToolStripItem)typeof(renritia.Modules.PersonalOfficeModule.ViewModel.frmServices)
                .GetField(inName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ViewController.ServicesForm);
        }

        [Fact]
        public void PersonalData_ShowsTheServersData_RefusesBadEmailAndPhone_SavesAndReopens()
        {
            string shownCity = null, reopenedCity = null, emailMessage = null, phoneMessage = null, emailAfterRefusals = null;
            bool openAfterRefusals = false, closedAfterSave = false;
            f.Modal(() => ViewController.PesonalDataMenuItem.PerformClick(), () =>
            {
                Form form = ViewController.PersonalDataForm;
                shownCity = Find<TextBox>(form, "CityValue").Text;
                // The city is edited first, so a refused save can be shown not to have stored it.
                Find<TextBox>(form, "CityValue").Text = "Lviv";
                Find<TextBox>(form, "EmailValue").Text = "not-an-email";
                // Queued before the click, because the message box blocks PerformClick until the
                // timer closes it.
                Func<string> box = f.NextMessageBox();
                Find<Button>(form, "btnSave").PerformClick();
                emailMessage = box();
                Find<TextBox>(form, "EmailValue").Text = "new@example.org";
                Find<TextBox>(form, "PhoneValue").Text = "call me";
                box = f.NextMessageBox();
                Find<Button>(form, "btnSave").PerformClick();
                phoneMessage = box();
                openAfterRefusals = form.Visible;
                // Read while the form is still open: still the sample's address, which shows that
                // the refused saves sent nothing.
                emailAfterRefusals = ServerData().Email;
                // With a valid phone the save goes through and closes the form.
                Find<TextBox>(form, "PhoneValue").Text = "380441234568";
                Find<Button>(form, "btnSave").PerformClick();
                closedAfterSave = !form.Visible;
            });
            f.Modal(() => ViewController.PesonalDataMenuItem.PerformClick(), () =>
            {
                reopenedCity = Find<TextBox>(ViewController.PersonalDataForm, "CityValue").Text;
                ViewController.PersonalDataForm.Close();
            });

            // The sample data's city.
            Assert.Equal("Kyiv", shownCity);
            Assert.Equal(ViewController.GetResourceString("IncorrectEmailText"), emailMessage);
            Assert.Equal(ViewController.GetResourceString("IncorrectPhoneText"), phoneMessage);
            Assert.True(openAfterRefusals);
            Assert.Equal("demo@example.com", emailAfterRefusals);
            Assert.True(closedAfterSave);
            Assert.Equal(new[] { "Lviv", "new@example.org", "380441234568" }, new[] { ServerData().City, ServerData().Email, ServerData().Phone });
            Assert.Equal("Lviv", reopenedCity);
        }

        [Fact]
        public void Services_SplitsBySubscriptionEnd_AndRefreshRereadsTheServer()
        {
            int current = 0, history = 0;
            string[] before = null, refreshed = null;
            f.Modal(() => ViewController.ServiceMenuItem.PerformClick(), () =>
            {
                current = Table("CurrentTable").Rows.Count;
                history = Table("HistoryTable").Rows.Count;
                before = FinishDates(Table("CurrentTable"));
                // Changed on the server directly, so only a refresh can bring the new dates into
                // the table.
                f.Server.DelayForecasts(f.Auth, new mDelayForecastsEventArgs { DelayDate = DateTime.Now.AddDays(30) });
                ContextItem("ContextMenu_Refresh").PerformClick();
                refreshed = FinishDates(Table("CurrentTable"));
                ViewController.ServicesForm.Close();
            });

            List<AnalyticsHistoryItem> server = ServerSubscriptions();
            // The current table must hold the subscriptions ending after now, and the history
            // table the rest.
            Assert.Equal(server.Count(s => s.FinishDate > DateTime.Now), current);
            Assert.Equal(server.Count(s => s.FinishDate <= DateTime.Now), history);
            Assert.True(current > 0 && history > 0);
            Assert.NotEqual(before, refreshed);
            // After the refresh the table must match the server's future finish dates in order and
            // format.
            Assert.Equal(server.Where(s => s.FinishDate > DateTime.Now).Select(s => s.FinishDate.ToString()), refreshed);
        }

        [Fact]
        public void Suspend_ADateWithinTheBounds_MovesTheSubscriptionsAndTheTableShowsIt()
        {
            DateTime min = DateTime.MinValue, max = DateTime.MinValue, chosen = DateTime.MinValue;
            string[] shown = null;
            DateTime[] before = ServerSubscriptions().Where(s => s.FinishDate > DateTime.Now).Select(s => s.FinishDate).ToArray();
            f.Modal(() => ViewController.ServiceMenuItem.PerformClick(), () =>
            {
                // A nested Later fires inside the delay dialog that the Suspend click below opens
                // modally.
                f.Later(() =>
                {
                    DateTimePicker date = Find<DateTimePicker>(ViewController.DelaySubscriptionsForm, "DelayDateValue");
                    min = date.MinDate;
                    max = date.MaxDate;
                    // MinDate plus one day lies inside the picker's bounds.
                    date.Value = chosen = date.MinDate.AddDays(1);
                    Find<Button>(ViewController.DelaySubscriptionsForm, "btnDone").PerformClick();
                });
                ContextItem("ContextMenu_Suspend").PerformClick();
                shown = FinishDates(Table("CurrentTable"));
                ViewController.ServicesForm.Close();
            });

            // Each bound must be now plus its span, within a minute, because the picker was set
            // before this assert reads the clock.
            Assert.InRange(min, DateTime.Now + mParameters.MinDelayTimeSpan - TimeSpan.FromMinutes(1), DateTime.Now + mParameters.MinDelayTimeSpan);
            Assert.InRange(max, DateTime.Now + mParameters.MaxDelayTimeSpan - TimeSpan.FromMinutes(1), DateTime.Now + mParameters.MaxDelayTimeSpan);
            DateTime[] after = ServerSubscriptions().Where(s => s.FinishDate > DateTime.Now).Select(s => s.FinishDate).ToArray();
            // Each finish date must move by chosen minus now. If chosen lies 3 days ahead, a date
            // of the 10th must become the 13th, give or take a minute.
            TimeSpan moved = chosen - DateTime.Now;
            Assert.All(after.Zip(before, (a, b) => a - b - moved), d => Assert.InRange(d.TotalMinutes, -1, 1));
            Assert.Equal(after.Select(d => d.ToString()), shown);
        }

        [Fact]
        public void SignedOut_BothAccountItemsAreDisabled_AndTheServicesTablesClear()
        {
            // The module's account items, registered as MainMenuAccount regions during Initialize.
            ToolStripItem[] items = f.Regions.Regions.Where(r => r.RegionType == RegionType.MainMenuAccount).Select(r => (ToolStripItem)r.ModuleControl).ToArray();
            // The tables are filled first, so the clearing can be seen.
            f.Ui(() => ViewController.ServicesForm.SetAnalyticsInfoData(ServerSubscriptions()));
            Assert.Equal(2, items.Count(i => i.Enabled));

            // Signing out must disable both items and empty both tables. The next test's
            // constructor signs in again.
            f.Manager.Disconnect();

            // Exactly the personal-data and services items, in that order.
            Assert.Equal(new[] { ViewController.PesonalDataMenuItem, (ToolStripItem)ViewController.ServiceMenuItem }, items);
            Assert.Equal(0, items.Count(i => i.Enabled));
            Assert.Equal(0, Table("CurrentTable").Rows.Count + Table("HistoryTable").Rows.Count);
        }
    }
}
