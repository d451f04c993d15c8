namespace renritia.Charts.View
{
  partial class frmChartSettings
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChartSettings));
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.ColorsPage = new System.Windows.Forms.TabPage();
      this.groupBox7 = new System.Windows.Forms.GroupBox();
      this.label8 = new System.Windows.Forms.Label();
      this.cbtnAxisY2 = new System.Windows.Forms.Button();
      this.cbtnBorder = new System.Windows.Forms.Button();
      this.cbtnQuotes = new System.Windows.Forms.Button();
      this.cbtnTitle = new System.Windows.Forms.Button();
      this.cbtnFunds = new System.Windows.Forms.Button();
      this.cbtnAxisY = new System.Windows.Forms.Button();
      this.label9 = new System.Windows.Forms.Label();
      this.cbtnStripes = new System.Windows.Forms.Button();
      this.label3 = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this.cbtnAxisX = new System.Windows.Forms.Button();
      this.cbtnGridX = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.label11 = new System.Windows.Forms.Label();
      this.cbtnBack = new System.Windows.Forms.Button();
      this.cbtnGridY = new System.Windows.Forms.Button();
      this.label2 = new System.Windows.Forms.Label();
      this.label12 = new System.Windows.Forms.Label();
      this.cbtnAxisX2 = new System.Windows.Forms.Button();
      this.label13 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.groupBox6 = new System.Windows.Forms.GroupBox();
      this.label7 = new System.Windows.Forms.Label();
      this.cbxPalette = new System.Windows.Forms.ComboBox();
      this.GeneralPage = new System.Windows.Forms.TabPage();
      this.groupBox5 = new System.Windows.Forms.GroupBox();
      this.btnQuality_High = new System.Windows.Forms.RadioButton();
      this.btnQuality_Middle = new System.Windows.Forms.RadioButton();
      this.btnQuality_Low = new System.Windows.Forms.RadioButton();
      this.groupBox4 = new System.Windows.Forms.GroupBox();
      this.cbxGridY = new System.Windows.Forms.CheckBox();
      this.cbxGridX = new System.Windows.Forms.CheckBox();
      this.cbxStripes = new System.Windows.Forms.CheckBox();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.cbxDescriptions = new System.Windows.Forms.CheckBox();
      this.cbxLegend = new System.Windows.Forms.CheckBox();
      this.cbxTitle = new System.Windows.Forms.CheckBox();
      this.cbxForecasts = new System.Windows.Forms.CheckBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.btnPeriod_W1 = new System.Windows.Forms.RadioButton();
      this.btnPeriod_D1 = new System.Windows.Forms.RadioButton();
      this.btnPeriod_H4 = new System.Windows.Forms.RadioButton();
      this.btnPeriod_H1 = new System.Windows.Forms.RadioButton();
      this.btnPeriod_M30 = new System.Windows.Forms.RadioButton();
      this.btnPeriod_M15 = new System.Windows.Forms.RadioButton();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.btnType_Bars = new System.Windows.Forms.RadioButton();
      this.btnType_Candlesticks = new System.Windows.Forms.RadioButton();
      this.btnType_Line = new System.Windows.Forms.RadioButton();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnApply = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnDefault = new System.Windows.Forms.Button();
      this.tabControl1.SuspendLayout();
      this.ColorsPage.SuspendLayout();
      this.groupBox7.SuspendLayout();
      this.groupBox6.SuspendLayout();
      this.GeneralPage.SuspendLayout();
      this.groupBox5.SuspendLayout();
      this.groupBox4.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // tabControl1
      // 
      this.tabControl1.AccessibleDescription = null;
      this.tabControl1.AccessibleName = null;
      resources.ApplyResources(this.tabControl1, "tabControl1");
      this.tabControl1.BackgroundImage = null;
      this.tabControl1.Controls.Add(this.ColorsPage);
      this.tabControl1.Controls.Add(this.GeneralPage);
      this.tabControl1.Font = null;
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      // 
      // ColorsPage
      // 
      this.ColorsPage.AccessibleDescription = null;
      this.ColorsPage.AccessibleName = null;
      resources.ApplyResources(this.ColorsPage, "ColorsPage");
      this.ColorsPage.BackColor = System.Drawing.Color.Transparent;
      this.ColorsPage.BackgroundImage = null;
      this.ColorsPage.Controls.Add(this.groupBox7);
      this.ColorsPage.Controls.Add(this.groupBox6);
      this.ColorsPage.Font = null;
      this.ColorsPage.Name = "ColorsPage";
      this.ColorsPage.UseVisualStyleBackColor = true;
      // 
      // groupBox7
      // 
      this.groupBox7.AccessibleDescription = null;
      this.groupBox7.AccessibleName = null;
      resources.ApplyResources(this.groupBox7, "groupBox7");
      this.groupBox7.BackgroundImage = null;
      this.groupBox7.Controls.Add(this.label8);
      this.groupBox7.Controls.Add(this.cbtnAxisY2);
      this.groupBox7.Controls.Add(this.cbtnBorder);
      this.groupBox7.Controls.Add(this.cbtnQuotes);
      this.groupBox7.Controls.Add(this.cbtnTitle);
      this.groupBox7.Controls.Add(this.cbtnFunds);
      this.groupBox7.Controls.Add(this.cbtnAxisY);
      this.groupBox7.Controls.Add(this.label9);
      this.groupBox7.Controls.Add(this.cbtnStripes);
      this.groupBox7.Controls.Add(this.label3);
      this.groupBox7.Controls.Add(this.label10);
      this.groupBox7.Controls.Add(this.cbtnAxisX);
      this.groupBox7.Controls.Add(this.cbtnGridX);
      this.groupBox7.Controls.Add(this.label1);
      this.groupBox7.Controls.Add(this.label11);
      this.groupBox7.Controls.Add(this.cbtnBack);
      this.groupBox7.Controls.Add(this.cbtnGridY);
      this.groupBox7.Controls.Add(this.label2);
      this.groupBox7.Controls.Add(this.label12);
      this.groupBox7.Controls.Add(this.cbtnAxisX2);
      this.groupBox7.Controls.Add(this.label13);
      this.groupBox7.Controls.Add(this.label5);
      this.groupBox7.Controls.Add(this.label4);
      this.groupBox7.Controls.Add(this.label6);
      this.groupBox7.Font = null;
      this.groupBox7.Name = "groupBox7";
      this.groupBox7.TabStop = false;
      // 
      // label8
      // 
      this.label8.AccessibleDescription = null;
      this.label8.AccessibleName = null;
      resources.ApplyResources(this.label8, "label8");
      this.label8.Font = null;
      this.label8.Name = "label8";
      // 
      // cbtnAxisY2
      // 
      this.cbtnAxisY2.AccessibleDescription = null;
      this.cbtnAxisY2.AccessibleName = null;
      resources.ApplyResources(this.cbtnAxisY2, "cbtnAxisY2");
      this.cbtnAxisY2.BackColor = System.Drawing.Color.DimGray;
      this.cbtnAxisY2.BackgroundImage = null;
      this.cbtnAxisY2.Font = null;
      this.cbtnAxisY2.Name = "cbtnAxisY2";
      this.cbtnAxisY2.UseVisualStyleBackColor = false;
      this.cbtnAxisY2.Click += new System.EventHandler(this.btnColor_Click);
      // 
      // cbtnBorder
      // 
      this.cbtnBorder.AccessibleDescription = null;
      this.cbtnBorder.AccessibleName = null;
      resources.ApplyResources(this.cbtnBorder, "cbtnBorder");
      this.cbtnBorder.BackColor = System.Drawing.Color.White;
      this.cbtnBorder.BackgroundImage = null;
      this.cbtnBorder.Font = null;
      this.cbtnBorder.Name = "cbtnBorder";
      this.cbtnBorder.UseVisualStyleBackColor = false;
      this.cbtnBorder.Click += new System.EventHandler(this.btnColor_Click);
      // 
      // cbtnQuotes
      // 
      this.cbtnQuotes.AccessibleDescription = null;
      this.cbtnQuotes.AccessibleName = null;
      resources.ApplyResources(this.cbtnQuotes, "cbtnQuotes");
      this.cbtnQuotes.BackColor = System.Drawing.Color.Black;
      this.cbtnQuotes.BackgroundImage = null;
      this.cbtnQuotes.Font = null;
      this.cbtnQuotes.Name = "cbtnQuotes";
      this.cbtnQuotes.Tag = "";
      this.cbtnQuotes.UseVisualStyleBackColor = false;
      this.cbtnQuotes.Click += new System.EventHandler(this.btnColor_Click);
      // 
      // cbtnTitle
      // 
      this.cbtnTitle.AccessibleDescription = null;
      this.cbtnTitle.AccessibleName = null;
      resources.ApplyResources(this.cbtnTitle, "cbtnTitle");
      this.cbtnTitle.BackColor = System.Drawing.Color.Gray;
      this.cbtnTitle.BackgroundImage = null;
      this.cbtnTitle.Font = null;
      this.cbtnTitle.Name = "cbtnTitle";
      this.cbtnTitle.UseVisualStyleBackColor = false;
      this.cbtnTitle.Click += new System.EventHandler(this.btnColor_Click);
      // 
      // cbtnFunds
      // 
      this.cbtnFunds.AccessibleDescription = null;
      this.cbtnFunds.AccessibleName = null;
      resources.ApplyResources(this.cbtnFunds, "cbtnFunds");
      this.cbtnFunds.BackColor = System.Drawing.Color.Maroon;
      this.cbtnFunds.BackgroundImage = null;
      this.cbtnFunds.Font = null;
      this.cbtnFunds.Name = "cbtnFunds";
      this.cbtnFunds.UseVisualStyleBackColor = false;
      this.cbtnFunds.Click += new System.EventHandler(this.btnColor_Click);
      // 
      // cbtnAxisY
      // 
      this.cbtnAxisY.AccessibleDescription = null;
      this.cbtnAxisY.AccessibleName = null;
      resources.ApplyResources(this.cbtnAxisY, "cbtnAxisY");
      this.cbtnAxisY.BackColor = System.Drawing.Color.DimGray;
      this.cbtnAxisY.BackgroundImage = null;
      this.cbtnAxisY.Font = null;
      this.cbtnAxisY.Name = "cbtnAxisY";
      this.cbtnAxisY.UseVisualStyleBackColor = false;
      this.cbtnAxisY.Click += new System.EventHandler(this.btnColor_Click);
      // 
      // label9
      // 
      this.label9.AccessibleDescription = null;
      this.label9.AccessibleName = null;
      resources.ApplyResources(this.label9, "label9");
      this.label9.Font = null;
      this.label9.Name = "label9";
      // 
      // cbtnStripes
      // 
      this.cbtnStripes.AccessibleDescription = null;
      this.cbtnStripes.AccessibleName = null;
      resources.ApplyResources(this.cbtnStripes, "cbtnStripes");
      this.cbtnStripes.BackColor = System.Drawing.Color.SteelBlue;
      this.cbtnStripes.BackgroundImage = null;
      this.cbtnStripes.Font = null;
      this.cbtnStripes.Name = "cbtnStripes";
      this.cbtnStripes.UseVisualStyleBackColor = false;
      this.cbtnStripes.Click += new System.EventHandler(this.btnColor_Click);
      // 
      // label3
      // 
      this.label3.AccessibleDescription = null;
      this.label3.AccessibleName = null;
      resources.ApplyResources(this.label3, "label3");
      this.label3.Font = null;
      this.label3.Name = "label3";
      // 
      // label10
      // 
      this.label10.AccessibleDescription = null;
      this.label10.AccessibleName = null;
      resources.ApplyResources(this.label10, "label10");
      this.label10.Font = null;
      this.label10.Name = "label10";
      // 
      // cbtnAxisX
      // 
      this.cbtnAxisX.AccessibleDescription = null;
      this.cbtnAxisX.AccessibleName = null;
      resources.ApplyResources(this.cbtnAxisX, "cbtnAxisX");
      this.cbtnAxisX.BackColor = System.Drawing.Color.DimGray;
      this.cbtnAxisX.BackgroundImage = null;
      this.cbtnAxisX.Font = null;
      this.cbtnAxisX.Name = "cbtnAxisX";
      this.cbtnAxisX.UseVisualStyleBackColor = false;
      this.cbtnAxisX.Click += new System.EventHandler(this.btnColor_Click);
      // 
      // cbtnGridX
      // 
      this.cbtnGridX.AccessibleDescription = null;
      this.cbtnGridX.AccessibleName = null;
      resources.ApplyResources(this.cbtnGridX, "cbtnGridX");
      this.cbtnGridX.BackColor = System.Drawing.Color.Gray;
      this.cbtnGridX.BackgroundImage = null;
      this.cbtnGridX.Font = null;
      this.cbtnGridX.Name = "cbtnGridX";
      this.cbtnGridX.UseVisualStyleBackColor = false;
      this.cbtnGridX.Click += new System.EventHandler(this.btnColor_Click);
      // 
      // label1
      // 
      this.label1.AccessibleDescription = null;
      this.label1.AccessibleName = null;
      resources.ApplyResources(this.label1, "label1");
      this.label1.Font = null;
      this.label1.Name = "label1";
      // 
      // label11
      // 
      this.label11.AccessibleDescription = null;
      this.label11.AccessibleName = null;
      resources.ApplyResources(this.label11, "label11");
      this.label11.Font = null;
      this.label11.Name = "label11";
      // 
      // cbtnBack
      // 
      this.cbtnBack.AccessibleDescription = null;
      this.cbtnBack.AccessibleName = null;
      resources.ApplyResources(this.cbtnBack, "cbtnBack");
      this.cbtnBack.BackColor = System.Drawing.Color.Gray;
      this.cbtnBack.BackgroundImage = null;
      this.cbtnBack.Font = null;
      this.cbtnBack.Name = "cbtnBack";
      this.cbtnBack.UseVisualStyleBackColor = false;
      this.cbtnBack.Click += new System.EventHandler(this.btnColor_Click);
      // 
      // cbtnGridY
      // 
      this.cbtnGridY.AccessibleDescription = null;
      this.cbtnGridY.AccessibleName = null;
      resources.ApplyResources(this.cbtnGridY, "cbtnGridY");
      this.cbtnGridY.BackColor = System.Drawing.Color.DarkGray;
      this.cbtnGridY.BackgroundImage = null;
      this.cbtnGridY.Font = null;
      this.cbtnGridY.Name = "cbtnGridY";
      this.cbtnGridY.UseVisualStyleBackColor = false;
      this.cbtnGridY.Click += new System.EventHandler(this.btnColor_Click);
      // 
      // label2
      // 
      this.label2.AccessibleDescription = null;
      this.label2.AccessibleName = null;
      resources.ApplyResources(this.label2, "label2");
      this.label2.Font = null;
      this.label2.Name = "label2";
      // 
      // label12
      // 
      this.label12.AccessibleDescription = null;
      this.label12.AccessibleName = null;
      resources.ApplyResources(this.label12, "label12");
      this.label12.Font = null;
      this.label12.Name = "label12";
      // 
      // cbtnAxisX2
      // 
      this.cbtnAxisX2.AccessibleDescription = null;
      this.cbtnAxisX2.AccessibleName = null;
      resources.ApplyResources(this.cbtnAxisX2, "cbtnAxisX2");
      this.cbtnAxisX2.BackColor = System.Drawing.Color.DimGray;
      this.cbtnAxisX2.BackgroundImage = null;
      this.cbtnAxisX2.Font = null;
      this.cbtnAxisX2.Name = "cbtnAxisX2";
      this.cbtnAxisX2.UseVisualStyleBackColor = false;
      this.cbtnAxisX2.Click += new System.EventHandler(this.btnColor_Click);
      // 
      // label13
      // 
      this.label13.AccessibleDescription = null;
      this.label13.AccessibleName = null;
      resources.ApplyResources(this.label13, "label13");
      this.label13.Font = null;
      this.label13.Name = "label13";
      // 
      // label5
      // 
      this.label5.AccessibleDescription = null;
      this.label5.AccessibleName = null;
      resources.ApplyResources(this.label5, "label5");
      this.label5.Font = null;
      this.label5.Name = "label5";
      // 
      // label4
      // 
      this.label4.AccessibleDescription = null;
      this.label4.AccessibleName = null;
      resources.ApplyResources(this.label4, "label4");
      this.label4.Font = null;
      this.label4.Name = "label4";
      // 
      // label6
      // 
      this.label6.AccessibleDescription = null;
      this.label6.AccessibleName = null;
      resources.ApplyResources(this.label6, "label6");
      this.label6.Font = null;
      this.label6.Name = "label6";
      // 
      // groupBox6
      // 
      this.groupBox6.AccessibleDescription = null;
      this.groupBox6.AccessibleName = null;
      resources.ApplyResources(this.groupBox6, "groupBox6");
      this.groupBox6.BackgroundImage = null;
      this.groupBox6.Controls.Add(this.label7);
      this.groupBox6.Controls.Add(this.cbxPalette);
      this.groupBox6.Font = null;
      this.groupBox6.Name = "groupBox6";
      this.groupBox6.TabStop = false;
      // 
      // label7
      // 
      this.label7.AccessibleDescription = null;
      this.label7.AccessibleName = null;
      resources.ApplyResources(this.label7, "label7");
      this.label7.Font = null;
      this.label7.Name = "label7";
      // 
      // cbxPalette
      // 
      this.cbxPalette.AccessibleDescription = null;
      this.cbxPalette.AccessibleName = null;
      resources.ApplyResources(this.cbxPalette, "cbxPalette");
      this.cbxPalette.BackgroundImage = null;
      this.cbxPalette.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxPalette.Font = null;
      this.cbxPalette.FormattingEnabled = true;
      this.cbxPalette.Items.AddRange(new object[] {
            resources.GetString("cbxPalette.Items"),
            resources.GetString("cbxPalette.Items1"),
            resources.GetString("cbxPalette.Items2"),
            resources.GetString("cbxPalette.Items3"),
            resources.GetString("cbxPalette.Items4"),
            resources.GetString("cbxPalette.Items5"),
            resources.GetString("cbxPalette.Items6"),
            resources.GetString("cbxPalette.Items7"),
            resources.GetString("cbxPalette.Items8"),
            resources.GetString("cbxPalette.Items9"),
            resources.GetString("cbxPalette.Items10"),
            resources.GetString("cbxPalette.Items11")});
      this.cbxPalette.Name = "cbxPalette";
      // 
      // GeneralPage
      // 
      this.GeneralPage.AccessibleDescription = null;
      this.GeneralPage.AccessibleName = null;
      resources.ApplyResources(this.GeneralPage, "GeneralPage");
      this.GeneralPage.BackColor = System.Drawing.Color.Transparent;
      this.GeneralPage.BackgroundImage = null;
      this.GeneralPage.Controls.Add(this.groupBox5);
      this.GeneralPage.Controls.Add(this.groupBox4);
      this.GeneralPage.Controls.Add(this.groupBox3);
      this.GeneralPage.Controls.Add(this.groupBox2);
      this.GeneralPage.Controls.Add(this.groupBox1);
      this.GeneralPage.Font = null;
      this.GeneralPage.Name = "GeneralPage";
      this.GeneralPage.UseVisualStyleBackColor = true;
      // 
      // groupBox5
      // 
      this.groupBox5.AccessibleDescription = null;
      this.groupBox5.AccessibleName = null;
      resources.ApplyResources(this.groupBox5, "groupBox5");
      this.groupBox5.BackgroundImage = null;
      this.groupBox5.Controls.Add(this.btnQuality_High);
      this.groupBox5.Controls.Add(this.btnQuality_Middle);
      this.groupBox5.Controls.Add(this.btnQuality_Low);
      this.groupBox5.Font = null;
      this.groupBox5.Name = "groupBox5";
      this.groupBox5.TabStop = false;
      // 
      // btnQuality_High
      // 
      this.btnQuality_High.AccessibleDescription = null;
      this.btnQuality_High.AccessibleName = null;
      resources.ApplyResources(this.btnQuality_High, "btnQuality_High");
      this.btnQuality_High.BackgroundImage = null;
      this.btnQuality_High.Font = null;
      this.btnQuality_High.Name = "btnQuality_High";
      this.btnQuality_High.TabStop = true;
      this.btnQuality_High.UseVisualStyleBackColor = true;
      // 
      // btnQuality_Middle
      // 
      this.btnQuality_Middle.AccessibleDescription = null;
      this.btnQuality_Middle.AccessibleName = null;
      resources.ApplyResources(this.btnQuality_Middle, "btnQuality_Middle");
      this.btnQuality_Middle.BackgroundImage = null;
      this.btnQuality_Middle.Font = null;
      this.btnQuality_Middle.Name = "btnQuality_Middle";
      this.btnQuality_Middle.TabStop = true;
      this.btnQuality_Middle.UseVisualStyleBackColor = true;
      // 
      // btnQuality_Low
      // 
      this.btnQuality_Low.AccessibleDescription = null;
      this.btnQuality_Low.AccessibleName = null;
      resources.ApplyResources(this.btnQuality_Low, "btnQuality_Low");
      this.btnQuality_Low.BackgroundImage = null;
      this.btnQuality_Low.Font = null;
      this.btnQuality_Low.Name = "btnQuality_Low";
      this.btnQuality_Low.TabStop = true;
      this.btnQuality_Low.UseVisualStyleBackColor = true;
      // 
      // groupBox4
      // 
      this.groupBox4.AccessibleDescription = null;
      this.groupBox4.AccessibleName = null;
      resources.ApplyResources(this.groupBox4, "groupBox4");
      this.groupBox4.BackgroundImage = null;
      this.groupBox4.Controls.Add(this.cbxGridY);
      this.groupBox4.Controls.Add(this.cbxGridX);
      this.groupBox4.Controls.Add(this.cbxStripes);
      this.groupBox4.Font = null;
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.TabStop = false;
      // 
      // cbxGridY
      // 
      this.cbxGridY.AccessibleDescription = null;
      this.cbxGridY.AccessibleName = null;
      resources.ApplyResources(this.cbxGridY, "cbxGridY");
      this.cbxGridY.BackgroundImage = null;
      this.cbxGridY.Font = null;
      this.cbxGridY.Name = "cbxGridY";
      this.cbxGridY.UseVisualStyleBackColor = true;
      // 
      // cbxGridX
      // 
      this.cbxGridX.AccessibleDescription = null;
      this.cbxGridX.AccessibleName = null;
      resources.ApplyResources(this.cbxGridX, "cbxGridX");
      this.cbxGridX.BackgroundImage = null;
      this.cbxGridX.Font = null;
      this.cbxGridX.Name = "cbxGridX";
      this.cbxGridX.UseVisualStyleBackColor = true;
      // 
      // cbxStripes
      // 
      this.cbxStripes.AccessibleDescription = null;
      this.cbxStripes.AccessibleName = null;
      resources.ApplyResources(this.cbxStripes, "cbxStripes");
      this.cbxStripes.BackgroundImage = null;
      this.cbxStripes.Font = null;
      this.cbxStripes.Name = "cbxStripes";
      this.cbxStripes.UseVisualStyleBackColor = true;
      // 
      // groupBox3
      // 
      this.groupBox3.AccessibleDescription = null;
      this.groupBox3.AccessibleName = null;
      resources.ApplyResources(this.groupBox3, "groupBox3");
      this.groupBox3.BackgroundImage = null;
      this.groupBox3.Controls.Add(this.cbxDescriptions);
      this.groupBox3.Controls.Add(this.cbxLegend);
      this.groupBox3.Controls.Add(this.cbxTitle);
      this.groupBox3.Controls.Add(this.cbxForecasts);
      this.groupBox3.Font = null;
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.TabStop = false;
      // 
      // cbxDescriptions
      // 
      this.cbxDescriptions.AccessibleDescription = null;
      this.cbxDescriptions.AccessibleName = null;
      resources.ApplyResources(this.cbxDescriptions, "cbxDescriptions");
      this.cbxDescriptions.BackgroundImage = null;
      this.cbxDescriptions.Font = null;
      this.cbxDescriptions.Name = "cbxDescriptions";
      this.cbxDescriptions.UseVisualStyleBackColor = true;
      // 
      // cbxLegend
      // 
      this.cbxLegend.AccessibleDescription = null;
      this.cbxLegend.AccessibleName = null;
      resources.ApplyResources(this.cbxLegend, "cbxLegend");
      this.cbxLegend.BackgroundImage = null;
      this.cbxLegend.Font = null;
      this.cbxLegend.Name = "cbxLegend";
      this.cbxLegend.UseVisualStyleBackColor = true;
      // 
      // cbxTitle
      // 
      this.cbxTitle.AccessibleDescription = null;
      this.cbxTitle.AccessibleName = null;
      resources.ApplyResources(this.cbxTitle, "cbxTitle");
      this.cbxTitle.BackgroundImage = null;
      this.cbxTitle.Font = null;
      this.cbxTitle.Name = "cbxTitle";
      this.cbxTitle.UseVisualStyleBackColor = true;
      // 
      // cbxForecasts
      // 
      this.cbxForecasts.AccessibleDescription = null;
      this.cbxForecasts.AccessibleName = null;
      resources.ApplyResources(this.cbxForecasts, "cbxForecasts");
      this.cbxForecasts.BackgroundImage = null;
      this.cbxForecasts.Font = null;
      this.cbxForecasts.Name = "cbxForecasts";
      this.cbxForecasts.UseVisualStyleBackColor = true;
      // 
      // groupBox2
      // 
      this.groupBox2.AccessibleDescription = null;
      this.groupBox2.AccessibleName = null;
      resources.ApplyResources(this.groupBox2, "groupBox2");
      this.groupBox2.BackgroundImage = null;
      this.groupBox2.Controls.Add(this.btnPeriod_W1);
      this.groupBox2.Controls.Add(this.btnPeriod_D1);
      this.groupBox2.Controls.Add(this.btnPeriod_H4);
      this.groupBox2.Controls.Add(this.btnPeriod_H1);
      this.groupBox2.Controls.Add(this.btnPeriod_M30);
      this.groupBox2.Controls.Add(this.btnPeriod_M15);
      this.groupBox2.Font = null;
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.TabStop = false;
      // 
      // btnPeriod_W1
      // 
      this.btnPeriod_W1.AccessibleDescription = null;
      this.btnPeriod_W1.AccessibleName = null;
      resources.ApplyResources(this.btnPeriod_W1, "btnPeriod_W1");
      this.btnPeriod_W1.BackgroundImage = null;
      this.btnPeriod_W1.Font = null;
      this.btnPeriod_W1.Name = "btnPeriod_W1";
      this.btnPeriod_W1.TabStop = true;
      this.btnPeriod_W1.UseVisualStyleBackColor = true;
      // 
      // btnPeriod_D1
      // 
      this.btnPeriod_D1.AccessibleDescription = null;
      this.btnPeriod_D1.AccessibleName = null;
      resources.ApplyResources(this.btnPeriod_D1, "btnPeriod_D1");
      this.btnPeriod_D1.BackgroundImage = null;
      this.btnPeriod_D1.Font = null;
      this.btnPeriod_D1.Name = "btnPeriod_D1";
      this.btnPeriod_D1.TabStop = true;
      this.btnPeriod_D1.UseVisualStyleBackColor = true;
      // 
      // btnPeriod_H4
      // 
      this.btnPeriod_H4.AccessibleDescription = null;
      this.btnPeriod_H4.AccessibleName = null;
      resources.ApplyResources(this.btnPeriod_H4, "btnPeriod_H4");
      this.btnPeriod_H4.BackgroundImage = null;
      this.btnPeriod_H4.Font = null;
      this.btnPeriod_H4.Name = "btnPeriod_H4";
      this.btnPeriod_H4.TabStop = true;
      this.btnPeriod_H4.UseVisualStyleBackColor = true;
      // 
      // btnPeriod_H1
      // 
      this.btnPeriod_H1.AccessibleDescription = null;
      this.btnPeriod_H1.AccessibleName = null;
      resources.ApplyResources(this.btnPeriod_H1, "btnPeriod_H1");
      this.btnPeriod_H1.BackgroundImage = null;
      this.btnPeriod_H1.Font = null;
      this.btnPeriod_H1.Name = "btnPeriod_H1";
      this.btnPeriod_H1.TabStop = true;
      this.btnPeriod_H1.UseVisualStyleBackColor = true;
      // 
      // btnPeriod_M30
      // 
      this.btnPeriod_M30.AccessibleDescription = null;
      this.btnPeriod_M30.AccessibleName = null;
      resources.ApplyResources(this.btnPeriod_M30, "btnPeriod_M30");
      this.btnPeriod_M30.BackgroundImage = null;
      this.btnPeriod_M30.Font = null;
      this.btnPeriod_M30.Name = "btnPeriod_M30";
      this.btnPeriod_M30.TabStop = true;
      this.btnPeriod_M30.UseVisualStyleBackColor = true;
      // 
      // btnPeriod_M15
      // 
      this.btnPeriod_M15.AccessibleDescription = null;
      this.btnPeriod_M15.AccessibleName = null;
      resources.ApplyResources(this.btnPeriod_M15, "btnPeriod_M15");
      this.btnPeriod_M15.BackgroundImage = null;
      this.btnPeriod_M15.Font = null;
      this.btnPeriod_M15.Name = "btnPeriod_M15";
      this.btnPeriod_M15.TabStop = true;
      this.btnPeriod_M15.UseVisualStyleBackColor = true;
      // 
      // groupBox1
      // 
      this.groupBox1.AccessibleDescription = null;
      this.groupBox1.AccessibleName = null;
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.BackgroundImage = null;
      this.groupBox1.Controls.Add(this.btnType_Bars);
      this.groupBox1.Controls.Add(this.btnType_Candlesticks);
      this.groupBox1.Controls.Add(this.btnType_Line);
      this.groupBox1.Font = null;
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // btnType_Bars
      // 
      this.btnType_Bars.AccessibleDescription = null;
      this.btnType_Bars.AccessibleName = null;
      resources.ApplyResources(this.btnType_Bars, "btnType_Bars");
      this.btnType_Bars.BackgroundImage = null;
      this.btnType_Bars.Font = null;
      this.btnType_Bars.Name = "btnType_Bars";
      this.btnType_Bars.TabStop = true;
      this.btnType_Bars.UseVisualStyleBackColor = true;
      // 
      // btnType_Candlesticks
      // 
      this.btnType_Candlesticks.AccessibleDescription = null;
      this.btnType_Candlesticks.AccessibleName = null;
      resources.ApplyResources(this.btnType_Candlesticks, "btnType_Candlesticks");
      this.btnType_Candlesticks.BackgroundImage = null;
      this.btnType_Candlesticks.Font = null;
      this.btnType_Candlesticks.Name = "btnType_Candlesticks";
      this.btnType_Candlesticks.TabStop = true;
      this.btnType_Candlesticks.UseVisualStyleBackColor = true;
      // 
      // btnType_Line
      // 
      this.btnType_Line.AccessibleDescription = null;
      this.btnType_Line.AccessibleName = null;
      resources.ApplyResources(this.btnType_Line, "btnType_Line");
      this.btnType_Line.BackgroundImage = null;
      this.btnType_Line.Font = null;
      this.btnType_Line.Name = "btnType_Line";
      this.btnType_Line.TabStop = true;
      this.btnType_Line.UseVisualStyleBackColor = true;
      // 
      // btnCancel
      // 
      this.btnCancel.AccessibleDescription = null;
      this.btnCancel.AccessibleName = null;
      resources.ApplyResources(this.btnCancel, "btnCancel");
      this.btnCancel.BackgroundImage = null;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Font = null;
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // btnApply
      // 
      this.btnApply.AccessibleDescription = null;
      this.btnApply.AccessibleName = null;
      resources.ApplyResources(this.btnApply, "btnApply");
      this.btnApply.BackgroundImage = null;
      this.btnApply.Font = null;
      this.btnApply.Name = "btnApply";
      this.btnApply.UseVisualStyleBackColor = true;
      this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
      // 
      // btnOK
      // 
      this.btnOK.AccessibleDescription = null;
      this.btnOK.AccessibleName = null;
      resources.ApplyResources(this.btnOK, "btnOK");
      this.btnOK.BackgroundImage = null;
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Font = null;
      this.btnOK.Name = "btnOK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnDefault
      // 
      this.btnDefault.AccessibleDescription = null;
      this.btnDefault.AccessibleName = null;
      resources.ApplyResources(this.btnDefault, "btnDefault");
      this.btnDefault.BackgroundImage = null;
      this.btnDefault.Font = null;
      this.btnDefault.Name = "btnDefault";
      this.btnDefault.UseVisualStyleBackColor = true;
      this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
      // 
      // frmChartSettings
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.CancelButton = this.btnCancel;
      this.Controls.Add(this.btnDefault);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnApply);
      this.Controls.Add(this.tabControl1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = null;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmChartSettings";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.tabControl1.ResumeLayout(false);
      this.ColorsPage.ResumeLayout(false);
      this.groupBox7.ResumeLayout(false);
      this.groupBox7.PerformLayout();
      this.groupBox6.ResumeLayout(false);
      this.groupBox6.PerformLayout();
      this.GeneralPage.ResumeLayout(false);
      this.groupBox5.ResumeLayout(false);
      this.groupBox5.PerformLayout();
      this.groupBox4.ResumeLayout(false);
      this.groupBox4.PerformLayout();
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage ColorsPage;
    private System.Windows.Forms.TabPage GeneralPage;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnApply;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.RadioButton btnType_Bars;
    private System.Windows.Forms.RadioButton btnType_Candlesticks;
    private System.Windows.Forms.RadioButton btnType_Line;
    private System.Windows.Forms.GroupBox groupBox5;
    private System.Windows.Forms.RadioButton btnQuality_High;
    private System.Windows.Forms.RadioButton btnQuality_Middle;
    private System.Windows.Forms.RadioButton btnQuality_Low;
    private System.Windows.Forms.GroupBox groupBox4;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.RadioButton btnPeriod_W1;
    private System.Windows.Forms.RadioButton btnPeriod_D1;
    private System.Windows.Forms.RadioButton btnPeriod_H4;
    private System.Windows.Forms.RadioButton btnPeriod_H1;
    private System.Windows.Forms.RadioButton btnPeriod_M30;
    private System.Windows.Forms.RadioButton btnPeriod_M15;
    private System.Windows.Forms.GroupBox groupBox6;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.ComboBox cbxPalette;
    private System.Windows.Forms.GroupBox groupBox7;
    private System.Windows.Forms.Button cbtnAxisY2;
    private System.Windows.Forms.Button cbtnBorder;
    private System.Windows.Forms.Button cbtnQuotes;
    private System.Windows.Forms.Button cbtnTitle;
    private System.Windows.Forms.Button cbtnFunds;
    private System.Windows.Forms.Button cbtnAxisY;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Button cbtnStripes;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Button cbtnAxisX;
    private System.Windows.Forms.Button cbtnGridX;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Button cbtnBack;
    private System.Windows.Forms.Button cbtnGridY;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Button cbtnAxisX2;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.CheckBox cbxForecasts;
    private System.Windows.Forms.CheckBox cbxTitle;
    private System.Windows.Forms.CheckBox cbxGridY;
    private System.Windows.Forms.CheckBox cbxGridX;
    private System.Windows.Forms.CheckBox cbxStripes;
    private System.Windows.Forms.CheckBox cbxDescriptions;
    private System.Windows.Forms.CheckBox cbxLegend;
    private System.Windows.Forms.Button btnDefault;
  }
}
