/*
 * Builds the main window through a fixed sequence that subclasses cannot change. The sequence ends
 * a duplicate process, selects and applies the language, applies a theme, and then loads modules.
 * Subclasses supply the module bootstrapper and the loading step, and they share the lazily
 * created main window and the theme creator held here. MainWindowBuild ignores the result of
 * LoadModules and returns the window in every case.
 */
using System;
using System.Windows.Forms;
using renritia.dmWindows.ViewModel.Windows;
using renritia.dmWindows.ViewModel.Settings;
using renritia.VisualStyles.Themes;
using renritia.Utilities;
using renritia.Components.Modules;
using renritia.Controllers.Boot;
using renritia.Controllers;
using renritia.dmWindows.Model.Interfaces;

namespace renritia.dmWindows.Controllers
{
	public abstract class dmBuilderFactory : IdmBuilder
	{
		protected dmMainWindow mMainWindow;
		protected aWindowThemeCreator mWindowThemeCreator;
		protected aModuleBootstrapper mModuleBootstrapper;

		#region " Abstract functions "
		protected abstract aModuleBootstrapper getModuleBootstrapper();
		protected abstract ModuleError LoadModules();
		#endregion


		protected dmBuilderFactory(aWindowThemeCreator inWindowThemeCreator) : base()
		{
			mWindowThemeCreator = inWindowThemeCreator;
		}

		public Form MainWindowBuild()
		{
			// The order matters. CheckForCopies may end the process before any window exists. The
			// culture is applied before anything reads localized strings. ApplyTheme then sets
			// ViewController.Theme, which the settings pages read when LoadModules first builds
			// them.
			AppController.CheckForCopies();
            SelectLanguage();
            ApplyCurrentCulture();
			ApplyTheme();
			LoadModules();
			return MainWindow;
		}

		#region " Login procedure "
		protected void SelectLanguage()
		{
			WindowController.OnSelectLanguage();
		}
		protected void ApplyCurrentCulture()
		{
			try
			{
                // Switches to the language stored in the settings; a failure is reported and the
                // build goes on.
                Utilities.Utility.LanguageChange(WindowController.LanguageSettings.Language);
			}
			catch (Exception e)
			{
				dmGlobalEventController.NotifyBugs(e);
			}
		}
		protected void ApplyTheme()
		{
			// Creates one standard theme and gives that same object to both the main window and
			// ViewController.
			aWindowTheme lWindowTheme = mWindowThemeCreator.CreateStandardTheme();
			MainWindow.applyTheme(lWindowTheme);
			ViewController.ApplyTheme(lWindowTheme);
		}

		protected dmMainWindow MainWindow
		{
			get
			{
				if (mMainWindow == null)
				{
					mMainWindow = new dmMainWindow();
				}
				return mMainWindow;
			}
		}
		protected aWindowThemeCreator ThemeCreator
		{
			get
			{
				return mWindowThemeCreator;
			}
		}
		#endregion

	}
}
