/*
 * Gathers the store's tab pages into one source of order items. Each TabPage carries a
 * TabPageManager, and AddPage turns a High priority into the base control's first-place flag.
 * getOrderItems and ClearItems walk the pages in their current order and pass the call to each
 * page's manager.
 */
using System.Collections.Generic;
using renritia.Components.Order;

namespace renritia.Components.Controls.Store
{
    /// <summary>
    /// The store's pages. The order items are those of every page; a High-priority page stands
    /// first and is shown first.
    /// </summary>
    public class dmStoreTabControl : dmNodeTabControl, IStoreTabManager
    {
        public enum TabPagePriority
        {
            Normal,
            High
        }

        public abstract class TabPageManager : IStoreTabManager
        {
            protected TabPageManager()
            {
            }

            public abstract List<aOrderItemFactory> getOrderItems();
            public abstract void ClearItems();
        }

        public class TabPage : dmNodeTabPage
        {
            public TabPage(TabPageManager inManager) : this(inManager, TabPagePriority.Normal)
            {
            }

            public TabPage(TabPageManager inManager, TabPagePriority inPriority)
            {
                Manager = inManager;
                Priority = inPriority;
            }

            public TabPageManager Manager { get; private set; }
            public TabPagePriority Priority { get; private set; }
        }

        public void AddPage(TabPage inPage)
        {
            // A High page goes to index 0 and is selected at once, even if another page was
            // showing. A Normal page is appended and is selected only when no page is selected
            // yet.
            AddNodePage(inPage, inPage.Priority == TabPagePriority.High);
        }

        public List<aOrderItemFactory> getOrderItems()
        {
            List<aOrderItemFactory> l_Items = new List<aOrderItemFactory>();
            // Items are joined in page order, so a High page's items come first; with no pages the
            // result is an empty list.
            foreach (TabPage l_Page in Pages) l_Items.AddRange(l_Page.Manager.getOrderItems());
            return l_Items;
        }

        public void ClearItems()
        {
            foreach (TabPage l_Page in Pages) l_Page.Manager.ClearItems();
        }
    }
}
