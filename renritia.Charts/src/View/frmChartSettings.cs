/*
 * A modal dialog that edits a copy of a chart-settings object. LoadSettings clones the caller's
 * settings and pushes them into the color buttons, palette list, radio groups and check boxes;
 * GetSettings reads the controls back into a fresh object. OK and Apply replace the held copy with
 * that read-back, and Apply also raises ApplyChartSettingsEvent so the chart can update while the
 * dialog stays open. Cancel and Default never touch the held copy, so after Cancel the Settings
 * property still returns the clone made at load time.
 */
namespace renritia.Charts.View
{
  using System;
  using System.Windows.Forms;
  using System.Drawing;
  using System.Windows.Forms.DataVisualization.Charting;

  using renritia.Charts.Model.Settings;
  using renritia.Components;

  public partial class frmChartSettings : Form
  {
    /// <summary>
    /// Null until LoadSettings runs, so Settings returns null and Apply raises no event before
    /// then.
    /// </summary>
    private mChartSettings mSettings = null;

    public frmChartSettings()
    {
      this.InitializeComponent();
    } //frmChartSettings

    //----
    // public

    public void LoadSettings(mChartSettings inSettings)
    {
      // Cloning keeps the caller's object unchanged while the user edits; inSettings must not be
      // null.
      mSettings = inSettings.Clone();
      //
      SetSettingsInView(mSettings);
      //
    } //LoadSettings

    //Colors
    public void SetSettingsInView(mChartSettings inSettings)
    {
      // Any failure is reported and the rest of the fields are skipped, leaving the view partly
      // updated.
      try
      {
        // Colors are stored as 32-bit ARGB integers; for example opaque white is -1 and
        // round-trips through ToArgb in GetSettings.
        this.cbtnQuotes.BackColor = Color.FromArgb(inSettings.ColorQuotes);
        this.cbtnFunds.BackColor = Color.FromArgb(inSettings.ColorFunds);
        this.cbtnStripes.BackColor = Color.FromArgb(inSettings.ColorStripes);

        this.cbtnBack.BackColor = Color.FromArgb(inSettings.ColorBack);

        this.cbtnAxisX.BackColor = Color.FromArgb(inSettings.ColorAxisX);
        this.cbtnAxisX2.BackColor = Color.FromArgb(inSettings.ColorAxisX2);
        this.cbtnAxisY.BackColor = Color.FromArgb(inSettings.ColorAxisY);
        this.cbtnAxisY2.BackColor = Color.FromArgb(inSettings.ColorAxisY2);
        this.cbtnBorder.BackColor = Color.FromArgb(inSettings.ColorBorder);
        this.cbtnTitle.BackColor = Color.FromArgb(inSettings.ColorTitle);
        this.cbtnGridX.BackColor = Color.FromArgb(inSettings.ColorGridX);
        // With a drop-down list this only selects an item whose text equals the enum name;
        // otherwise the selection is left as it was.
        this.cbxPalette.Text = inSettings.Palette.ToString();

        this.cbtnGridY.BackColor = Color.FromArgb(inSettings.ColorGridY);

        //General
        this.SetType(inSettings.SeriesChartType);
        this.SetPeriod(inSettings.TimeFrame);
        this.SetQuality(inSettings.ChartQuolity);

        this.cbxForecasts.Checked = inSettings.IsForecastsShow;
        this.cbxTitle.Checked = inSettings.IsTitleShow;
        this.cbxLegend.Checked = inSettings.IsLegendShow;
        this.cbxDescriptions.Checked = inSettings.IsDescriptionsShow;
        this.cbxGridX.Checked = inSettings.IsGridXShow;
        this.cbxGridY.Checked = inSettings.IsGridYShow;
        this.cbxStripes.Checked = inSettings.IsStripesShow;
      }
      catch (Exception ex) { renritia.Controllers.dmGlobalEventController.NotifyBugs(ex); }
    } //SetSettingsInView
    private mChartSettings GetSettings()
    {
      // If a step below throws, the fields after it keep whatever the constructor gives them.
      mChartSettings result = new mChartSettings();
      //
      try
      {
        result.ColorQuotes = cbtnQuotes.BackColor.ToArgb();
        result.ColorFunds = cbtnFunds.BackColor.ToArgb();
        result.ColorStripes = cbtnStripes.BackColor.ToArgb();

        result.ColorBack = cbtnBack.BackColor.ToArgb();

        result.ColorAxisX = cbtnAxisX.BackColor.ToArgb();
        result.ColorAxisX2 = cbtnAxisX2.BackColor.ToArgb();
        result.ColorAxisY = cbtnAxisY.BackColor.ToArgb();
        result.ColorAxisY2 = cbtnAxisY2.BackColor.ToArgb();
        result.ColorBorder = cbtnBorder.BackColor.ToArgb();
        result.ColorTitle = cbtnTitle.BackColor.ToArgb();
        result.ColorGridX = cbtnGridX.BackColor.ToArgb();
        // Item index i maps to palette value i + 1, so index 0 gives 1; with no selection,
        // SelectedIndex is -1 and this yields 0, which is ChartColorPalette.None. The list order
        // must match the enum order.
        result.Palette = (ChartColorPalette)(cbxPalette.SelectedIndex + 1);

        result.ColorGridY = cbtnGridY.BackColor.ToArgb();

        //General
        result.SeriesChartType = GetSeriesType();
        result.TimeFrame = GetPeriod();
        result.ChartQuolity = GetQuality();

        result.IsForecastsShow = cbxForecasts.Checked;
        result.IsTitleShow = cbxTitle.Checked;
        result.IsLegendShow = cbxLegend.Checked;
        result.IsDescriptionsShow = cbxDescriptions.Checked;
        result.IsGridXShow = cbxGridX.Checked;
        result.IsGridYShow = cbxGridY.Checked;
        result.IsStripesShow = cbxStripes.Checked;
      }
      catch (Exception ex) { renritia.Controllers.dmGlobalEventController.NotifyBugs(ex); }
      //
      return result;
    } //GetSettings

    private void ChartSeriesTypeClear()
    {
      this.btnType_Line.Checked = false;
      this.btnType_Candlesticks.Checked = false;
      this.btnType_Bars.Checked = false;
    } //ChartSeriesTypeClear
    /// <summary>
    /// Clearing first means a chart type with no button here leaves the whole group unchecked.
    /// </summary>
    private void SetType(SeriesChartType inType)
    {
      this.ChartSeriesTypeClear();
      //
      switch (inType)
      {
        case SeriesChartType.FastLine:
          {
            this.btnType_Line.Checked = true;
            break;
          }
        case SeriesChartType.Candlestick:
          {
            this.btnType_Candlesticks.Checked = true;
            break;
          }
        case SeriesChartType.Stock:
          {
            this.btnType_Bars.Checked = true;
            break;
          }
      }
    } //SetType
    private SeriesChartType GetSeriesType()
    {
      // With no button checked, including after SetType got an unlisted type, this reads back as
      // FastLine.
      SeriesChartType result = SeriesChartType.FastLine;
      //
      if (btnType_Candlesticks.Checked) { result = SeriesChartType.Candlestick; }
      else if (btnType_Bars.Checked) { result = SeriesChartType.Stock; }
      //
      return result;
    } //GetSeriesType

    private void TimeFramesClear()
    {
      this.btnPeriod_M15.Checked = false;
      this.btnPeriod_M30.Checked = false;
      this.btnPeriod_H1.Checked = false;
      this.btnPeriod_H4.Checked = false;
      this.btnPeriod_D1.Checked = false;
      this.btnPeriod_W1.Checked = false;
    } //TimeFramesClear
    /// <summary>
    /// As with SetType, an unlisted time frame leaves every period button unchecked.
    /// </summary>
    private void SetPeriod(TimeFrame inTF)
    {
      this.TimeFramesClear();
      //
      switch (inTF)
      {
        case TimeFrame.M15:
          {
            this.btnPeriod_M15.Checked = true;
            break;
          }
        case TimeFrame.M30:
          {
            this.btnPeriod_M30.Checked = true;
            break;
          }
        case TimeFrame.H1:
          {
            this.btnPeriod_H1.Checked = true;
            break;
          }
        case TimeFrame.H4:
          {
            this.btnPeriod_H4.Checked = true;
            break;
          }
        case TimeFrame.D1:
          {
            this.btnPeriod_D1.Checked = true;
            break;
          }
        case TimeFrame.W1:
          {
            this.btnPeriod_W1.Checked = true;
            break;
          }
      }
    } //SetPeriod
    private TimeFrame GetPeriod()
    {
      // W1 is both the weekly choice and the fallback when no period button is checked.
      TimeFrame result = TimeFrame.W1;
      //
      if (this.btnPeriod_M15.Checked) { result = TimeFrame.M15; }
      else if (this.btnPeriod_M30.Checked) { result = TimeFrame.M30; }
      else if (this.btnPeriod_H1.Checked) { result = TimeFrame.H1; }
      else if (this.btnPeriod_H4.Checked) { result = TimeFrame.H4; }
      else if (this.btnPeriod_D1.Checked) { result = TimeFrame.D1; }
      //
      return result;
    } //GetPeriod

    private void QualityClear()
    {
      this.btnQuality_Low.Checked = false;
      this.btnQuality_Middle.Checked = false;
      this.btnQuality_High.Checked = false;
    } //QualityClear
    private void SetQuality(ChartQuolity inQuality)
    {
      this.QualityClear();
      //
      switch (inQuality)
      {
        case ChartQuolity.Low:
          {
            this.btnQuality_Low.Checked = true;
            break;
          }
        case ChartQuolity.Middle:
          {
            this.btnQuality_Middle.Checked = true;
            break;
          }
        case ChartQuolity.High:
          {
            this.btnQuality_High.Checked = true;
            break;
          }
      }
    } //SetQuality
    private ChartQuolity GetQuality()
    {
      // High is likewise the fallback when neither Low nor Middle is checked.
      ChartQuolity result = ChartQuolity.High;
      //
      if (this.btnQuality_Low.Checked) { result = ChartQuolity.Low; }
      else if (this.btnQuality_Middle.Checked) { result = ChartQuolity.Middle; }
      //
      return result;
    } //GetQuality
    //----

    private void NotifyApplyChartSettings()
    {
      // Sends the held copy, so callers must refresh it with GetSettings first, as OnApply does.
      if ((ApplyChartSettingsEvent != null) && (Settings != null)) { ApplyChartSettingsEvent(this, mSettings); }
    } //NotifyApplyChartSettings

    //----
    // private

    private void OnOK()
    {
      // btnOK also carries DialogResult.OK, so the form closes after this handler and the caller
      // then reads the edited values through Settings.
      mSettings = GetSettings();
    }
    private void OnCancel()
    {
      //nothing
    }
    private void OnApply()
    { 
      // The held copy must be updated before the event is raised, otherwise listeners would get
      // the previous values.
      mSettings = GetSettings();
      //
      NotifyApplyChartSettings();
    }
    private void OnDefault()
    { 
      // Only the controls are reset; the held settings change only when OK or Apply is pressed
      // next.
      mChartSettings Default = mChartSettings.getDefault();
      SetSettingsInView(Default);
    }
    //----


    //----
    // event-handlers
    private void btnColor_Click(object sender, EventArgs e)
    {
      // One handler serves every color button; sender identifies which button's color to replace.
      ColorDialog cd = new ColorDialog();
      cd.AllowFullOpen = true;
      cd.ShowHelp = true;

      // Closing the color dialog any other way leaves the button's color unchanged.
      if (cd.ShowDialog() == DialogResult.OK)
      {
        Button btnColor = sender as Button;
        btnColor.BackColor = cd.Color;
      }
    }
    private void btnDefault_Click(object sender, EventArgs e)
    {
      OnDefault();
    }
    private void btnApply_Click(object sender, EventArgs e)
    {
      OnApply();
    }
    private void btnCancel_Click(object sender, EventArgs e)
    {
      OnCancel();
    }
    private void btnOK_Click(object sender, EventArgs e)
    {
      OnOK();
    }
    //----

    //---
    // public
    public mChartSettings Settings { get { return mSettings; } }

    /// <summary>
    /// Raised only from Apply, never from OK, with this form as sender and the held settings as the
    /// argument.
    /// </summary>
    public event ApplyChartSettingsEventHandler ApplyChartSettingsEvent;
    //---
  }
}
