/*
 * Event data that carries a single simpleSignalOrderItem. The parameterless constructor leaves it
 * null, so handlers get null unless the raiser assigns SimpleSignalOrderItem first.
 */
using System;

using renritia.Components.Order;

namespace renritia.Modules.StoreModule.Model.Utilities {
	[Serializable]
	public class mSignalOrderEventArgs : EventArgs {
		// props
		private simpleSignalOrderItem mSimpleSignalOrderItem;
		
		// constructor
		public mSignalOrderEventArgs() {			
		} // mSignalOrderEventArgs

		// public props
		public simpleSignalOrderItem SimpleSignalOrderItem {
			get {
				return mSimpleSignalOrderItem;
			} // get
			set {
				mSimpleSignalOrderItem = value;
			} // set
		} // SimpleSignalOrderItem
		
	} // mSignalOrderEventArgs
} // renritia.Modules.StoreModule.Model.Utilities
