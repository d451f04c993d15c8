/*
 * Node button for store pages; it passes its text, image and theme unchanged to dmNodeButton.
 */
using System.Drawing;
using renritia.VisualStyles.Themes;

namespace renritia.Components.Controls.Store
{
    public class dmStoreNodeButton : dmNodeButton
    {
        public dmStoreNodeButton(string inText, Image inImage, aWindowTheme inTheme) : base(inText, inImage, inTheme) { }
    }
}
