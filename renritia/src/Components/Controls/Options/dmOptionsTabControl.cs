/*
 * Holds the options pages and passes each settings call to every page's manager, in page order.
 * Each TabPage gets its TabPageManager at construction, and that manager does the work for its
 * page. frmOptions calls LoadSettings when it becomes visible, SaveSettings on OK and
 * SetDefaultSettings on Default.
 */
using renritia.Components.Controls;

namespace renritia.Components.Controls.Options
{
    /// <summary>
    /// The options pages. Loading, saving and defaults go to every page's manager.
    /// </summary>
    public class dmOptionsTabControl : dmNodeTabControl, IOptionsTabManager
    {
        public abstract class TabPageManager : IOptionsTabManager
        {
            protected TabPageManager()
            {
            }

            public abstract void LoadSettings();
            public abstract void SaveSettings();
            public abstract void SetDefaultSettings();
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

        public void LoadSettings()
        {
            // foreach casts each entry in Pages to this TabPage, so every page must be one and
            // must have a non-null Manager.
            foreach (TabPage l_Page in Pages) l_Page.Manager.LoadSettings();
        }

        public void SaveSettings()
        {
            foreach (TabPage l_Page in Pages) l_Page.Manager.SaveSettings();
        }

        public void SetDefaultSettings()
        {
            foreach (TabPage l_Page in Pages) l_Page.Manager.SetDefaultSettings();
        }
    }
}
