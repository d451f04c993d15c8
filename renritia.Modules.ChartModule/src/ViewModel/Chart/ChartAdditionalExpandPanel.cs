/*
 * A collapsible panel: clicking the header strip (topPanel or its chevron image) switches the
 * control between header-only height and header-plus-bottomPanel height, and the bottom panel
 * holds trading-option inputs exposed as typed properties. The header and the chevron send their
 * mouse events to the same hover, press and click handlers, which recolour topPanel with theme
 * colours. On a toggle, the Expanded setter raises ExpandedChangedEvent first, and only then are
 * Height and the chevron image updated. Two checkbox handlers enable or disable the inputs that
 * depend on them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using renritia.Components;
using renritia.Controllers;
using renritia.Delegates;
using renritia.Interfaces;
using renritia.Modules.ChartModule.Properties;
using renritia.Utilities;
using renritia.VisualStyles.Themes;

namespace renritia.Modules.ChartModule.ViewModel.Chart
{
	public class ChartAdditionalExpandPanel : UserControl, IdmControl
	{
		public ChartAdditionalExpandPanel()
		{
			InitializeComponent();
		}

		public ChartAdditionalExpandPanel(aWindowTheme inTheme)
		{
			InitializeComponent();
			// Only this constructor sets the three header colours; the parameterless one leaves
			// them at the default Color value until applyTheme is called.
			applyTheme(inTheme);
		}

		public event ExpandedChangedEventHandler ExpandedChangedEvent;

		private void OnSelected()
		{
			topPanel.BackColor = MoveColor;
		}

		private void OnLeft()
		{
			topPanel.BackColor = UncheckedColor;
		}

		private void OnClick()
		{
			OnExpandChange();
		}

		/// <summary>
		/// Subscribers to ExpandedChangedEvent run inside the Expanded assignment, so they still
		/// see the old Height and image. Any exception is reported through NotifyBugs and not
		/// rethrown.
		/// </summary>
		private void OnExpandChange()
		{
			try
			{
				Expanded = !Expanded;
				// For example, a 20-pixel topPanel and a 100-pixel bottomPanel give 120 when
				// expanded and 20 when collapsed.
				Height = Expanded ? ExpandedHeight : UnexpandedHeight;
				pictureBox1.Image = (Expanded ? Resources.chevron_expand_rotated_small : Resources.chevron_expand_small);
			}
			catch(Exception ex)
			{
				dmGlobalEventController.NotifyBugs(ex);
			}
		}

		/// <summary>
		/// On release the header returns to the hover colour, because the pointer is still over it;
		/// MouseLeave later restores UncheckedColor.
		/// </summary>
		private void OnChecked(bool inIsChecked)
		{
			if (inIsChecked)
			{
				topPanel.BackColor = CheckedColor;
				return;
			}
			topPanel.BackColor = MoveColor;
		}

		private void OnUseOvernightBrokerage_CheckedChanged()
		{
			// This runs only when the check state changes, so the initial Enabled state comes from
			// the designer setup.
			overnightBrokerageSizeValue.Enabled = UseOvernightBrokerage;
		}

		private void OnSingleDirection_CheckedChanged()
		{
			rbBuy.Enabled = SingleDirection;
			rbSell.Enabled = SingleDirection;
			pbBuy.Enabled = SingleDirection;
			pbSell.Enabled = SingleDirection;
		}

		private ForecastType getSingleDirectionForecastType()
		{
			// Any state with rbBuy unchecked reports Sell, including when neither button is
			// checked.
			if (!rbBuy.Checked)
				return ForecastType.Sell;
			return ForecastType.Buy;
		}

		private void setSingleDirectionForecastType(ForecastType inForecastType)
		{
			// Any value other than Buy selects Sell. Radio buttons in the same container uncheck
			// each other, so one assignment is enough.
			if (inForecastType == ForecastType.Buy)
				rbBuy.Checked = true;
			else
				rbSell.Checked = true;
		}

		private void NotifyExpandedChanged()
		{
			// The null check lets toggles happen with no subscribers; the args carry the new
			// Expanded value as Visible.
			if (ExpandedChangedEvent != null)
			{
				mControlVisibleEventArgs ev = new mControlVisibleEventArgs();
				ev.Visible = Expanded;
				ExpandedChangedEvent(this, ev);
			}
		}

		private void topPanel_MouseMove(object sender, MouseEventArgs e)
		{
			OnSelected();
		}

		private void topPanel_MouseLeave(object sender, EventArgs e)
		{
			OnLeft();
		}

		private void topPanel_MouseDown(object sender, MouseEventArgs e)
		{
			OnChecked(true);
		}

		private void topPanel_MouseUp(object sender, MouseEventArgs e)
		{
			OnChecked(false);
		}

		private void topPanel_Click(object sender, EventArgs e)
		{
			OnClick();
		}

		private void pictureBox1_Click(object sender, EventArgs e)
		{
			OnClick();
		}

		private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
		{
			OnChecked(true);
		}

		private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
		{
			OnChecked(false);
		}

		private void pictureBox1_MouseLeave(object sender, EventArgs e)
		{
			OnLeft();
		}

		private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
		{
			OnSelected();
		}

		private void cbxUseOvernightBrokerage_CheckedChanged(object sender, EventArgs e)
		{
			OnUseOvernightBrokerage_CheckedChanged();
		}

		private void cbxSingleDirection_CheckedChanged(object sender, EventArgs e)
		{
			OnSingleDirection_CheckedChanged();
		}

		public bool OnlyIntradayTrading
		{
			get{ return cbxIntraday.Checked; }
			set{ cbxIntraday.Checked = value; }
		}

		public double MarginSize
		{
			get{ return (double)marginSizeValue.Value; }
			// The setter passes the value to NumericUpDown.Value, which throws if it falls outside
			// the control's Minimum and Maximum. The same holds for the other numeric properties.
			set{ marginSizeValue.Value = (decimal)value; }
		}

		public bool UseOvernightBrokerage
		{
			get{ return cbxUseOvernightBrokerage.Checked; }
			set{ cbxUseOvernightBrokerage.Checked = value; }
		}

		public double OvernightBrokerageSize
		{
			get{ return (double)overnightBrokerageSizeValue.Value; }
			set{ overnightBrokerageSizeValue.Value = (decimal)value; }
		}

		public double MinimalBrokerageSize
		{
			get{ return (double)minimalBrokerageSizeValue.Value; }
			set{ minimalBrokerageSizeValue.Value = (decimal)value; }
		}

		public double WarrantyProvisionSize
		{
			get{ return (double)warrantyProvisionValue.Value; }
			set{ warrantyProvisionValue.Value = (decimal)value; }
		}

		public bool SingleDirection
		{
			get{ return cbxSingleDirection.Checked; }
			set{ cbxSingleDirection.Checked = value; }
		}

		public ForecastType SingleDirectionForecastType
		{
			get{ return getSingleDirectionForecastType(); }
			set{ setSingleDirectionForecastType(value); }
		}

		public bool Expanded
		{
			get{ return _IsExpanded; }
			set
			{
				// The event fires on every assignment, even when the value does not change.
				_IsExpanded = value;
				NotifyExpandedChanged();
			}
		}

		public Int32 UnexpandedHeight
		{
			// Both heights are read live from the child panels, so resizing them in the designer
			// changes the toggle sizes.
			get{ return topPanel.Height; }
		}

		public Int32 ExpandedHeight
		{
			get{ return topPanel.Height + bottomPanel.Height; }
		}

		public Color UncheckedColor{ get; set; }

		public Color MoveColor{ get; set; }

		public Color CheckedColor{ get; set; }

		public void applyTheme(aWindowTheme inTheme)
		{
			try
			{
				if (inTheme != null)
				{
					CheckedColor = inTheme.CheckedColor;
					// Ignores the theme and matches topPanel's initial BackColor from
					// InitializeComponent. A null theme leaves all three colours unchanged.
					UncheckedColor = SystemColors.Control;
					MoveColor = inTheme.MoveColor;
				}
			}
			catch(Exception ex)
			{
				dmGlobalEventController.NotifyBugs(ex);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components owns toolTip1, so disposing it also releases the tooltip.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// rbBuy starts checked, so SingleDirectionForecastType reads Buy until the user or the
		/// setter changes it.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartAdditionalExpandPanel));
			topPanel = new Panel();
			pictureBox1 = new PictureBox();
			overnightBrokerageSizeValue = new NumericUpDown();
			toolTip1 = new ToolTip(components);
			pbSell = new PictureBox();
			pbBuy = new PictureBox();
			cbxUseOvernightBrokerage = new CheckBox();
			marginSizeValue = new NumericUpDown();
			label1 = new Label();
			bottomPanel = new Panel();
			minimalBrokerageSizeValue = new NumericUpDown();
			label3 = new Label();
			warrantyProvisionValue = new NumericUpDown();
			label2 = new Label();
			rbSell = new RadioButton();
			rbBuy = new RadioButton();
			cbxSingleDirection = new CheckBox();
			cbxIntraday = new CheckBox();
			topPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(overnightBrokerageSizeValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pbSell)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pbBuy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(marginSizeValue)).BeginInit();
			bottomPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(minimalBrokerageSizeValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(warrantyProvisionValue)).BeginInit();
			SuspendLayout();
			topPanel.AccessibleDescription = null;
			topPanel.AccessibleName = null;
			resources.ApplyResources(topPanel, "topPanel");
			topPanel.BackColor = SystemColors.Control;
			topPanel.BackgroundImage = null;
			topPanel.Controls.Add(pictureBox1);
			topPanel.Font = null;
			topPanel.Name = "topPanel";
			toolTip1.SetToolTip(topPanel, resources.GetString("topPanel.ToolTip"));
			topPanel.MouseLeave += topPanel_MouseLeave;
			topPanel.MouseMove += topPanel_MouseMove;
			topPanel.Click += topPanel_Click;
			topPanel.MouseDown += topPanel_MouseDown;
			topPanel.MouseUp += topPanel_MouseUp;
			pictureBox1.AccessibleDescription = null;
			pictureBox1.AccessibleName = null;
			resources.ApplyResources(pictureBox1, "pictureBox1");
			pictureBox1.BackgroundImage = null;
			pictureBox1.Font = null;
			pictureBox1.Image = (Bitmap)Resources.chevron_expand_small;
			pictureBox1.ImageLocation = null;
			pictureBox1.Name = "pictureBox1";
			pictureBox1.TabStop = false;
			toolTip1.SetToolTip(pictureBox1, resources.GetString("pictureBox1.ToolTip"));
			pictureBox1.MouseLeave += pictureBox1_MouseLeave;
			pictureBox1.MouseMove += pictureBox1_MouseMove;
			pictureBox1.Click += pictureBox1_Click;
			pictureBox1.MouseDown += pictureBox1_MouseDown;
			pictureBox1.MouseUp += pictureBox1_MouseUp;
			overnightBrokerageSizeValue.AccessibleDescription = null;
			overnightBrokerageSizeValue.AccessibleName = null;
			resources.ApplyResources(overnightBrokerageSizeValue, "overnightBrokerageSizeValue");
			overnightBrokerageSizeValue.DecimalPlaces = 4;
			overnightBrokerageSizeValue.Font = null;
			overnightBrokerageSizeValue.Increment = new decimal(new[] {1, 0, 0, 65536});
			overnightBrokerageSizeValue.Maximum = new decimal(new[] {999999999, 0, 0, 0});
			overnightBrokerageSizeValue.Name = "overnightBrokerageSizeValue";
			toolTip1.SetToolTip(overnightBrokerageSizeValue, resources.GetString("overnightBrokerageSizeValue.ToolTip"));
			pbSell.AccessibleDescription = null;
			pbSell.AccessibleName = null;
			resources.ApplyResources(pbSell, "pbSell");
			pbSell.BackgroundImage = null;
			pbSell.Cursor = Cursors.Hand;
			pbSell.Font = null;
			pbSell.Image = Resources.down_button;
			pbSell.ImageLocation = null;
			pbSell.Name = "pbSell";
			pbSell.TabStop = false;
			toolTip1.SetToolTip(pbSell, resources.GetString("pbSell.ToolTip"));
			pbBuy.AccessibleDescription = null;
			pbBuy.AccessibleName = null;
			resources.ApplyResources(pbBuy, "pbBuy");
			pbBuy.BackgroundImage = null;
			pbBuy.Cursor = Cursors.Hand;
			pbBuy.Font = null;
			pbBuy.Image = Resources.up_button;
			pbBuy.ImageLocation = null;
			pbBuy.Name = "pbBuy";
			pbBuy.TabStop = false;
			toolTip1.SetToolTip(pbBuy, resources.GetString("pbBuy.ToolTip"));
			cbxUseOvernightBrokerage.AccessibleDescription = null;
			cbxUseOvernightBrokerage.AccessibleName = null;
			resources.ApplyResources(cbxUseOvernightBrokerage, "cbxUseOvernightBrokerage");
			cbxUseOvernightBrokerage.BackgroundImage = null;
			cbxUseOvernightBrokerage.Font = null;
			cbxUseOvernightBrokerage.Name = "cbxUseOvernightBrokerage";
			toolTip1.SetToolTip(cbxUseOvernightBrokerage, resources.GetString("cbxUseOvernightBrokerage.ToolTip"));
			cbxUseOvernightBrokerage.UseVisualStyleBackColor = true;
			cbxUseOvernightBrokerage.CheckedChanged += cbxUseOvernightBrokerage_CheckedChanged;
			marginSizeValue.AccessibleDescription = null;
			marginSizeValue.AccessibleName = null;
			resources.ApplyResources(marginSizeValue, "marginSizeValue");
			marginSizeValue.DecimalPlaces = 1;
			marginSizeValue.Font = null;
			marginSizeValue.Increment = new decimal(new[] {1, 0, 0, 65536});
			marginSizeValue.Name = "marginSizeValue";
			toolTip1.SetToolTip(marginSizeValue, resources.GetString("marginSizeValue.ToolTip"));
			label1.AccessibleDescription = null;
			label1.AccessibleName = null;
			resources.ApplyResources(label1, "label1");
			label1.Font = null;
			label1.Name = "label1";
			toolTip1.SetToolTip(label1, resources.GetString("label1.ToolTip"));
			bottomPanel.AccessibleDescription = null;
			bottomPanel.AccessibleName = null;
			resources.ApplyResources(bottomPanel, "bottomPanel");
			bottomPanel.BackgroundImage = null;
			bottomPanel.Controls.Add(minimalBrokerageSizeValue);
			bottomPanel.Controls.Add(label3);
			bottomPanel.Controls.Add(warrantyProvisionValue);
			bottomPanel.Controls.Add(label2);
			bottomPanel.Controls.Add(rbSell);
			bottomPanel.Controls.Add(pbSell);
			bottomPanel.Controls.Add(rbBuy);
			bottomPanel.Controls.Add(pbBuy);
			bottomPanel.Controls.Add(cbxSingleDirection);
			bottomPanel.Controls.Add(cbxUseOvernightBrokerage);
			bottomPanel.Controls.Add(cbxIntraday);
			bottomPanel.Controls.Add(marginSizeValue);
			bottomPanel.Controls.Add(label1);
			bottomPanel.Controls.Add(overnightBrokerageSizeValue);
			bottomPanel.Font = null;
			bottomPanel.Name = "bottomPanel";
			toolTip1.SetToolTip(bottomPanel, resources.GetString("bottomPanel.ToolTip"));
			minimalBrokerageSizeValue.AccessibleDescription = null;
			minimalBrokerageSizeValue.AccessibleName = null;
			resources.ApplyResources(minimalBrokerageSizeValue, "minimalBrokerageSizeValue");
			minimalBrokerageSizeValue.DecimalPlaces = 2;
			minimalBrokerageSizeValue.Font = null;
			minimalBrokerageSizeValue.Maximum = new decimal(new[] {1316134911, 2328, 0, 0});
			minimalBrokerageSizeValue.Name = "minimalBrokerageSizeValue";
			toolTip1.SetToolTip(minimalBrokerageSizeValue, resources.GetString("minimalBrokerageSizeValue.ToolTip"));
			label3.AccessibleDescription = null;
			label3.AccessibleName = null;
			resources.ApplyResources(label3, "label3");
			label3.Font = null;
			label3.Name = "label3";
			toolTip1.SetToolTip(label3, resources.GetString("label3.ToolTip"));
			warrantyProvisionValue.AccessibleDescription = null;
			warrantyProvisionValue.AccessibleName = null;
			resources.ApplyResources(warrantyProvisionValue, "warrantyProvisionValue");
			warrantyProvisionValue.DecimalPlaces = 1;
			warrantyProvisionValue.Font = null;
			warrantyProvisionValue.Increment = new decimal(new[] {5, 0, 0, 65536});
			warrantyProvisionValue.Name = "warrantyProvisionValue";
			toolTip1.SetToolTip(warrantyProvisionValue, resources.GetString("warrantyProvisionValue.ToolTip"));
			warrantyProvisionValue.Value = new decimal(new[] {100, 0, 0, 0});
			label2.AccessibleDescription = null;
			label2.AccessibleName = null;
			resources.ApplyResources(label2, "label2");
			label2.Font = null;
			label2.Name = "label2";
			toolTip1.SetToolTip(label2, resources.GetString("label2.ToolTip"));
			rbSell.AccessibleDescription = null;
			rbSell.AccessibleName = null;
			resources.ApplyResources(rbSell, "rbSell");
			rbSell.BackgroundImage = null;
			rbSell.Font = null;
			rbSell.Name = "rbSell";
			toolTip1.SetToolTip(rbSell, resources.GetString("rbSell.ToolTip"));
			rbSell.UseVisualStyleBackColor = true;
			rbBuy.AccessibleDescription = null;
			rbBuy.AccessibleName = null;
			resources.ApplyResources(rbBuy, "rbBuy");
			rbBuy.BackgroundImage = null;
			rbBuy.Checked = true;
			rbBuy.Font = null;
			rbBuy.Name = "rbBuy";
			rbBuy.TabStop = true;
			toolTip1.SetToolTip(rbBuy, resources.GetString("rbBuy.ToolTip"));
			rbBuy.UseVisualStyleBackColor = true;
			cbxSingleDirection.AccessibleDescription = null;
			cbxSingleDirection.AccessibleName = null;
			resources.ApplyResources(cbxSingleDirection, "cbxSingleDirection");
			cbxSingleDirection.BackgroundImage = null;
			cbxSingleDirection.Font = null;
			cbxSingleDirection.Name = "cbxSingleDirection";
			toolTip1.SetToolTip(cbxSingleDirection, resources.GetString("cbxSingleDirection.ToolTip"));
			cbxSingleDirection.UseVisualStyleBackColor = true;
			cbxSingleDirection.CheckedChanged += cbxSingleDirection_CheckedChanged;
			cbxIntraday.AccessibleDescription = null;
			cbxIntraday.AccessibleName = null;
			resources.ApplyResources(cbxIntraday, "cbxIntraday");
			cbxIntraday.BackgroundImage = null;
			cbxIntraday.Font = null;
			cbxIntraday.Name = "cbxIntraday";
			toolTip1.SetToolTip(cbxIntraday, resources.GetString("cbxIntraday.ToolTip"));
			cbxIntraday.UseVisualStyleBackColor = true;
			AccessibleDescription = null;
			AccessibleName = null;
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			BackgroundImage = null;
			Controls.Add(bottomPanel);
			Controls.Add(topPanel);
			Name = "ChartAdditionalExpandPanel";
			toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
			topPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(overnightBrokerageSizeValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pbSell)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pbBuy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(marginSizeValue)).EndInit();
			bottomPanel.ResumeLayout(false);
			bottomPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(minimalBrokerageSizeValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(warrantyProvisionValue)).EndInit();
			ResumeLayout(false);
		}

		/// <summary>
		/// Starts false, which matches the collapsed chevron image set in InitializeComponent.
		/// </summary>
		private Boolean _IsExpanded;
		private System.ComponentModel.IContainer components;
		private Panel topPanel;
		private PictureBox pictureBox1;
		private NumericUpDown overnightBrokerageSizeValue;
		private ToolTip toolTip1;
		private NumericUpDown marginSizeValue;
		private Label label1;
		private Panel bottomPanel;
		private CheckBox cbxIntraday;
		private CheckBox cbxUseOvernightBrokerage;
		private PictureBox pbBuy;
		private CheckBox cbxSingleDirection;
		private RadioButton rbSell;
		private PictureBox pbSell;
		private RadioButton rbBuy;
		private NumericUpDown warrantyProvisionValue;
		private Label label2;
		private NumericUpDown minimalBrokerageSizeValue;
		private Label label3;
	}
}
