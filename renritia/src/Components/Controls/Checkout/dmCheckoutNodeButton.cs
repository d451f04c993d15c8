/*
 * Node button for checkout pages; it passes its text, image and theme unchanged to dmNodeButton.
 */
using System.Drawing;
using renritia.VisualStyles.Themes;

namespace renritia.Components.Controls.Checkout
{
    public class dmCheckoutNodeButton : dmNodeButton
    {
        public dmCheckoutNodeButton(string inText, Image inImage, aWindowTheme inTheme) : base(inText, inImage, inTheme) { }
    }
}
