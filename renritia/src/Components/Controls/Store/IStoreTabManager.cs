/*
 * Declares how a store tab hands over its aOrderItemFactory list and clears its items.
 */
using System.Collections.Generic;

using renritia.Components.Order;

namespace renritia.Components.Controls.Store
{
	public interface IStoreTabManager
	{
		List<aOrderItemFactory> getOrderItems();
		void ClearItems();
	}
}
