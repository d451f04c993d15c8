using System;
using System.ComponentModel;
using System.Windows.Forms;
using renritia.Components.Expressions;
using renritia.Components.User;
using renritia.Modules.PersonalOfficeModule.Controllers;
using renritia.Utilities;

namespace renritia.Modules.PersonalOfficeModule.ViewModel
{
    /// <summary>
    /// Shows the account holder's data and sends the edited data on Save.
    /// </summary>
    public class frmPersonalData : Form
    {
        public event PersonalDataChangingEventHandler PersonalDataChangingEvent;

        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private TextBox SurnameValue;
        private TextBox NameValue;
        private TextBox CountryValue;
        private TextBox StateValue;
        private TextBox CityValue;
        private TextBox PhoneValue;
        private TextBox EmailValue;
        private TextBox KnownFromValue;
        private CheckBox cbxReceivePost;
        private Button btnSave;
        private Button btnCancel;

        public frmPersonalData()
        {
            InitializeComponent();
        }

        public void SetPersonalData(PersonalData inPersonalData)
        {
            SurnameValue.Text = inPersonalData.Surname;
            NameValue.Text = inPersonalData.Name;
            CountryValue.Text = inPersonalData.Country;
            StateValue.Text = inPersonalData.State;
            CityValue.Text = inPersonalData.City;
            PhoneValue.Text = inPersonalData.Phone;
            EmailValue.Text = inPersonalData.Email;
            KnownFromValue.Text = inPersonalData.KnownFrom;
            cbxReceivePost.Checked = inPersonalData.IsReceivedPost;
        }

        /// <summary>
        /// Checks the text with the validator; a bad value gets the message of that key and
        /// keeps the form open.
        /// </summary>
        private bool IsValid(ExpressionValidator inValidator, TextBox inValue, string inMessageKey)
        {
            if (inValidator.IsValid(inValue.Text))
                return true;
            MessageBox.Show(this, ViewController.GetResourceString(inMessageKey), String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            inValue.Focus();
            return false;
        }

        private void NotifyPersonalDataChanging()
        {
            if (PersonalDataChangingEvent != null)
            {
                mPersonalDataChangingEventArgs args = new mPersonalDataChangingEventArgs();
                args.PersonalData.Surname = SurnameValue.Text;
                args.PersonalData.Name = NameValue.Text;
                args.PersonalData.Country = CountryValue.Text;
                args.PersonalData.State = StateValue.Text;
                args.PersonalData.City = CityValue.Text;
                args.PersonalData.Phone = PhoneValue.Text;
                args.PersonalData.Email = EmailValue.Text;
                args.PersonalData.KnownFrom = KnownFromValue.Text;
                args.PersonalData.IsReceivedPost = cbxReceivePost.Checked;
                PersonalDataChangingEvent(this, args);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!IsValid(ViewController.EmailValidator, EmailValue, "IncorrectEmailText") ||
                !IsValid(ViewController.PhoneValidator, PhoneValue, "IncorrectPhoneText"))
                return;
            NotifyPersonalDataChanging();
            Close();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmPersonalData));
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.SurnameValue = new TextBox();
            this.NameValue = new TextBox();
            this.CountryValue = new TextBox();
            this.StateValue = new TextBox();
            this.CityValue = new TextBox();
            this.PhoneValue = new TextBox();
            this.EmailValue = new TextBox();
            this.KnownFromValue = new TextBox();
            this.cbxReceivePost = new CheckBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            foreach (Control l_Control in new Control[] { label1, SurnameValue, label2, NameValue, label3, CountryValue, label4, StateValue,
                label5, CityValue, label6, PhoneValue, label7, EmailValue, label8, KnownFromValue, cbxReceivePost, btnSave, btnCancel })
                this.Controls.Add(l_Control);
            this.label1.Name = "label1";
            this.label2.Name = "label2";
            this.label3.Name = "label3";
            this.label4.Name = "label4";
            this.label5.Name = "label5";
            this.label6.Name = "label6";
            this.label7.Name = "label7";
            this.label8.Name = "label8";
            this.SurnameValue.Name = "SurnameValue";
            this.NameValue.Name = "NameValue";
            this.CountryValue.Name = "CountryValue";
            this.StateValue.Name = "StateValue";
            this.CityValue.Name = "CityValue";
            this.PhoneValue.Name = "PhoneValue";
            this.EmailValue.Name = "EmailValue";
            this.KnownFromValue.Name = "KnownFromValue";
            this.cbxReceivePost.Name = "cbxReceivePost";
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            foreach (Control l_Control in this.Controls)
                resources.ApplyResources(l_Control, l_Control.Name);
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPersonalData";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
