/*
 * Event data with one flag telling handlers whether the order now has any items; the flag stays
 * false until the raiser sets OrderHasItems.
 */
using System;

namespace renritia.Modules.StoreModule.Model.Utilities {
	[Serializable]
	public class mOrderItemsCountChangedEventArgs : EventArgs {
		// props
		private Boolean mOrderHasItems;

		// constructor
		public mOrderItemsCountChangedEventArgs() {			
		} // mOrderItemsCountChangedEventArgs

		// public props
		public Boolean OrderHasItems {
			get {
				return mOrderHasItems;
			} // get
			set {
				mOrderHasItems = value;
			} // set
		} // OrderHasItems
	} // mOrderItemsCountChangedEventArgs
} // renritia.Modules.StoreModule.Model.Utilities
