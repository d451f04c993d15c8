/*
 * Builds the main window with the standard theme. It creates one bootstrapper, wired to
 * AppController's communication manager, region aggregator and a standard theme, and runs it over
 * the shared module catalog. When the run succeeds, it registers the menus and settings pages and
 * renders the loaded modules into the main window.
 */
using renritia.VisualStyles.Themes;
using renritia.Controllers.Boot;
using renritia.Controllers;

namespace renritia.dmWindows.Controllers
{
	public class dmStandardBuilder : dmBuilderFactory
	{
		public dmStandardBuilder(aWindowThemeCreator inWindowThemeCreator) : base(inWindowThemeCreator) { }

		/// <summary>
		/// Menus, settings pages and module views are registered only when the bootstrapper returns
		/// NoError. Any other result is returned without rendering.
		/// </summary>
		protected override ModuleError LoadModules()
		{
			ModuleError lResult = ModuleError.NoError;
            aModuleBootstrapper lModuleBootstrapper;
            // If no bootstrapper is available, nothing is run or rendered, and NoError is
            // returned.
            if ((lModuleBootstrapper = getModuleBootstrapper()) != null)
            {
                switch (lResult = lModuleBootstrapper.Run(AppController.ModuleCatalog))
                {
                    case ModuleError.NoError:
                        // Regions are filled first, and then the catalog's modules are rendered
                        // into the main window.
                        ViewController.FinishRegionAggregatorRender();
                        MainWindow.RenderModulesToView(AppController.ModuleCatalog);
                        break;
                }
            }
			return lResult;
		}

		protected override aModuleBootstrapper getModuleBootstrapper()
		{
			if (mModuleBootstrapper == null)
			{
				// Created once and cached. Building it reads AppController.CommunicationManager,
				// which sets up remoting on first use. It also gets its own theme from a separate
				// CreateStandardTheme call.
				mModuleBootstrapper = new dmModuleBootstrapper(AppController.CommunicationManager, AppController.RegionAggregator, mWindowThemeCreator.CreateStandardTheme());
			}
			return mModuleBootstrapper;
		}
	}
}
