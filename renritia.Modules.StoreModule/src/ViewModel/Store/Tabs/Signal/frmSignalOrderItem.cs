/*
 * Shows a dialog where the user picks an instrument, a time frame, a strategy and a duration,
 * toggles SMS informing and sees a computed price. Each list's SelectedIndexChanged goes through a
 * Notify method, which clears the lists below it and raises a private event whose handler,
 * UpdateValues, refills any empty list and reprices. Each Fill method selects its first item,
 * which raises the next change, so one selection runs down the whole chain. The lists hold
 * strings, and private properties map the selected strings back to objects through
 * DataController.SubscriptionObject. On Done the current selections are packed into a
 * simpleSignalOrderItem and passed to mSignalOrderAddEvent subscribers before the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using renritia.Components;
using renritia.Components.Trade;
using renritia.Controllers;
using renritia.Modules.StoreModule.Controllers;
using renritia.Modules.StoreModule.Model.Utilities;
using renritia.Components.Order;

namespace renritia.Modules.StoreModule.ViewModel.Store.Tabs.Signal
{
    /// <summary>
    /// Order dialog for one signal subscription. Its lists cascade: instrument, then time frame,
    /// then strategy, then duration.
    /// </summary>
    public class frmSignalOrderItem : Form
    {
        /// <summary>
        /// Raised on Done with the new signal order item.
        /// </summary>
        public event mSignalOrderAddEventHandler mSignalOrderAddEvent;
        /// <summary>
        /// event raiser when wait for a FinanceInstrument change
        /// </summary>
        private event EventHandler FinanceInstrumentChangedEvent;
        /// <summary>
        /// event raiser when wait for a TimeFrame change
        /// </summary>
        private event EventHandler TimeFrameChangedEvent;
        /// <summary>
        /// event raiser when wait for a Strategy change
        /// </summary>
        private event EventHandler StrategyChangedEvent;
        /// <summary>
        /// event raiser when wait for a Duration change
        /// </summary>
        private event EventHandler DurationChangedEvent;
        /// <summary>
        /// event raiser when wait for a SMSInforming change
        /// </summary>
        private event EventHandler SMSInformingChangedEvent;

        private IContainer components;
        private Label label1;
        /// <summary>
        /// All four lists use the DropDownList style, set in InitializeComponent, so a selection is
        /// always one of the strings added by the Fill methods; the property getters below depend
        /// on that to parse it back.
        /// </summary>
        private ComboBox InstrumentValue;
        private ComboBox TimeFrameValue;
        private Label label2;
        private ComboBox StrategyValue;
        private Label label3;
        private ComboBox DurationValue;
        private Label label4;
        private Label label5;
        private Button btnDone;
        private Button btnCancel;
        private GroupBox groupBox1;
        private TextBox PriceValue;
        private CheckBox cbxSMSInforming;

        /// <summary>
        /// When the data lists are not empty, the constructor runs the whole cascade, so the dialog
        /// opens with the first instrument, time frame, strategy and duration already selected and
        /// priced.
        /// </summary>
        public frmSignalOrderItem()
        {
            InitializeComponent();
            init();
        }

        private void init()
        {
            // These handlers must be attached before FillFinanceInstrumentValues runs. The Notify
            // methods only clear and cascade when a handler is present, so filling first would
            // leave the dependent lists empty.
            FinanceInstrumentChangedEvent += new EventHandler(frmSignalOrderItem_ValueChangedEvent);
            TimeFrameChangedEvent += new EventHandler(frmSignalOrderItem_ValueChangedEvent);
            StrategyChangedEvent += new EventHandler(frmSignalOrderItem_ValueChangedEvent);
            DurationChangedEvent += new EventHandler(frmSignalOrderItem_ValueChangedEvent);
            SMSInformingChangedEvent += new EventHandler(frmSignalOrderItem_SMSInformingChangedEvent);
            FillFinanceInstrumentValues();
        }

        private void ClearInstrumentValues()
        {
            InstrumentValue.Items.Clear();
        }

        private void ClearTimeFrameValues()
        {
            TimeFrameValue.Items.Clear();
        }

        private void ClearStrategyValues()
        {
            StrategyValue.Items.Clear();
        }

        private void UpdateValues()
        {
            try
            {
                // This method re-enters itself. Each selection made by a Fill method raises
                // SelectedIndexChanged, which calls UpdateValues again. The empty-list checks stop
                // a list from being filled twice when the outer call resumes. The price may be set
                // several times in one cascade.
                if (InstrumentValue.Items.Count == 0)
                    FillFinanceInstrumentValues();

                if (FinanceInstrument != null)
                {
                    // Time frames are filled before strategies because FillStrategyValues reads
                    // the selected TimeFrame. All three lists are filled before the price because
                    // GetPrice needs a strategy and a duration.
                    if (TimeFrameValue.Items.Count == 0)
                        FillTimeFrameValues();
                    if (StrategyValue.Items.Count == 0)
                        FillStrategyValues();
                    if (DurationValue.Items.Count == 0)
                        FillDurationValues();

                    // Reached on every change while an instrument is selected, so changing only
                    // the strategy, the duration or the SMS box just reprices.
                    Price = GetPrice();
                }
            }
            catch (Exception ex)
            {
                // Failures are reported and swallowed, so the dialog can be left with partly
                // filled lists.
                dmGlobalEventController.NotifyBugs(ex);
            }
        }

        /// <summary>
        /// Example trace: adding the names and selecting item 0 raises
        /// InstrumentValue_SelectedIndexChanged, which clears the time frames and strategies and
        /// calls UpdateValues, and that call fills and selects each lower list in turn.
        /// </summary>
        private void FillFinanceInstrumentValues()
        {
            try
            {
                // Items are stored as short-name strings and mapped back through getFI by name.
                // Two instruments that share a short name would resolve to the same one.
                foreach (FinanceInstrument FI in DataController.SubscriptionObject.getDistinctFI())
                    InstrumentValue.Items.Add(FI.ShortName.ToString());

                if (InstrumentValue.Items.Count > 0)
                    FinanceInstrument = DataController.SubscriptionObject.getFI(InstrumentValue.Items[0].ToString());  
            }
            catch (Exception ex)
            {
                dmGlobalEventController.NotifyBugs(ex);
            }
        }

        private void FillTimeFrameValues()
        {
            try
            {
                // The FinanceInstrument getter looks the instrument up again from the selected
                // name, so this reads the instrument that was just selected.
                foreach (TimeFrame TF in DataController.SubscriptionObject.getFITF(FinanceInstrument))
                    TimeFrameValue.Items.Add(TF.ToString());

                // Items are the TimeFrame's ToString text, and the TimeFrame setter searches for
                // that same text, so the selection finds its item.
                if (TimeFrameValue.Items.Count > 0)
                    TimeFrame = DataController.SubscriptionObject.getTF(TimeFrameValue.Items[0].ToString());  
            }
            catch (Exception ex)
            {
                dmGlobalEventController.NotifyBugs(ex);
            }
        }

        private void FillStrategyValues()
        {
            try
            {
                // Items are strategy numbers as text and are parsed back with Convert.ToInt32.
                foreach (Strategy Strat in DataController.SubscriptionObject.getAllStr(FinanceInstrument, TimeFrame))
                    StrategyValue.Items.Add(Strat.Number.ToString());

                if (StrategyValue.Items.Count > 0)
                    Strategy = DataController.SubscriptionObject.getStrategy(Convert.ToInt32(StrategyValue.Items[0].ToString()));
            }
            catch (Exception ex)
            {
                dmGlobalEventController.NotifyBugs(ex);
            }
        }

        private void FillDurationValues()
        {
            try 
	        {
                // The position of each string matters: the Duration getter turns the selected
                // index into the enum value, so the list order must follow the enum.
                foreach (string Duration in ViewController.getDurationList())
                    DurationValue.Items.Add(Duration);

                if (DurationValue.Items.Count > 0)
                    DurationValue.SelectedIndex = 0;	
	        }
	        catch (Exception ex)
	        {
                 dmGlobalEventController.NotifyBugs(ex);
	        }
        }

        private void NotifyFinanceInstrumentChanged()
        {
            // Dependent lists are cleared before the event is raised because UpdateValues refills
            // a list only when its item count is zero. Durations are never cleared, so they are
            // filled once and keep their selection.
            if (this.FinanceInstrumentChangedEvent != null)
            {
                ClearTimeFrameValues();
                ClearStrategyValues();
                this.FinanceInstrumentChangedEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Strategies depend on the time frame, so only that list is cleared; the instrument list
        /// and the durations stay as they are.
        /// </summary>
        private void NotifyTimeFrameChanged()
        {
            if (this.TimeFrameChangedEvent != null)
            {
                ClearStrategyValues();
                this.TimeFrameChangedEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Nothing depends on the strategy except the price, so no list is cleared before
        /// UpdateValues runs.
        /// </summary>
        private void NotifyStrategyChanged()
        {
            if (this.StrategyChangedEvent != null)
            {
                this.StrategyChangedEvent(this, EventArgs.Empty);
            }
        }

        private void NotifyDurationChanged()
        {
            if (this.DurationChangedEvent != null)
            {
                this.DurationChangedEvent(this, EventArgs.Empty);
            }
        }

        private void NotifySignalOrderAdd()
        {
            // With no subscriber, or no strategy selected, no order item is built and Done only
            // hides the form.
            if (this.mSignalOrderAddEvent != null && Strategy != null)
            {
                mSignalOrderEventArgs e = new mSignalOrderEventArgs();

                // Description and Sum are read from the form at Done time, so they reflect the
                // latest selections, whatever the price box last showed.
                simpleSignalOrderItem signalOrderItem = new simpleSignalOrderItem();
                ((aOrderItemFactory)signalOrderItem).Description = Description;
                signalOrderItem.Strategy = Strategy.Number;
                signalOrderItem.Duration = Duration;
                signalOrderItem.SmsInforming = SMSInforming;
                ((aOrderItemFactory)signalOrderItem).Sum = GetPrice();
                e.SimpleSignalOrderItem = signalOrderItem;

                this.mSignalOrderAddEvent(this, e);
            }
        }

        private double GetPrice()
        {
            // With no strategy selected the price is 0 and shows as "$ 0".
            if (Strategy == null)
                return 0;

            // Each read of Strategy looks it up again from the selected text, so this method
            // fetches the strategy twice.
            return DataController.SubscriptionObject.ComputeCost(Strategy.Number,
                                                                Duration,
                                                                SMSInforming);
        }

        private void OnAdd()
        {
            NotifySignalOrderAdd();
        }

        /// <summary>
        /// These handlers run both on user picks and on selections set in code by the Fill methods
        /// and the property setters, and that is what carries the cascade down the lists.
        /// </summary>
        private void InstrumentValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            NotifyFinanceInstrumentChanged();
        }

        private void TimeFrameValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            NotifyTimeFrameChanged();
        }

        private void StrategyValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            NotifyStrategyChanged();
        }

        private void DurationValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            NotifyDurationChanged();
        }

        /// <summary>
        /// Shared by the four private change events; each one ends in UpdateValues.
        /// </summary>
        private void frmSignalOrderItem_ValueChangedEvent(object sender, EventArgs e)
        {
            UpdateValues();
        }

        /// <summary>
        /// The SMS check box's CheckedChanged is wired straight to this handler in
        /// InitializeComponent, so toggling it reprices through UpdateValues.
        /// </summary>
        private void frmSignalOrderItem_SMSInformingChangedEvent(object sender, EventArgs e)
        {
            UpdateValues();
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            // The event is raised with the current selections before the form is closed.
            OnAdd();
            Close();
        }

        private void frmSignalOrderItem_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close path, including the Cancel button and the Escape key, ends here. The
            // instance is hidden rather than disposed, so it can be shown again with its
            // selections intact. A modal dialog is only hidden by its close, and under Mono only
            // a close that goes ahead ends the dialog, so that close is kept.
            if (!Modal)
            {
                e.Cancel = true;
                Hide();
            }
        }

        /// <summary>
        /// Holds the selected Financial Instrument
        /// </summary>
        private FinanceInstrument FinanceInstrument
        {
            // Returns null when nothing is selected; UpdateValues and Description check for that
            // before going on.
            get 
            {
                if (InstrumentValue.SelectedItem != null)
                    return DataController.SubscriptionObject.getFI(InstrumentValue.SelectedItem.ToString());
                else
                    return null;
            }
            set 
            {
                // The value must not be null. If its short name is not in the list, the current
                // selection is left unchanged.
                int index = InstrumentValue.Items.IndexOf(value.ShortName.ToString());
                if (index != -1)
                {
                    InstrumentValue.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// Holds the selected TimeFrame
        /// </summary>
        private TimeFrame TimeFrame 
        {
            // With no time frame selected this returns D1 rather than null, so a strategy lookup
            // still gets a time frame when the instrument offers none.
            get 
            {
                if (TimeFrameValue.SelectedItem != null)
                    return DataController.SubscriptionObject.getTF(TimeFrameValue.SelectedItem.ToString());
                else
                    return renritia.Components.TimeFrame.D1;
            }
            set 
            {
                // The value is dereferenced, so it must not be null. An unmatched value leaves the
                // selection unchanged, and then no change event is raised.
                int index = TimeFrameValue.Items.IndexOf(value.ToString());
                if (index != -1)
                {
                    TimeFrameValue.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// Holds the selected Strategy
        /// </summary>
        private Strategy Strategy 
        {
            get
            {
                // Returns null when the list is empty or cleared, which makes GetPrice return 0
                // and keeps NotifySignalOrderAdd from building an order item.
                if (StrategyValue.SelectedItem != null)
                    return DataController.SubscriptionObject.getStrategy(Convert.ToInt32(StrategyValue.SelectedItem.ToString()));
                else
                    return null;
            }
            set 
            {
                // Dereferences value.Number, so it must not be null; an unknown number leaves the
                // selection as it is.
                int index = StrategyValue.Items.IndexOf(value.Number.ToString());
                if (index != -1)
                {
                    StrategyValue.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// Holds the selected Duration
        /// </summary>
        private Duration Duration 
        {
            // Maps the list position to the enum by adding one: index 0 gives the value 1, and
            // index 2 gives 3. There is no setter, because FillDurationValues selects index 0
            // directly.
            get 
            {
                if (DurationValue.SelectedItem != null)
                    return (Duration)(DurationValue.SelectedIndex + 1);
                else
                    return renritia.Components.Duration.None;
            }
        }

        private string Description
        {
            get
            {
                try
                {
                    // Returns empty unless a strategy, an instrument and a duration are all
                    // chosen.
                    if (Strategy == null ||
                        FinanceInstrument == null ||
                        Duration == renritia.Components.Duration.None)
                        return String.Empty;
                    // Reached only with all three selections made; the time frame is not part of
                    // this check.
                    return ViewController.GetExpertDescription(Strategy, 
                                                               SMSInforming,
                                                               Duration);
                }
                catch (Exception ex)
                {
                    // A failure is reported and the description falls back to empty, so the order
                    // item is still built.
                    dmGlobalEventController.NotifyBugs(ex);   
                }
                return String.Empty;
            }
        }

        /// <summary>
        /// Reads the check box on each access, so the price and the description always use its
        /// current state.
        /// </summary>
        private bool SMSInforming
        {
            get
            {
                return cbxSMSInforming.Checked;
            }
        }

        /// <summary>
        /// Write-only; the price box is read-only, so this setter is the only thing that changes
        /// its text.
        /// </summary>
        private double Price
        {
            set 
            {
                // Rounds to two places, and the default format drops trailing zeros: 19.999 shows
                // as "$ 20" and 19.5 as "$ 19.5".
                PriceValue.Text = string.Format("$ {0}", Math.Round(value, 2)); 
            }
        }

        /// <summary>
        /// Disposes the container's components when disposing is true, then lets the base Form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and loads their text, size and position from the form's resources.
        /// It wires each list's SelectedIndexChanged, the check box, Done and FormClosing to the
        /// handlers above, and these drive the cascade. Cancel has no click handler: its
        /// DialogResult and the form's CancelButton close the form, which goes through FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSignalOrderItem));
            this.label1 = new Label();
            this.InstrumentValue = new ComboBox();
            this.TimeFrameValue = new ComboBox();
            this.label2 = new Label();
            this.StrategyValue = new ComboBox();
            this.label3 = new Label();
            this.DurationValue = new ComboBox();
            this.label4 = new Label();
            this.label5 = new Label();
            this.btnDone = new Button();
            this.btnCancel = new Button();
            this.groupBox1 = new GroupBox();
            this.cbxSMSInforming = new CheckBox();
            this.PriceValue = new TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // InstrumentValue
            // 
            this.InstrumentValue.AccessibleDescription = null;
            this.InstrumentValue.AccessibleName = null;
            resources.ApplyResources(this.InstrumentValue, "InstrumentValue");
            this.InstrumentValue.BackgroundImage = null;
            this.InstrumentValue.DropDownStyle = ComboBoxStyle.DropDownList;
            this.InstrumentValue.Font = null;
            this.InstrumentValue.FormattingEnabled = true;
            this.InstrumentValue.Name = "InstrumentValue";
            this.InstrumentValue.SelectedIndexChanged += new EventHandler(this.InstrumentValue_SelectedIndexChanged);
            // 
            // TimeFrameValue
            // 
            this.TimeFrameValue.AccessibleDescription = null;
            this.TimeFrameValue.AccessibleName = null;
            resources.ApplyResources(this.TimeFrameValue, "TimeFrameValue");
            this.TimeFrameValue.BackgroundImage = null;
            this.TimeFrameValue.DropDownStyle = ComboBoxStyle.DropDownList;
            this.TimeFrameValue.Font = null;
            this.TimeFrameValue.FormattingEnabled = true;
            this.TimeFrameValue.Name = "TimeFrameValue";
            this.TimeFrameValue.SelectedIndexChanged += new EventHandler(this.TimeFrameValue_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // StrategyValue
            // 
            this.StrategyValue.AccessibleDescription = null;
            this.StrategyValue.AccessibleName = null;
            resources.ApplyResources(this.StrategyValue, "StrategyValue");
            this.StrategyValue.BackgroundImage = null;
            this.StrategyValue.DropDownStyle = ComboBoxStyle.DropDownList;
            this.StrategyValue.Font = null;
            this.StrategyValue.FormattingEnabled = true;
            this.StrategyValue.Name = "StrategyValue";
            this.StrategyValue.SelectedIndexChanged += new EventHandler(this.StrategyValue_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // DurationValue
            // 
            this.DurationValue.AccessibleDescription = null;
            this.DurationValue.AccessibleName = null;
            resources.ApplyResources(this.DurationValue, "DurationValue");
            this.DurationValue.BackgroundImage = null;
            this.DurationValue.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DurationValue.Font = null;
            this.DurationValue.FormattingEnabled = true;
            this.DurationValue.Name = "DurationValue";
            this.DurationValue.SelectedIndexChanged += new EventHandler(this.DurationValue_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // btnDone
            // 
            this.btnDone.AccessibleDescription = null;
            this.btnDone.AccessibleName = null;
            resources.ApplyResources(this.btnDone, "btnDone");
            this.btnDone.BackgroundImage = null;
            this.btnDone.Font = null;
            this.btnDone.Name = "btnDone";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new EventHandler(this.btnDone_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.cbxSMSInforming);
            this.groupBox1.Controls.Add(this.PriceValue);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.DurationValue);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.StrategyValue);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.TimeFrameValue);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.InstrumentValue);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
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
            this.cbxSMSInforming.CheckedChanged += new EventHandler(this.frmSignalOrderItem_SMSInformingChangedEvent);
            // 
            // PriceValue
            // 
            this.PriceValue.AccessibleDescription = null;
            this.PriceValue.AccessibleName = null;
            resources.ApplyResources(this.PriceValue, "PriceValue");
            this.PriceValue.BackgroundImage = null;
            this.PriceValue.Name = "PriceValue";
            this.PriceValue.ReadOnly = true;
            // 
            // frmSignalOrderItem
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDone);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSignalOrderItem";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(this.frmSignalOrderItem_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
