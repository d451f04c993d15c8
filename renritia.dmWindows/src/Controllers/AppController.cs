/*
 * Keeps process-wide objects that are each built on first read and reused afterwards: the module
 * catalog, a communication manager wrapped around a remoting proxy, and the region aggregator. It
 * also holds the check that stops a second copy of the program. Remoting is configured only when
 * CommunicationManager is first read, because that getter pulls the proxy from
 * CommunicationController.
 */
using System;
using renritia.Components.Modules;
using renritia.Utilities;
using System.Runtime.Remoting;
using renritia.Controllers;
using System.Diagnostics;
using renritia.dmWindows.Properties;
using renritia.Interfaces;
using renritia.Components.Regions;

namespace renritia.dmWindows.Controllers
{
	public static class AppController
	{

		#region " Global objects "
		#region " ModuleCatalog "
		private static ModuleCatalog mModuleCatalog;
		public static ModuleCatalog ModuleCatalog
		{
			get
			{
				if (mModuleCatalog == null)
				{
					mModuleCatalog = ModuleCatalog.getDefaultCatalog(); 
				}
				return mModuleCatalog;
			}
		}
		#endregion

		#region " CommunicationController "
		private static ICommunicationController mCommunicationController;
		private static dmCommunicationManager mCommunicationManager;
		public static dmCommunicationManager CommunicationManager
		{
			get
			{
				if (mCommunicationManager == null)
				{
					mCommunicationManager = dmCommunicationManager.getController(CommunicationController);
				}
				return mCommunicationManager;
			}
		}
		private static ICommunicationController CommunicationController
		{
			get
			{
				try
				{
					if (mCommunicationController == null)
					{
						string lRemoteLink = string.Empty;
						// The proxy is created only for a non-empty remoteLink setting. Otherwise
						// the field stays null, and later reads of this property look the setting
						// up again.
						if ((lRemoteLink = getRemoteLink()) != string.Empty)
						{
							// The remoting settings in the file named by Resources.ConfigFileName
							// must be loaded before Activator.GetObject asks for the proxy at the
							// configured link.
							RemotingConfiguration.Configure(Resources.ConfigFileName, false);
							mCommunicationController = Activator.GetObject(typeof(ICommunicationController), lRemoteLink) as ICommunicationController;
						}
					}
				}
				catch (Exception e)
				{
							// A failure while reading the setting, loading the configuration or
							// building the proxy is reported here, and the getter then returns
							// null.
							dmGlobalEventController.NotifyBugs(e);
				}
				return mCommunicationController;
			}
		}

		private static string getRemoteLink()
		{
			// GetValues returns every value stored under the key; only the first one is used.
			string[] ls = System.Configuration.ConfigurationManager.AppSettings.GetValues("remoteLink");
			return ls[0];
		}
		private static string getRemoteLink2()
		{
			string[] ls = System.Configuration.ConfigurationManager.AppSettings.GetValues("remoteLink2");
			return ls[0];
		}
		#endregion
		#endregion

		#region " Copies control functions "
		public static void CheckForCopies()
		{
			try
			{
				// The duplicate check runs only when the settings forbid several copies. If
				// another copy is found, the user sees an error and this process ends at once.
				if (WindowController.MainSettings.IsSeveralApplicationRun == false)
				{
					if (Utility.RunningInstanceLite() != null)
					{
						ErrorController.SeveralApplicationsStartError();
						Process.GetCurrentProcess().Kill();
					}
				}
			}
			catch (Exception e)
			{
				dmGlobalEventController.NotifyBugs(e);
			}
		}
		public static void CloseAllCopies()
		{
			if (Utility.RunningInstance() != null)
			{
				Utility.RunningInstance().Kill();
			}
		}
		#endregion

		#region " Current region aggregator "
		private static IRegionAggregator mRegionAggregator;
		public static IRegionAggregator RegionAggregator
		{
			get
			{
				if (mRegionAggregator == null)
				{
					mRegionAggregator = new RegionAggregator();
				}
				return mRegionAggregator;
			}

		}
		#endregion
	}
}
