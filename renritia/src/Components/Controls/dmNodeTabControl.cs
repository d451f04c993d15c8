using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace renritia.Components.Controls
{
    /// <summary>
    /// A page of a node tab control: the content it shows and the header button that selects it.
    /// </summary>
    public class dmNodeTabPage
    {
        public Panel ContentPanel { get; set; }
        public dmNodeButton ManageNode { get; set; }
    }

    /// <summary>
    /// Shows one page at a time: the header holds each page's node button, and a click on it
    /// shows that page's content.
    /// </summary>
    public class dmNodeTabControl : UserControl
    {
        private readonly FlowLayoutPanel HeaderPanel;
        private readonly Panel ContentPanel;
        private readonly List<dmNodeTabPage> mPages = new List<dmNodeTabPage>();

        public event EventHandler SelectedPageChanged;

        public dmNodeTabControl()
        {
            ContentPanel = new Panel { Dock = DockStyle.Fill };
            HeaderPanel = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = true };
            Controls.Add(ContentPanel);
            Controls.Add(HeaderPanel);
        }

        protected IList<dmNodeTabPage> Pages
        {
            get { return mPages; }
        }

        public dmNodeTabPage SelectedPage { get; private set; }

        /// <summary>
        /// Adds the page, first or last in the header, and shows it when it is the only one.
        /// </summary>
        protected void AddNodePage(dmNodeTabPage inPage, bool inFirst)
        {
            mPages.Insert(inFirst ? 0 : mPages.Count, inPage);
            if (inPage.ManageNode != null)
            {
                HeaderPanel.Controls.Add(inPage.ManageNode);
                if (inFirst)
                {
                    HeaderPanel.Controls.SetChildIndex(inPage.ManageNode, 0);
                }
                inPage.ManageNode.ClickEvent += delegate { SelectPage(inPage); };
            }
            if (SelectedPage == null || inFirst)
            {
                SelectPage(inPage);
            }
        }

        public void SelectPage(dmNodeTabPage inPage)
        {
            if (SelectedPage != null && SelectedPage.ManageNode != null)
            {
                SelectedPage.ManageNode.Checked = false;
            }
            SelectedPage = inPage;
            ContentPanel.Controls.Clear();
            if (inPage.ContentPanel != null)
            {
                inPage.ContentPanel.Dock = DockStyle.Fill;
                ContentPanel.Controls.Add(inPage.ContentPanel);
            }
            if (inPage.ManageNode != null)
            {
                inPage.ManageNode.Checked = true;
            }
            if (SelectedPageChanged != null)
            {
                SelectedPageChanged(this, EventArgs.Empty);
            }
        }
    }
}
