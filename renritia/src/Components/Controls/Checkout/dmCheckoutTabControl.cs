/*
 * Holds the checkout pages. Each page is tied at construction to a TabPageManager, which declares
 * no members here, and AddPage hands each page to the base AddNodePage with false.
 */
namespace renritia.Components.Controls.Checkout
{
    /// <summary>
    /// The checkout's pages, one for each currency.
    /// </summary>
    public class dmCheckoutTabControl : dmNodeTabControl
    {
        public abstract class TabPageManager
        {
            protected TabPageManager()
            {
            }
        }

        public class TabPage : dmNodeTabPage
        {
            public TabPage(TabPageManager inManager)
            {
                Manager = inManager;
            }

            public TabPageManager Manager { get; private set; }
        }

        public void AddPage(TabPage inPage)
        {
            AddNodePage(inPage, false);
        }
    }
}
