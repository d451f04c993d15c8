/*
 * Declares a handler signature taking a sender and mProposalOrderEventArgs, shaped like the delete
 * handler.
 */
using renritia.Modules.StoreModule.Model.Utilities;

namespace renritia.Modules.StoreModule.ViewModel.Store.Tabs.Proposal
{
    public delegate void mProposalOrderAddEventHandler(object sender, mProposalOrderEventArgs args);
}
