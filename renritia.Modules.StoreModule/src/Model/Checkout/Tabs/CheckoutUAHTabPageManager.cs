/*
 * Gives the checkout tab control its own page-manager type for this page, with no members beyond
 * the inherited TabPageManager.
 */
using System.Drawing.Design;
using System.Windows.Forms;

using renritia.Components.Controls;
using static renritia.Components.Controls.Checkout.dmCheckoutTabControl;

using renritia.Modules.StoreModule.Controllers;

using renritia.Utilities;

namespace renritia.Modules.StoreModule.Model.Checkout.Tabs {
	/// <summary>
	/// Only an empty constructor is declared, so all page handling is the base class's.
	/// </summary>
	public class CheckoutUAHTabPageManager : renritia.Components.Controls.Checkout.dmCheckoutTabControl.TabPageManager {
		// constructor
		public CheckoutUAHTabPageManager() {			
		} // CheckoutUAHTabPageManager

	} // CheckoutUAHTabPageManager
} // renritia.Modules.StoreModule.Model.Checkout.Tabs
