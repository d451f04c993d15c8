/*
 * Drives the updater from index to install on a fresh GUID-named temp folder per test. WriteIndex
 * serializes a Scenario to source/upd.sc, and getUpdateScenario reads it back through a file URL.
 * The tests then follow the result through frmUpdating, which downloads files and saves the
 * remaining steps. From there they run the saved steps through OutUpdater under mono and through
 * ScenarioController. The settings page and the background worker polling a local HTTP listener
 * are covered as well. The constructor snapshots the client's update settings file, and Dispose
 * restores it, deletes update/ and removes the temp tree.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using renritia.Components.Regions;
using renritia.Modules.UpdateModule.Controllers;
using renritia.Modules.UpdateModule.Model;
using renritia.Modules.UpdateModule.Model.Settings;
using renritia.Modules.UpdateModule.ViewModel;
using renritia.Updating.Controllers;
using renritia.Updating.Model;
using renritia.Updating.Model.BaseOperations;
using renritia.Updating.Model.Components;
using renritia.Updating.Model.Store;
using renritia.Updating.Model.Utilities;
using renritia.VisualStyles.Themes;
using Xunit;

namespace renritia.Tests
{
    /// <summary>
    /// Update module, engine and console updater on temporary folders: an update source folder
    /// (given as a file URL) or a local HTTP listener, and an install folder. The client's own
    /// config/update.cfg and update/ in bin are put back after each test.
    /// </summary>
    public class UpdateTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so each test instance gets its own
        /// folder.
        /// </summary>
        readonly string Folder = Path.Combine(Path.GetTempPath(), "renritia-update-" + Guid.NewGuid().ToString("N"));
        readonly string Source, Install;
        readonly byte[] SavedSettings;

        public UpdateTests()
        {
            Source = Path.Combine(Folder, "source");
            Install = Path.Combine(Folder, "install");
            Directory.CreateDirectory(Source);
            Directory.CreateDirectory(Install);
            // When no settings file exists, nothing is snapshotted, and Dispose leaves any file a
            // test wrote in place.
            if (File.Exists(UpdateModuleController.getUpdateSettingsFilePath()))
                SavedSettings = File.ReadAllBytes(UpdateModuleController.getUpdateSettingsFilePath());
        }

        public void Dispose()
        {
            if (SavedSettings != null)
                File.WriteAllBytes(UpdateModuleController.getUpdateSettingsFilePath(), SavedSettings);
            UpdateModuleController.DeleteUpdateFolder();
            // DirectoryNotFoundException derives from IOException, so a folder that is missing or
            // still in use does not fail teardown.
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }

        string SourceUrl { get { return new Uri(Source + "/").AbsoluteUri; } }

        /// <summary>
        /// The source's index as the server writes it: a check per file of the install folder (its
        /// nested steps download into install/update and move into place), then the updater launch
        /// and the client restart, which are only handed on.
        /// </summary>
        void WriteIndex(DateTime inRemoteDate, params string[] inFiles)
        {
            Scenario index = new Scenario();
            foreach (string file in inFiles)
            {
                Scenario install = new Scenario();
                install.AddItem(new DownloadFileOperation(new mRemoteFile(file, SourceUrl), Path.Combine(Install, "update")));
                install.AddItem(new MoveFileOperation(new mFile(file) { SourceDirectory = Path.Combine(Install, "update") }, Install));
                // Each check compares the installed file with the remote date and carries its
                // nested download-and-move scenario, which it yields only when the source is
                // newer.
                index.AddItem(new CheckForUpdateFileOperation(new mFile(file) { SourceDirectory = Install }, new mRemoteFile(file, SourceUrl, inRemoteDate), install));
            }
            // OnlyAddToOut steps are passed through into the result instead of being run during
            // the check.
            index.AddItem(new LaunchFileOperation(new mFile("renritia.Updating.OutUpdater.exe"), "") { OperationType = OperationType.OutUpdater, OnlyAddToOut = true });
            index.AddItem(new LaunchFileOperation(new mFile("renritia.dmWindows.exe"), "") { OperationType = OperationType.Uninstall, OnlyAddToOut = true });
            new mUpdateStoreXMLStrategy().Save(index, typeof(Scenario), Path.Combine(Source, "upd.sc"));
        }

        static OperationType[] Types(Scenario inScenario)
        {
            return inScenario.OperationList.Select(op => op.OperationType).ToArray();
        }

        [Fact]
        public void CheckOffersOnlyTheFileThatIsNewerAtTheSource()
        {
            File.WriteAllText(Path.Combine(Install, "old.dll"), "v1");
            // old.dll is backdated below the remote date. current.dll keeps this run's write time,
            // which is later, so only old.dll should be offered.
            File.SetLastWriteTime(Path.Combine(Install, "old.dll"), new DateTime(2020, 1, 1));
            File.WriteAllText(Path.Combine(Install, "current.dll"), "v2");
            WriteIndex(new DateTime(2025, 1, 1), "old.dll", "current.dll");

            Scenario found = UpdateModuleController.getUpdateScenario(SourceUrl);

            // The one matching check is expanded into its nested Download and Move steps, followed
            // by the two launches that are handed on.
            Assert.Equal(new[] { OperationType.DownloadFile, OperationType.MoveFile, OperationType.OutUpdater, OperationType.Uninstall }, Types(found));
            Assert.Equal("old.dll", ((mRemoteFile)found.OperationList[0].fsItem).FileName);

            // An unreachable source is no update and no crash (the worker clears update/ between checks).
            UpdateModuleController.DeleteUpdateFolder();
            // Deleting update/ first stops leftovers from the previous check from turning up in
            // this result.
            Assert.Empty(UpdateModuleController.getUpdateScenario("http://127.0.0.1:9/").OperationList);
        }

        [Fact]
        public void UpdatingFormDownloadsAndSavesTheScenarioForTheUpdater()
        {
            File.WriteAllText(Path.Combine(Source, "new.dll"), "v2");
            // DateTime.MaxValue as the remote date makes the source newer than any local file, and
            // new.dll is not installed at all.
            WriteIndex(DateTime.MaxValue, "new.dll");
            Scenario found = UpdateModuleController.getUpdateScenario(SourceUrl);

            mUpdatesAvailableEventArgs downloaded = null;
            frmUpdating form = new frmUpdating();
            form.UpdatesDownloadedEvent += (sender, e) => downloaded = e;
            form.SetScenario(found);
            // ShowDialog blocks until the form closes, so the assertions below run after the
            // download has finished.
            form.ShowDialog();

            Assert.Equal("v2", File.ReadAllText(Path.Combine(Install, "update", "new.dll")));
            Assert.Contains(OperationType.OutUpdater, Types(downloaded.UpdateScenario));
            // The scenario saved for the updater keeps only the Move and the client restart. The
            // download, already done, and the OutUpdater launch are not in it.
            Assert.Equal(new[] { OperationType.MoveFile, OperationType.Uninstall }, Types(UpdateController.LoadScenarioData()));
        }

        [Fact]
        public void OutUpdaterAppliesTheSavedStepsInItsFolder()
        {
            Directory.CreateDirectory(Path.Combine(Folder, "update"));
            File.WriteAllText(Path.Combine(Folder, "update", "new.dll"), "v2");
            File.WriteAllText(Path.Combine(Folder, "keep.dll"), "v1");
            Scenario saved = new Scenario();
            // The source directory and target are relative, so they resolve against the updater's
            // working directory set below.
            saved.AddItem(new MoveFileOperation(new mFile("new.dll") { SourceDirectory = "update" }, ""));
            saved.AddItem(new DeleteFileOperation(new mFile("keep.dll"), ""));
            saved.AddItem(new LaunchFileOperation(new mFile("client.exe"), "") { OperationType = OperationType.Uninstall, OnlyAddToOut = true });
            new mUpdateStoreXMLStrategy().Save(saved, typeof(Scenario), Path.Combine(Folder, "update", "upd.sc"));

            // WorkingDirectory is the temp folder, so the updater looks for update/upd.sc and
            // update/new.dll there.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "renritia.Updating.OutUpdater.exe") + "\"")
            {
                WorkingDirectory = Folder, UseShellExecute = false, RedirectStandardOutput = true
            };
            // MONO_IOMAP=all makes Mono ignore path case and accept backslash separators.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            string output;
            using (Process updater = Process.Start(start))
            {
                // Reading all of stdout before WaitForExit keeps a full pipe buffer from blocking
                // the child process. The wait is capped at 60 s.
                output = updater.StandardOutput.ReadToEnd();
                Assert.True(updater.WaitForExit(60000));
            }

            Assert.Contains("Installing updates...", output);
            Assert.Contains("Waiting for client closes...", output);
            Assert.Contains("Updates has been installed successfully.", output);
            Assert.Equal("v2", File.ReadAllText(Path.Combine(Folder, "new.dll")));
            // Delete steps are dropped, and the client restart runs last (client.exe is missing here, so it is logged).
            Assert.True(File.Exists(Path.Combine(Folder, "keep.dll")));
            // The log is written under log/updatelog.txt in the working directory.
            Assert.Contains("Operation: Uninstall", File.ReadAllText(Path.Combine(Folder, "log", "updatelog.txt")));
        }

        [Fact]
        public void ScenarioControllerRunsStepsAndStopsAtTheFirstFailure()
        {
            Directory.CreateDirectory(Path.Combine(Folder, "update"));
            File.WriteAllText(Path.Combine(Folder, "a.dll"), "v1");
            File.WriteAllText(Path.Combine(Folder, "update", "b.dll"), "v2");
            File.WriteAllText(Path.Combine(Folder, "c.dll"), "v1");
            Scenario scenario = new Scenario();
            scenario.AddItem(new CreateDirectoryOperation(new mDirectory(Path.Combine(Folder, "backup"))));
            scenario.AddItem(new CopyFileOperation(new mFile("a.dll") { SourceDirectory = Folder }, Path.Combine(Folder, "backup")));
            scenario.AddItem(new MoveFileOperation(new mFile("b.dll") { SourceDirectory = Path.Combine(Folder, "update") }, Folder));
            // missing.dll does not exist, so this move fails and the delete of c.dll after it is
            // never reached.
            scenario.AddItem(new MoveFileOperation(new mFile("missing.dll") { SourceDirectory = Folder }, Path.Combine(Folder, "backup")));
            scenario.AddItem(new DeleteFileOperation(new mFile("c.dll") { SourceDirectory = Folder }, ""));

            ScenarioController.RunScenario(scenario);

            Assert.Equal("v1", File.ReadAllText(Path.Combine(Folder, "backup", "a.dll")));
            Assert.Equal("v2", File.ReadAllText(Path.Combine(Folder, "b.dll")));
            Assert.False(File.Exists(Path.Combine(Folder, "update", "b.dll")));
            Assert.True(File.Exists(Path.Combine(Folder, "c.dll")));

            // A download that fails is a failure too.
            Scenario download = new Scenario();
            download.AddItem(new DownloadFileOperation(new mRemoteFile("missing.dll", SourceUrl), Path.Combine(Folder, "update")));
            download.AddItem(new DeleteFileOperation(new mFile("c.dll") { SourceDirectory = Folder }, ""));
            ScenarioController.RunScenario(download);
            Assert.True(File.Exists(Path.Combine(Folder, "c.dll")));
        }

        [Fact]
        public void UpdateSettingsPageIsSavedAndReloaded()
        {
            UpdateSettingsTabPageManager page = new UpdateSettingsTabPageManager();
            // The values are put into the panel directly, and SaveSettings writes them out.
            // SetDefaultSettings then overwrites the panel, so LoadSettings can only bring them
            // back from the saved file.
            ViewController.UpdateSettingsPanel.SetSettings(new mUpdateSettings { IsCheckUpdate = false, CheckUpdateHourCount = 7, UpdateScenarioURL = SourceUrl });
            page.SaveSettings();
            page.SetDefaultSettings();
            page.LoadSettings();

            mUpdateSettings shown = ViewController.UpdateSettingsPanel.GetSettings();
            Assert.False(shown.IsCheckUpdate);
            // CheckUpdateHourCount is unsigned, hence 7u.
            Assert.Equal(7u, shown.CheckUpdateHourCount);
            Assert.Equal(SourceUrl, shown.UpdateScenarioURL);
        }

        [Fact]
        public void AutomaticCheckAtStartAsksTheSourceInTheBackground()
        {
            // Binding to port 0 lets the OS pick a free port, which is read and released for the
            // HttpListener to take.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string asked = null;
            using (HttpListener source = new HttpListener())
            {
                source.Prefixes.Add("http://127.0.0.1:" + port + "/");
                source.Start();
                new Thread(() =>
                {
                    // Serves exactly one request, records its path and answers with an empty
                    // scenario, meaning nothing newer.
                    HttpListenerContext context = source.GetContext();
                    asked = context.Request.Url.AbsolutePath;
                    byte[] nothingNewer = System.Text.Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?><Scenario><OperationList /></Scenario>");
                    context.Response.OutputStream.Write(nothingNewer, 0, nothingNewer.Length);
                    context.Response.Close();
                }) { IsBackground = true }.Start();

                // The settings are set before Initialize, so the module starts its background
                // worker with checking on and a one-hour interval.
                UpdateModuleController.UpdateSettings = new mUpdateSettings { IsCheckUpdate = true, CheckUpdateHourCount = 1, UpdateScenarioURL = "http://127.0.0.1:" + port + "/" };
                // The worker's pass ends by deleting update/, then it sleeps for the interval.
                string marker = Path.Combine(Directory.GetCurrentDirectory(), "update", "marker");
                Directory.CreateDirectory(Path.GetDirectoryName(marker));
                File.WriteAllText(marker, "");
                // A null manager and an empty RegionAggregator are enough here, since only the
                // background check is being exercised.
                new UpdateModule().Initialize(null, new RegionAggregator(), new standardMainWindowThemeCreator().CreateStandardTheme());

                // Waits up to 300 × 100 ms, that is 30 s, for the worker's pass to delete the
                // marker.
                for (int i = 0; i < 300 && File.Exists(marker); i++)
                    Thread.Sleep(100);
                Assert.False(File.Exists(marker));
                // The worker adds upd.sc to the configured URL.
                Assert.Equal("/upd.sc", asked);
            }
        }
    }
}
