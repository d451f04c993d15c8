/*
 * Declares one operation through which a proposal tab hands back a proposalOrderItem.
 */
using renritia.Components.Order;

namespace renritia.Components.Controls.Proposal
{
	public interface IProposalTabManager
	{
		proposalOrderItem getProposalOrderItem();
	}
}
