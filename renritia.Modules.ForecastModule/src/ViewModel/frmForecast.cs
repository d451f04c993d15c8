/*
 * Shows a grid of current forecasts and a grid of forecast history, and swaps between an embedded
 * layout and a topmost standalone window. The constructor subscribes to the communication manager
 * and ViewController. A Connected status or any forecast notification makes the form raise its two
 * "getting" events. The lists then come back through ViewController's got events and pass through
 * the Safe wrappers, which marshal to the UI thread, to the fill methods, which rebuild the grids
 * under one static lock. Disconnected or Unavailable clears both grids, and closing the form only
 * hides it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using renritia.Controllers;
using renritia.Components;
using renritia.Components.Trade;
using renritia.Utilities;
using renritia.Components.Communication;
using renritia.Components.Connection;
using renritia.Modules.ForecastModule.Controllers;
using renritia.Modules.ForecastModule.Model.Utilities;
using renritia.Interfaces;
using renritia.Controls;
using renritia.VisualStyles.Themes;


namespace renritia.Modules.ForecastModule.ViewModel
{
    public partial class frmForecast : Form,IdmControl, IWinControllable
    {
        #region Events
        /// <summary>
        /// Raised by BecomeConnected with only the form as argument. The resulting list does not
        /// come back through this event but through ViewController.ForecastGotEvent, which init
        /// subscribes to.
        /// </summary>
        public event ForecastGettingEventHandler ForecastGettingEvent;
        /// <summary>
        /// Raised on connect or notification and on every change of the lag spinner, carrying the
        /// spinner value as LastDaysCount.
        /// </summary>
        public event ForecastHistoryGettingEventHandler ForecastHistoryGettingEvent;
        /// <summary>
        /// Raised from ForecastPanel's VisibleChanged handler with the panel's new Visible value.
        /// </summary>
        public event ForecastVisibleChangedEventHandler ForecastVisibleChangedEvent;
        /// <summary>
        /// Raised from ForecastHistoryPanel's VisibleChanged handler with the panel's new Visible
        /// value.
        /// </summary>
        public event ForecastHistoryVisibleChangedEventHandler ForecastHistoryVisibleChangedEvent;
        #endregion Events

        #region Variables
        /// <summary>
        /// Static, so both fill methods on every instance of the form share one lock.
        /// </summary>
        private static Object syncObject = new Object();

        /// <summary>
        /// Inside shows the history panel, headers and column headers. Outside makes a topmost
        /// window that shows only the forecast grid.
        /// </summary>
        public enum VisibleMode
        {
            Inside, Outside
        }

        /// <summary>
        /// The field default does not run ChangeVisibleMode, so IsColored stays false and rows are
        /// not colored until FormVisibleMode is assigned once.
        /// </summary>
        private VisibleMode _FormVisibleMode = VisibleMode.Inside;

        #endregion Variables

        #region Constructors

        public frmForecast()
        {
            InitializeComponent();
            init();
        }

        #endregion Constructors

        #region Controls Properties

        /// <summary>
        /// The designer limits the spinner to 1..31 with a start value of 1, so this value stays in
        /// that range.
        /// </summary>
        private int ForecastLag { get { return (Int32)this.FarecastHistoryLagValue.Value; } }
        /// <summary>
        /// The history fill writes its row count here and the history clear writes 0.
        /// Convert.ToInt32 throws FormatException when the text is not a number.
        /// </summary>
        private int ForecastHistoryCount
        {
            get { return Convert.ToInt32(this.ForecastHistoryCountValue.Text); }
            set { this.ForecastHistoryCountValue.Text = value.ToString(); }
        }

        #endregion Controls Properties

        #region Properties
        public VisibleMode FormVisibleMode
        {
            get { return _FormVisibleMode; }
            // Every assignment reapplies the whole mode, even when the value is unchanged.
            set
            {
                _FormVisibleMode = value;
                ChangeVisibleMode(value);
            }
        }

        /// <summary>
        /// ChangeVisibleMode sets this to true in both modes and nothing here sets it back. Both
        /// fill methods color rows only while it is true.
        /// </summary>
        private bool IsColored { get; set; }
        #endregion Properties

        #region Methods

        /// <summary>
        /// For Outside mode it hides the history panel, border, header, row dividers and column
        /// headers, and attaches the selection recolor handler. For Inside mode it copies the
        /// border and divider height back from the history panel and grid, which keep their
        /// designer values (FixedSingle, 1), so both panels match.
        /// </summary>
        private void ChangeVisibleMode(VisibleMode inMode)
        {
            try
            {
                bool IsOutsideMode = (inMode == VisibleMode.Outside);

                TopMost = IsOutsideMode;

                // Changing the history panel's visibility fires its VisibleChanged handler, which
                // raises ForecastHistoryVisibleChangedEvent and re-docks the forecast panel.
                OnForecastHistoryPanelVisibleChange(!IsOutsideMode);

                ForecastPanel.BorderStyle = IsOutsideMode ? BorderStyle.None : ForecastHistoryPanel.BorderStyle;

                btnForecastPanelHide.Visible = !IsOutsideMode;
                ForecastsHeaderPanel.Visible = !IsOutsideMode;

                IsColored = true;

                ForecastGridView.RowTemplate.DividerHeight = IsOutsideMode ? 0 : ForecastHistoryGridView.RowTemplate.DividerHeight;

                // RowTemplate only affects rows added later, so rows already in the grid keep
                // their old ReadOnly value and divider height until the next fill.
                ForecastGridView.RowTemplate.ReadOnly = IsOutsideMode;
                ForecastGridView.ColumnHeadersVisible = !IsOutsideMode;

                if (IsOutsideMode)
                {
                    ForecastGridView.SelectionChanged += new System.EventHandler(ForecastGridView_SelectionChanged);
                }
                else
                {
                    // Removal works with a new delegate instance because delegates compare equal
                    // when their target and method match.
                    ForecastGridView.SelectionChanged -= new System.EventHandler(ForecastGridView_SelectionChanged);
                }

            }
            catch (Exception e)
            {
                // Failures are reported to the global bug notifier and not rethrown. Steps after
                // the failing one are skipped.
                dmGlobalEventController.NotifyBugs(e);
            }            
        }

        /// <summary>
        /// For example, when Connected the title becomes "&lt;title&gt; [&lt;connection&gt;:
        /// &lt;login&gt;]", and when Disconnected it becomes "&lt;title&gt; [&lt;connection&gt;]".
        /// </summary>
        private void UpdateExplorerName(ConnectionStatus inStatus)
        {
            // The login is shown only for Connected and Unavailable.
            if (inStatus == ConnectionStatus.Connected || inStatus == ConnectionStatus.Unavailable)
                this.Text = String.Format("{0} [{1}: {2}]", ViewController.GetResourceString("OutsideForecastFormText"), ViewController.GetConnectionText(), ForecastModuleController.CommunicationManager.Login);
            else
                this.Text = String.Format("{0} [{1}]", ViewController.GetResourceString("OutsideForecastFormText"), ViewController.GetConnectionText());
        }
        /// <summary>
        /// Does nothing in Inside mode. Invoke is synchronous, so a caller off the UI thread waits
        /// until the title is set.
        /// </summary>
        private void UpdateExplorerNameSafe(ConnectionStatus inStatus)
        {
            if (this.FormVisibleMode != VisibleMode.Outside) return;

            if (this.InvokeRequired)
            {
                UpdateExplorerNameDelegate d = new UpdateExplorerNameDelegate(UpdateExplorerName);
                this.Invoke(d, new object[] { inStatus });
            }
            else
            {
                UpdateExplorerName(inStatus);
            }

        }

        private void OnCommunicationManagerConnectionStatusChanged()
        {

        }

        /// <summary>
        /// Called from the constructor after InitializeComponent, so the grids and spinner exist
        /// before any subscribed handler can run.
        /// </summary>
        private void init()
        {
            ForecastModuleController.CommunicationManager.ConnectionStatusChangedEvent += new ConnectionStatusChangedEventHandler(CommunicationManager_ConnectionStatusChangedEvent);
            ForecastModuleController.CommunicationManager.ForecastNotificationsEvent += new ForecastNotificationsEventHandler(CommunicationManager_ForecastNotificationsEvent);
            ViewController.ForecastGotEvent += new ForecastGotEventHandler(ViewController_ForecastGotEvent);
            ViewController.ForecastHistoryGotEvent += new ForecastHistoryGotEventHandler(ViewController_ForecastHistoryGotEvent);
        }

        /// <summary>
        /// Unavailable is handled like Disconnected and empties both grids. Standby changes no data,
        /// but the title is still refreshed.
        /// </summary>
        private void OnConnectionStatusChanged(ConnectionStatusChangedEventArgs args)
        {
            switch (args.ConnectionStatus)
            {
                case ConnectionStatus.Connected:
                    BecomeConnected();
                    break;
                case ConnectionStatus.Disconnected:
                    BecomeDisconnected();
                    break;
                case ConnectionStatus.Unavailable:
                    BecomeDisconnected();
                    break;
                case ConnectionStatus.Standby:
                    break;
                default:
                    break;
            }
            // Runs for every status, including Standby and unknown values. UpdateExplorerNameSafe
            // then skips it unless the form is in Outside mode.
            UpdateExplorerNameSafe(args.ConnectionStatus);
        }
        /// <summary>
        /// The argument contents are ignored: any notification triggers a full re-request of both
        /// lists.
        /// </summary>
        private void OnForecastNotifications(mForecastNotificationsEventArgs args)
        {
            BecomeConnected();
        }

        /// <summary>
        /// Only raises the request events. The grids change later, when results arrive through the
        /// ViewController got events.
        /// </summary>
        private void BecomeConnected()
        {
            NotifyForecastGetting();
            NotifyForecastHistoryGetting();
        }
        /// <summary>
        /// Uses the Safe variants, which call through Invoke when InvokeRequired is true.
        /// </summary>
        private void BecomeDisconnected()
        {
            ClearForecastTableSafe();
            ClearForecastHistoryTableSafe();
        }

        /// <summary>
        /// Clearing first makes each row index equal _rowCount. AllowUserToAddRows is false, so no
        /// placeholder row shifts the indexes. An empty list leaves the grid empty and the count at
        /// 0.
        /// </summary>
        private void FillForecastHistoryTable(List<Forecast> inForecastList)
        {
            try
            {
                lock (syncObject)
                {
                    ClearForecastHistoryTableSafe();
                    int _rowCount = 0;
                    foreach (var _forecast in inForecastList)
                    {
                        // The strategy looked up for each forecast supplies the time frame (column
                        // 3), the instrument short name (column 2) and the adjusted date (column
                        // 4).
                        TimeFrame _tf = DataController.SubscriptionObject.getStrategy(_forecast.Strategy).TF;

                        ForecastHistoryGridView.Rows.Add();

                        ForecastHistoryGridView.Rows[_rowCount].Cells[0].Value = ViewController.getForecastImage(_forecast);
                        ForecastHistoryGridView.Rows[_rowCount].Cells[1].Value = _forecast.Strategy.ToString();
                        ForecastHistoryGridView.Rows[_rowCount].Cells[2].Value = DataController.SubscriptionObject.getStrategy(_forecast.Strategy).fn.ShortName;
                        ForecastHistoryGridView.Rows[_rowCount].Cells[3].Value = _tf.ToString();
                        ForecastHistoryGridView.Rows[_rowCount].Cells[4].Value = DataController.AddTimeFrameToDateTime(_forecast.ActualDate, DataController.SubscriptionObject.getStrategy(_forecast.Strategy));
                        // Double.MinValue marks a missing price and shows as an empty cell. For
                        // example, 1.2345 shows as "1.2345".
                        ForecastHistoryGridView.Rows[_rowCount].Cells[5].Value = _forecast.ActualPrice != Double.MinValue ? _forecast.ActualPrice.ToString() : String.Empty;

                        if (IsColored)
                        {
                            Color _color = GetForecastColor(_forecast.Cue);

                            // Color.Empty comes back for cues other than Sell, Stop and Buy, and
                            // leaves the row's default background.
                            if (!_color.Equals(Color.Empty))
                            {
                                ForecastHistoryGridView.Rows[_rowCount].DefaultCellStyle.BackColor = _color;
                            }
                        }


                        _rowCount++;
                    }

                    // For example, a list of three forecasts leaves "3" in the count box.
                    ForecastHistoryCount = _rowCount;
                }
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
            finally
            {
                // Runs after every fill, whether or not it threw.
                GC.Collect();
            }
        }
        /// <summary>
        /// Sell maps to LightCoral, Stop to LightGray and Buy to LightGreen. Every other cue maps
        /// to Color.Empty.
        /// </summary>
        private Color GetForecastColor(ForecastType inForecastType)
        {
            switch (inForecastType)
            {
                default:
                    return Color.Empty;
                case ForecastType.Sell:
                    return Color.LightCoral;
                case ForecastType.Stop:
                    return Color.LightGray;
                case ForecastType.Buy:
                    return Color.LightGreen;
            }
        }

        private void ClearForecastTable()
        {
            ForecastGridView.Rows.Clear();
        }
        /// <summary>
        /// When called from inside a fill, the code is already on the UI thread, so InvokeRequired
        /// is false and the clear runs directly.
        /// </summary>
        private void ClearForecastTableSafe()
        {
            if (this.InvokeRequired)
            {
                ClearTableDelegate d = new ClearTableDelegate(ClearForecastTable);
                this.Invoke(d);
            }
            else
            {
                ClearForecastTable();
            }
        }

        private void ClearForecastHistoryTable()
        {
            ForecastHistoryGridView.Rows.Clear();
            // Resets the count box together with the grid so the two stay in step.
            ForecastHistoryCount = 0;
        }
        private void ClearForecastHistoryTableSafe()
        {
            if (this.InvokeRequired)
            {
                ClearTableDelegate d = new ClearTableDelegate(ClearForecastHistoryTable);
                this.Invoke(d);
            }
            else
            {
                ClearForecastHistoryTable();
            }
        }

        /// <summary>
        /// Invoke blocks the calling thread until the UI thread has filled the grid.
        /// </summary>
        private void FillForecastTableSafe(List<Forecast> inForecastList)
        {
            if (this.InvokeRequired)
            {
                FillForecastTablesDelegate d = new FillForecastTablesDelegate(FillForecastTable);
                this.Invoke(d, new object[] { inForecastList });
            }
            else
            {
                FillForecastTable(inForecastList);
            }
        }
        private void FillForecastHistoryTableSafe(List<Forecast> inForecastList)
        {
            if (this.InvokeRequired)
            {
                FillForecastTablesDelegate d = new FillForecastTablesDelegate(FillForecastHistoryTable);
                this.Invoke(d, new object[] { inForecastList });
            }
            else
            {
                FillForecastHistoryTable(inForecastList);
            }
        }

        /// <summary>
        /// Matches the history fill, except column 3 holds the TimeFrame object itself rather than
        /// its string, and afterwards the first row is selected and recolored.
        /// </summary>
        private void FillForecastTable(List<Forecast> inForecastList)
        {
            try
            {
                lock (syncObject)
                {
                    ClearForecastTableSafe();
                    int _rowCount = 0;
                    foreach (var _forecast in inForecastList)
                    {
                        TimeFrame _tf = DataController.SubscriptionObject.getStrategy(_forecast.Strategy).TF;

                        ForecastGridView.Rows.Add();

                        ForecastGridView.Rows[_rowCount].Cells[0].Value = ViewController.getForecastImage(_forecast);
                        ForecastGridView.Rows[_rowCount].Cells[1].Value = _forecast.Strategy.ToString();
                        ForecastGridView.Rows[_rowCount].Cells[2].Value = DataController.SubscriptionObject.getStrategy(_forecast.Strategy).fn.ShortName;
                        ForecastGridView.Rows[_rowCount].Cells[3].Value = _tf;
                        ForecastGridView.Rows[_rowCount].Cells[4].Value = DataController.AddTimeFrameToDateTime(_forecast.ActualDate, DataController.SubscriptionObject.getStrategy(_forecast.Strategy));
                        ForecastGridView.Rows[_rowCount].Cells[5].Value = _forecast.ActualPrice != Double.MinValue ? _forecast.ActualPrice.ToString() : String.Empty;

                        if (IsColored)
                        {
                            Color _color = GetForecastColor(_forecast.Cue);
                            if (!_color.Equals(Color.Empty))
                            {
                                ForecastGridView.Rows[_rowCount].DefaultCellStyle.BackColor = _color;
                            }
                        }

                        _rowCount++;
                    }

                    // With MultiSelect false, selecting row 0 leaves it as the only selected row.
                    // In Outside mode this also fires SelectionChanged.
                    if (_rowCount > 0)
                        ForecastGridView.Rows[0].Selected = true;

                    if (ForecastGridView.SelectedRows.Count > 0)
                    {
                        // The selection color becomes the row's own cue color. For example, a Buy
                        // row stays LightGreen when selected. An uncolored row has Color.Empty
                        // here, which falls back to the grid's selection color set by applyTheme.
                        ForecastGridView.SelectedRows[0].DefaultCellStyle.SelectionBackColor = ForecastGridView.SelectedRows[0].DefaultCellStyle.BackColor;
                        ForecastGridView.SelectedRows[0].DefaultCellStyle.SelectionForeColor = ForecastGridView.DefaultCellStyle.ForeColor;
                    }

                }
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
            finally
            {
                GC.Collect();
            }
        }

        private void OnForecastHistoryGot(mForecastHistoryGotEventArgs args)
        {
            FillForecastHistoryTableSafe(args.ForecastHistoryList);
        }
        private void OnForecastGot(mForecastGotEventArgs args)
        {
            FillForecastTableSafe(args.ForecastList);
        }

        /// <summary>
        /// Shifting right by one halves the free space. For example, a 200-pixel panel with an
        /// 80-pixel label puts the label at Left 60.
        /// </summary>
        private void CenterLabels()
        {
            ForecastsHeaderLabel.Left = (ForecastsHeaderPanel.Width - ForecastsHeaderLabel.Width) >> 1;

            ForecastHistoryHeaderLabel.Left = (ForecastHistoryHeaderPanel.Width - ForecastHistoryHeaderLabel.Width) >> 1;
        }
        private void RefreshTables()
        {
            ForecastGridView.Refresh();
            ForecastHistoryGridView.Refresh();
        }

        private void OnSizeChanged()
        {
            CenterLabels();
            RefreshTables();
        }

        /// <summary>
        /// Public, so code outside the form can also trigger a refresh of the forecast list.
        /// </summary>
        public void NotifyForecastGetting()
        {
            if (this.ForecastGettingEvent != null)
            {
                this.ForecastGettingEvent(this);
            }
        }
        /// <summary>
        /// Reads the spinner when the event is raised. For example, a spinner at 7 sends
        /// LastDaysCount 7.
        /// </summary>
        private void NotifyForecastHistoryGetting()
        {
            if (this.ForecastHistoryGettingEvent != null)
            {
                mLastForecastEventArgs args = new mLastForecastEventArgs();
                args.LastDaysCount = ForecastLag;
                this.ForecastHistoryGettingEvent(this, args);
            }
        }
        private void NotifyForecastVisibleChanged()
        {
            if (this.ForecastVisibleChangedEvent != null)
            {
                mControlVisibleEventArgs args = new mControlVisibleEventArgs();
                args.Visible = ForecastPanel.Visible;
                this.ForecastVisibleChangedEvent(this, args);
            }
        }
        private void NotifyForecastHistoryVisibleChanged()
        {
            if (this.ForecastHistoryVisibleChangedEvent != null)
            {
                mControlVisibleEventArgs args = new mControlVisibleEventArgs();
                args.Visible = ForecastHistoryPanel.Visible;
                this.ForecastHistoryVisibleChangedEvent(this, args);
            }
        }

        /// <summary>
        /// Attached only in Outside mode. It keeps each newly selected row in its cue color instead
        /// of the grid's selection color.
        /// </summary>
        private void OnForecastGridRowSelectionChanged()
        {
            try
            {
                if (ForecastGridView.SelectedRows.Count > 0)
                {
                    ForecastGridView.SelectedRows[0].DefaultCellStyle.SelectionBackColor = ForecastGridView.SelectedRows[0].DefaultCellStyle.BackColor;
                    ForecastGridView.SelectedRows[0].DefaultCellStyle.SelectionForeColor = ForecastGridView.DefaultCellStyle.ForeColor;
                }

            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
        }

        /// <summary>
        /// The parameterless overloads toggle the current state. The bool overloads set it, which
        /// fires the panel's VisibleChanged only when the value actually changes.
        /// </summary>
        public void OnForecastPanelVisibleChange()
        {
            OnForecastPanelVisibleChange(!ForecastPanel.Visible);
        }
        public void OnForecastPanelVisibleChange(bool IsVisible)
        {
            ForecastPanel.Visible = IsVisible;
        }
        public void OnForecastHistoryPanelVisibleChange()
        {
            OnForecastHistoryPanelVisibleChange(!ForecastHistoryPanel.Visible);
        }
        public void OnForecastHistoryPanelVisibleChange(bool IsVisible)
        {
            ForecastHistoryPanel.Visible = IsVisible;
        }

        /// <summary>
        /// With both panels visible, the forecast panel docks Top above the splitter. With only the
        /// forecast panel visible, it docks Fill and takes the space. With the forecast panel
        /// hidden, the splitter is hidden too.
        /// </summary>
        private void OnPanelsVisibleChanged()
        {
            bool forecast = ForecastPanel.Visible;
            bool history = ForecastHistoryPanel.Visible;

            ForecastPanel.Dock = (history || !forecast) ? DockStyle.Top : DockStyle.Fill;
            splitter1.Visible = forecast && history;

        }
        #endregion Methods

        #region Events Handling

        private void CommunicationManager_ConnectionStatusChangedEvent(object sender, ConnectionStatusChangedEventArgs args)
        {
            OnConnectionStatusChanged(args);
        }

        /// <summary>
        /// Every close request is turned into Hide, so the instance and its event subscriptions
        /// survive and Show can bring it back.
        /// </summary>
        private void frmForecast_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true; this.Hide();
        }
        private void frmForecast_SizeChanged(object sender, EventArgs e)
        {
            OnSizeChanged();
        }

        private void CommunicationManager_ForecastNotificationsEvent(object sender, mForecastNotificationsEventArgs args)
        {
            OnForecastNotifications(args);
        }

        private void ViewController_ForecastHistoryGotEvent(mForecastHistoryGotEventArgs args)
        {
            OnForecastHistoryGot(args);
        }
        private void ViewController_ForecastGotEvent(mForecastGotEventArgs args)
        {
            OnForecastGot(args);
        }
        /// <summary>
        /// Fires on each change of the value, including changes made in code, and requests history
        /// for the new number of days.
        /// </summary>
        private void FarecastHistoryLagValue_ValueChanged(object sender, EventArgs e)
        {
            NotifyForecastHistoryGetting();
        }

        /// <summary>
        /// Both panel handlers rerun the shared layout, so docking follows whichever panel changed.
        /// </summary>
        private void ForecastPanel_VisibleChanged(object sender, EventArgs e)
        {
            NotifyForecastVisibleChanged();
            OnPanelsVisibleChanged();
        }
        private void ForecastHistoryPanel_VisibleChanged(object sender, EventArgs e)
        {
            NotifyForecastHistoryVisibleChanged();
            OnPanelsVisibleChanged();
        }

        /// <summary>
        /// The designer wires this to the hide button in the forecast header.
        /// </summary>
        private void dmHideButton1_Click(object sender, EventArgs e)
        {
            OnForecastPanelVisibleChange();
        }
        /// <summary>
        /// The designer wires this to the hide button in the history header.
        /// </summary>
        private void dmHideButton2_Click(object sender, EventArgs e)
        {
            OnForecastHistoryPanelVisibleChange();
        }

        private void ForecastGridView_SelectionChanged(object sender, EventArgs e)
        {
            OnForecastGridRowSelectionChanged();
        }

        private void frmForecast_VisibleChanged(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Only the history grid is wired to these hover handlers. They receive the current
        /// ViewController theme.
        /// </summary>
        private void ForecastHistoryGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            ComputerGraphicsController.SomeTable_CellMouseLeave(sender, e, ViewController.Theme);
        }
        private void ForecastHistoryGridView_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            ComputerGraphicsController.SomeTable_CellMouseMove(sender, e, ViewController.Theme);
        }

        #region IdmControl
        /// <summary>
        /// If inTheme is not a MainWindowTheme, theme is null and the first assignment throws. The
        /// exception is reported and no colors change.
        /// </summary>
        public void applyTheme(aWindowTheme inTheme)
        {
            try
            {
                var theme = inTheme as MainWindowTheme;
                ForecastsBodyPanel.BackColor = theme.MainMenuColor;
                ForecastsHeaderPanel.BackColor = theme.ToolWindowHeadColor;
                ForecastsHeaderPanel.BackgroundImage = theme.ToolHeaderBackgroundImage;
                // CheckedColor comes from the base theme type, and the selected forecast row falls
                // back to it when the row has no cue color.
                ForecastGridView.DefaultCellStyle.SelectionBackColor = inTheme.CheckedColor;

                ForecastHistoryBodyPanel.BackColor = theme.MainMenuColor;
                ForecastHistoryHeaderPanel.BackColor = theme.ToolWindowHeadColor;
                ForecastHistoryHeaderPanel.BackgroundImage = theme.ToolHeaderBackgroundImage;
                ForecastHistoryGridView.DefaultCellStyle.SelectionBackColor = inTheme.CheckedColor;
            }
            catch (Exception e)
            {
                dmGlobalEventController.NotifyBugs(e);
            }
        }
        #endregion


        #region IWinControllable

        public renritia.Controls.WinInfo WinInfo { get; set; }

        /// <summary>
        /// Only clears the Modified flag. A null WinInfo or an unmodified one leaves everything as
        /// it is.
        /// </summary>
        public void Save()
        {
            if ((WinInfo != null) && (WinInfo.Modified))
                WinInfo.Modified = false;
            
        }

        #endregion IWinControllable
    }
}
