/*
 * Drives the feed module in a temporary working folder against local RSS files and a loopback HTTP
 * listener, reading results from the news grid the user sees. FeedFixture is shared by every
 * FeedTests test through a collection that runs them one at a time. It saves settings with
 * checking off and a feed, then adds an item to that feed's source so that a fetch at startup
 * would show it. Tests turn checking on, add feeds through the real dialog and poll the grid until
 * a title appears or vanishes. All form access is marshalled to one UI thread, and dialogs are
 * driven by timers that tick inside their modal loops.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static renritia.Tests.Fixtures;

using feedReader.Components;
using renritia.Components.Controls.Options;
using renritia.Components.Regions;
using renritia.Controls;
using renritia.Modules.FeedModule.Controllers;
using renritia.Modules.FeedModule.Model;
using renritia.Modules.FeedModule.Model.Settings;
using renritia.Modules.FeedModule.ViewModel;
using renritia.VisualStyles.Themes;

namespace renritia.Tests
{
	/// <summary>
	/// Parallel runs are turned off because the fixture changes the process-wide current directory
	/// and shares one module instance.
	/// </summary>
	[CollectionDefinition("Feed", DisableParallelization = true)]
	public class FeedCollection : ICollectionFixture<FeedFixture> { }

	/// <summary>
	/// The feed module started once as the client starts it, in a temp working folder that holds
	/// saved settings (checking off, every 10 s) and a saved feed whose source has one item more.
	/// Every form lives on one UI thread that pumps messages.
	/// </summary>
	public class FeedFixture : IDisposable
	{
		readonly string mOldFolder = Directory.GetCurrentDirectory();
		readonly HttpListener mServer = new HttpListener();
		Control mUi;
		public readonly string Folder = Path.Combine(Path.GetTempPath(), "feedtests-" + Guid.NewGuid().ToString("N"));
		public readonly string HttpUrl;
		public volatile string HttpRss = FeedTests.Rss();
		public frmFeeds NewsForm;
		public dmOptionsTabControl.TabPage SettingsPage;
		public string[] TitlesAtStart;

		public FeedFixture()
		{
			Directory.CreateDirectory(Folder);
			// The working directory is process wide, so it is restored in Dispose.
			Directory.SetCurrentDirectory(Folder);

			mFeedSettings saved = mFeedSettings.getDefault();
			saved.CheckNewsSecCount = 10;
			saved.IsCheckNews = false;
			FeedModuleController.FeedSettings = saved;

			string source = Path.Combine(Folder, "saved.rss");
			// The feed is updated and saved while its source has only Kept. The source then gains
			// Fresh, so Fresh shows in the grid only if the module fetches at startup.
			File.WriteAllText(source, FeedTests.Rss(FeedTests.Item("Kept", "Mon, 07 Dec 2026 10:00:00 GMT")));
			Feed feed = null;
			Feed.Load(null, ref feed);
			feed.Add(new RssReader("Saved", source, null));
			feed.Update();
			Directory.CreateDirectory("feeds");
			feed.Save(Path.Combine(Folder, "feeds", "feed.xml"));
			File.WriteAllText(source, FeedTests.Rss(FeedTests.Item("Kept", "Mon, 07 Dec 2026 10:00:00 GMT"), FeedTests.Item("Fresh", "Tue, 08 Dec 2026 10:00:00 GMT")));

			// The listener's port is found by briefly binding port 0 on loopback.
			int port = FeedTests.FreePort();
			HttpUrl = "http://127.0.0.1:" + port + "/news.rss";
			mServer.Prefixes.Add("http://127.0.0.1:" + port + "/");
			mServer.Start();
			// A background thread serves requests, so it cannot keep the process alive.
			new Thread(Serve) { IsBackground = true }.Start();

			mUi = Fixtures.StartUiThread(null);

			Ui(() =>
			{
				RegionAggregator regions = new RegionAggregator();
				new FeedModule().Initialize(null, regions, new standardMainWindowThemeCreator().CreateStandardTheme());
				ToolStripItem item = (ToolStripItem)regions.Regions.First(r => r.RegionType == RegionType.MainMenuView).ModuleControl;
				NewsForm = (frmFeeds)((NodeInfo)item.Tag).Form;
				// Reading Handle creates the news form's window without showing it, so the form
				// can process updates.
				IntPtr h = NewsForm.Handle;
				SettingsPage = (dmOptionsTabControl.TabPage)regions.Regions.First(r => r.RegionType == RegionType.OptionsControl).ModuleControl;
			});
			// Startup gets two seconds before the initial titles are recorded.
			Thread.Sleep(2000);
			TitlesAtStart = Rows().Select(r => r[2]).ToArray();
		}

		void Serve()
		{
			while (mServer.IsListening)
			{
				try
				{
					// GetContext blocks and throws once the listener stops. The catch swallows
					// that, and the loop then ends because IsListening is false.
					HttpListenerContext context = mServer.GetContext();
					// Each request gets the current HttpRss, which is volatile so that this thread
					// sees changes made by tests.
					byte[] body = Encoding.UTF8.GetBytes(HttpRss);
					context.Response.OutputStream.Write(body, 0, body.Length);
					context.Response.Close();
				}
				catch (Exception)
				{
				}
			}
		}

		public void Ui(Action inAction)
		{
			Fixtures.OnUi(mUi, inAction);
		}

		public T Ui<T>(Func<T> inFunc)
		{
			return Fixtures.OnUi(mUi, inFunc);
		}

		/// <summary>The news grid as the user sees it: date, feed, title per row.</summary>
		public List<string[]> Rows()
		{
			// Convert.ToString turns empty cells into empty strings, so a row always has three
			// strings.
			return Ui(() => Find<DataGridView>(NewsForm, "NewsGridView").Rows.Cast<DataGridViewRow>()
				.Select(r => new[] { Convert.ToString(r.Cells[0].Value), Convert.ToString(r.Cells[1].Value), Convert.ToString(r.Cells[2].Value) }).ToList());
		}

		public bool WaitForTitle(string inTitle, bool inPresent, int inSeconds = 30)
		{
			DateTime till = DateTime.Now.AddSeconds(inSeconds);
			while (DateTime.Now < till)
			{
				// The result is true as soon as the title's presence matches inPresent; it is
				// false after inSeconds of polling at 100 ms.
				if (Rows().Any(r => r[2] == inTitle) == inPresent) return true;
				Thread.Sleep(100);
			}
			return false;
		}

		/// <summary>Shows a form modally, as the module does, and runs the steps once it is up.</summary>
		public void Modal(Form inForm, Action inSteps)
		{
			Ui(() =>
			{
				// The timer starts before ShowDialog and ticks inside the dialog's loop, so
				// inSteps runs once with the form up. The call returns only when the steps close
				// the form.
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
				timer.Tick += delegate { timer.Stop(); inSteps(); };
				timer.Start();
				inForm.ShowDialog();
			});
		}

		/// <summary>Answers the next message box with the given button.</summary>
		public void AnswerNextMessageBox(string inButton)
		{
			// This is a Windows Forms timer, so it must be started on the UI thread before the
			// click that blocks on the message box. Its tick clicks the button with exactly this
			// text on the last form in the open list.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
			timer.Tick += delegate
			{
				timer.Stop();
				Application.OpenForms.Cast<Form>().Last().Controls.OfType<Button>().First(b => b.Text == inButton).PerformClick();
			};
			timer.Start();
		}

		/// <summary>Types a name and address into the new feed dialog and presses Add.</summary>
		public void AddFeed(string inName, string inUrl)
		{
			Modal(ViewController.NewFeedForm, () =>
			{
				Find<TextBox>(ViewController.NewFeedForm, "FeedNameValue").Text = inName;
				Find<TextBox>(ViewController.NewFeedForm, "FeedUrlValue").Text = inUrl;
				Find<Button>(ViewController.NewFeedForm, "btnAdd").PerformClick();
			});
		}

		/// <summary>Turns checking on or off on the Options page and saves it.</summary>
		public void SetChecking(bool inOn)
		{
			Ui(() =>
			{
				// Settings are loaded into the panel first, so only the checkbox changes before
				// the save.
				SettingsPage.Manager.LoadSettings();
				Find<CheckBox>(ViewController.FeedSettingsPanel, "cbxCheckNews").Checked = inOn;
				SettingsPage.Manager.SaveSettings();
			});
		}

		public void Dispose()
		{
			// Checking is turned off and every reader is removed under the item lock before the
			// listener and UI thread stop.
			SetChecking(false);
			Feed feed = FeedModuleController.FeedWrapper.FeedObject;
			lock (feed.Items)
			{
				foreach (RssReader reader in feed.Items.ToArray()) feed.Remove(reader);
			}
			mServer.Stop();
			// Exiting the UI thread's message loop ends that thread.
			Ui(() => Application.ExitThread());
			Directory.SetCurrentDirectory(mOldFolder);
			try { Directory.Delete(Folder, true); } catch (IOException) { }
		}
	}

	[Collection("Feed")]
	public class FeedTests
	{
		readonly FeedFixture fx;

		public FeedTests(FeedFixture inFixture)
		{
			fx = inFixture;
		}

		public static string Rss(params string[] inItems)
		{
			// The channel title is fixed, and item strings are concatenated without escaping.
			return "<?xml version=\"1.0\"?><rss version=\"2.0\"><channel><title>t</title>" + string.Concat(inItems) + "</channel></rss>";
		}

		public static string Item(string inTitle, string inDate, string inText = "", string inLink = "")
		{
			// The text goes into a CDATA section, so markup such as <br/> reaches the reader
			// unchanged.
			return "<item><title>" + inTitle + "</title><pubDate>" + inDate + "</pubDate><description><![CDATA[" + inText + "]]></description><link>" + inLink + "</link></item>";
		}

		public static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			// The port is released at once. Nothing listens on it afterwards unless it is bound
			// again, which makes it usable as an unreachable address.
			listener.Stop();
			return port;
		}

		string Source(string inName, params string[] inItems)
		{
			string path = Path.Combine(fx.Folder, inName + ".rss");
			File.WriteAllText(path, Rss(inItems));
			return path;
		}

		[Fact]
		public void Checker_StartsWithTheSavedSettings()
		{
			// Saved with checking off: the source's newer item is not fetched at start.
			Assert.DoesNotContain("Fresh", fx.TitlesAtStart);
		}

		[Fact]
		public void Feeds_PersistInFeedsFolderAcrossRestarts()
		{
			Assert.Contains("Kept", fx.TitlesAtStart);

			string source = Source("persisted", Item("Persisted item", "Mon, 07 Dec 2026 09:00:00 GMT"));
			fx.AddFeed("Persisted", source);

			Feed reloaded = null;
			// Reading the saved file back shows that the added feed was written to disk, not only
			// held in memory.
			Feed.Load(Path.Combine(fx.Folder, "feeds", "feed.xml"), ref reloaded);
			Assert.Contains(reloaded.Items, r => r.Name == "Persisted" && r.FeedUrl == source);
		}

		[Fact]
		public void NewsWindow_NewestFirst_SelectionShowsTextAndLink()
		{
			fx.SetChecking(true);
			fx.AddFeed("Markets", Source("markets",
				Item("Older news", "Mon, 30 Nov 2026 08:00:00 GMT", "Old text", "http://127.0.0.1/old"),
				Item("Newest news", "Fri, 11 Dec 2026 08:00:00 GMT", "Rates rise.<br/>More inside.", "http://127.0.0.1/new")));
			Assert.True(fx.WaitForTitle("Older news", true));

			List<string[]> rows = fx.Rows();
			List<DateTime> dates = rows.Select(r => DateTime.Parse(r[0])).ToList();
			Assert.Equal(dates.OrderByDescending(d => d), dates);
			// Publication dates are UTC and the grid shows local time, so the parsed cell is
			// compared with the converted instant.
			Assert.Contains(rows, r => r[1] == "Markets" && r[2] == "Newest news" && DateTime.Parse(r[0]) == new DateTime(2026, 12, 11, 8, 0, 0, DateTimeKind.Utc).ToLocalTime());

			string[] details = fx.Ui(() =>
			{
				DataGridView grid = Find<DataGridView>(fx.NewsForm, "NewsGridView");
				grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[2].Value == "Newest news").Selected = true;
				return new[] { Find<TextBox>(fx.NewsForm, "newsDetailsTextValue").Text, Find<LinkLabel>(fx.NewsForm, "urlValue").Text };
			});
			// The details box shows the description with its <br/> tag removed and no break
			// inserted.
			Assert.Equal(new[] { "Rates rise.More inside.", "http://127.0.0.1/new" }, details);
		}

		[Fact]
		public void AddFeed_LocalFileAndHttp_ItemsAppear()
		{
			fx.SetChecking(true);
			fx.HttpRss = Rss(Item("Served news", "Wed, 09 Dec 2026 12:00:00 GMT"));
			fx.AddFeed("Local", Source("local", Item("Local news", "Wed, 09 Dec 2026 11:00:00 GMT")));
			fx.AddFeed("Served", fx.HttpUrl);

			Assert.True(fx.WaitForTitle("Local news", true));
			Assert.True(fx.WaitForTitle("Served news", true));
		}

		[Fact]
		public void UnreachableFeed_OthersStillUpdate()
		{
			fx.SetChecking(true);
			// Nothing listens on a freshly freed port, so this feed fails, and the next feed must
			// still update.
			fx.AddFeed("Nowhere", "http://127.0.0.1:" + FreePort() + "/none.rss");
			fx.AddFeed("After", Source("after", Item("After the unreachable one", "Thu, 10 Dec 2026 12:00:00 GMT")));

			Assert.True(fx.WaitForTitle("After the unreachable one", true));
		}

		[Fact]
		public void ManageFeeds_DeleteAsksFirst_ThenItsItemsGo()
		{
			fx.SetChecking(true);
			string source = Source("doomed", Item("Doomed news", "Thu, 10 Dec 2026 09:00:00 GMT"));
			fx.AddFeed("Doomed", source);
			Assert.True(fx.WaitForTitle("Doomed news", true));

			frmFeedManage manage = ViewController.FeedManageForm;
			// A feed is found in the manage list by its source path in the second column, or is
			// null once removed.
			Func<ListViewItem> listed = () => Find<ListView>(manage, "FeedListView").Items.Cast<ListViewItem>().FirstOrDefault(i => i.SubItems[1].Text == source);
			bool keptOnCancel = false, goneOnOk = false;
			fx.Modal(manage, () =>
			{
				listed().Selected = true;
				fx.AnswerNextMessageBox("Cancel");
				Find<Button>(manage, "btnDelete").PerformClick();
				keptOnCancel = listed() != null;

				listed().Selected = true;
				fx.AnswerNextMessageBox("OK");
				Find<Button>(manage, "btnDelete").PerformClick();
				goneOnOk = listed() == null;
				manage.Close();
			});

			Assert.True(keptOnCancel);
			Assert.True(goneOnOk);
			// The grid must drop the feed's items within five seconds of the delete.
			Assert.True(fx.WaitForTitle("Doomed news", false, 5));
		}

		[Fact]
		public void PeriodicCheck_NewItemShowsUpAfterTheInterval()
		{
			fx.SetChecking(true);
			string first = Item("Periodic one", "Sat, 05 Dec 2026 09:00:00 GMT");
			string source = Source("periodic", first);
			fx.AddFeed("Periodic", source);
			Assert.True(fx.WaitForTitle("Periodic one", true));

			Source("periodic", first, Item("Periodic two", "Sat, 05 Dec 2026 10:00:00 GMT"));
			// Twenty-five seconds covers the 10-second check interval with time to spare.
			Assert.True(fx.WaitForTitle("Periodic two", true, 25));
		}

		[Fact]
		public void SettingsPage_SavedAndApplied()
		{
			fx.SetChecking(true);
			string first = Item("Settings one", "Fri, 04 Dec 2026 09:00:00 GMT");
			string source = Source("settings", first);
			fx.AddFeed("Settings", source);
			Assert.True(fx.WaitForTitle("Settings one", true));

			fx.Ui(() =>
			{
				Find<CheckBox>(ViewController.FeedSettingsPanel, "cbxCheckNews").Checked = false;
				// The interval is read back as an unsigned 12, and the window as the time spans
				// typed here.
				Find<NumericUpDown>(ViewController.FeedSettingsPanel, "CheckNewsTimeValue").Value = 12;
				Find<MaskedTextBox>(ViewController.FeedSettingsPanel, "TimeFromValue").Text = "00:00:00";
				Find<MaskedTextBox>(ViewController.FeedSettingsPanel, "TimeTillValue").Text = "23:59:58";
				fx.SettingsPage.Manager.SaveSettings();
			});
			mFeedSettings saved = FeedModuleController.FeedSettings;
			Assert.Equal(new object[] { false, 12u, TimeSpan.Zero, new TimeSpan(23, 59, 58) },
				new object[] { saved.IsCheckNews, saved.CheckNewsSecCount, saved.CheckNewsFrom, saved.CheckNewsTill });

			Source("settings", first, Item("Settings two", "Fri, 04 Dec 2026 10:00:00 GMT"));
			// Fourteen seconds is longer than the new 12-second interval, so with checking off the
			// new item must not appear. Turning checking back on must then fetch it.
			Thread.Sleep(14000);
			Assert.DoesNotContain(fx.Rows(), r => r[2] == "Settings two");
			fx.SetChecking(true);
			Assert.True(fx.WaitForTitle("Settings two", true));
		}
	}
}
