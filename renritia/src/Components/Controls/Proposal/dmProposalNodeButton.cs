/*
 * Node button for proposal pages; it passes its text, image and theme unchanged to dmNodeButton.
 */
using System.Drawing;
using renritia.VisualStyles.Themes;

namespace renritia.Components.Controls.Proposal
{
    public class dmProposalNodeButton : dmNodeButton
    {
        public dmProposalNodeButton(string inText, Image inImage, aWindowTheme inTheme) : base(inText, inImage, inTheme) { }
    }
}
