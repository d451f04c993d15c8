/*
 * Node button for options pages; it passes its text, image and theme unchanged to dmNodeButton.
 */
using System.Drawing;
using renritia.VisualStyles.Themes;

namespace renritia.Components.Controls.Options
{
    public class dmOptionsNodeButton : dmNodeButton
    {
        public dmOptionsNodeButton(string inText, Image inImage, aWindowTheme inTheme) : base(inText, inImage, inTheme) { }
    }
}
