/*
 * Links the store tab control's page-manager contract to the general store tab held by
 * ViewController. Order-item reads and clears are forwarded to that tab, and this class keeps no
 * state of its own.
 */
using System.Collections.Generic;

using renritia.Components.Controls;
using static renritia.Components.Controls.Store.dmStoreTabControl;
using renritia.Components.Order;

using renritia.Modules.StoreModule.Controllers;
using renritia.Utilities;

namespace renritia.Modules.StoreModule.Model.Store.Tabs {
	public class GeneralStoreTabPageManager : renritia.Components.Controls.Store.dmStoreTabControl.TabPageManager {
		// constructor
		public GeneralStoreTabPageManager() {			
		} // GeneralStoreTabPageManager

		// public
		public override List<aOrderItemFactory> getOrderItems() {
			// Hands back the tab's list directly; this method does no copying or filtering.
			return ViewController.GeneralStoreTab.getOrderItems();
		} // getOrderItems

		public override void ClearItems() {
			// Clearing acts on the tab itself, so the next getOrderItems call reflects it.
			ViewController.GeneralStoreTab.ClearItems();
		} // ClearItems
	} // GeneralStoreTabPageManager
} // renritia.Modules.StoreModule.Model.Store.Tabs
