/*
 * Static hub of the news module: it resolves the file paths for the saved feed and the settings,
 * loads and saves module settings through an XML settings manager, and holds the shared objects,
 * each created on first access. FeedWrapper is built from the feed file, NotParrallelFeedWrapper
 * starts as a shallow clone of it, and FeedChecker is a singleton configured from the settings
 * before FeedCheckStart starts it. Settings are not cached: every read of FeedSettings reloads the
 * file and every write saves it, with failures reported through dmGlobalEventController.NotifyBugs
 * rather than thrown.
 */
#region using

using System;
using renritia.Modules.FeedModule.Model.Components;
using System.IO;
using feedReader.Components;
using renritia.Modules.FeedModule.Model.Settings;
using renritia.Components.Settings;
using renritia.Interfaces;
using renritia.Components.Store;

using renritia.Controllers;
using renritia.Components.Connection;
using renritia.Modules.FeedModule.ViewModel;
using feedReader.States.Filter;

#endregion

namespace renritia.Modules.FeedModule.Controllers
{
	/// <summary>
	/// <para>Модуль новостей</para>
	/// </summary>
	static public class FeedModuleController
	{
		#region static

		/// <summary>
		/// Folder under the current working directory that holds the settings file; it is passed to
		/// DataController.CreateFolderIfNeed before every load and save.
		/// </summary>
		static string mFeedSettingsFolder = "config";
		static string mFeedSettingsFile = "feed";

		/// <summary>
		/// Folder under the current working directory for the saved feed; getFeedStorageFile
		/// creates it when it does not exist.
		/// </summary>
		static string mFeedStorageDirectory = "feeds";
		static string mFeedStorageFile = "feed";

		#endregion

		#region Fields (1)

		/// <summary>
		/// Created by the FeedWrapper property on first access; NotParrallelFeedWrapper is cloned
		/// from it, and the checker assigns this same instance to NotParrallelFeedWrapper after a
		/// successful update.
		/// </summary>
		static FeedWrapper _FeedWrapper = null;
		static FeedWrapper _NotParallelFeedWrapper = null;
		static dmCommunicationManager _communicationManager = null;
		static ConnectionCheckerFactory _FeedChecker = null;

		#endregion

		#region Events (1)

			//Прочитана информация из RSS-ленты
		public static event EventHandler FeedLoadedEvent;

		#endregion

		#region Methods (12)

		// Public Methods (10) 

		public static void ClearText (ref string inString)
		{
			// Changes the caller's string in place through ref, removing the three listed markers
			// via DataController.ClearStringFromTags.
			renritia.Controllers.DataController.ClearStringFromTags (ref inString, new string [] {"<img>", "<br>", "&amp3"});
		}

		/// <summary>
		/// <para>Уведомить, что новости успешно загружены</para>
		/// </summary>
		public static void NotifyFeedLoaded ()
		{
			// Raised with a null sender because the class is static; with no subscribers nothing
			// happens.
			if (FeedLoadedEvent != null)
			{
				FeedLoadedEvent (null, EventArgs.Empty);
			}
		}

		/// <summary>
		/// <para>Путь до файла ленты лежаит в файловой системе</para>
		/// </summary>
		/// <returns></returns>
		public static string getFeedStorageFile ()
		{
			// Relative to the process's current directory, so the location follows the working
			// directory. Example: working directory D:\app gives D:\app\feeds\feed.<extension from
			// feedSerialiazer>.
			string feedStorageDirPath = Path.Combine (Directory.GetCurrentDirectory (), mFeedStorageDirectory);

			if (!Directory.Exists (feedStorageDirPath))
			{
				Directory.CreateDirectory (feedStorageDirPath);
			}

			return Path.Combine (feedStorageDirPath, String.Format ("{0}.{1}", mFeedStorageFile, feedReader.Serialiazers.feedSerialiazer.feedFileExtension));
		}

		public static string getFeedSettingsFilePath ()
		{
			// Example: working directory D:\app gives D:\app\config\feed.<mSettings.Extension>;
			// the folder itself is created by the load and save methods, not here.
			string output = String.Format ("{0}\\{1}\\{2}.{3}", Directory.GetCurrentDirectory (), mFeedSettingsFolder, mFeedSettingsFile, mSettings.Extension);

			return output;
		}

		/// <summary>
		/// Загружает настройки модуля
		/// </summary>
		/// <returns></returns>
		static private mFeedSettings LoadFeedSettingsData ()
		{
			// Starts from a fresh instance for the manager to fill; if the manager ends with no
			// object or anything throws, defaults are returned, so callers get defaults instead of
			// an exception.
			mFeedSettings output = new mFeedSettings ();

			try
			{
				DataController.CreateFolderIfNeed (mFeedSettingsFolder);

				mSettingsManager mgr = new mSettingsManager (output, new renritia.Components.Store.mStoreXMLStrategy (), getFeedSettingsFilePath ());
				mgr.Load ();

				// The manager's mSettingsObj becomes the result; null there means nothing was
				// loaded.
				if ((output = (mFeedSettings) mgr.mSettingsObj) == null)
				{
					output = mFeedSettings.getDefault ();
				}
			}
			catch (Exception e)
			{
				dmGlobalEventController.NotifyBugs (e);
				output = mFeedSettings.getDefault ();
			}

			return output;
		}

		/// <summary>
		/// Сохяняет настройки модуля
		/// </summary>
		/// <returns></returns>
		static private void SaveFeedSettingsData (mFeedSettings inSettings)
		{
			try
			{
				DataController.CreateFolderIfNeed (mFeedSettingsFolder);

				mSettingsManager mgr = new mSettingsManager (inSettings, new renritia.Components.Store.mStoreXMLStrategy (), getFeedSettingsFilePath ());
				mgr.Save ();
			}
			catch (Exception e)
			{
				// The error is reported, not thrown, so the caller is not told that the save
				// failed.
				dmGlobalEventController.NotifyBugs (e);
			}
		}

		public static void FeedCheckStart ()
		{
			// The first access to FeedChecker creates the checker and configures it from the saved
			// settings before it is started.
			FeedChecker.SafeStart ();
		}

		/// <summary>
		/// <para>Возвращает выделенную в tree view новость</para>
		/// </summary>
		/// <param name="inRssItemTitle"></param>
		/// <param name="inRssItemDate"></param>
		/// <returns></returns>
		public static RssItem getSelectedRssItem (string inRssItemTitle, DateTime inRssItemDate)
		{
			// Searches feed by feed for an item with the exact title and date; the first reader
			// whose match has a non-null Description ends the search, otherwise the last reader's
			// result is returned.
			RssItem output = default (RssItem);

			foreach (RssReader reader in FeedWrapper.FeedObject.Items)
			{
				output = reader.Items.Find ((item) =>
				{
					return (item.Title == inRssItemTitle) && (item.Date == inRssItemDate);
				});

				// Find returns default(RssItem) when nothing matches, so a non-null Description
				// serves as the found marker.
				if (output.Description != null)
				{
					//Если новость найдена, то брейкаемся по циклу
					break;
				}
			}

			return output;
		}

		/// <summary>
		/// <para>Обновляет состояние фильтрации новостей в каждой ленте</para>
		/// </summary>
		/// <param name="state"></param>
		public static void UpdateFilterStates (rssFilterState inState, ref feedReader.Components.Feed inFeed)
		{
            // Only feeds with UseGeneralSettings take the module-wide filter state; the others
            // keep their own.
            inFeed.Items.ForEach(item =>
            {
                if (item.UseGeneralSettings)
                {
                    item.ChangeFilterState(inState);
                }
            });
		}

		#endregion

        #region Settings

        #region Properties (1)

        /// <summary>
        /// Настройки модуля
        /// </summary>
        public static renritia.Modules.FeedModule.Model.Settings.mFeedSettings FeedSettings
		{
			get
			{
				// Each get builds a new object from the file and each set writes the file, so
				// change the returned object and assign it back; changes to the returned object
				// alone are not kept.
				return LoadFeedSettingsData ();
			}
			set
			{
				SaveFeedSettingsData (value);
			}
		}

        #endregion

        #endregion

        #region Components

        #region Properties (5)

		public static dmCommunicationManager CommunicationManager
		{
			get
			{
				return _communicationManager;
			}
			set
			{
				_communicationManager = value;
			}
		}

		/// <summary>
		/// Обертка для ленты
		/// </summary>
		public static Model.Components.FeedWrapper FeedWrapper
		{
			get
			{
				// First access loads the feed from getFeedStorageFile through the FeedWrapper
				// constructor.
				if (_FeedWrapper == null)
				{
					_FeedWrapper = new Model.Components.FeedWrapper ();
				}

				return _FeedWrapper;
			}
		}

		/// <summary>
		/// Обертка для ленты без паралельных вычислений
		/// </summary>
		public static Model.Components.FeedWrapper NotParrallelFeedWrapper
		{
			get
			{
				// Made with MemberwiseClone of FeedWrapper, a shallow copy that shares the same
				// Feed object.
				if (_NotParallelFeedWrapper == null)
				{
					lock (FeedWrapper)
					{
						_NotParallelFeedWrapper = FeedWrapper.Clone (); 
					}
				}

				return _NotParallelFeedWrapper;
			}
			set
			{
				_NotParallelFeedWrapper = value;
			}
		}

		public static ConnectionCheckerFactory FeedChecker
		{
			get
			{
				if (_FeedChecker == null)
				{
					Model.Settings.mFeedSettings config = null;
					// Settings are read once here and their interval and time window passed to
					// setConfig, which also subscribes the checker to settings and feed changes.
					lock (FeedSettings)
					{
                        config = FeedSettings;
						// LazyAllocator yields the singleton instance, so every access gets the
						// same FeedChecker.
						_FeedChecker = Patterns.Singleton.Singleton<Model.Components.FeedChecker, Patterns.Singleton.LazyAllocator<Model.Components.FeedChecker>>.Instance;
						((Model.Components.FeedChecker)FeedChecker).setConfig (config.CheckNewsSecCount, config.CheckNewsFrom, config.CheckNewsTill);
					}
				}

				return _FeedChecker;
			}
		}
        #endregion

        #endregion

    }
}
