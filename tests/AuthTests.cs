/*
 * Tests drive the auth module's menu items, toolbar buttons, dialogs and options page end to end
 * against a server hosted in the test process, then assert the manager's ConnectionStatus, the
 * status label text and which items are enabled. A test hands f.Ui an action that first arms a
 * one-shot WhenShown timer and then clicks the item that opens a dialog. The timer ticks on the
 * same UI thread while the dialog is up, and it fills in and clicks the form; nested WhenShown or
 * WhenMessage calls handle the dialogs that this form opens in turn. One AuthFixture serves the
 * whole class, so the manager, the server data and the settings carry over from test to test. The
 * test constructor disconnects first to give each test the same starting status.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using System.Windows.Forms;
using renritia.Components.Connection;
using renritia.Components.Controls.Options;
using renritia.Components.Regions;
using renritia.Controllers;
using renritia.Modules.AuthModule.Controllers;
using renritia.Modules.AuthModule.Model;
using renritia.Modules.AuthModule.Model.Settings;
using renritia.Modules.AuthModule.ViewModel;
using renritia.Modules.AuthModule.ViewModel.Menu;
using renritia.Modules.AuthModule.ViewModel.Settings;
using renritia.Stubs.ForecastServer;
using Xunit;
using static renritia.Tests.Fixtures;

namespace renritia.Tests
{
    /// <summary>
    /// The server stand-in on a copy of its sample data on its own port and URI, and the auth module
    /// initialized against the one dmCommunicationManager on a UI thread of its own, as the client
    /// does; its dialogs are filled in by timers while they are shown.
    /// </summary>
    public class AuthFixture : IDisposable
    {
        /// <summary>
        /// A copy of the sample data made for this fixture, so accounts a test opens never reach
        /// the sample itself; Dispose deletes it.
        /// </summary>
        public readonly string Folder = Fixtures.CopySample("auth");
        public readonly CommunicationController Server;
        public readonly TcpChannel Channel;
        public readonly dmCommunicationManager Manager;
        public readonly RegionAggregator Regions = new RegionAggregator();
        readonly mAuthSettings mSavedSettings;
        /// <summary>
        /// Checked once, before any test connects with Remember, so Dispose removes the
        /// accounts/100001 folder only when the tests created it; the relative path depends on the
        /// current directory.
        /// </summary>
        readonly bool mHadSavedUser = Directory.Exists(Path.Combine("accounts", "100001"));
        Control mUi;

        public AuthFixture()
        {
            Server = new CommunicationController(Folder, TimeSpan.FromHours(1));
            // Port 50792 and the URI "AuthTests" must match the ManagerAt calls here and in the
            // test constructor, and the URI must also match the one Restart marshals under.
            Channel = Program.Host(Server, 50792, "AuthTests");
            Manager = Fixtures.ManagerAt(50792, "AuthTests");
            // The live settings are kept and replaced by defaults, so tests start from default
            // settings and Dispose can put the originals back.
            mSavedSettings = AuthModuleController.AuthSettings;
            AuthModuleController.AuthSettings = mAuthSettings.getDefault();
            // Initialize runs inside the lambda given to StartUiThread, and Ui marshals through
            // the returned control, so the module's controls and every test action share one
            // thread.
            mUi = Fixtures.StartUiThread(() => new AuthModule().Initialize(Manager, Regions, new renritia.VisualStyles.Themes.standardMainWindowThemeCreator().CreateStandardTheme()));
        }

        /// <summary>
        /// Runs inAction on the module's UI thread and waits for it; a dialog still open after 30
        /// seconds is closed and the run fails.
        /// </summary>
        public void Ui(Action inAction)
        {
            // The exception is caught on the UI thread and stored, so it is rethrown on the test
            // thread instead of reaching the UI thread's message loop.
            Exception error = null;
            IAsyncResult run = mUi.BeginInvoke((MethodInvoker)delegate
            {
                try { inAction(); }
                catch (Exception e) { error = e; }
            });
            // After 30 seconds a second BeginInvoke is queued; it can run only because the stuck
            // action sits in a modal loop that still pumps messages. ToList copies the open forms
            // first, since closing a form changes Application.OpenForms during the loop. Closing
            // them lets the first action return, and the code waits up to 10 seconds for that
            // before throwing.
            if (!run.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(30)))
            {
                mUi.BeginInvoke((MethodInvoker)delegate { foreach (Form form in Application.OpenForms.Cast<Form>().Where(x => x.Visible).ToList()) form.Close(); });
                run.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(10));
                throw new TimeoutException("a dialog stayed open");
            }
            // The UI-thread exception is kept as InnerException, so the original stack trace stays
            // visible.
            if (error != null) throw new Exception("on the UI thread", error);
        }

        public void Stop()
        {
            // Removing the object from remoting and stopping the channel makes the manager's calls
            // fail, which is what drives it to Unavailable in the connection checker test.
            RemotingServices.Disconnect(Server);
            Channel.StopListening(null);
        }

        public void Restart()
        {
            // The same server object is marshalled again under the same URI, so the manager's
            // existing address works once more and the server keeps its data.
            Channel.StartListening(null);
            RemotingServices.Marshal(Server, "AuthTests", typeof(CommunicationController));
        }

        public void Dispose()
        {
            AuthModuleController.AuthSettings = mSavedSettings;
            // Only a folder that did not exist before the fixture is deleted, so a user saved
            // outside the tests is kept.
            if (!mHadSavedUser && Directory.Exists(Path.Combine("accounts", "100001"))) Directory.Delete(Path.Combine("accounts", "100001"), true);
            // An IOException (for example a file still held open) leaves the copied folder behind
            // rather than failing disposal.
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// xUnit runs test classes that share this collection name one after another, so they never use
    /// the one manager at the same time.
    /// </summary>
    [Collection("dmCommunicationManager")]
    public class AuthTests : IClassFixture<AuthFixture>
    {
        readonly AuthFixture f;

        /// <summary>
        /// xUnit creates a new instance for each test, so this runs before every test; Disconnect
        /// leaves each test starting Disconnected, whatever the test before it left.
        /// </summary>
        public AuthTests(AuthFixture inFixture)
        {
            f = inFixture;
            Fixtures.ManagerAt(50792, "AuthTests");
            f.Manager.Disconnect();
        }

        #region Helpers

        /// <summary>
        /// ResourceManager.GetString looks up the current UI culture, so assertions compare against
        /// the same text the module shows.
        /// </summary>
        static string Text(string inKey)
        {
            return new System.Resources.ResourceManager("dm.Modules.AuthModule.mResources.Strings", typeof(AuthModule).Assembly).GetString(inKey);
        }

        /// <summary>
        /// Runs inAction on the next visible form matching inMatch, from a timer ticking in the
        /// dialog's modal loop.
        /// </summary>
        static void WhenShown(Func<Form, bool> inMatch, Action<Form> inAction)
        {
            // A Forms timer ticks through the message loop of the thread that started it, so this
            // must be called on the UI thread (inside f.Ui). A modal dialog's loop keeps it
            // ticking every 50 ms until a matching form is visible.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && inMatch(x));
                if (form == null) return;
                // The timer is stopped and disposed before inAction, so a dialog that inAction
                // opens cannot make it fire a second time.
                timer.Stop();
                timer.Dispose();
                inAction(form);
            };
            timer.Start();
        }

        static void WhenShown<T>(Action<T> inAction) where T : Form
        {
            WhenShown(x => x is T, x => inAction((T)x));
        }

        /// <summary>
        /// Closes the next message box and hands its text on.
        /// </summary>
        static void WhenMessage(Action<string> inText)
        {
            // Message boxes are matched by type name. Closing the box returns control to the code
            // that showed it, so the same click can go on.
            WhenShown(x => x.GetType().Name == "MessageBoxForm", x =>
            {
                inText(Get<string>(x, "msgbox_text"));
                x.Close();
            });
        }

        /// <summary>
        /// The controls are set directly; inRemember defaults to false, so only tests that pass
        /// true check the box.
        /// </summary>
        static void Fill(frmAuth inForm, string inLogin, string inPass, bool inRemember = false)
        {
            Get<ComboBox>(inForm, "cbLogin").Text = inLogin;
            Get<TextBox>(inForm, "tbPassword").Text = inPass;
            Get<CheckBox>(inForm, "chbRemember").Checked = inRemember;
        }

        static void Click(Form inForm, string inButton)
        {
            Get<Button>(inForm, inButton).PerformClick();
        }

        static void ClickLink(Form inForm, string inLink)
        {
            // LinkLabel has no PerformClick, so the protected OnLinkClicked is called through
            // reflection with the first link, which raises LinkClicked as a real click would.
            LinkLabel link = Get<LinkLabel>(inForm, inLink);
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
        }

        ToolStripItem MenuItem(string inTextKey, Keys inKeys)
        {
            // Items are matched by text and shortcut together: connect (F2) and disconnect
            // (Ctrl+F2) come from the same menu region, and openAccount has Keys.None. First
            // throws when nothing matches.
            return f.Regions.Regions.Where(r => r.RegionType == RegionType.MainMenuAccount).Select(r => r.ModuleControl)
                .OfType<ConnectionMenuItemFactory>().First(i => i.Text == Text(inTextKey) && i.ShortcutKeys == inKeys);
        }

        ToolStripItem ToolButton(string inTextKey)
        {
            ToolStrip strip = (ToolStrip)f.Regions.Regions.First(r => r.RegionType == RegionType.Tools).ModuleControl;
            // Toolbar buttons are found by tooltip, using the same resource keys as the menu
            // items.
            return strip.Items.Cast<ToolStripItem>().First(i => i.ToolTipText == Text(inTextKey));
        }

        ToolStripItem StatusLabel()
        {
            return (ToolStripItem)f.Regions.Regions.First(r => r.RegionType == RegionType.StatusPanel).ModuleControl;
        }

        void ConnectFrom(ToolStripItem inItem, string inLogin, string inPass, bool inRemember = false)
        {
            // The frmAuth handler is armed before the click, because the dialog is reached only
            // through the timer while it is shown.
            f.Ui(() =>
            {
                WhenShown<frmAuth>(x => { Fill(x, inLogin, inPass, inRemember); Click(x, "btnConnect"); });
                inItem.PerformClick();
            });
        }

        /// <summary>
        /// The condition is polled every 200 ms until the deadline, so 30 seconds gives about 150
        /// checks. It returns without throwing when time runs out, so the caller's Assert reports
        /// the failure.
        /// </summary>
        static void WaitFor(Func<bool> inCondition, int inSeconds)
        {
            DateTime until = DateTime.Now.AddSeconds(inSeconds);
            while (!inCondition() && DateTime.Now < until) Thread.Sleep(200);
        }

        #endregion

        [Fact]
        public void Connect_FromAccountMenuF2AndToolbar_TurnsStatusLabelAndItemsToConnected()
        {
            // Connects through the F2 menu item, then disconnects from the test thread and
            // connects again through the toolbar, so both entry points are covered in one test.
            ConnectFrom(MenuItem("connectText", Keys.F2), "100001", "demo2026");

            Assert.Equal(ConnectionStatus.Connected, f.Manager.Status);
            // Only the end of the label text is compared.
            Assert.EndsWith(Text("StatusConnectedText"), StatusLabel().Text);
            Assert.False(MenuItem("connectText", Keys.F2).Enabled);
            Assert.True(MenuItem("disconnectText", Keys.Control | Keys.F2).Enabled);
            Assert.False(MenuItem("openAccountText", Keys.None).Enabled);
            Assert.False(ToolButton("connectText").Enabled);

            f.Manager.Disconnect();
            Assert.True(ToolButton("connectText").Enabled);
            ConnectFrom(ToolButton("connectText"), "100001", "demo2026");
            Assert.Equal(ConnectionStatus.Connected, f.Manager.Status);
            Assert.True(ToolButton("disconnectText").Enabled);
        }

        [Fact]
        public void Connect_WrongPassword_ShowsTheIncorrectUserMessage()
        {
            string message = null;
            f.Ui(() =>
            {
                WhenShown<frmAuth>(x =>
                {
                    Fill(x, "100001", "wrong2026");
                    // WhenMessage is armed before the click, because the message box appears while
                    // btnConnect is being handled; closing the auth dialog afterwards lets the
                    // menu click return.
                    WhenMessage(text => message = text);
                    Click(x, "btnConnect");
                    x.Close();
                });
                MenuItem("connectText", Keys.F2).PerformClick();
            });

            Assert.Equal(Text("IncorrectUserText"), message);
            Assert.Equal(ConnectionStatus.Disconnected, f.Manager.Status);
        }

        [Fact]
        public void Connect_EmptyOrMalformedNumber_ShowsTheValidatorMessageWithoutCallingTheServer()
        {
            string[] errors = new string[2];
            f.Ui(() =>
            {
                WhenShown<frmAuth>(x =>
                {
                    ErrorProvider provider = Get<ErrorProvider>(x, "errorProvider");
                    // The empty number and "10000a1" (a letter among digits) should both give the
                    // same validator text. The error is read right after each click, and the
                    // status must stay Disconnected.
                    Fill(x, "", "demo2026");
                    Click(x, "btnConnect");
                    errors[0] = provider.GetError(Get<ComboBox>(x, "cbLogin"));
                    Fill(x, "10000a1", "demo2026");
                    Click(x, "btnConnect");
                    errors[1] = provider.GetError(Get<ComboBox>(x, "cbLogin"));
                    x.Close();
                });
                MenuItem("connectText", Keys.F2).PerformClick();
            });

            Assert.Equal(new[] { Text("UsernumberValidationText"), Text("UsernumberValidationText") }, errors);
            Assert.Equal(ConnectionStatus.Disconnected, f.Manager.Status);
        }

        [Fact]
        public void Disconnect_FromToolbar_TurnsStatusLabelAndItemsToDisconnected()
        {
            ConnectFrom(MenuItem("connectText", Keys.F2), "100001", "demo2026");
            Assert.Equal(ConnectionStatus.Connected, f.Manager.Status);

            f.Ui(() => ToolButton("disconnectText").PerformClick());

            Assert.Equal(ConnectionStatus.Disconnected, f.Manager.Status);
            Assert.EndsWith(Text("StatusDisconnectedText"), StatusLabel().Text);
            Assert.True(MenuItem("connectText", Keys.F2).Enabled);
            Assert.False(MenuItem("disconnectText", Keys.Control | Keys.F2).Enabled);
        }

        [Fact]
        public void OpenAccount_ShowsTheNewNumber_WhichThenConnects()
        {
            string number = null;
            f.Ui(() =>
            {
                WhenShown<frmOpenAccount>(x =>
                {
                    Get<TextBox>(x, "tbSurname").Text = "Tester";
                    Get<TextBox>(x, "tbPassword").Text = "newpass1";
                    Get<TextBox>(x, "tbConfirm").Text = "newpass1";
                    Get<TextBox>(x, "tbPhone").Text = "380501112233";
                    Get<TextBox>(x, "tbEmail").Text = "tester@example.com";
                    // The success dialog's handler is armed before btnOpen is clicked. It reads
                    // the new number and presses OK, so the nested dialogs close in order.
                    WhenShown<frmSuccessOpenAccount>(s => { number = Get<TextBox>(s, "tbNumber").Text; Click(s, "btnOK"); });
                    Click(x, "btnOpen");
                });
                MenuItem("openAccountText", Keys.None).PerformClick();
            });

            Assert.Equal("100002", number);
            // The new account's fields are expected in accounts.txt in this order, separated by
            // tabs.
            Assert.Contains("100002\tnewpass1\ttester@example.com\tTester", File.ReadAllText(Path.Combine(f.Folder, "accounts.txt")));
            // Connecting with the returned number and password checks that the new account works.
            ConnectFrom(MenuItem("connectText", Keys.F2), number, "newpass1");
            Assert.Equal(ConnectionStatus.Connected, f.Manager.Status);
        }

        [Fact]
        public void PasswordRecovery_FromTheForgotLink_RightAndWrongEmail()
        {
            string[] messages = new string[2];
            f.Ui(() =>
            {
                WhenShown<frmAuth>(auth =>
                {
                    WhenShown<frmPassRecovery>(x =>
                    {
                        Get<TextBox>(x, "tbNumber").Text = "100001";
                        Get<TextBox>(x, "tbEmail").Text = "other@example.com";
                        // Each send shows its own message box, and each WhenMessage timer handles
                        // only one, so a new one is armed before each click: the wrong email
                        // first, then the right one.
                        WhenMessage(text => messages[0] = text);
                        Click(x, "btnSend");
                        WhenMessage(text => messages[1] = text);
                        Get<TextBox>(x, "tbEmail").Text = "demo@example.com";
                        Click(x, "btnSend");
                    });
                    ClickLink(auth, "lnkForgotPassword");
                    // Closing the auth dialog after the recovery dialog returns lets the menu
                    // click finish.
                    auth.Close();
                });
                MenuItem("connectText", Keys.F2).PerformClick();
            });

            Assert.Equal(new[] { Text("PasswordRecoveryUnsuccessfulText"), Text("PasswordRecoverySuccessfulText") }, messages);
        }

        [Fact]
        public void OptionsPage_ConnectOnStart_SignsInWithTheSavedLogin()
        {
            // Remember is checked so the login is saved; the later assert expects the saved
            // Account to be "100001".
            ConnectFrom(MenuItem("connectText", Keys.F2), "100001", "demo2026", true);
            f.Manager.Disconnect();

            dmOptionsTabControl.TabPage page = (dmOptionsTabControl.TabPage)f.Regions.Regions.First(r => r.RegionType == RegionType.OptionsControl).ModuleControl;
            AuthSettingsPanel panel = page.ContentPanel.Controls.OfType<AuthSettingsPanel>().Single();
            f.Ui(() =>
            {
                // LoadSettings fills the panel before its controls change, and SaveSettings writes
                // them to AuthModuleController.AuthSettings, which the asserts then read.
                page.Manager.LoadSettings();
                Get<CheckBox>(panel, "chbConnectOnStartUp").Checked = true;
                Get<NumericUpDown>(panel, "nudCheckConnectionSecCount").Value = 15;
                page.Manager.SaveSettings();
            });
            mAuthSettings saved = AuthModuleController.AuthSettings;
            Assert.True(saved.IsConnectOnStartUp);
            // 15u because CheckConnectionSecCount is unsigned.
            Assert.Equal(15u, saved.CheckConnectionSecCount);
            Assert.Equal("100001", saved.Account);

            f.Ui(AuthModuleController.ConnectOnStart);

            Assert.Equal(ConnectionStatus.Connected, f.Manager.Status);
        }

        [Fact]
        public void ConnectionChecker_ServerStopped_Unavailable_Restarted_ConnectedAgain()
        {
            ConnectFrom(MenuItem("connectText", Keys.F2), "100001", "demo2026");
            Assert.Equal(ConnectionStatus.Connected, f.Manager.Status);

            // Stop is in the try and Restart in the finally, so the server listens again for the
            // tests that follow even when an assert fails.
            f.Stop();
            try
            {
                WaitFor(() => f.Manager.Status == ConnectionStatus.Unavailable, 30);
                Assert.Equal(ConnectionStatus.Unavailable, f.Manager.Status);
                Assert.EndsWith(Text("StatusUnavailableText"), StatusLabel().Text);
            }
            finally
            {
                f.Restart();
            }
            // The checker should reconnect on its own once the server is back; the test waits up
            // to 15 seconds for that.
            WaitFor(() => f.Manager.Status == ConnectionStatus.Connected, 15);
            Assert.Equal(ConnectionStatus.Connected, f.Manager.Status);
        }
    }
}
