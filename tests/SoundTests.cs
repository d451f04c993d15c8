/*
 * Runs the sound module end to end on a machine without audio. A shared fixture sends ALSA output
 * to a null device, resets the saved sound settings and initializes the module on the UI thread.
 * The tests then drive sign-in, disconnect, forecast notices and menu or options-page actions.
 * Because nothing can be heard, a sound counts as played when its file's last-access time moves
 * past a backdated value. Each test first saves its own settings through the controller's static
 * property, which the tests and the fixture share.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using renritia.Components.Controls.Options;
using renritia.Components.Regions;
using renritia.Components.Sounds;
using renritia.Modules.SoundModule.Controllers;
using renritia.Modules.SoundModule.Model;
using renritia.Modules.SoundModule.Model.Settings;
using renritia.Modules.SoundModule.ViewModel.Menu;
using renritia.VisualStyles.Themes;
using Xunit;
using static renritia.Tests.Fixtures;

namespace renritia.Tests
{
    /// <summary>
    /// The sound module started as the client starts it, against the server stand-in. This machine
    /// has no sound device, so ALSA's default output is a null device, as in the start command.
    /// </summary>
    public class SoundFixture : OfficeFixture
    {
        public SoundFixture() : base(50798, "SoundTests")
        {
            // The temp config is listed after the system alsa.conf in ALSA_CONFIG_PATH, so its
            // pcm.!default replaces the stock default output. It is written before the module is
            // initialized below.
            string alsa = Path.Combine(Path.GetTempPath(), "renritia-null-asound.conf");
            File.WriteAllText(alsa, "pcm.!default { type null }\n");
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", "/usr/share/alsa/alsa.conf:" + alsa);
            SoundModuleController.SoundSettings = mSoundSettings.getDefault();
            // Ui marshals Initialize onto the fixture's UI thread, because the module builds
            // WinForms menu items and controls that the tests later click on that same thread.
            Ui(() => new SoundModule().Initialize(Manager, Regions, new standardMainWindowThemeCreator().CreateStandardTheme()));
        }

        public override void Dispose()
        {
            // Putting the defaults back keeps settings changed by these tests from reaching later
            // users of the shared static settings.
            SoundModuleController.SoundSettings = mSoundSettings.getDefault();
            base.Dispose();
        }
    }

    /// <summary>
    /// xUnit does not run classes in the same named collection in parallel, so this suite never
    /// runs alongside others that use the same manager.
    /// </summary>
    [Collection("dmCommunicationManager")]
    public class SoundTests : IClassFixture<SoundFixture>
    {
        readonly SoundFixture f;

        public SoundTests(SoundFixture inFixture)
        {
            f = inFixture;
        }

        static void Save(bool inOn, params dmSound[] inSounds)
        {
            // Starting from defaults on each call drops whatever an earlier call or test saved.
            mSoundSettings settings = mSoundSettings.getDefault();
            settings.IsSoundsEnabled = inOn;
            // Any sounds passed replace the whole default list. The options test shows that events
            // left out still resolve to their default files.
            if (inSounds.Length > 0) settings.SoundList = inSounds.ToList();
            SoundModuleController.SoundSettings = settings;
        }

        /// <summary>A copy of a shipped sound whose last access lies in the past, so playing it shows.</summary>
        string Wav(string inName)
        {
            string path = Path.Combine(f.Folder, inName);
            File.Copy(Path.Combine("sounds", "connect.wav"), path);
            // Backdating the access time to 2000 lets Played treat any later read of the file as
            // playback.
            File.SetLastAccessTimeUtc(path, new DateTime(2000, 1, 1));
            return path;
        }

        static bool Played(string inPath, int inSeconds = 10)
        {
            DateTime till = DateTime.Now.AddSeconds(inSeconds);
            // Polls every 50 ms until the access year passes 2000. With inSeconds 0 the deadline
            // is already "now", so one failed check returns false at once.
            while (File.GetLastAccessTimeUtc(inPath).Year <= 2000)
            {
                if (DateTime.Now > till) return false;
                Thread.Sleep(50);
            }
            return true;
        }

        T Item<T>(RegionType inRegion)
        {
            // First throws if no region of that type holds a control of type T.
            return (T)f.Regions.Regions.First(r => r.RegionType == inRegion && r.ModuleControl is T).ModuleControl;
        }

        [Fact]
        public void Cues_PlayTheFilesTheSettingsName_OnlyWhileSoundsAreOn_SkippingAMissingOne()
        {
            string connect = Wav("c.wav"), disconnect = Wav("d.wav"), forecast = Wav("f.wav");
            // Disconnecting first makes the SignIn below raise a fresh Connected event.
            f.Manager.Disconnect();
            // Sounds are off here, so the sign-in that follows must leave connect.wav unread.
            Save(false, new dmSound(dmSoundEvent.Connected, connect), new dmSound(dmSoundEvent.Disconnected, disconnect),
                new dmSound(dmSoundEvent.NewForecast, Path.Combine(f.Folder, "missing.wav")));
            f.SignIn();
            // Sounds are now on, and the forecast entry points to a file that does not exist. The
            // forecast notice must not stop the disconnect cue that follows.
            Save(true, new dmSound(dmSoundEvent.Connected, connect), new dmSound(dmSoundEvent.Disconnected, disconnect),
                new dmSound(dmSoundEvent.NewForecast, Path.Combine(f.Folder, "missing.wav")));
            f.Manager.NotifyForecastChanged();
            f.Manager.Disconnect();
            Assert.True(Played(disconnect));
            // A zero wait is a single immediate check, because the only Connected event so far
            // happened while sounds were off.
            Assert.False(Played(connect, 0));

            f.SignIn();
            Assert.True(Played(connect));
            // The new list holds only the forecast entry, now pointing at a real file.
            Save(true, new dmSound(dmSoundEvent.NewForecast, forecast));
            f.Manager.NotifyForecastChanged();
            Assert.True(Played(forecast));
        }

        [Fact]
        public void ServiceMenuItemAndItsTrayCopy_TurnTheSameSettingOnAndOff_SavedInConfig()
        {
            Save(true);
            SoundMenuItem menu = Item<SoundMenuItem>(RegionType.MainMenuService), tray = Item<SoundMenuItem>(RegionType.NotifyIconMenu);
            // The service menu and the tray menu each get their own item instance, so the tests
            // check that the two stay in sync.
            Assert.NotSame(menu, tray);

            f.Ui(() => tray.PerformClick());
            Assert.False(SoundModuleController.SoundSettings.IsSoundsEnabled);
            // The setting is written to config/sounds.cfg relative to the working directory.
            Assert.Contains("<IsSoundsEnabled>false</IsSoundsEnabled>", File.ReadAllText(Path.Combine("config", "sounds.cfg")));
            Assert.Equal(new[] { false, false }, new[] { menu.Checked, tray.Checked });

            f.Ui(() => menu.PerformClick());
            Assert.True(SoundModuleController.SoundSettings.IsSoundsEnabled);
            Assert.Equal(new[] { true, true }, new[] { menu.Checked, tray.Checked });
        }

        [Fact]
        public void OptionsPage_SavesOnOffAndAFilePerEvent_ReloadsThem_AndPlaybackTakesThatFile()
        {
            Save(true);
            dmOptionsTabControl.TabPage page = Item<dmOptionsTabControl.TabPage>(RegionType.OptionsControl);
            CheckBox enabled = Find<CheckBox>(ViewController.SoundSettingsPanel, "cbxEnableSounds");
            DataGridView table = Find<DataGridView>(ViewController.SoundSettingsPanel, "SoundTable");
            // Reads the file cell (column 1) of the row whose event cell (column 0) is
            // "Connected".
            Func<string> connectFile = () => (string)table.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "Connected").Cells[1].Value;

            f.Ui(() =>
            {
                page.Manager.LoadSettings();
                enabled.Checked = false;
                table.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "Connected").Cells[1].Value = "sounds/other.wav";
                page.Manager.SaveSettings();
                // SetDefaultSettings resets only the panel, which is why the next assertion sees
                // the default values while the edited ones stay saved.
                page.Manager.SetDefaultSettings();
            });
            Assert.Equal(new object[] { true, Path.Combine("sounds", "connect.wav") }, new object[] { enabled.Checked, connectFile() });

            f.Ui(() => page.Manager.LoadSettings());
            Assert.Equal(new object[] { false, "sounds/other.wav" }, new object[] { enabled.Checked, connectFile() });
            // Saving the page also updates the controller that playback reads.
            Assert.Equal("sounds/other.wav", SoundModuleController.GetSoundByEvent(dmSoundEvent.Connected).SourceFile);

            Save(true, new dmSound(dmSoundEvent.Connected, "sounds/other.wav"));
            // Disconnected has no saved entry, so it still resolves to its default file.
            Assert.Equal(Path.Combine("sounds", "disconnect.wav"), SoundModuleController.GetSoundByEvent(dmSoundEvent.Disconnected).SourceFile);

            // A cleared file cell keeps the rows after it.
            Save(true);
            f.Ui(() =>
            {
                page.Manager.LoadSettings();
                table.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "Connected").Cells[1].Value = null;
                table.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "Disconnected").Cells[1].Value = "sounds/other.wav";
                page.Manager.SaveSettings();
            });
            Assert.Equal("sounds/other.wav", SoundModuleController.GetSoundByEvent(dmSoundEvent.Disconnected).SourceFile);
        }
    }
}
