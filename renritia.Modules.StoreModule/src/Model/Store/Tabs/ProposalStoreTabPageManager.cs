/*
 * Links the store tab control's page-manager contract to the proposal store tab held by
 * ViewController. It forwards order-item reads and clears to that tab and keeps no state of its
 * own.
 */
using System.Collections.Generic;

using renritia.Components.Controls;
using static renritia.Components.Controls.Store.dmStoreTabControl;
using renritia.Components.Order;

using renritia.Modules.StoreModule.Controllers;
using renritia.Utilities;

namespace renritia.Modules.StoreModule.Model.Store.Tabs {
	public class ProposalStoreTabPageManager : renritia.Components.Controls.Store.dmStoreTabControl.TabPageManager {
		// constructor
		public ProposalStoreTabPageManager() {			
		} // ProposalStoreTabPageManager

		// public
		public override List<aOrderItemFactory> getOrderItems() {
			// Returns the tab's list as given; this method does no copying or filtering.
			return ViewController.ProposalStoreTab.getOrderItems();
		} // getOrderItems

		public override void ClearItems() {
			// Clearing goes to the tab itself, so the next getOrderItems call reflects it.
			ViewController.ProposalStoreTab.ClearItems();
		} // ClearItems
	} // ProposalStoreTabPageManager
} // renritia.Modules.StoreModule.Model.Store.Tabs
