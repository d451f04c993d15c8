/*
 * Plugs the news module into the host through aModuleFactory: Initialize stores the communication
 * manager in FeedModuleController, runs the base setup and then starts the background feed
 * checker. AddViews places the menu toggle, the feed viewer and the settings page into host
 * regions, theme changes go to ViewController, and the other lifecycle members defer to the base
 * class.
 */
#region using

using System;

using renritia.Modules.FeedModule.Controllers;

using Res = renritia.Modules.FeedModule.Properties.Resources;
using renritia.Modules.FeedModule.Model.Utilities;
using renritia.Interfaces;
using renritia.Utilities;
using renritia.Components.Regions;
using renritia.Components.Modules;
using renritia.VisualStyles.Themes;
using System.Windows.Forms;
using renritia.Controllers;

#endregion

namespace renritia.Modules.FeedModule.Model
{
	[Serializable]
	public class FeedModule : aModuleFactory, IModule
	{
		#region Methods (9)

		// Public Methods (9) 

		public FeedModule ()
		{
		}

		public override void Activate ()
		{
			base.Activate ();
		}

		public override void AddViews ()
		{
			RegionAggregator.AddItem (new mRegion (RegionType.MainMenuView, ModuleGuid, ViewController.OpenFeedFormMenuItem, String.Empty));
			// если не empty - то будет добавлять еще и TAB на каждую форму (TAB не будет назначен, т.к регион криво обработан) 
			// не нужно - т.к очень жрет ОЗУ
			RegionAggregator.AddItem (new mRegion (RegionType.frmMainRight, ModuleGuid, ViewController.FeedForm, String.Empty));

			// All three views come from ViewController's properties, so this call creates them if
			// they do not exist yet.
			RegionAggregator.AddItem (new mRegion (RegionType.OptionsControl, ModuleGuid, ViewController.FeedSettingsPage, String.Empty));
		}

		public override void Deactivate ()
		{
			base.Deactivate ();
		}

		public override void Initialize (dmCommunicationManager inCommunicationManager, IRegionAggregator inRegionAggregator, aWindowTheme inWindowTheme)
		{
            FeedModuleController.CommunicationManager = inCommunicationManager;

			base.Initialize (inCommunicationManager, inRegionAggregator, inWindowTheme);

			// Runs after the base setup; the first access to FeedChecker also loads the feed file
			// and the settings.
			FeedModuleController.FeedCheckStart ();
		}

		public override void Load ()
		{
			base.Load ();
		}

		public override void UnLoad ()
		{
			base.UnLoad ();
		}

		public override void applyTheme (aWindowTheme inTheme)
		{
			ViewController.ApplyTheme (inTheme);
		}

		#endregion

#region IModule Members

		public override Guid ModuleGuid
		{
			get
			{
				// A fixed value, equal on every call, that identifies this module to the host and
				// tags each of its regions.
				return new Guid ("6984ca3f-340c-4988-970e-3ee83ccaf176");
			}
		}

		public override string ModuleName
		{
			get
			{
				return "FeedModule";
			}
		}

		public override Version ModuleVersion
		{
			get
			{
				return new Version (1, 0, 0, 0);
			}
		}

		public string ModuleDescription
		{
			get
			{
				return "News feed module";
			}
		}

		public override bool IsActive
		{
			get
			{
				return base.IsActive;
			}
		}

		public override bool IsLoaded
		{
			get
			{
				return base.IsLoaded;
			}
		}

		#endregion
	}
}
