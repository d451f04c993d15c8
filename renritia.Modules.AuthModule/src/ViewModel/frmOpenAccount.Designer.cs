namespace renritia.Modules.AuthModule.ViewModel
{
    partial class frmOpenAccount
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblSurname = new System.Windows.Forms.Label();
            this.tbSurname = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.lblConfirm = new System.Windows.Forms.Label();
            this.tbConfirm = new System.Windows.Forms.TextBox();
            this.lblCountry = new System.Windows.Forms.Label();
            this.tbCountry = new System.Windows.Forms.TextBox();
            this.lblState = new System.Windows.Forms.Label();
            this.tbState = new System.Windows.Forms.TextBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.tbCity = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.tbPhone = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.tbEmail = new System.Windows.Forms.TextBox();
            this.lblKnownFrom = new System.Windows.Forms.Label();
            this.tbKnownFrom = new System.Windows.Forms.TextBox();
            this.chbReceivePost = new System.Windows.Forms.CheckBox();
            this.lnkTerms = new System.Windows.Forms.LinkLabel();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSurname
            // 
            this.lblSurname.AutoSize = true;
            this.lblSurname.Location = new System.Drawing.Point(12, 15);
            this.lblSurname.Name = "lblSurname";
            this.lblSurname.Text = "Surname";
            // 
            // tbSurname
            // 
            this.tbSurname.Location = new System.Drawing.Point(150, 12);
            this.tbSurname.Name = "tbSurname";
            this.tbSurname.Size = new System.Drawing.Size(180, 20);
            this.tbSurname.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 43);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Name";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(150, 40);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(180, 20);
            this.tbName.TabIndex = 1;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(12, 71);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(150, 68);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(180, 20);
            this.tbPassword.TabIndex = 2;
            // 
            // lblConfirm
            // 
            this.lblConfirm.AutoSize = true;
            this.lblConfirm.Location = new System.Drawing.Point(12, 99);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Text = "Confirm password";
            // 
            // tbConfirm
            // 
            this.tbConfirm.Location = new System.Drawing.Point(150, 96);
            this.tbConfirm.Name = "tbConfirm";
            this.tbConfirm.PasswordChar = '*';
            this.tbConfirm.Size = new System.Drawing.Size(180, 20);
            this.tbConfirm.TabIndex = 3;
            // 
            // lblCountry
            // 
            this.lblCountry.AutoSize = true;
            this.lblCountry.Location = new System.Drawing.Point(12, 127);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Text = "Country";
            // 
            // tbCountry
            // 
            this.tbCountry.Location = new System.Drawing.Point(150, 124);
            this.tbCountry.Name = "tbCountry";
            this.tbCountry.Size = new System.Drawing.Size(180, 20);
            this.tbCountry.TabIndex = 4;
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(12, 155);
            this.lblState.Name = "lblState";
            this.lblState.Text = "State";
            // 
            // tbState
            // 
            this.tbState.Location = new System.Drawing.Point(150, 152);
            this.tbState.Name = "tbState";
            this.tbState.Size = new System.Drawing.Size(180, 20);
            this.tbState.TabIndex = 5;
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.Location = new System.Drawing.Point(12, 183);
            this.lblCity.Name = "lblCity";
            this.lblCity.Text = "City";
            // 
            // tbCity
            // 
            this.tbCity.Location = new System.Drawing.Point(150, 180);
            this.tbCity.Name = "tbCity";
            this.tbCity.Size = new System.Drawing.Size(180, 20);
            this.tbCity.TabIndex = 6;
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(12, 211);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Text = "Phone";
            // 
            // tbPhone
            // 
            this.tbPhone.Location = new System.Drawing.Point(150, 208);
            this.tbPhone.Name = "tbPhone";
            this.tbPhone.Size = new System.Drawing.Size(180, 20);
            this.tbPhone.TabIndex = 7;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(12, 239);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Text = "E-mail";
            // 
            // tbEmail
            // 
            this.tbEmail.Location = new System.Drawing.Point(150, 236);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(180, 20);
            this.tbEmail.TabIndex = 8;
            // 
            // lblKnownFrom
            // 
            this.lblKnownFrom.AutoSize = true;
            this.lblKnownFrom.Location = new System.Drawing.Point(12, 267);
            this.lblKnownFrom.Name = "lblKnownFrom";
            this.lblKnownFrom.Text = "How did you hear of us";
            // 
            // tbKnownFrom
            // 
            this.tbKnownFrom.Location = new System.Drawing.Point(150, 264);
            this.tbKnownFrom.Name = "tbKnownFrom";
            this.tbKnownFrom.Size = new System.Drawing.Size(180, 20);
            this.tbKnownFrom.TabIndex = 9;
            // 
            // chbReceivePost
            // 
            this.chbReceivePost.AutoSize = true;
            this.chbReceivePost.Location = new System.Drawing.Point(150, 292);
            this.chbReceivePost.Name = "chbReceivePost";
            this.chbReceivePost.TabIndex = 10;
            this.chbReceivePost.Text = "Send me news by e-mail";
            // 
            // lnkTerms
            // 
            this.lnkTerms.AutoSize = true;
            this.lnkTerms.Location = new System.Drawing.Point(150, 317);
            this.lnkTerms.Name = "lnkTerms";
            this.lnkTerms.TabIndex = 11;
            this.lnkTerms.Text = "Terms of service";
            this.lnkTerms.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkTerms_LinkClicked);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(174, 347);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 23);
            this.btnOpen.TabIndex = 12;
            this.btnOpen.Text = "Open";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(255, 347);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // frmOpenAccount
            // 
            this.AcceptButton = this.btnOpen;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(350, 382);
            this.Controls.Add(this.lblSurname);
            this.Controls.Add(this.tbSurname);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.lblConfirm);
            this.Controls.Add(this.tbConfirm);
            this.Controls.Add(this.lblCountry);
            this.Controls.Add(this.tbCountry);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.tbState);
            this.Controls.Add(this.lblCity);
            this.Controls.Add(this.tbCity);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.tbPhone);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.tbEmail);
            this.Controls.Add(this.lblKnownFrom);
            this.Controls.Add(this.tbKnownFrom);
            this.Controls.Add(this.chbReceivePost);
            this.Controls.Add(this.lnkTerms);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOpenAccount";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Open an account";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblSurname;
        private System.Windows.Forms.TextBox tbSurname;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Label lblConfirm;
        private System.Windows.Forms.TextBox tbConfirm;
        private System.Windows.Forms.Label lblCountry;
        private System.Windows.Forms.TextBox tbCountry;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.TextBox tbState;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.TextBox tbCity;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.TextBox tbPhone;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox tbEmail;
        private System.Windows.Forms.Label lblKnownFrom;
        private System.Windows.Forms.TextBox tbKnownFrom;
        private System.Windows.Forms.CheckBox chbReceivePost;
        private System.Windows.Forms.LinkLabel lnkTerms;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
