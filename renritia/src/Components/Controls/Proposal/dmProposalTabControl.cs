/*
 * Shows proposals as tabs: each page's button sits in a header strip, and one shared content area
 * shows the strategies, subscription duration, SMS option and computed price of the selected
 * proposal. AddPage rejects a page whose proposal equals an existing one, docks the page's button
 * into the header, puts the page at the front of the list and selects it. Selecting a page
 * unchecks the old button, empties the table and refills it from a clone of the new proposal.
 * Changing the duration or SMS option reprices the selected proposal through
 * DataController.SubscriptionObject.ComputeProposal. mTabPageList and mSelectedTab are the state
 * all of these share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using renritia.Components.Order;
using renritia.Controllers;
using renritia.Interfaces;
using renritia.VisualStyles.Themes;
using renritia.Components.Trade;

namespace renritia.Components.Controls.Proposal
{
    /// <summary>
    /// Tab strip for proposals. Each page's button sits in HeaderPanel, and the content area shows
    /// only the selected page. Pages are kept newest-first.
    /// </summary>
    public class dmProposalTabControl : UserControl, IProposalTabManager, IdmControl
    {
        #region aTabPageManager

        /// <summary>
        /// Abstract base whose only requirement is getProposalOrderItem.
        /// </summary>
        public abstract class TabPageManager : IProposalTabManager
        {
            public abstract proposalOrderItem getProposalOrderItem();
            #region  Конструктор/Деструктор

            /// <summary>
            /// Protected, so only derived classes can create instances.
            /// </summary>
            protected TabPageManager()
            {
            }

            #endregion
        }

        #endregion

        #region TabPage class

        /// <summary>
        /// Equality compares only ManageNode, so two pages with different proposals but the same
        /// button count as equal.
        /// </summary>
        public class TabPage : IEquatable<TabPage>, IProposalTabManager
        {
            #region  Конструктор/Деструктор

            /// <summary>
            /// Both properties start null. AddPage skips the header step when ManageNode is null.
            /// </summary>
            public TabPage()
            {
            }

            #endregion

            #region  Public

            /// <summary>
            /// AddPage sets this button's Tag back to the page, and SelectTabPage checks and
            /// unchecks it.
            /// </summary>
            public dmProposalNodeButton ManageNode { get; set; }
            /// <summary>
            /// The stored item. UpdatePrice() and the control's getProposalOrderItem write into it
            /// directly, while readers of this page get clones.
            /// </summary>
            public proposalOrderItem Proposal { get; set; }

            #endregion

            #region IEquatable<TabPage>

            public bool Equals(TabPage other)
            {
                return ManageNode.Equals(other.ManageNode);
            }

            #endregion

            #region Implementation of IProposalTabManager

            /// <summary>
            /// Hands out Proposal.Clone() rather than the stored item. If cloning throws, for
            /// example when Proposal is null, the error is logged and a fresh empty item is
            /// returned instead.
            /// </summary>
            public proposalOrderItem getProposalOrderItem()
            {
                try
                {
                    return Proposal.Clone();
                }
                catch (Exception e)
                {
                    // The error is only written to the console.
                    Console.WriteLine(e.Message);
                }

                // The empty item is not stored back, so every failing call builds a new one.
                return new proposalOrderItem();
            }

            #endregion
        }

        #endregion

        #region private

        /// <summary>
        /// Index 0 is the most recently added page. SelectTab(int) and FindTabPage's index use this
        /// order.
        /// </summary>
        List<TabPage> mTabPageList;
        /// <summary>
        /// Null before the first AddPage and after CloseAllTabPages. SelectTabPage compares it by
        /// reference.
        /// </summary>
        TabPage mSelectedTab;

        #region components

        private IContainer components;
        private Panel ContentPanel;
        private Panel HeaderPanel;
        private GroupBox ExpertsBox;
        private Label label1;
        private GroupBox DurationBox;
        private RadioButton Duration_12month;
        private RadioButton Duration_6month;
        private RadioButton Duration_3month;
        private RadioButton Duration_1month;
        private GroupBox PriceBox;
        private Label label2;
        /// <summary>
        /// Three columns, which FillTabPage fills by position: 0 id, 1 instrument, 2 timeframe.
        /// </summary>
        private DataGridView ExpertsTable;
        private Label SavingValue;
        private Label PriceValue;
        private Label label3;
        private DataGridViewTextBoxColumn signalOrderItemTable_Expert;
        private DataGridViewTextBoxColumn signalOrderItemTable_Instrument;
        private DataGridViewTextBoxColumn signalOrderItemTable_TimeFrame;
        private GroupBox SMSInformingBox;
        private CheckBox cbxSMSInforming;

        #endregion

        #endregion
        public dmProposalTabControl()
        {
            InitializeComponent();

            // Must run before any page is added, because mTabPageList is null until then.
            init();
        }

        private void init()
        {
            mTabPageList = new List<TabPage>();
            mSelectedTab = null;
        }

        #region  публичные методы

        /// <summary>
        /// Out-of-range indexes are ignored. Example: pages A, B and C are added in that order, so
        /// the list is [C, B, A] and SelectTab(2) selects A.
        /// </summary>
        public void SelectTab(int index)
        {
            if (index >= 0 && mTabPageList.Count > index)
            {
                TabPage l_TabPage = mTabPageList[index];

                if (l_TabPage != null)
                {
                    SelectTabPage(l_TabPage);
                }
            }
        }

        /// <summary>
        /// If Tag is not a TabPage, the as cast yields null and SelectTabPage ignores it.
        /// </summary>
        void SelectTab(dmProposalNodeButton btnTab)
        {
            if (btnTab != null)
            {
                SelectTabPage(btnTab.Tag as TabPage);
            }
        }

        /// <summary>
        /// Switching is decided by reference identity, not by TabPage.Equals.
        /// </summary>
        void SelectTabPage(TabPage tabPage)
        {
            if (tabPage != null)
            {
                bool tabWasChanged = false;

                if (!ReferenceEquals(tabPage, mSelectedTab))
                {
                    // The old tab is unchecked and the table emptied before the new tab is shown,
                    // so rows from two proposals never mix.
                    if (mSelectedTab != null && mSelectedTab.getProposalOrderItem() != null)
                    {
                        mSelectedTab.ManageNode.Checked = false;

                        ClearTabPage();
                    }

                    mSelectedTab = tabPage;

                    // A page without a Proposal still becomes selected, but its button stays
                    // unchecked and the content stays empty.
                    if (tabPage.Proposal != null)
                    {
                        tabPage.ManageNode.Checked = true;

                        // FillTabPage gets a clone, so the pricing pass during a switch leaves the
                        // stored Proposal unchanged.
                        FillTabPage(tabPage.getProposalOrderItem());
                    }
                    tabWasChanged = true;
                }
                // ActivePanelChanged fires only on a real switch. Reselecting the current page
                // does nothing.
                if (tabWasChanged)
                {
                    OnActivePanelChanged(EventArgs.Empty);
                }
            }
        }

        #endregion

        #region  Колбастки

        /// <summary>
        /// Both price labels then show "$0".
        /// </summary>
        private void ClearTabPage()
        {
            ExpertsTable.Rows.Clear();
            TotalPrice = 0.0;
            Saving = 0.0;
        }

        /// <summary>
        /// Rows follow StrategyList order: id, instrument short name, timeframe. Any exception
        /// stops the loop and skips UpdatePrice, leaving a partly filled table and zeroed prices.
        /// </summary>
        void FillTabPage(proposalOrderItem inProposal)
        {
            try
            {
                ClearTabPage();
                // Because the table was just cleared and user row-adding is off, there is no
                // placeholder row, so each row added lands at exactly l_RowIndex.
                int l_RowIndex = 0;
                foreach (int l_strategyID in inProposal.StrategyList)
                {
                    // If getStrategy returns null, reading l_st.fn throws and the catch below ends
                    // the fill.
                    Strategy l_st = DataController.SubscriptionObject.getStrategy(l_strategyID);

                    ExpertsTable.Rows.Add();
                    ExpertsTable.Rows[l_RowIndex].Cells[0].Value = l_strategyID.ToString();
                    ExpertsTable.Rows[l_RowIndex].Cells[1].Value = l_st.fn.ShortName;
                    ExpertsTable.Rows[l_RowIndex].Cells[2].Value = l_st.TF.ToString();

                    ++l_RowIndex;
                }

                // Prices are computed only after every row has been added.
                UpdatePrice(inProposal);
            }
            catch (Exception e)
            {
                // The exception is only logged, so a failed fill leaves the table as far as it
                // got.
                Console.WriteLine(e.Message);
            }
        }

        #endregion

        /// <summary>
        /// Does nothing while no page is selected, so duration or SMS clicks before the first
        /// AddPage are ignored.
        /// </summary>
        void UpdatePrice()
        {
            if (mSelectedTab != null && mSelectedTab.Proposal != null)
            {
                UpdatePrice(mSelectedTab.Proposal);
            }
        }

        /// <summary>
        /// The current duration and SMS choice are written into the given item before pricing, and
        /// the saving comes back through the ref argument. FillTabPage passes a clone, so the
        /// stored Proposal only changes when this runs from the parameterless overload.
        /// </summary>
        void UpdatePrice(proposalOrderItem inProposal)
        {
            // These writes change whichever item is passed in, a clone or the stored Proposal.
            inProposal.Duration = Duration;
            inProposal.SmsInforming = SMSInforming;

            var l_S = 0.0;

            // Цена
            TotalPrice = DataController.SubscriptionObject.ComputeProposal(inProposal, out l_S);
            Saving = l_S;
        }

        #region Обработка выбора срока подписки

        /// <summary>
        /// Reprices the selected page with the new duration.
        /// </summary>
        void OnDurationCheckedChanged()
        {
            UpdatePrice();
        }

        /// <summary>
        /// Reprices the selected page with the new SMS choice.
        /// </summary>
        void OnSMSInformingCheckedChanged()
        {
            UpdatePrice();
        }

        #endregion

        #region  Публичные методы

        /// <summary>
        /// Returns the first match in list order, which is the newest page. Each comparison works
        /// on a fresh clone of that page's proposal.
        /// </summary>
        TabPage FindTabPage(proposalOrderItem inItem)
        {
            for (int i = 0; i < mTabPageList.Count; ++i)
            {
                TabPage l_TabPage = mTabPageList[i];

                if (l_TabPage.getProposalOrderItem().Equals(inItem))
                {
                    return l_TabPage;
                }
            }

            return null;
        }

        /// <summary>
        /// index is -1 when nothing matches. Matching uses proposalOrderItem.Equals on a clone of
        /// each page's proposal.
        /// </summary>
        TabPage FindTabPage(proposalOrderItem inItem, out int index)
        {
            for (int i = 0; i < mTabPageList.Count; ++i)
            {
                TabPage l_TabPage = mTabPageList[i];

                if (l_TabPage.getProposalOrderItem().Equals(inItem))
                {
                    index = i;
                    return l_TabPage;
                }
            }

            // Setting both outputs here keeps the out contract satisfied when the list is empty.
            index = -1;
            return null;
        }

        /// <summary>
        /// Throws ArgumentException when an existing page already holds an equal proposal. In that
        /// case the list and header stay unchanged.
        /// </summary>
        public void AddPage(TabPage inPage)
        {
            // getProposalOrderItem is called twice per page, so each page is cloned twice. A page
            // with a null Proposal still yields a fresh empty item that takes part in the
            // comparison.
            foreach (TabPage l_TabPage in mTabPageList)
            {
                if (l_TabPage.getProposalOrderItem() != null && l_TabPage.getProposalOrderItem().Equals(inPage.getProposalOrderItem()))
                {
                    throw new ArgumentException("The form is duplicated.");
                }
            }

            // Needed because SelectTabPage clears the content only when a previous tab exists.
            ClearTabPage();

            if (inPage.ManageNode != null)
            {
                // Layout is suspended so that adding, docking and reparenting the button cost one
                // layout pass.
                HeaderPanel.SuspendLayout();

                HeaderPanel.Controls.Add(inPage.ManageNode);

                // Left docking lines the buttons up side by side across the header.
                inPage.ManageNode.Dock = DockStyle.Left;


                inPage.ManageNode.Parent = HeaderPanel;
                // The Tag back-reference is how ManageNode_Click finds the page for a button.
                inPage.ManageNode.Tag = inPage;
                // Clicks reach SelectTab(button), which finds the page through the Tag set just
                // above.
                inPage.ManageNode.ClickEvent += ManageNode_Click;

                // ResumeLayout(true) applies the pending layout at once, so the new button is
                // placed before selection.
                HeaderPanel.ResumeLayout(true);
            }

            // Inserting at index 0 makes SelectTab(0) pick the most recently added page.
            mTabPageList.Insert(0, inPage);

            // A newly added page is a new reference, so it becomes the selection and raises
            // ActivePanelChanged.
            SelectTabPage(inPage);
        }

        public void CloseAllTabPages()
        {
            if (mTabPageList.Count > 0)
            {
                foreach (var l_tab in mTabPageList)
                {
                    // The buttons are taken out of the header before the list is cleared, because
                    // the list is the only way to reach them.
                    HeaderPanel.Controls.Remove(l_tab.ManageNode);
                }

                mTabPageList.Clear();
                mSelectedTab = null;
                // With no selection left, the table is emptied and both prices are reset to zero.
                ClearTabPage();

                // Raised only when there were pages to remove.
                OnActivePanelChanged(EventArgs.Empty);
            }
        }
        #endregion

        #region Event

        public event EventHandler TabAdded;

        #endregion

        #region Events Methods
        /// <summary>
        /// Raised when SelectTabPage switches pages and when CloseAllTabPages removes pages.
        /// </summary>
        public event EventHandler ActivePanelChanged;

        protected virtual void OnActivePanelChanged(EventArgs e)
        {
            // With no subscribers the delegate is null, so the call is skipped.
            if (ActivePanelChanged != null)
            {
                ActivePanelChanged(this, e);
            }
        }

        private void ManageNode_Click(object sender, EventArgs e)
        {
            // ClickEvent is subscribed only in AddPage, so sender is always a page's node button.
            dmProposalNodeButton l_btnTab = (dmProposalNodeButton)sender;

            SelectTab(l_btnTab);
        }

        /// <summary>
        /// All four duration radio buttons share this handler. CheckedChanged fires on both the
        /// unchecked and the newly checked button, so one switch reprices twice.
        /// </summary>
        private void Duration_CheckedChanged(object sender, EventArgs e)
        {
            OnDurationCheckedChanged();
        }

        private void cbxSMSInforming_CheckedChanged(object sender, EventArgs e)
        {
            OnSMSInformingCheckedChanged();
        }

        /// <summary>
        /// Hover styling is done by ComputerGraphicsController using Theme, which stays null until
        /// applyTheme receives a non-null theme.
        /// </summary>
        private void ExpertsTable_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            ComputerGraphicsController.SomeTable_CellMouseMove(sender, e, Theme);
        }

        /// <summary>
        /// Undoes the hover styling through the same controller and theme.
        /// </summary>
        private void ExpertsTable_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ComputerGraphicsController.SomeTable_CellMouseLeave(sender, e, Theme);
        }
        #endregion

        #region Public properties

        #region TotalPrice

        /// <summary>
        /// Write-only. The value is rounded to two decimals and formatted with the current culture,
        /// so 19.987 shows "$19.99" and 30.0 shows "$30".
        /// </summary>
        public double TotalPrice
        {
            set { PriceValue.Text = String.Format("${0}", Math.Round(value, 2)); }
        }

        #endregion

        #region Saving

        /// <summary>
        /// Write-only, formatted like TotalPrice: rounded to two decimals with a "$" prefix.
        /// </summary>
        public double Saving
        {
            set { SavingValue.Text = String.Format("${0}", Math.Round(value, 2)); }
        }

        #endregion

        #region Duration

        /// <summary>
        /// Falls back to oneYear whenever none of the first three buttons is checked. The designer
        /// starts with one month checked.
        /// </summary>
        public Duration Duration
        {
            // The buttons are checked in one, three, six month order, and the twelve-month value
            // is the fallback.
            get
            {
                if (Duration_1month.Checked)
                    return renritia.Components.Duration.Month_1;
                if (Duration_3month.Checked)
                    return renritia.Components.Duration.Month_3;
                if (Duration_6month.Checked)
                    return renritia.Components.Duration.Month_6;

                return renritia.Components.Duration.Month_12;
            }
        }

        #endregion

        #region SMSInforming

        /// <summary>
        /// Read whenever pricing runs, so the checkbox's current state always goes into the
        /// computed item.
        /// </summary>
        bool SMSInforming 
        {
            get
            {
                return cbxSMSInforming.Checked;
            }
        }

        #endregion

        #endregion

        #region IdmControl

        /// <summary>
        /// Set only by applyTheme, which stores a clone of the theme it receives.
        /// </summary>
        public aWindowTheme Theme { get; set; }

        #region IProposalTabManager

        /// <summary>
        /// Requires a selected tab. It stores duration, SMS flag, description and Sum into the
        /// selected proposal itself, then returns a clone.
        /// </summary>
        public proposalOrderItem getProposalOrderItem()
        {
            // With no selected tab, mSelectedTab is null and the first line throws.
            mSelectedTab.Proposal.Duration = Duration;
            mSelectedTab.Proposal.SmsInforming = SMSInforming;
            mSelectedTab.Proposal.Description = mSelectedTab.Proposal.GetDescription();
            // This overload of ComputeProposal gives no saving, and the total is kept in Sum
            // instead of being shown.
            mSelectedTab.Proposal.Sum = DataController.SubscriptionObject.ComputeProposal(mSelectedTab.Proposal);

            // The changes above stay in the stored Proposal, and the caller gets a copy.
            return mSelectedTab.Proposal.Clone();
        }

        #endregion

        /// <summary>
        /// A null theme is ignored. A clone is stored, and that clone is what the hover handlers
        /// receive.
        /// </summary>
        public void applyTheme(aWindowTheme inTheme)
        {
            try
            {
                if (inTheme != null)
                {
                    Theme = inTheme.Clone();
                    // Only the selection back color of the table cells is themed here.
                    ExpertsTable.DefaultCellStyle.SelectionBackColor = Theme.CheckedColor;
                }
            }
            catch (Exception e)
            {
                // A failure while cloning or applying the theme is only logged, and the previous
                // Theme stays.
                Console.WriteLine(e.Message);
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base class release the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout loaded from resources. Duration_1month is checked before its
        /// CheckedChanged handler is attached, so building the control triggers no repricing.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(dmProposalTabControl));
            DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            this.ContentPanel = new Panel();
            this.SMSInformingBox = new GroupBox();
            this.cbxSMSInforming = new CheckBox();
            this.PriceBox = new GroupBox();
            this.SavingValue = new Label();
            this.PriceValue = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.ExpertsBox = new GroupBox();
            this.ExpertsTable = new DataGridView();
            this.signalOrderItemTable_Expert = new DataGridViewTextBoxColumn();
            this.signalOrderItemTable_Instrument = new DataGridViewTextBoxColumn();
            this.signalOrderItemTable_TimeFrame = new DataGridViewTextBoxColumn();
            this.label1 = new Label();
            this.DurationBox = new GroupBox();
            this.Duration_12month = new RadioButton();
            this.Duration_6month = new RadioButton();
            this.Duration_3month = new RadioButton();
            this.Duration_1month = new RadioButton();
            this.HeaderPanel = new Panel();
            this.ContentPanel.SuspendLayout();
            this.SMSInformingBox.SuspendLayout();
            this.PriceBox.SuspendLayout();
            this.ExpertsBox.SuspendLayout();
            ((ISupportInitialize)this.ExpertsTable).BeginInit();
            this.DurationBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.AccessibleDescription = null;
            this.ContentPanel.AccessibleName = null;
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            this.ContentPanel.BackgroundImage = null;
            this.ContentPanel.Controls.Add(this.SMSInformingBox);
            this.ContentPanel.Controls.Add(this.PriceBox);
            this.ContentPanel.Controls.Add(this.ExpertsBox);
            this.ContentPanel.Controls.Add(this.DurationBox);
            this.ContentPanel.Font = null;
            this.ContentPanel.Name = "ContentPanel";
            // 
            // SMSInformingBox
            // 
            this.SMSInformingBox.AccessibleDescription = null;
            this.SMSInformingBox.AccessibleName = null;
            resources.ApplyResources(this.SMSInformingBox, "SMSInformingBox");
            this.SMSInformingBox.BackgroundImage = null;
            this.SMSInformingBox.Controls.Add(this.cbxSMSInforming);
            this.SMSInformingBox.Font = null;
            this.SMSInformingBox.Name = "SMSInformingBox";
            this.SMSInformingBox.TabStop = false;
            // 
            // cbxSMSInforming
            // 
            this.cbxSMSInforming.AccessibleDescription = null;
            this.cbxSMSInforming.AccessibleName = null;
            resources.ApplyResources(this.cbxSMSInforming, "cbxSMSInforming");
            this.cbxSMSInforming.BackgroundImage = null;
            this.cbxSMSInforming.Font = null;
            this.cbxSMSInforming.Name = "cbxSMSInforming";
            this.cbxSMSInforming.UseVisualStyleBackColor = true;
            this.cbxSMSInforming.CheckedChanged += new EventHandler(this.cbxSMSInforming_CheckedChanged);
            // 
            // PriceBox
            // 
            this.PriceBox.AccessibleDescription = null;
            this.PriceBox.AccessibleName = null;
            resources.ApplyResources(this.PriceBox, "PriceBox");
            this.PriceBox.BackgroundImage = null;
            this.PriceBox.Controls.Add(this.SavingValue);
            this.PriceBox.Controls.Add(this.PriceValue);
            this.PriceBox.Controls.Add(this.label3);
            this.PriceBox.Controls.Add(this.label2);
            this.PriceBox.Font = null;
            this.PriceBox.Name = "PriceBox";
            this.PriceBox.TabStop = false;
            // 
            // SavingValue
            // 
            this.SavingValue.AccessibleDescription = null;
            this.SavingValue.AccessibleName = null;
            resources.ApplyResources(this.SavingValue, "SavingValue");
            this.SavingValue.ForeColor = Color.DarkRed;
            this.SavingValue.Name = "SavingValue";
            // 
            // PriceValue
            // 
            this.PriceValue.AccessibleDescription = null;
            this.PriceValue.AccessibleName = null;
            resources.ApplyResources(this.PriceValue, "PriceValue");
            this.PriceValue.ForeColor = Color.Green;
            this.PriceValue.Name = "PriceValue";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // ExpertsBox
            // 
            this.ExpertsBox.AccessibleDescription = null;
            this.ExpertsBox.AccessibleName = null;
            resources.ApplyResources(this.ExpertsBox, "ExpertsBox");
            this.ExpertsBox.BackgroundImage = null;
            this.ExpertsBox.Controls.Add(this.ExpertsTable);
            this.ExpertsBox.Controls.Add(this.label1);
            this.ExpertsBox.Font = null;
            this.ExpertsBox.Name = "ExpertsBox";
            this.ExpertsBox.TabStop = false;
            // 
            // ExpertsTable
            // 
            this.ExpertsTable.AccessibleDescription = null;
            this.ExpertsTable.AccessibleName = null;
            this.ExpertsTable.AllowUserToAddRows = false;
            this.ExpertsTable.AllowUserToDeleteRows = false;
            this.ExpertsTable.AllowUserToOrderColumns = true;
            this.ExpertsTable.AllowUserToResizeRows = false;
            alternatingRowsStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            alternatingRowsStyle.WrapMode = DataGridViewTriState.False;
            this.ExpertsTable.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            resources.ApplyResources(this.ExpertsTable, "ExpertsTable");
            this.ExpertsTable.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.ExpertsTable.BackgroundColor = Color.White;
            this.ExpertsTable.BackgroundImage = null;
            this.ExpertsTable.BorderStyle = BorderStyle.Fixed3D;
            this.ExpertsTable.CellBorderStyle = DataGridViewCellBorderStyle.None;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = SystemColors.Control;
            columnHeadersStyle.Font = new Font("Candara", 9.75F);
            columnHeadersStyle.ForeColor = SystemColors.WindowText;
            columnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = DataGridViewTriState.False;
            this.ExpertsTable.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.ExpertsTable.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ExpertsTable.Columns.AddRange(new DataGridViewColumn[] {
                this.signalOrderItemTable_Expert,
                this.signalOrderItemTable_Instrument,
                this.signalOrderItemTable_TimeFrame});
            this.ExpertsTable.Font = null;
            this.ExpertsTable.MultiSelect = false;
            this.ExpertsTable.Name = "ExpertsTable";
            this.ExpertsTable.ReadOnly = true;
            this.ExpertsTable.RowHeadersVisible = false;
            this.ExpertsTable.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.ExpertsTable.RowTemplate.DividerHeight = 1;
            this.ExpertsTable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.ExpertsTable.CellMouseLeave += new DataGridViewCellEventHandler(this.ExpertsTable_CellMouseLeave);
            this.ExpertsTable.CellMouseMove += new DataGridViewCellMouseEventHandler(this.ExpertsTable_CellMouseMove);
            // 
            // signalOrderItemTable_Expert
            // 
            this.signalOrderItemTable_Expert.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.signalOrderItemTable_Expert.FillWeight = 30F;
            resources.ApplyResources(this.signalOrderItemTable_Expert, "signalOrderItemTable_Expert");
            this.signalOrderItemTable_Expert.Name = "signalOrderItemTable_Expert";
            this.signalOrderItemTable_Expert.ReadOnly = true;
            // 
            // signalOrderItemTable_Instrument
            // 
            this.signalOrderItemTable_Instrument.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.signalOrderItemTable_Instrument, "signalOrderItemTable_Instrument");
            this.signalOrderItemTable_Instrument.Name = "signalOrderItemTable_Instrument";
            this.signalOrderItemTable_Instrument.ReadOnly = true;
            // 
            // signalOrderItemTable_TimeFrame
            // 
            this.signalOrderItemTable_TimeFrame.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.signalOrderItemTable_TimeFrame, "signalOrderItemTable_TimeFrame");
            this.signalOrderItemTable_TimeFrame.Name = "signalOrderItemTable_TimeFrame";
            this.signalOrderItemTable_TimeFrame.ReadOnly = true;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // DurationBox
            // 
            this.DurationBox.AccessibleDescription = null;
            this.DurationBox.AccessibleName = null;
            resources.ApplyResources(this.DurationBox, "DurationBox");
            this.DurationBox.BackgroundImage = null;
            this.DurationBox.Controls.Add(this.Duration_12month);
            this.DurationBox.Controls.Add(this.Duration_6month);
            this.DurationBox.Controls.Add(this.Duration_3month);
            this.DurationBox.Controls.Add(this.Duration_1month);
            this.DurationBox.Font = null;
            this.DurationBox.Name = "DurationBox";
            this.DurationBox.TabStop = false;
            // 
            // Duration_12month
            // 
            this.Duration_12month.AccessibleDescription = null;
            this.Duration_12month.AccessibleName = null;
            resources.ApplyResources(this.Duration_12month, "Duration_12month");
            this.Duration_12month.BackgroundImage = null;
            this.Duration_12month.Font = null;
            this.Duration_12month.Name = "Duration_12month";
            this.Duration_12month.Tag = "4";
            this.Duration_12month.UseVisualStyleBackColor = true;
            this.Duration_12month.CheckedChanged += new EventHandler(this.Duration_CheckedChanged);
            // 
            // Duration_6month
            // 
            this.Duration_6month.AccessibleDescription = null;
            this.Duration_6month.AccessibleName = null;
            resources.ApplyResources(this.Duration_6month, "Duration_6month");
            this.Duration_6month.BackgroundImage = null;
            this.Duration_6month.Font = null;
            this.Duration_6month.Name = "Duration_6month";
            this.Duration_6month.Tag = "3";
            this.Duration_6month.UseVisualStyleBackColor = true;
            this.Duration_6month.CheckedChanged += new EventHandler(this.Duration_CheckedChanged);
            // 
            // Duration_3month
            // 
            this.Duration_3month.AccessibleDescription = null;
            this.Duration_3month.AccessibleName = null;
            resources.ApplyResources(this.Duration_3month, "Duration_3month");
            this.Duration_3month.BackgroundImage = null;
            this.Duration_3month.Font = null;
            this.Duration_3month.Name = "Duration_3month";
            this.Duration_3month.Tag = "2";
            this.Duration_3month.UseVisualStyleBackColor = true;
            this.Duration_3month.CheckedChanged += new EventHandler(this.Duration_CheckedChanged);
            // 
            // Duration_1month
            // 
            this.Duration_1month.AccessibleDescription = null;
            this.Duration_1month.AccessibleName = null;
            resources.ApplyResources(this.Duration_1month, "Duration_1month");
            this.Duration_1month.BackgroundImage = null;
            this.Duration_1month.Checked = true;
            this.Duration_1month.Font = null;
            this.Duration_1month.Name = "Duration_1month";
            this.Duration_1month.TabStop = true;
            this.Duration_1month.Tag = "1";
            this.Duration_1month.UseVisualStyleBackColor = true;
            this.Duration_1month.CheckedChanged += new EventHandler(this.Duration_CheckedChanged);
            // 
            // HeaderPanel
            // 
            this.HeaderPanel.AccessibleDescription = null;
            this.HeaderPanel.AccessibleName = null;
            resources.ApplyResources(this.HeaderPanel, "HeaderPanel");
            this.HeaderPanel.BackColor = Color.White;
            this.HeaderPanel.BackgroundImage = null;
            this.HeaderPanel.BorderStyle = BorderStyle.FixedSingle;
            this.HeaderPanel.Font = null;
            this.HeaderPanel.Name = "HeaderPanel";
            // 
            // dmProposalTabControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.ContentPanel);
            this.Controls.Add(this.HeaderPanel);
            this.Name = "dmProposalTabControl";
            this.ContentPanel.ResumeLayout(false);
            this.SMSInformingBox.ResumeLayout(false);
            this.SMSInformingBox.PerformLayout();
            this.PriceBox.ResumeLayout(false);
            this.PriceBox.PerformLayout();
            this.ExpertsBox.ResumeLayout(false);
            this.ExpertsBox.PerformLayout();
            ((ISupportInitialize)this.ExpertsTable).EndInit();
            this.DurationBox.ResumeLayout(false);
            this.DurationBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
