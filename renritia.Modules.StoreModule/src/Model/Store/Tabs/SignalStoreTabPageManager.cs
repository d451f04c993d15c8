/*
 * Links the store tab control's page-manager contract to the signal store tab held by
 * ViewController. Order-item reads and clears are forwarded to that tab, and this class holds no
 * state.
 */
using System.Collections.Generic;

using renritia.Components.Controls;
using static renritia.Components.Controls.Store.dmStoreTabControl;
using renritia.Components.Order;

using renritia.Modules.StoreModule.Controllers;
using renritia.Utilities;

namespace renritia.Modules.StoreModule.Model.Store.Tabs {
	public class SignalStoreTabPageManager : renritia.Components.Controls.Store.dmStoreTabControl.TabPageManager {
		// constructor
		public SignalStoreTabPageManager() {			
		} // SignalStoreTabPageManager

		// public
		public override List<aOrderItemFactory> getOrderItems() {
			// Returns the tab's list as given; this method does no copying or filtering.
			return ViewController.SignalStoreTab.getOrderItems();
		} // getOrderItems

		public override void ClearItems() {
			// Clears on the tab itself, so a later getOrderItems call sees the result.
			ViewController.SignalStoreTab.ClearItems();
		} // ClearItems
	} // SignalStoreTabPageManager
} // renritia.Modules.StoreModule.Model.Store.Tabs
