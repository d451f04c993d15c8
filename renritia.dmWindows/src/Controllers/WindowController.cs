/*
 * Creates the main window and the options, language and about forms on first use, keeps one of
 * each, and reads and writes three XML settings files in the "config" folder. The main window
 * comes from a builder made on first use, and its theme event is routed back to applyTheme on that
 * same window. Each settings getter reads its file again and falls back to defaults on a null
 * result or any exception, so callers never get null. Each setter writes its file. Saving the main
 * settings also updates the Run registry value and raises MainSettingsChangedEvent. The language
 * form's apply event writes the chosen language back through LanguageSettings.
 */
using System;
using Microsoft.Win32;
using renritia.VisualStyles.Themes;
using renritia.dmWindows.Model.Settings;
using renritia.dmWindows.ViewModel.Windows;
using renritia.Components;
using renritia.Components.Settings;
using renritia.Controllers;
using renritia.Modules.AuthModule.Model.Settings;
using renritia.dmWindows.Properties;

namespace renritia.dmWindows.Controllers
{
	public static class WindowController
	{
		/// <summary>
		/// These stay null until the matching property is first read; nothing here sets them back
		/// to null.
		/// </summary>
		static dmMainWindow _dmMainWindow;
		static frmOptions _frmOptions;
		static frmSelectLanguage _frmSelectLanguage;
		static frmAbout _frmAbout;

		/// <summary>
		/// Created on the first read of Builder, which the MainWindow getter triggers.
		/// </summary>
		static dmBuilderFactory _dmBuilder;

		/// <summary>
		/// Folder name passed to DataController for every settings file; the file names below are
		/// joined with mSettings.Extension to form each path.
		/// </summary>
		static String mSettingsFolder = "config";

		static String mMainSettingsFile = "main";
		static String mLanguageSettingsFile = "language";
		static String mAddonsSettingsFile = "addons";

		#region Windows
		public static dmMainWindow MainWindow 
		{
			get 
			{
				if (_dmMainWindow == null)
				{
                    // The builder's result is cast, so it throws InvalidCastException if the
                    // builder returns some other window type.
                    _dmMainWindow = (dmMainWindow)Builder.MainWindowBuild();
					// Subscribed only inside the creation branch, so the handler is attached once,
					// however often MainWindow is read.
					_dmMainWindow.ThemeChangedEvent +=
						new ThemeChangedEventHandler(_dmMainWindow_ThemeChangedEvent);
				}

				return _dmMainWindow;
			}
		}
		public static frmOptions OptionsForm 
		{
			get 
			{
				if (_frmOptions == null)
				{
					_frmOptions = new frmOptions();
				}

				return _frmOptions;
			}
		}
		public static frmSelectLanguage SelectLanguageForm
		{
			get
			{
				if (_frmSelectLanguage == null)
				{
					_frmSelectLanguage = new frmSelectLanguage();
					// Attached only when the form is first created, so one apply writes the
					// settings once.
					_frmSelectLanguage.ApplyLanguageEvent += 
						new ApplyLanguageEventHandler(_frmSelectLanguage_ApplyLanguageEvent);
				}

				return _frmSelectLanguage;
			}
		}
		public static frmAbout AboutForm 
		{
			get 
			{
				if (_frmAbout == null)
				{
					_frmAbout = new frmAbout();
				}

				return _frmAbout;
			}
		}
		#endregion

		#region Builders
		static dmBuilderFactory Builder 
		{
			get 
			{
				if (_dmBuilder == null)
				{
					// The standard builder paired with the standard theme creator; this is the
					// only builder this class ever makes.
					_dmBuilder = new dmStandardBuilder(new standardMainWindowThemeCreator());
				}

				return _dmBuilder;
			}
		}
		#endregion

		#region Settings
		/// <summary>
		/// Raised after the main settings are written, so the main window applies them.
		/// </summary>
		public static event EventHandler MainSettingsChangedEvent;

		/// <summary>
		/// Each get reads the file again and returns a new object. Changing that object does
		/// nothing until it is assigned back through the setter, which writes the file and the
		/// start-with-Windows entry.
		/// </summary>
		public static mMainSettings MainSettings 
		{
			get 
			{
				return LoadMainSettingsData();					
			}
			set 
			{
				// The file is written before the registry update and the event, so handlers that
				// read MainSettings get the new values.
				DataController.SaveSettingsData(
					value,
					mSettingsFolder,
					mMainSettingsFile,
					mSettings.Extension
				);
				SetLaunchOnWindowsStart(value.IsLaunchOnWindowsStart);
				// The null check avoids a NullReferenceException when nobody subscribed; the
				// sender is null because the class is static.
				if (MainSettingsChangedEvent != null)
				{
					MainSettingsChangedEvent(null, EventArgs.Empty);
				}
			}
		}
		/// <summary>
		/// Adds the client to the current user's Run key, or removes it. Under Mono that registry
		/// is kept in files in the user's profile.
		/// </summary>
		static void SetLaunchOnWindowsStart(bool inLaunch)
		{
			try
			{
				// CreateSubKey opens the key if it exists and creates it if not; the using block
				// disposes it.
				using (RegistryKey run = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
				{
					if (inLaunch)
					{
						// The assembly path is wrapped in quotes so a path with spaces is read as
						// one command.
						run.SetValue(Resources.ProgramName, "\"" + typeof(WindowController).Assembly.Location + "\"");
					}
					else
					{
						// Passing false means no exception is thrown when the value is already
						// absent.
						run.DeleteValue(Resources.ProgramName, false);
					}
				}
			}
			catch (Exception ex)
			{
				// The error is reported and swallowed, so the settings file may say one thing
				// while the Run entry says another.
				dmGlobalEventController.NotifyBugs(ex);
			}
		}
		public static mLanguageSettings LanguageSettings 
		{
			get 
			{
				return LoadLanguageSettingsData();
			}
			set 
			{
				DataController.SaveSettingsData(
					value,
					mSettingsFolder,
					mLanguageSettingsFile,
					mSettings.Extension
				);
			}
		}
		public static mAddonsSettings AddonsSettings
		{
			get
			{
				return LoadAddonsSettingsData();				
			}
			set
			{
				DataController.SaveSettingsData(
					value,
					mSettingsFolder,
					mAddonsSettingsFile,
					mSettings.Extension
				);
			}
		}
		static mMainSettings LoadMainSettingsData()
		{
            // This instance is handed to the manager as the object that loading fills.
            mMainSettings mainSettings = new mMainSettings();

			try
			{
				// The folder must exist before the manager is given a path inside it.
				DataController.CreateFolderIfNeed(mSettingsFolder);

				mSettingsManager mgr = new mSettingsManager(
					mainSettings,
					new renritia.Components.Store.mStoreXMLStrategy(),
					DataController.getSettingsFilePath(
						mSettingsFolder,
						mMainSettingsFile,
						mSettings.Extension
					)
				);

				mgr.Load();
				mainSettings = (mMainSettings)mgr.mSettingsObj;

				// A load that produces no object falls back to defaults instead of returning null.
				if (mainSettings == null)
				{
                    mainSettings = mMainSettings.getDefault();
				} 
			} 
			catch (Exception ex) 
			{
				// Any failure in creating the folder, loading or casting is reported, and defaults
				// are returned.
				dmGlobalEventController.NotifyBugs(ex);
                mainSettings = mMainSettings.getDefault();
			}

			return mainSettings;
		}
		static mLanguageSettings LoadLanguageSettingsData()
		{
			// Same pattern as LoadMainSettingsData, applied to the language file.
			mLanguageSettings languageSettings = new mLanguageSettings();

			try 
			{
				DataController.CreateFolderIfNeed(mSettingsFolder);

				mSettingsManager mgr = new mSettingsManager(
					languageSettings,
					new renritia.Components.Store.mStoreXMLStrategy(),
					DataController.getSettingsFilePath(
						mSettingsFolder,
						mLanguageSettingsFile,
						mSettings.Extension
					)
				);

				mgr.Load();
				languageSettings = (mLanguageSettings)mgr.mSettingsObj;

				if (languageSettings == null) 
				{
					languageSettings = mLanguageSettings.getDefault();
				} 
			} 
			catch (Exception ex) 
			{
				dmGlobalEventController.NotifyBugs(ex);
				languageSettings = mLanguageSettings.getDefault();
			}

			return languageSettings;
		}
		static mAddonsSettings LoadAddonsSettingsData()
		{
			// Same pattern as LoadMainSettingsData, applied to the addons file.
			mAddonsSettings addonsSettings = new mAddonsSettings();

			try 
			{
				DataController.CreateFolderIfNeed(mSettingsFolder);

				mSettingsManager mgr = new mSettingsManager(
					addonsSettings,
					new renritia.Components.Store.mStoreXMLStrategy(),
					DataController.getSettingsFilePath(
						mSettingsFolder,
						mAddonsSettingsFile,
						mSettings.Extension
					)
				);

				mgr.Load();
				addonsSettings = (mAddonsSettings)mgr.mSettingsObj;

				if (addonsSettings == null) 
				{
					addonsSettings = mAddonsSettings.getDefault();
				} 
			} 
			catch (Exception ex) 
			{
				dmGlobalEventController.NotifyBugs(ex);
				addonsSettings = mAddonsSettings.getDefault();
			} 

			return addonsSettings;
		}

		static void OnChangeLanguageSettings(Language inLanguage, bool IsShowSelectLanguage) 
		{            
			try 
			{
				// The getter returns a freshly loaded object, so the changes only persist through
				// the assignment back to LanguageSettings below.
				mLanguageSettings mLangSettings = LanguageSettings;
				mLangSettings.Language = inLanguage;
				mLangSettings.IsShowLanguageForm = IsShowSelectLanguage;
				LanguageSettings = mLangSettings;
			} 
            catch (Exception ex) 
            {
				dmGlobalEventController.NotifyBugs(ex);
			}
		}
		#endregion

		public static void OnSelectLanguage()
		{
			// Reads the file on every call; defaults set this flag to true, so the form shows
			// whenever the file gives no object or fails to load.
			if (LanguageSettings.IsShowLanguageForm)
			{
				// ShowDialog blocks until the form closes; the apply event saves the language
				// while the form is open.
				SelectLanguageForm.ShowDialog();
			}
		}
		
        #region PublishingThemeByMainWindow
        static void OnMainWindowThemeChanged(Model.Interfaces.IdmMainWindow inMainWindow, Utilities.mThemeChangedEventArgs args)
        {
			inMainWindow.applyTheme(args.WindowTheme);
		}
		static void _dmMainWindow_ThemeChangedEvent(object sender, Utilities.mThemeChangedEventArgs args)
		{
			// The cast throws InvalidCastException if the sender does not implement IdmMainWindow.
			OnMainWindowThemeChanged((Model.Interfaces.IdmMainWindow)sender, args);
		}
		#endregion

		#region ReceiveLanguageFromLanguageForm
		static void _frmSelectLanguage_ApplyLanguageEvent(object sender, Utilities.ApplyLanguageEventArgs args)
		{
			// Passes both the chosen language and the show-form flag into a read-modify-write of
			// the language file.
			OnChangeLanguageSettings(args.Language, args.IsShowSelectLanguage);
		}
		#endregion
	}
}
