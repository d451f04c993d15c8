using renritia.Components.Controls.Menu;
using renritia.Controls;
using renritia.Modules.FeedModule.Controllers;
using System;
using System.Windows.Forms;

namespace renritia.Modules.FeedModule.ViewModel.Menu
{
    /// <summary>
    /// Menu entry that opens the news window. Its Tag tells the main window to show the form in
    /// the right tab control.
    /// </summary>
    public class feedsMenuItem : dmMenuItem
    {
        public feedsMenuItem()
            : this(string.Empty, null, Keys.None, null)
        {
        }

        public feedsMenuItem(string inText, object inImage, Keys inShortcutKeys)
            : this(inText, inImage, inShortcutKeys, null)
        {
        }

        public feedsMenuItem(string inText, object inImage, Keys inShortcutKeys, Action<EventArgs> inClickAction)
            : base(inText, inImage, inShortcutKeys, inClickAction)
        {
            SetTag();
        }

        private void SetTag()
        {
            NodeInfo lInfo = new NodeInfo();

            lInfo.NodeAction = NodeAction.Show;
            lInfo.Form = ViewController.FeedForm;

            Tag = lInfo;
        }
    }
}
