/*
 * Hosts a tree of market groups and instruments beside a tab control of chart windows, and opens
 * one chart tab per instrument node. On Load the tree is rebuilt: fixed root and group nodes come
 * from localized resource strings, then one leaf is added per distinct instrument from the
 * subscription data, each tagged with a NodeInfo that caches its open form. Double-click or Enter
 * on a leaf creates or reactivates its chart, and closing that chart clears the cache so the next
 * activation builds a new one. Tab switches and statistics toggles inside a chart raise
 * SelectedTabChangedEvent, while showing or hiding the tree panel raises
 * TreePanelVisibleChangedEvent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;

using renritia.Interfaces;
using renritia.Controls;
using renritia.Components;
using renritia.Components.Trade;
using renritia.Utilities;
using renritia.VisualStyles.Themes;
using renritia.Controllers;
using renritia.Modules.ChartModule.Model.Events;

namespace renritia.Modules.ChartModule.ViewModel.Chart
{
    
	public partial class ChartAggregatorControl : UserControl, IdmControl
	{
		#region Fields (29) 

        /// <summary>
        /// Raised when the active chart tab changes or a chart's statistics visibility changes; the
        /// args carry whether any chart is open and whether the active one shows statistics.
        /// </summary>
        public event SelectedTabChangedEventHandler SelectedTabChangedEvent;
        /// <summary>
        /// Raised from the panel's VisibleChanged handler, so it fires after the hide button has
        /// already toggled the panel.
        /// </summary>
        public event TreePanelVisibleChangedEventHandler TreePanelVisibleChangedEvent;
        /// <summary>
        /// Root and group nodes are replaced each time InitParentNodes rebuilds the tree, and
        /// getNodeByMarketType reads the group fields to decide where instrument leaves go.
        /// </summary>
        private TreeNode nodeExchangeMarket;
        private TreeNode nodeStockMarket;
        private TreeNode nodeCommodityMarket;
        private TreeNode nodeIndexes;
        private TreeNode nodeCFD;
        private TreeNode nodeCommodities;
        private TreeNode nodeRaws;
        private TreeNode nodeMetals;
        private TreeNode nodeUXMarket;
        private TreeNode nodeUXStock;
        private TreeNode nodeUXFutures;
        private TreeNode nodeRTSMarket;
        private TreeNode nodeRTSFORTS;
        private TreeNode nodeRTSStandard;
        /// <summary>
        /// Every node in the tree, including roots, groups and leaves; OnChildFormClosed scans it
        /// to find the node owning a closed form when that form carries no WinInfo.
        /// </summary>
        private List<TreeNode> allNodes;
        /// <summary>
        /// Holds a clone of the last non-null theme passed to applyTheme, which is also what new
        /// charts are initialized from.
        /// </summary>
        private aWindowTheme mTheme;
		#endregion Fields 
        
        #region Constructors (1) 

		public ChartAggregatorControl()
        {
            // The designer controls must exist before init wires their events; the tree itself is
            // built later, in the Load handler.
            this.InitializeComponent();
            this.allNodes = new List<TreeNode>();
            this.init();
        }
		#endregion Constructors 

        #region Methods (29) 

		/// <summary>
		/// Wires behaviour that the designer code leaves unset, such as the hide button's
		/// ClickAction, which InitializeComponent sets to null.
		/// </summary>
		private void init()
		{
			this.dmTabControl1.ActiveFormChanged += new EventHandler(dmTabControl1_ActiveFormChanged);
			// The click argument is ignored, and each click flips the instrument panel between
			// shown and hidden.
			this.dmHideButton1.ClickAction = x => this.OnInstrumentListVisibleChange();
		}

        public void OnInstrumentListVisibleChange()
        {
			// Changing Visible raises InstrumentPanel_VisibleChanged, which notifies listeners
			// through NotifyTreePanelVisibleChanged.
			this.InstrumentPanel.Visible = !this.InstrumentPanel.Visible;
			// The splitter follows the panel, so no splitter bar is left behind when the tree is
			// hidden.
			this.splitter1.Visible = this.InstrumentPanel.Visible;
        }

        private void NotifyTreePanelVisibleChanged()
        {
            if (this.TreePanelVisibleChangedEvent != null)
            {
                mControlVisibleEventArgs args = new mControlVisibleEventArgs();
                // Reads the panel state after the change, so listeners receive the new value.
                args.Visible = this.InstrumentPanel.Visible;
                this.TreePanelVisibleChangedEvent(this, args);
            }
        }

        private void NotifySelectedTabChanged()
        {
            if (this.SelectedTabChangedEvent != null)
            {
                mSelectedTabChangedEventArgs args = new mSelectedTabChangedEventArgs();

                // Both values are computed from the tab control at the moment of notification
                // rather than cached, so they always describe the current active tab.
                args.HasChart = this.HasChart;
                args.StatisticsVisible = this.IsStatisticsShown;
                
                this.SelectedTabChangedEvent(this, args);
            }
        }

        internal void EnableTabControl(bool IsEnabled)
        {
            this.dmTabControl1.Enabled = IsEnabled;
        }
        /// <summary>
        /// Opens or brings forward the chart belonging to a node. Nodes without a NodeInfo tag,
        /// which are the roots and groups, are ignored. If the tag already holds a form, that form
        /// is only activated; otherwise a NodeAction.Show tag builds a new ChartControl titled with
        /// the node text, and any other action leaves nothing to open.
        /// </summary>
        private void ExecNodeAction(TreeNode node)
        {
            NodeInfo nodeInfo = node.Tag as NodeInfo;
            if (nodeInfo != null)
            {
                Form modalForm = nodeInfo.Form;
                if (modalForm == null)
                {
                    switch (nodeInfo.NodeAction)
                    {
                        case NodeAction.Show:
                            ChartControl frmChart = new ChartControl();
                            frmChart.mInitializeComponent(this.Theme, node.Text);
                            // Lets a statistics toggle inside this chart refresh the
                            // SelectedTabChangedEvent state; OnChildFormClosed removes this
                            // subscription again.
                            frmChart.StatisticsVisibleChangedEvent += frmChild_StatisticsVisibleChangedEvent;
                            frmChart.Text = node.Text;
                            modalForm = frmChart;
                            break;
                    }
                    if (modalForm != null)
                    {
                        IWinControllable iControllable = modalForm as IWinControllable;
                        if (iControllable != null)
                        {
                            // Links the form back to its node, so OnChildFormClosed can clear the
                            // right NodeInfo without searching allNodes.
                            iControllable.WinInfo = new WinInfo();
                            iControllable.WinInfo.TreeNode = node;
                        }
                        modalForm.FormClosed += ChildFormClosed;

                        // Cached before the form is added to the tab control, so a second
                        // activation of the same node reuses this form instead of opening a
                        // duplicate tab.
                        nodeInfo.Form = modalForm;
                        // Index 0 of imageList1 is the image keyed "root.png" in the designer
                        // setup.
                        this.dmTabControl1.AddForm(modalForm, "", this.imageList1.Images[0]);
                    }
                }
                else
                {
                    this.dmTabControl1.ActivateForm(modalForm);
                }
            }
        }

        /// <summary>
        /// Any chart's statistics toggle re-sends the full tab state, not only the statistics flag.
        /// </summary>
        void frmChild_StatisticsVisibleChangedEvent(object sender, mControlVisibleEventArgs args)
        {
            this.NotifySelectedTabChanged();
        }
		
        /// <summary>
        /// Clears the closed form from its node's NodeInfo so the node can open a fresh chart
        /// later. The node comes from the form's WinInfo when it is set; otherwise allNodes is
        /// searched for the first NodeInfo whose Form is the sender.
        /// </summary>
        private void OnChildFormClosed(object sender)
        {
            IWinControllable iControllable = sender as IWinControllable;
            TreeNode node = (iControllable == null || iControllable.WinInfo == null) ?
                null : iControllable.WinInfo.TreeNode;
            ChartControl frmChart = sender as ChartControl;
            
            frmChart.StatisticsVisibleChangedEvent -= frmChild_StatisticsVisibleChangedEvent;
            if (node == null)
            {
                foreach (TreeNode item in this.allNodes)
                {
                    NodeInfo nodeInfo = item.Tag as NodeInfo;
                    if (nodeInfo != null && nodeInfo.Form == sender)
                    {
                        nodeInfo.Form = null;
                        break;
                    }
                }
            }
            else
            {
                NodeInfo nodeInfo = node.Tag as NodeInfo;
                if (nodeInfo != null)
                {
                    nodeInfo.Form = null;
                }
            }
        }

        /// <summary>
        /// Enter on a root or group node, which has no NodeInfo tag, toggles its expansion when it
        /// has children; Enter on an instrument leaf opens its chart. All other keys are ignored.
        /// </summary>
        private void OnTreeView_KeyDown (Keys inKey)
        {
            if (inKey == Keys.Enter)
            {
                //
                // Нажат Enter
                //
                TreeNode curNode = this.treeView.SelectedNode;
                NodeInfo nodeInfo = (curNode == null) ?
                    null : curNode.Tag as NodeInfo;
                if (nodeInfo == null)
                {
                    //
                    // Это не таблица, а какая-то группа инструментов
                    // просто разворачиваем либо сворачиваем его
                    //
                    if (curNode != null && curNode.Nodes.Count > 0)
                    {
                        // Collapse(true) leaves each child's own expanded state untouched, so
                        // reopening the group restores it.
                        if (curNode.IsExpanded)
                            curNode.Collapse(true);
                        else
                            curNode.Expand();
                    }
                }
                else
                {
                    this.ExecNodeAction(curNode);
                }
            }
        }

        /// <summary>
        /// Rebuilds the five fixed roots and nine groups from strings in the module's resource file
        /// for the given culture. Any exception is written to the console, and the tree is left as
        /// far as it was built.
        /// </summary>
        private void InitParentNodes(CultureInfo culture)
        {
            try
            {
                ResourceManager rm = new ResourceManager("renritia.Modules.ChartModule.mResources.Strings", typeof(ChartAggregatorControl).Assembly);
                string ExchangeMarketText = rm.GetString("nodeExchangeMarketText", culture);
                string StockMarketText = rm.GetString("nodeStockMarketText", culture);
                string IndexesText = rm.GetString("nodeIndexesText", culture);
                string CFDText = rm.GetString("nodeCFDText", culture);
                string CommodityMarketText = rm.GetString("nodeCommodityMarketText", culture);
                string MetalsText = rm.GetString("nodeMetalsText", culture);
                string RawsText = rm.GetString("nodeRawsText", culture);
                string CommoditiesText = rm.GetString("nodeCommoditiesText", culture);
                string UXMarketText = rm.GetString("nodeUXMarketText", culture);
                string UXStockText = rm.GetString("nodeUXStockText", culture);
                string UXFuturesText = rm.GetString("nodeUXFuturesText", culture);
                string RTSMarketText = rm.GetString("nodeRTSMarketText", culture);
                string RTSFortsText = rm.GetString("nodeRTSFortsText", culture);
                string RTSStandardText = rm.GetString("nodeRTSStandardText", culture);
                //
                // Удаляем все...
                //
                this.treeView.Nodes.Clear();
                // Both collections are cleared together, so allNodes never holds nodes from a
                // previous build.
                this.allNodes.Clear();
                //
                // Создаем головные вершины
                //
                this.nodeExchangeMarket = this.treeView.Nodes.Add("ExchangeMarket", ExchangeMarketText, "root.png", "root.png");
                this.allNodes.Add(this.nodeExchangeMarket);

                this.nodeStockMarket = this.treeView.Nodes.Add("StockMarket", StockMarketText, "root.png", "root.png");
                this.allNodes.Add(this.nodeStockMarket);

                this.nodeCommodityMarket = this.treeView.Nodes.Add("CommodityMarket", CommodityMarketText, "root.png", "root.png");
                this.allNodes.Add(this.nodeCommodityMarket);

                this.nodeUXMarket = this.treeView.Nodes.Add("UXMarket", UXMarketText, "root.png", "root.png");
                this.allNodes.Add(this.nodeUXMarket);

                this.nodeRTSMarket = this.treeView.Nodes.Add("RTSMarket", RTSMarketText, "root.png", "root.png");
                this.allNodes.Add(this.nodeRTSMarket);

                // Создаем группы инструментов
                this.nodeCFD = this.nodeStockMarket.Nodes.Add("CFD", CFDText, "group.png", "group.png");
                this.allNodes.Add(this.nodeCFD);

                this.nodeIndexes = this.nodeStockMarket.Nodes.Add("Indexes", IndexesText, "group.png", "group.png");
                this.allNodes.Add(this.nodeIndexes);

                this.nodeCommodities = this.nodeCommodityMarket.Nodes.Add("Commodities", CommoditiesText, "group.png", "group.png");
                this.allNodes.Add(this.nodeCommodities);

                this.nodeMetals = this.nodeCommodityMarket.Nodes.Add("Metals", MetalsText, "group.png", "group.png");
                this.allNodes.Add(this.nodeMetals);

                this.nodeRaws = this.nodeCommodityMarket.Nodes.Add("Raws", RawsText, "group.png", "group.png");
                this.allNodes.Add(this.nodeRaws);

                this.nodeUXStock = this.nodeUXMarket.Nodes.Add("UXStock", UXStockText, "group.png", "group.png");
                this.allNodes.Add(this.nodeUXStock);

                this.nodeUXFutures = this.nodeUXMarket.Nodes.Add("UXFutures", UXFuturesText, "group.png", "group.png");
                this.allNodes.Add(this.nodeUXFutures);

                this.nodeRTSStandard = this.nodeRTSMarket.Nodes.Add("RTSStandard", RTSStandardText, "group.png", "group.png");
                this.allNodes.Add(this.nodeRTSStandard);

                this.nodeRTSFORTS = this.nodeRTSMarket.Nodes.Add("RTSForts", RTSFortsText, "group.png", "group.png");
                this.allNodes.Add(this.nodeRTSFORTS);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// The order matters because instrument leaves are attached to group nodes, so the groups
        /// must be created first.
        /// </summary>
        private void InitTreeView(CultureInfo culture)
        {
            try
            {
                //
                // Добавляем дерево
                //
                this.InitParentNodes(culture);
                //
                // И заносим в него инструменты
                // 
                this.OnFillInstruments();
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Maps an instrument's market type to the group node it belongs under. Any MarketType
        /// value not listed here goes directly under the ExchangeMarket root.
        /// </summary>
        private TreeNode getNodeByMarketType(MarketType inMarketType)
        {
            switch (inMarketType)
            {
                case MarketType.CFD:
                    return this.nodeCFD;
                case MarketType.Commodity:
                    return this.nodeCommodities;
                case MarketType.Index:
                    return this.nodeIndexes;
                case MarketType.Metal:
                    return this.nodeMetals;
                case MarketType.Raw:
                    return this.nodeRaws;
                case MarketType.UXStock:
                    return this.nodeUXStock;
                case MarketType.UXFutures:
                    return this.nodeUXFutures;
                case MarketType.RTSFORTS:
                    return this.nodeRTSFORTS;
                case MarketType.RTSStockStandard:
                    return this.nodeRTSStandard;
                default:
                    return this.nodeExchangeMarket;
            }
        }

        /// <summary>
        /// Adds one leaf per instrument from getDistinctFI, keyed and labelled with its ShortName
        /// and tagged for NodeAction.Show. Any exception, including one thrown when the mapped
        /// group node is null, goes to NotifyBugs and ends the loop, while leaves added before it
        /// stay in the tree.
        /// </summary>
        private void OnFillInstruments()
        {
            try
            {
                TreeNode newNode;
                foreach (FinanceInstrument FI in DataController.SubscriptionObject.getDistinctFI())
                {
                    newNode = this.getNodeByMarketType(FI.MarketType).Nodes.Add(FI.ShortName, FI.ShortName, "child.png", "child.png");
                    newNode.Tag = new NodeInfo(NodeAction.Show);
                    this.allNodes.Add(newNode);
                }
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
        }

        private void OnLoad()
        {
            // CultureInfo.CurrentCulture, the formatting culture, selects which resource strings
            // label the roots and groups.
            this.InitTreeView(CultureInfo.CurrentCulture);
        }

        private void CenterLabels()
        {
            // Shifting right by one halves the free width: a 200-pixel panel and an 80-pixel label
            // give (200 - 80) >> 1 = 60. A label wider than the panel gets a negative Left, for
            // example -5 >> 1 = -3.
            this.TreeViewHeaderLabel.Left = (this.TreeViewHeaderPanel.Width - this.TreeViewHeaderLabel.Width) >> 1;
        }

        private void OnSizeChanged()
        {
            this.CenterLabels();
        }
		
        /// <summary>
        /// Subscribed to every chart form created in ExecNodeAction.
        /// </summary>
        private void ChildFormClosed(object sender, FormClosedEventArgs e)
        {
            this.OnChildFormClosed(sender);
        }

        private void treeView_KeyDown(object sender, KeyEventArgs e)
        {
            this.OnTreeView_KeyDown(e.KeyCode);
        }

        private void treeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            this.ExecNodeAction(e.Node);
        }

        private void ChartAggregatorControl_Load(object sender, EventArgs e)
        {
            this.OnLoad();
        }

        private void TreeViewHeaderPanel_SizeChanged(object sender, EventArgs e)
        {
            this.OnSizeChanged();
        }

        private void dmTabControl1_ActiveFormChanged(object sender, EventArgs e)
        {
            this.NotifySelectedTabChanged();
        }

        private void InstrumentPanel_VisibleChanged(object sender, EventArgs e)
        {
            this.NotifyTreePanelVisibleChanged();
        }
        #endregion Methods 

        #region Properties (4) 

        /// <summary>
        /// Null when no chart is open, or when the active form is not a ChartControl.
        /// </summary>
        public ChartControl SelectedTab
        {
            get
            {
                if (!this.HasChart) return null;
                return this.dmTabControl1.ActiveForm as ChartControl;
            }
        }

        /// <summary>
        /// True while the tab control holds at least one form, whether or not one of them is
        /// active.
        /// </summary>
        private bool HasChart
        {
            get
            {
                return this.dmTabControl1.Forms.Count > 0;
            }
        }

        /// <summary>
        /// Casts the active form directly to ChartControl; every form added by ExecNodeAction is
        /// one.
        /// </summary>
        private bool IsStatisticsShown
        {
            get
            {
                if (!this.HasChart) return false;
                return ((ChartControl)this.dmTabControl1.ActiveForm).IsStatisticsVisible;
            }
        }

        private bool IsProfitShown
        {
            get
            {
                if (!this.HasChart) return false;
                return ((ChartControl)this.dmTabControl1.ActiveForm).IsStatisticsVisible;
            }
        }

        private bool IsQuotesShown
        {
            get
            {
                if (!this.HasChart) return false;
                return ((ChartControl)this.dmTabControl1.ActiveForm).IsStatisticsVisible;
            }
        }

        /// <summary>
        /// Returns a clone, so changes made by the caller do not reach the stored theme.
        /// </summary>
        public aWindowTheme Theme
        {
            get
            {
                return this.mTheme.Clone();
            }
        }

        #endregion Properties 

        #region IdmControl Members

        /// <summary>
        /// The header panel takes its image and colour from MainWindowTheme, and the theme is
        /// stored only after both are applied. An exception in those steps is caught and written to
        /// the console, and the previously stored theme is kept.
        /// </summary>
        public void applyTheme(aWindowTheme inTheme)
        {
            try
            {
                MainWindowTheme mwTheme = inTheme as MainWindowTheme;

                this.TreeViewHeaderPanel.BackgroundImage = mwTheme.ToolHeaderBackgroundImage;
                this.TreeViewHeaderPanel.BackColor = mwTheme.ToolWindowHeadColor;
                this.setTheme(inTheme);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        private void setTheme(aWindowTheme inTheme)
        {
            if (inTheme != null)
            {
                // A null theme is skipped, and the previous one remains in use.
                this.mTheme = inTheme.Clone();
            }
        }
        #endregion
    }
	public partial class ChartAggregatorControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the root, child and group images keyed by name for tree nodes, and is owned by the
        /// components container.
        /// </summary>
        private ImageList imageList1;
        private Panel TreeViewHeaderPanel;
        private Label TreeViewHeaderLabel;
        private System.Windows.Forms.Panel InstrumentPanel;
        private TreeView treeView;
        private Panel panel2;
        /// <summary>
        /// Holds the chart forms as tabs; its Forms and ActiveForm drive HasChart, SelectedTab and
        /// the statistics flag.
        /// </summary>
        private dmTabControl dmTabControl1;
        private System.Windows.Forms.Splitter splitter1;
        /// <summary>
        /// The header button whose ClickAction, set in init, toggles the instrument panel.
        /// </summary>
        private renritia.Components.Controls.Header.dmHideButton dmHideButton1;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                // Disposes the designer container, which owns imageList1.
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartAggregatorControl));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.TreeViewHeaderPanel = new System.Windows.Forms.Panel();
            this.dmHideButton1 = new renritia.Components.Controls.Header.dmHideButton();
            this.TreeViewHeaderLabel = new System.Windows.Forms.Label();
            this.InstrumentPanel = new System.Windows.Forms.Panel();
            this.treeView = new System.Windows.Forms.TreeView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dmTabControl1 = new dmTabControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.TreeViewHeaderPanel.SuspendLayout();
            this.InstrumentPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "root.png");
            this.imageList1.Images.SetKeyName(1, "child.png");
            this.imageList1.Images.SetKeyName(2, "group.png");
            this.imageList1.Images.SetKeyName(3, "Commodities.png");
            this.imageList1.Images.SetKeyName(4, "Stock.png");
            this.imageList1.Images.SetKeyName(5, "Exchange.png");
            this.imageList1.Images.SetKeyName(6, "Metal.png");
            this.imageList1.Images.SetKeyName(7, "Raw.png");
            // 
            // TreeViewHeaderPanel
            // 
            this.TreeViewHeaderPanel.AccessibleDescription = null;
            this.TreeViewHeaderPanel.AccessibleName = null;
            resources.ApplyResources(this.TreeViewHeaderPanel, "TreeViewHeaderPanel");
            this.TreeViewHeaderPanel.BackgroundImage = null;
            this.TreeViewHeaderPanel.Controls.Add(this.dmHideButton1);
            this.TreeViewHeaderPanel.Controls.Add(this.TreeViewHeaderLabel);
            this.TreeViewHeaderPanel.Name = "TreeViewHeaderPanel";
            this.TreeViewHeaderPanel.SizeChanged += new System.EventHandler(this.TreeViewHeaderPanel_SizeChanged);
            // 
            // dmHideButton1
            // 
            this.dmHideButton1.AccessibleDescription = null;
            this.dmHideButton1.AccessibleName = null;
            resources.ApplyResources(this.dmHideButton1, "dmHideButton1");
            this.dmHideButton1.BackgroundImage = null;
            this.dmHideButton1.ClickAction = null;
            this.dmHideButton1.Font = null;
            this.dmHideButton1.Name = "dmHideButton1";
            // 
            // TreeViewHeaderLabel
            // 
            this.TreeViewHeaderLabel.AccessibleDescription = null;
            this.TreeViewHeaderLabel.AccessibleName = null;
            resources.ApplyResources(this.TreeViewHeaderLabel, "TreeViewHeaderLabel");
            this.TreeViewHeaderLabel.BackColor = System.Drawing.Color.Transparent;
            this.TreeViewHeaderLabel.Name = "TreeViewHeaderLabel";
            // 
            // InstrumentPanel
            // 
            this.InstrumentPanel.AccessibleDescription = null;
            this.InstrumentPanel.AccessibleName = null;
            resources.ApplyResources(this.InstrumentPanel, "InstrumentPanel");
            this.InstrumentPanel.BackgroundImage = null;
            this.InstrumentPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.InstrumentPanel.Controls.Add(this.treeView);
            this.InstrumentPanel.Controls.Add(this.TreeViewHeaderPanel);
            this.InstrumentPanel.Font = null;
            this.InstrumentPanel.Name = "InstrumentPanel";
            this.InstrumentPanel.VisibleChanged += new System.EventHandler(this.InstrumentPanel_VisibleChanged);
            // 
            // treeView
            // 
            this.treeView.AccessibleDescription = null;
            this.treeView.AccessibleName = null;
            resources.ApplyResources(this.treeView, "treeView");
            this.treeView.BackgroundImage = null;
            this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView.HotTracking = true;
            this.treeView.ImageList = this.imageList1;
            this.treeView.Name = "treeView";
            this.treeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseDoubleClick);
            this.treeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeView_KeyDown);
            // 
            // panel2
            // 
            this.panel2.AccessibleDescription = null;
            this.panel2.AccessibleName = null;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = null;
            this.panel2.Controls.Add(this.dmTabControl1);
            this.panel2.Font = null;
            this.panel2.Name = "panel2";
            // 
            // dmTabControl1
            // 
            this.dmTabControl1.AccessibleDescription = null;
            this.dmTabControl1.AccessibleName = null;
            resources.ApplyResources(this.dmTabControl1, "dmTabControl1");
            this.dmTabControl1.BackgroundImage = null;
            this.dmTabControl1.Font = null;
            this.dmTabControl1.Image = null;
            this.dmTabControl1.MessageFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.dmTabControl1.Name = "dmTabControl1";
            // 
            // splitter1
            // 
            this.splitter1.AccessibleDescription = null;
            this.splitter1.AccessibleName = null;
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.BackgroundImage = null;
            this.splitter1.Font = null;
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // ChartAggregatorControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.InstrumentPanel);
            this.Name = "ChartAggregatorControl";
            this.Load += new System.EventHandler(this.ChartAggregatorControl_Load);
            this.TreeViewHeaderPanel.ResumeLayout(false);
            this.TreeViewHeaderPanel.PerformLayout();
            this.InstrumentPanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
