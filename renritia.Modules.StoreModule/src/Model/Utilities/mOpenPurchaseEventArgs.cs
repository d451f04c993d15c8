using System;

namespace renritia.Modules.StoreModule.Model.Utilities {
	/// <summary>
	/// Event data for opening a purchase. PaymentSystem is null unless it is set.
	/// </summary>
	[Serializable]
	public class mOpenPurchaseEventArgs : EventArgs {
		// props
		private String mPaymentSystem;
		
		// constructor
		public mOpenPurchaseEventArgs() {			
		} // mOpenPurchaseEventArgs

		// public props
		public String PaymentSystem {
			get {
				return mPaymentSystem;
			} // get
			set {
				mPaymentSystem = value;
			} // set
		} // PaymentSystem
		
	} // mOpenPurchaseEventArgs
} // renritia.Modules.StoreModule.Model.Utilities
