/*
 * A menu item whose enabled state follows the connection status reported by
 * StoreModuleController's communication manager. The full constructor stores the EnableOnConnect
 * flag and starts in the disconnected state. init subscribes to status changes, and each change is
 * routed through ThreadSafeWrapper to BecomeConnected or BecomeDisconnected. The flag sets the
 * direction: true means enabled only while connected, and false means enabled only while not
 * connected.
 */
using System;

using System.Windows.Forms;

using renritia.Components.Connection;
using renritia.Components.Controls.Menu;
using renritia.Components.Threading;

using renritia.Interfaces;

using renritia.Modules.StoreModule.Controllers;

using renritia.Utilities;

namespace renritia.Modules.CheckoutModule.ViewModel.Checkout.Menu {
	internal class CheckoutMenuItem : dmMenuItem {
		// props
		private Boolean mEnableOnConnect;
		#region constructors
		public CheckoutMenuItem() : this(String.Empty, null, Keys.None, null, false) {
		} // CheckoutMenuItem

		public CheckoutMenuItem(String inText, Object inImage, Keys inShortcutKeys) : this(inText, inImage, inShortcutKeys, null, false) {
		} // CheckoutMenuItem

		public CheckoutMenuItem(String inText, Object inImage, Keys inShortcutKeys, Action<EventArgs> inClickAction, Boolean inIsEnabledOnConnect) : base(inText, inImage, inShortcutKeys, inClickAction) {
			mEnableOnConnect = inIsEnabledOnConnect;
			// Applied before any status event arrives, so an item built with the flag true starts
			// disabled and one built with false starts enabled.
			BecomeDisconnected();
		} // CheckoutMenuItem
		#endregion
		#region mlc
		protected override void init() {
			base.init();
			// Reads the static manager when init runs, so StoreModule.Initialize must already have
			// set it.
			StoreModuleController.CommunicationManager.ConnectionStatusChangedEvent += new ConnectionStatusChangedEventHandler(CommunicationManager_ConnectionStatusChangedEvent);
		} // init

		private void OnConnectionStatusChanged(ConnectionStatusChangedEventArgs args) {
			switch (args.ConnectionStatus) {
				// A status not listed here leaves Enabled unchanged.
				default:
					break;
				case ConnectionStatus.Disconnected:
					ThreadSafeWrapper.Wrap(BecomeDisconnected);
					break;
				case ConnectionStatus.Unavailable:
					ThreadSafeWrapper.Wrap(BecomeDisconnected);
					break;
				// Standby counts as not connected, like Disconnected and Unavailable.
				case ConnectionStatus.Standby:
					ThreadSafeWrapper.Wrap(BecomeDisconnected);
					break;
				case ConnectionStatus.Connected:
					ThreadSafeWrapper.Wrap(BecomeConnected);
					break;
			} // args.ConnectionStatus
		} // OnConnectionStatusChanged

		protected void BecomeConnected() {
			Enabled = EnableOnConnect;
		} // BecomeConnected

		protected void BecomeDisconnected() {
			Enabled = !EnableOnConnect;
		} // BecomeDisconnected
		#endregion
		#region event handlers
		private void CommunicationManager_ConnectionStatusChangedEvent(Object sender, ConnectionStatusChangedEventArgs args) {
			OnConnectionStatusChanged(args);
		} // CommunicationManager_ConnectionStatusChangedEvent
		#endregion
		#region props
		public Boolean EnableOnConnect {
			get {
				return mEnableOnConnect;
			} // get
			// Changing the flag does not re-apply Enabled; the new value only takes effect on the
			// next status change.
			set {
				mEnableOnConnect = value;
			} // set
		} // EnableOnConnect
		#endregion
	} // CheckoutMenuItem
}
