/*
 * Plugs the store into the host's module framework. Initialize hands the communication manager to
 * StoreModuleController before running the base setup. AddViews puts three store pages and three
 * currency checkout pages on the forms held by ViewController, and registers a finance menu item
 * in the account main-menu region. Theme changes are passed to ViewController, and the other
 * lifecycle calls go straight to the base class.
 */
using System;

using System.Windows.Forms;

using renritia.Components.Modules;
using renritia.Components.Regions;
using renritia.Modules.StoreModule.Controllers;
using renritia.VisualStyles.Themes;

namespace renritia.Modules.StoreModule.Model {
	[Serializable]
	public class StoreModule : aModuleFactory, renritia.Interfaces.IModule, IDisposable {
		// constructor
		public StoreModule() : base() {			
		} // StoreModule

	// public
		public override void Activate() {
			base.Activate();
		} // Activate

		public override void Deactivate() {
			base.Deactivate();
		} // Deactivate

		public override void Initialize(renritia.Controllers.dmCommunicationManager inCommunicationManager, renritia.Interfaces.IRegionAggregator inRegionAggregator, aWindowTheme inWindowTheme) {
			// Set first because CheckoutMenuItem.init reads
			// StoreModuleController.CommunicationManager to subscribe. It must be in place before
			// any such menu item initialises, or that subscription has no manager.
			StoreModuleController.CommunicationManager = inCommunicationManager;
			base.Initialize(inCommunicationManager, inRegionAggregator, inWindowTheme);
		} // Initialize

		public override void AddViews() {			
			// Store pages are added in this order: general, proposal, signal.
			ViewController.StoreForm.TabControl.AddPage(ViewController.GeneralStoreTabPage);
			ViewController.StoreForm.TabControl.AddPage(ViewController.ProposalStoreTabPage);
			ViewController.StoreForm.TabControl.AddPage(ViewController.SignalStoreTabPage);

			// Checkout pages are added in the order RUR, USD, UAH, which differs from the file
			// order of their manager classes.
			ViewController.CheckoutForm.TabControl.AddPage(ViewController.CheckoutTab_RUR_Page);
			ViewController.CheckoutForm.TabControl.AddPage(ViewController.CheckoutTab_USD_Page);
			ViewController.CheckoutForm.TabControl.AddPage(ViewController.CheckoutTab_UAH_Page);

			// The region is keyed by ModuleGuid and carries an empty string as its last argument.
			base.RegionAggregator.AddItem(new mRegion(RegionType.MainMenuAccount, ModuleGuid, ViewController.FinancesMenuItem, String.Empty));
		} // AddViews
        
		public override void Load() {
			base.Load();
		} // Load

		public override void UnLoad() {
			base.UnLoad();
		} // UnLoad

		public override void applyTheme(aWindowTheme inTheme) {
			ViewController.ApplyTheme(inTheme);
		} // applyTheme

	// public props
		// IModule
		public override Guid ModuleGuid {
			get {
				// A new Guid is parsed on every read, but from the same literal, so all reads
				// compare equal.
				return new Guid("{5AA30A43-5994-4CF3-B14A-DD201B6666F9}");
			} // get
		} // ModuleGuid

		public override String ModuleName {
			get {
				return "StoreModule";
			} // get
		} // ModuleName

		public override Version ModuleVersion {
			get {
				return new Version(1, 2, 0, 0);
			} // get
		} // ModuleVersion

		public String ModuleDescription {
			get {
				return "Store module";
			} // get
		} // ModuleDescription

		public override Boolean IsActive {
			get {
				return base.IsActive;
			} // get
		} // IsActive

		public override Boolean IsLoaded {
			get {
				return base.IsLoaded;
			} // get
		} // IsLoaded

		// IDisposable
		public void Dispose() {
		} // Dispose
	} // StoreModule
} // renritia.Modules.StoreModule.Model
