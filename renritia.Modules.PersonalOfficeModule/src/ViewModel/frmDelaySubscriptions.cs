using System;
using System.ComponentModel;
using System.Windows.Forms;
using renritia.Parameters;
using renritia.Utilities;

namespace renritia.Modules.PersonalOfficeModule.ViewModel
{
    /// <summary>
    /// Picks the date the subscriptions are suspended until, within mParameters.MinDelayTimeSpan
    /// and MaxDelayTimeSpan from now.
    /// </summary>
    public class frmDelaySubscriptions : Form
    {
        public event DelayingForecastsEventHandler DelayingForecastsEvent;

        private Label label1;
        private DateTimePicker DelayDateValue;
        private Button btnDone;
        private Button btnCancel;

        public frmDelaySubscriptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The form is reused, so the bounds are set from the current time each time it is shown.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible)
            {
                DateTime now = DateTime.Now;
                DelayDateValue.MinDate = DateTimePicker.MinimumDateTime;
                DelayDateValue.MaxDate = now + mParameters.MaxDelayTimeSpan;
                DelayDateValue.MinDate = now + mParameters.MinDelayTimeSpan;
                DelayDateValue.Value = DelayDateValue.MinDate;
            }
            base.OnVisibleChanged(e);
        }

        private void NotifyDelayingForecasts()
        {
            if (DelayingForecastsEvent != null)
            {
                mDelayForecastsEventArgs args = new mDelayForecastsEventArgs();
                args.DelayDate = DelayDateValue.Value;
                DelayingForecastsEvent(this, args);
            }
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            NotifyDelayingForecasts();
            Close();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmDelaySubscriptions));
            this.label1 = new Label();
            this.DelayDateValue = new DateTimePicker();
            this.btnDone = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.label1.Name = "label1";
            resources.ApplyResources(this.label1, "label1");
            this.DelayDateValue.Name = "DelayDateValue";
            this.DelayDateValue.Format = DateTimePickerFormat.Short;
            resources.ApplyResources(this.DelayDateValue, "DelayDateValue");
            this.btnDone.Name = "btnDone";
            resources.ApplyResources(this.btnDone, "btnDone");
            this.btnDone.Click += new EventHandler(this.btnDone_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.btnDone;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DelayDateValue);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDelaySubscriptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
