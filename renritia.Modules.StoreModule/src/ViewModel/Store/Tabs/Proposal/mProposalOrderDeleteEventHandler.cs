/*
 * Declares a handler signature taking a sender and mProposalOrderEventArgs, shaped like the add
 * handler.
 */
using renritia.Modules.StoreModule.Model.Utilities;

namespace renritia.Modules.StoreModule.ViewModel.Store.Tabs.Proposal
{
    public delegate void mProposalOrderDeleteEventHandler(object sender, mProposalOrderEventArgs args);
}
