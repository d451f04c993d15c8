/*
 * Event data that carries a single proposalOrderItem. The parameterless constructor leaves it
 * null, so handlers see null unless the raiser assigns ProposalOrderItem.
 */
using System;

using renritia.Components.Order;

namespace renritia.Modules.StoreModule.Model.Utilities {
	[Serializable]
	public class mProposalOrderEventArgs : EventArgs {
		// props
		private proposalOrderItem mProposalOrderItem;
		
		// constructor
		public mProposalOrderEventArgs() {			
		} // mProposalOrderEventArgs

		// public props
		public proposalOrderItem ProposalOrderItem {
			get {
				return mProposalOrderItem;
			} // get
			set {
				mProposalOrderItem = value;
			} // set
		} // ProposalOrderItem
		
	} // mProposalOrderEventArgs
} // renritia.Modules.StoreModule.Model.Utilities
