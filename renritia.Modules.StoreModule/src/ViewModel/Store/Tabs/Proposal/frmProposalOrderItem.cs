/*
 * Builds one proposal order item. init adds a page for each proposal that
 * DataController.SubscriptionObject returns. Done raises mProposalOrderAddEvent with the item the
 * tab control builds from the current page and then closes. A non-modal close is cancelled and
 * turned into a hide, so the same instance and its pages serve the next showing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using renritia.Components.Controls.Proposal;
using renritia.Components.Order;
using renritia.Controllers;
using renritia.Modules.StoreModule.Controllers;
using renritia.Modules.StoreModule.Model.Utilities;
using renritia.Modules.StoreModule.Properties;

namespace renritia.Modules.StoreModule.ViewModel.Store.Tabs.Proposal
{
    /// <summary>
    /// Order dialog for one proposal (a bundle of experts): one page per proposal of the
    /// catalogue, with its duration and SMS choice. Done raises the item; the dialog is reused, so
    /// its choices are kept.
    /// </summary>
    public class frmProposalOrderItem : Form
    {
        #region Events
        public event mProposalOrderAddEventHandler mProposalOrderAddEvent;
        #endregion

        #region Controls
        private dmProposalTabControl ProposalTabControl;
        private Button btnDone;
        private Button btnCancel;
        #endregion

        #region Constructors
        public frmProposalOrderItem()
        {
            InitializeComponent();
            init();
        }

        private void init()
        {
            ProposalTabControl.applyTheme(ViewController.Theme);
            foreach (proposalOrderItem l_Proposal in DataController.SubscriptionObject.getAllProposals())
            {
                dmProposalTabControl.TabPage l_Page = new dmProposalTabControl.TabPage();
                l_Page.Proposal = l_Proposal;
                // Each page's node button shows the proposal's name and the Proposal icon, in the
                // same ViewController.Theme as the tab control.
                l_Page.ManageNode = new dmProposalNodeButton(l_Proposal.Name, Resources.Proposal, ViewController.Theme);
                ProposalTabControl.AddPage(l_Page);
            }
        }
        #endregion

        #region Event Handlers
        private void NotifyProposalOrderAdd()
        {
            if (mProposalOrderAddEvent != null)
            {
                // The item is read from the tab control when Done is pressed, and with no
                // subscriber none is built.
                mProposalOrderEventArgs args = new mProposalOrderEventArgs();
                args.ProposalOrderItem = ProposalTabControl.getProposalOrderItem();
                mProposalOrderAddEvent(this, args);
            }
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            // The event is raised before Close, while the pages still hold the chosen values.
            NotifyProposalOrderAdd();
            Close();
        }

        private void frmProposalOrderItem_FormClosing(object sender, FormClosingEventArgs e)
        {
            // As frmSignalOrderItem: kept for reuse; a modal close goes ahead, which only hides it.
            if (!Modal)
            {
                e.Cancel = true;
                Hide();
            }
        }
        #endregion

        #region Layout
        /// <summary>
        /// In the right-to-left panel the first button added sits at the right edge, so Cancel is
        /// rightmost and Done is to its left. Cancel raises no event; it sets DialogResult.Cancel
        /// and, as CancelButton, answers the Escape key.
        /// </summary>
        private void InitializeComponent()
        {
            ProposalTabControl = new dmProposalTabControl();
            ProposalTabControl.Dock = DockStyle.Fill;

            btnDone = new Button();
            btnDone.Text = ViewController.GetResourceString("Button_Done");
            btnDone.Click += new EventHandler(btnDone_Click);
            btnCancel = new Button();
            btnCancel.Text = ViewController.GetResourceString("Button_Cancel");
            btnCancel.DialogResult = DialogResult.Cancel;

            FlowLayoutPanel l_Buttons = new FlowLayoutPanel();
            l_Buttons.Dock = DockStyle.Bottom;
            l_Buttons.AutoSize = true;
            l_Buttons.FlowDirection = FlowDirection.RightToLeft;
            l_Buttons.Controls.Add(btnCancel);
            l_Buttons.Controls.Add(btnDone);

            Text = ViewController.GetResourceString("ProposalText");
            ClientSize = new Size(920, 460);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            CancelButton = btnCancel;
            Controls.Add(ProposalTabControl);
            Controls.Add(l_Buttons);
            FormClosing += new FormClosingEventHandler(frmProposalOrderItem_FormClosing);
        }
        #endregion
    }
}
