namespace DalleNo
{
    partial class Main_Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.imgLogo = new System.Windows.Forms.PictureBox();
            this.lblWebsite = new System.Windows.Forms.Label();
            this.lnkEnglishWebsite = new System.Windows.Forms.LinkLabel();
            this.lblPort = new System.Windows.Forms.Label();
            this.cmbPort = new System.Windows.Forms.ComboBox();
            this.bnOpenClose = new System.Windows.Forms.Button();
            this.pbLEDoff = new System.Windows.Forms.PictureBox();
            this.pbLEDon = new System.Windows.Forms.PictureBox();
            this.lnkInstructions = new System.Windows.Forms.LinkLabel();
            this.LinkWebsite = new System.Windows.Forms.LinkLabel();
            this.lnkDownloadDrivers = new System.Windows.Forms.LinkLabel();
            this.lnkAbout = new System.Windows.Forms.LinkLabel();
            this.MainTabControl = new System.Windows.Forms.TabControl();
            this.tabSettings = new System.Windows.Forms.TabPage();
            this.tabFirmware = new System.Windows.Forms.TabPage();
            this.tabDataLogger = new System.Windows.Forms.TabPage();
            this.grpESCtype = new System.Windows.Forms.GroupBox();
            this.cmbESCVersion = new System.Windows.Forms.ComboBox();
            this.lblFirmwareName = new System.Windows.Forms.Label();
            this.ESC_file_name_textBox = new System.Windows.Forms.TextBox();
            this.lblManufactureDate = new System.Windows.Forms.Label();
            this.ESC_Manufacture_Date_textBox = new System.Windows.Forms.TextBox();
            this.lblWorkTimes = new System.Windows.Forms.Label();
            this.work_times_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.clear_work_times_button = new System.Windows.Forms.Button();
            this.rtbState = new System.Windows.Forms.RichTextBox();
            this.receivetextDebug = new System.Windows.Forms.TextBox();
            this.btnWriteToESC = new System.Windows.Forms.Button();
            this.btnLoadDefaults = new System.Windows.Forms.Button();
            this.btnSaveValues = new System.Windows.Forms.Button();
            this.btnLoadValues = new System.Windows.Forms.Button();
            this.load_full_button = new System.Windows.Forms.Button();
            this.grpDragBrake = new System.Windows.Forms.GroupBox();
            this.rbnDragBrakeOff = new System.Windows.Forms.RadioButton();
            this.rbnDragBrakeLow = new System.Windows.Forms.RadioButton();
            this.rbnDragBrakeMedium = new System.Windows.Forms.RadioButton();
            this.rbnDragBrakeHigh = new System.Windows.Forms.RadioButton();
            this.grpReverse = new System.Windows.Forms.GroupBox();
            this.rbnForwardBrake = new System.Windows.Forms.RadioButton();
            this.rbnForwardReverseBrake = new System.Windows.Forms.RadioButton();
            this.rbnForwardReverse = new System.Windows.Forms.RadioButton();
            this.grpFrequency = new System.Windows.Forms.GroupBox();
            this.rbnFrequency8 = new System.Windows.Forms.RadioButton();
            this.rbnFrequency16 = new System.Windows.Forms.RadioButton();
            this.rbnFrequency32 = new System.Windows.Forms.RadioButton();
            this.grpAcceleration = new System.Windows.Forms.GroupBox();
            this.rbnAccelerationSoft = new System.Windows.Forms.RadioButton();
            this.rbnAccelerationNormal = new System.Windows.Forms.RadioButton();
            this.rbnAccelerationFast = new System.Windows.Forms.RadioButton();
            this.grpBatteryConfiguration = new System.Windows.Forms.GroupBox();
            this.rbnBatteryNi = new System.Windows.Forms.RadioButton();
            this.rbnBatteryLi = new System.Windows.Forms.RadioButton();
            this.rbnBatteryLiFe = new System.Windows.Forms.RadioButton();
            this.grpLVC = new System.Windows.Forms.GroupBox();
            this.rbnLVCReduce = new System.Windows.Forms.RadioButton();
            this.rbnLVCCutOff = new System.Windows.Forms.RadioButton();
            this.grpBrakeType = new System.Windows.Forms.GroupBox();
            this.rbnBrakeNormal = new System.Windows.Forms.RadioButton();
            this.rbnBrakeProportional = new System.Windows.Forms.RadioButton();
            this.grpRotation = new System.Windows.Forms.GroupBox();
            this.rbnRotationCW = new System.Windows.Forms.RadioButton();
            this.rbnRotationCCW = new System.Windows.Forms.RadioButton();
            this.grpABSBraking = new System.Windows.Forms.GroupBox();
            this.rbnABSOff = new System.Windows.Forms.RadioButton();
            this.rbnABSOn = new System.Windows.Forms.RadioButton();
            this.grpTimingMonitor = new System.Windows.Forms.GroupBox();
            this.rbnTimingMonitorOff = new System.Windows.Forms.RadioButton();
            this.rbnTimingMonitorOn = new System.Windows.Forms.RadioButton();
            this.grpTiming = new System.Windows.Forms.GroupBox();
            this.rbnTiming0 = new System.Windows.Forms.RadioButton();
            this.rbnTiming5 = new System.Windows.Forms.RadioButton();
            this.rbnTiming10 = new System.Windows.Forms.RadioButton();
            this.rbnTiming15 = new System.Windows.Forms.RadioButton();
            this.rbnTiming20 = new System.Windows.Forms.RadioButton();
            this.rbnTiming25 = new System.Windows.Forms.RadioButton();
            this.rbnTiming30 = new System.Windows.Forms.RadioButton();
            this.rbnTimingOther = new System.Windows.Forms.RadioButton();
            this.numTimingDegree = new System.Windows.Forms.NumericUpDown();
            this.lblStartPower = new System.Windows.Forms.Label();
            this.cmbStartPower = new System.Windows.Forms.ComboBox();
            this.lblIniPoint = new System.Windows.Forms.Label();
            this.cmbIniPoint = new System.Windows.Forms.ComboBox();
            this.lblEndPoint = new System.Windows.Forms.Label();
            this.cmbEndPoint = new System.Windows.Forms.ComboBox();
            this.lblDelay = new System.Windows.Forms.Label();
            this.cmbDelay = new System.Windows.Forms.ComboBox();
            this.lblForPoint = new System.Windows.Forms.Label();
            this.cmbForPoint = new System.Windows.Forms.ComboBox();
            this.lblRevPoint = new System.Windows.Forms.Label();
            this.cmbRevPoint = new System.Windows.Forms.ComboBox();
            this.lblPowerLimitFor = new System.Windows.Forms.Label();
            this.cmbPowerLimitFor = new System.Windows.Forms.ComboBox();
            this.lblPowerLimitRev = new System.Windows.Forms.Label();
            this.cmbPowerLimitRev = new System.Windows.Forms.ComboBox();
            this.lblCellCount = new System.Windows.Forms.Label();
            this.cmbCellCount = new System.Windows.Forms.ComboBox();
            this.lblCutOffNi = new System.Windows.Forms.Label();
            this.cmbCutOffNi = new System.Windows.Forms.ComboBox();
            this.lblCutOffLi = new System.Windows.Forms.Label();
            this.cmbCutOffLi = new System.Windows.Forms.ComboBox();
            this.lblCutOffFe = new System.Windows.Forms.Label();
            this.cmbCutOffFe = new System.Windows.Forms.ComboBox();
            this.lblCurrentLimit = new System.Windows.Forms.Label();
            this.CurrentLimit_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.bnOpenLocalFile = new System.Windows.Forms.Button();
            this.cmdFlash = new System.Windows.Forms.Button();
            this.cmbFile = new System.Windows.Forms.ComboBox();
            this.bnOpenNetFile = new System.Windows.Forms.Button();
            this.check_clr = new System.Windows.Forms.CheckBox();
            this.bnWrite = new System.Windows.Forms.Button();
            this.ProgressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblPercent = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.RichTextBox();
            this.txtDataLoggerStatus = new System.Windows.Forms.TextBox();
            this.OpenDatalogger_button = new System.Windows.Forms.Button();
            this.SerialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timerOnTime = new System.Windows.Forms.Timer(this.components);
            this.timerUpdateTime = new System.Windows.Forms.Timer(this.components);
            this.pnlMain.SuspendLayout();
            this.MainTabControl.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.tabFirmware.SuspendLayout();
            this.tabDataLogger.SuspendLayout();
            this.grpESCtype.SuspendLayout();
            this.grpDragBrake.SuspendLayout();
            this.grpReverse.SuspendLayout();
            this.grpFrequency.SuspendLayout();
            this.grpAcceleration.SuspendLayout();
            this.grpBatteryConfiguration.SuspendLayout();
            this.grpLVC.SuspendLayout();
            this.grpBrakeType.SuspendLayout();
            this.grpRotation.SuspendLayout();
            this.grpABSBraking.SuspendLayout();
            this.grpTimingMonitor.SuspendLayout();
            this.grpTiming.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLEDoff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLEDon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.work_times_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimingDegree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentLimit_numericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.imgLogo);
            this.pnlMain.Controls.Add(this.lblWebsite);
            this.pnlMain.Controls.Add(this.lnkEnglishWebsite);
            this.pnlMain.Controls.Add(this.lblPort);
            this.pnlMain.Controls.Add(this.cmbPort);
            this.pnlMain.Controls.Add(this.bnOpenClose);
            this.pnlMain.Controls.Add(this.pbLEDoff);
            this.pnlMain.Controls.Add(this.pbLEDon);
            this.pnlMain.Controls.Add(this.lnkInstructions);
            this.pnlMain.Controls.Add(this.LinkWebsite);
            this.pnlMain.Controls.Add(this.lnkDownloadDrivers);
            this.pnlMain.Controls.Add(this.lnkAbout);
            this.pnlMain.Controls.Add(this.MainTabControl);
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1000, 700);
            this.pnlMain.TabIndex = 0;
            // 
            // imgLogo
            // 
            this.imgLogo.BackColor = System.Drawing.Color.SteelBlue;
            this.imgLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgLogo.Location = new System.Drawing.Point(10, 8);
            this.imgLogo.Name = "imgLogo";
            this.imgLogo.Size = new System.Drawing.Size(160, 44);
            this.imgLogo.TabIndex = 0;
            this.imgLogo.TabStop = false;
            this.imgLogo.Click += new System.EventHandler(this.imgLogo_Click);
            // 
            // lblWebsite
            // 
            this.lblWebsite.AutoSize = true;
            this.lblWebsite.Location = new System.Drawing.Point(180, 12);
            this.lblWebsite.Name = "lblWebsite";
            this.lblWebsite.Size = new System.Drawing.Size(130, 13);
            this.lblWebsite.TabIndex = 1;
            this.lblWebsite.Text = "www.rc-vendor.example";
            this.lblWebsite.Click += new System.EventHandler(this.lblWebsite_Click);
            // 
            // lnkEnglishWebsite
            // 
            this.lnkEnglishWebsite.AutoSize = true;
            this.lnkEnglishWebsite.Location = new System.Drawing.Point(180, 34);
            this.lnkEnglishWebsite.Name = "lnkEnglishWebsite";
            this.lnkEnglishWebsite.Size = new System.Drawing.Size(84, 13);
            this.lnkEnglishWebsite.TabIndex = 2;
            this.lnkEnglishWebsite.TabStop = true;
            this.lnkEnglishWebsite.Text = "English website";
            this.lnkEnglishWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkEnglishWebsite_LinkClicked);
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(330, 21);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(34, 13);
            this.lblPort.TabIndex = 3;
            this.lblPort.Text = "Port:";
            // 
            // cmbPort
            // 
            this.cmbPort.FormattingEnabled = true;
            this.cmbPort.Location = new System.Drawing.Point(366, 17);
            this.cmbPort.Name = "cmbPort";
            this.cmbPort.Size = new System.Drawing.Size(160, 21);
            this.cmbPort.TabIndex = 4;
            // 
            // bnOpenClose
            // 
            this.bnOpenClose.Location = new System.Drawing.Point(536, 15);
            this.bnOpenClose.Name = "bnOpenClose";
            this.bnOpenClose.Size = new System.Drawing.Size(80, 25);
            this.bnOpenClose.TabIndex = 5;
            this.bnOpenClose.Text = "Open";
            this.bnOpenClose.UseVisualStyleBackColor = true;
            this.bnOpenClose.Click += new System.EventHandler(this.bnOpenClose_Click);
            // 
            // pbLEDoff
            // 
            this.pbLEDoff.BackColor = System.Drawing.Color.DarkRed;
            this.pbLEDoff.Location = new System.Drawing.Point(626, 18);
            this.pbLEDoff.Name = "pbLEDoff";
            this.pbLEDoff.Size = new System.Drawing.Size(18, 18);
            this.pbLEDoff.TabIndex = 6;
            this.pbLEDoff.TabStop = false;
            // 
            // pbLEDon
            // 
            this.pbLEDon.BackColor = System.Drawing.Color.Lime;
            this.pbLEDon.Location = new System.Drawing.Point(626, 18);
            this.pbLEDon.Name = "pbLEDon";
            this.pbLEDon.Size = new System.Drawing.Size(18, 18);
            this.pbLEDon.TabIndex = 7;
            this.pbLEDon.TabStop = false;
            this.pbLEDon.Visible = false;
            // 
            // lnkInstructions
            // 
            this.lnkInstructions.AutoSize = true;
            this.lnkInstructions.Location = new System.Drawing.Point(680, 12);
            this.lnkInstructions.Name = "lnkInstructions";
            this.lnkInstructions.Size = new System.Drawing.Size(76, 13);
            this.lnkInstructions.TabIndex = 8;
            this.lnkInstructions.TabStop = true;
            this.lnkInstructions.Text = "Instructions";
            this.lnkInstructions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkInstructions_LinkClicked);
            // 
            // LinkWebsite
            // 
            this.LinkWebsite.AutoSize = true;
            this.LinkWebsite.Location = new System.Drawing.Point(680, 34);
            this.LinkWebsite.Name = "LinkWebsite";
            this.LinkWebsite.Size = new System.Drawing.Size(46, 13);
            this.LinkWebsite.TabIndex = 9;
            this.LinkWebsite.TabStop = true;
            this.LinkWebsite.Text = "Website";
            this.LinkWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkWebsite_LinkClicked);
            // 
            // lnkDownloadDrivers
            // 
            this.lnkDownloadDrivers.AutoSize = true;
            this.lnkDownloadDrivers.Location = new System.Drawing.Point(800, 12);
            this.lnkDownloadDrivers.Name = "lnkDownloadDrivers";
            this.lnkDownloadDrivers.Size = new System.Drawing.Size(100, 13);
            this.lnkDownloadDrivers.TabIndex = 10;
            this.lnkDownloadDrivers.TabStop = true;
            this.lnkDownloadDrivers.Text = "Download Drivers";
            this.lnkDownloadDrivers.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDownloadDrivers_LinkClicked);
            // 
            // lnkAbout
            // 
            this.lnkAbout.AutoSize = true;
            this.lnkAbout.Location = new System.Drawing.Point(800, 34);
            this.lnkAbout.Name = "lnkAbout";
            this.lnkAbout.Size = new System.Drawing.Size(34, 13);
            this.lnkAbout.TabIndex = 11;
            this.lnkAbout.TabStop = true;
            this.lnkAbout.Text = "About";
            this.lnkAbout.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAbout_LinkClicked);
            // 
            // MainTabControl
            // 
            this.MainTabControl.Controls.Add(this.tabSettings);
            this.MainTabControl.Controls.Add(this.tabFirmware);
            this.MainTabControl.Controls.Add(this.tabDataLogger);
            this.MainTabControl.Location = new System.Drawing.Point(6, 62);
            this.MainTabControl.Name = "MainTabControl";
            this.MainTabControl.Size = new System.Drawing.Size(988, 632);
            this.MainTabControl.TabIndex = 12;
            this.MainTabControl.SelectedIndexChanged += new System.EventHandler(this.MainTabControl_SelectedIndexChanged);
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.grpESCtype);
            this.tabSettings.Controls.Add(this.lblFirmwareName);
            this.tabSettings.Controls.Add(this.ESC_file_name_textBox);
            this.tabSettings.Controls.Add(this.lblManufactureDate);
            this.tabSettings.Controls.Add(this.ESC_Manufacture_Date_textBox);
            this.tabSettings.Controls.Add(this.lblWorkTimes);
            this.tabSettings.Controls.Add(this.work_times_numericUpDown);
            this.tabSettings.Controls.Add(this.clear_work_times_button);
            this.tabSettings.Controls.Add(this.rtbState);
            this.tabSettings.Controls.Add(this.receivetextDebug);
            this.tabSettings.Controls.Add(this.btnWriteToESC);
            this.tabSettings.Controls.Add(this.btnLoadDefaults);
            this.tabSettings.Controls.Add(this.btnSaveValues);
            this.tabSettings.Controls.Add(this.btnLoadValues);
            this.tabSettings.Controls.Add(this.load_full_button);
            this.tabSettings.Controls.Add(this.grpDragBrake);
            this.tabSettings.Controls.Add(this.grpReverse);
            this.tabSettings.Controls.Add(this.grpFrequency);
            this.tabSettings.Controls.Add(this.grpAcceleration);
            this.tabSettings.Controls.Add(this.grpBatteryConfiguration);
            this.tabSettings.Controls.Add(this.grpLVC);
            this.tabSettings.Controls.Add(this.grpBrakeType);
            this.tabSettings.Controls.Add(this.grpRotation);
            this.tabSettings.Controls.Add(this.grpABSBraking);
            this.tabSettings.Controls.Add(this.grpTimingMonitor);
            this.tabSettings.Controls.Add(this.grpTiming);
            this.tabSettings.Controls.Add(this.lblStartPower);
            this.tabSettings.Controls.Add(this.cmbStartPower);
            this.tabSettings.Controls.Add(this.lblIniPoint);
            this.tabSettings.Controls.Add(this.cmbIniPoint);
            this.tabSettings.Controls.Add(this.lblEndPoint);
            this.tabSettings.Controls.Add(this.cmbEndPoint);
            this.tabSettings.Controls.Add(this.lblDelay);
            this.tabSettings.Controls.Add(this.cmbDelay);
            this.tabSettings.Controls.Add(this.lblForPoint);
            this.tabSettings.Controls.Add(this.cmbForPoint);
            this.tabSettings.Controls.Add(this.lblRevPoint);
            this.tabSettings.Controls.Add(this.cmbRevPoint);
            this.tabSettings.Controls.Add(this.lblPowerLimitFor);
            this.tabSettings.Controls.Add(this.cmbPowerLimitFor);
            this.tabSettings.Controls.Add(this.lblPowerLimitRev);
            this.tabSettings.Controls.Add(this.cmbPowerLimitRev);
            this.tabSettings.Controls.Add(this.lblCellCount);
            this.tabSettings.Controls.Add(this.cmbCellCount);
            this.tabSettings.Controls.Add(this.lblCutOffNi);
            this.tabSettings.Controls.Add(this.cmbCutOffNi);
            this.tabSettings.Controls.Add(this.lblCutOffLi);
            this.tabSettings.Controls.Add(this.cmbCutOffLi);
            this.tabSettings.Controls.Add(this.lblCutOffFe);
            this.tabSettings.Controls.Add(this.cmbCutOffFe);
            this.tabSettings.Controls.Add(this.lblCurrentLimit);
            this.tabSettings.Controls.Add(this.CurrentLimit_numericUpDown);
            this.tabSettings.Location = new System.Drawing.Point(4, 22);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Size = new System.Drawing.Size(980, 606);
            this.tabSettings.TabIndex = 0;
            this.tabSettings.Text = "ESC Settings";
            this.tabSettings.UseVisualStyleBackColor = true;
            this.tabSettings.Padding = new System.Windows.Forms.Padding(3);
            // 
            // tabFirmware
            // 
            this.tabFirmware.Controls.Add(this.bnOpenLocalFile);
            this.tabFirmware.Controls.Add(this.cmdFlash);
            this.tabFirmware.Controls.Add(this.cmbFile);
            this.tabFirmware.Controls.Add(this.bnOpenNetFile);
            this.tabFirmware.Controls.Add(this.check_clr);
            this.tabFirmware.Controls.Add(this.bnWrite);
            this.tabFirmware.Controls.Add(this.ProgressBar1);
            this.tabFirmware.Controls.Add(this.lblPercent);
            this.tabFirmware.Controls.Add(this.txtFile);
            this.tabFirmware.Location = new System.Drawing.Point(4, 22);
            this.tabFirmware.Name = "tabFirmware";
            this.tabFirmware.Size = new System.Drawing.Size(980, 606);
            this.tabFirmware.TabIndex = 1;
            this.tabFirmware.Text = "Firmware Update";
            this.tabFirmware.UseVisualStyleBackColor = true;
            this.tabFirmware.Padding = new System.Windows.Forms.Padding(3);
            // 
            // tabDataLogger
            // 
            this.tabDataLogger.Controls.Add(this.txtDataLoggerStatus);
            this.tabDataLogger.Controls.Add(this.OpenDatalogger_button);
            this.tabDataLogger.Location = new System.Drawing.Point(4, 22);
            this.tabDataLogger.Name = "tabDataLogger";
            this.tabDataLogger.Size = new System.Drawing.Size(980, 606);
            this.tabDataLogger.TabIndex = 2;
            this.tabDataLogger.Text = "Data Logger";
            this.tabDataLogger.UseVisualStyleBackColor = true;
            this.tabDataLogger.Padding = new System.Windows.Forms.Padding(3);
            // 
            // grpESCtype
            // 
            this.grpESCtype.Controls.Add(this.cmbESCVersion);
            this.grpESCtype.Enabled = false;
            this.grpESCtype.Location = new System.Drawing.Point(6, 6);
            this.grpESCtype.Name = "grpESCtype";
            this.grpESCtype.Size = new System.Drawing.Size(300, 52);
            this.grpESCtype.TabIndex = 0;
            this.grpESCtype.TabStop = false;
            this.grpESCtype.Text = "Connect your ESC";
            // 
            // cmbESCVersion
            // 
            this.cmbESCVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbESCVersion.FormattingEnabled = true;
            this.cmbESCVersion.Items.AddRange(new object[] {
            "Air 2-8S",
            "Air 3-16S",
            "Air 3-24S",
            "Heli 2-8S",
            "Heli 3-16S",
            "Heli 3-24S",
            "Boat 2-8S",
            "Boat 3-16S",
            "Boat 3-24S",
            "Car 2-8S",
            "Car 3-16S",
            "Car 3-24S",
            "eBike 3-16S",
            "eBike 3-24S",
            "ESC for Skate"});
            this.cmbESCVersion.Location = new System.Drawing.Point(10, 20);
            this.cmbESCVersion.Name = "cmbESCVersion";
            this.cmbESCVersion.Size = new System.Drawing.Size(280, 21);
            this.cmbESCVersion.TabIndex = 0;
            // 
            // lblFirmwareName
            // 
            this.lblFirmwareName.AutoSize = true;
            this.lblFirmwareName.Location = new System.Drawing.Point(6, 68);
            this.lblFirmwareName.Name = "lblFirmwareName";
            this.lblFirmwareName.Size = new System.Drawing.Size(82, 13);
            this.lblFirmwareName.TabIndex = 1;
            this.lblFirmwareName.Text = "Firmware name";
            // 
            // ESC_file_name_textBox
            // 
            this.ESC_file_name_textBox.Location = new System.Drawing.Point(106, 65);
            this.ESC_file_name_textBox.Name = "ESC_file_name_textBox";
            this.ESC_file_name_textBox.ReadOnly = true;
            this.ESC_file_name_textBox.Size = new System.Drawing.Size(200, 20);
            this.ESC_file_name_textBox.TabIndex = 2;
            // 
            // lblManufactureDate
            // 
            this.lblManufactureDate.AutoSize = true;
            this.lblManufactureDate.Location = new System.Drawing.Point(6, 98);
            this.lblManufactureDate.Name = "lblManufactureDate";
            this.lblManufactureDate.Size = new System.Drawing.Size(76, 13);
            this.lblManufactureDate.TabIndex = 3;
            this.lblManufactureDate.Text = "Manufactured";
            // 
            // ESC_Manufacture_Date_textBox
            // 
            this.ESC_Manufacture_Date_textBox.Location = new System.Drawing.Point(106, 95);
            this.ESC_Manufacture_Date_textBox.Name = "ESC_Manufacture_Date_textBox";
            this.ESC_Manufacture_Date_textBox.ReadOnly = true;
            this.ESC_Manufacture_Date_textBox.Size = new System.Drawing.Size(200, 20);
            this.ESC_Manufacture_Date_textBox.TabIndex = 4;
            // 
            // lblWorkTimes
            // 
            this.lblWorkTimes.AutoSize = true;
            this.lblWorkTimes.Location = new System.Drawing.Point(6, 128);
            this.lblWorkTimes.Name = "lblWorkTimes";
            this.lblWorkTimes.Size = new System.Drawing.Size(64, 13);
            this.lblWorkTimes.TabIndex = 5;
            this.lblWorkTimes.Text = "Work times";
            // 
            // work_times_numericUpDown
            // 
            this.work_times_numericUpDown.Location = new System.Drawing.Point(106, 125);
            this.work_times_numericUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.work_times_numericUpDown.Name = "work_times_numericUpDown";
            this.work_times_numericUpDown.Size = new System.Drawing.Size(110, 20);
            this.work_times_numericUpDown.TabIndex = 6;
            // 
            // clear_work_times_button
            // 
            this.clear_work_times_button.Location = new System.Drawing.Point(226, 123);
            this.clear_work_times_button.Name = "clear_work_times_button";
            this.clear_work_times_button.Size = new System.Drawing.Size(80, 25);
            this.clear_work_times_button.TabIndex = 7;
            this.clear_work_times_button.Text = "Clear";
            this.clear_work_times_button.UseVisualStyleBackColor = true;
            this.clear_work_times_button.Click += new System.EventHandler(this.clear_work_times_button_Click);
            // 
            // rtbState
            // 
            this.rtbState.Location = new System.Drawing.Point(6, 156);
            this.rtbState.Name = "rtbState";
            this.rtbState.ReadOnly = true;
            this.rtbState.Size = new System.Drawing.Size(300, 230);
            this.rtbState.TabIndex = 8;
            this.rtbState.Text = "";
            // 
            // receivetextDebug
            // 
            this.receivetextDebug.Location = new System.Drawing.Point(6, 392);
            this.receivetextDebug.Multiline = true;
            this.receivetextDebug.Name = "receivetextDebug";
            this.receivetextDebug.ReadOnly = true;
            this.receivetextDebug.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.receivetextDebug.Size = new System.Drawing.Size(300, 60);
            this.receivetextDebug.TabIndex = 9;
            // 
            // btnWriteToESC
            // 
            this.btnWriteToESC.BackColor = System.Drawing.Color.Gainsboro;
            this.btnWriteToESC.Enabled = false;
            this.btnWriteToESC.Location = new System.Drawing.Point(6, 460);
            this.btnWriteToESC.Name = "btnWriteToESC";
            this.btnWriteToESC.Size = new System.Drawing.Size(300, 36);
            this.btnWriteToESC.TabIndex = 10;
            this.btnWriteToESC.Text = "Write to ESC";
            this.btnWriteToESC.UseVisualStyleBackColor = true;
            this.btnWriteToESC.Click += new System.EventHandler(this.btnWriteToESC_Click);
            // 
            // btnLoadDefaults
            // 
            this.btnLoadDefaults.Location = new System.Drawing.Point(6, 502);
            this.btnLoadDefaults.Name = "btnLoadDefaults";
            this.btnLoadDefaults.Size = new System.Drawing.Size(300, 30);
            this.btnLoadDefaults.TabIndex = 11;
            this.btnLoadDefaults.Text = "Load Factory Default Values";
            this.btnLoadDefaults.UseVisualStyleBackColor = true;
            this.btnLoadDefaults.Click += new System.EventHandler(this.btnLoadDefaults_Click);
            // 
            // btnSaveValues
            // 
            this.btnSaveValues.Location = new System.Drawing.Point(6, 538);
            this.btnSaveValues.Name = "btnSaveValues";
            this.btnSaveValues.Size = new System.Drawing.Size(96, 30);
            this.btnSaveValues.TabIndex = 12;
            this.btnSaveValues.Text = "Save Values";
            this.btnSaveValues.UseVisualStyleBackColor = true;
            this.btnSaveValues.Click += new System.EventHandler(this.btnSaveValues_Click);
            // 
            // btnLoadValues
            // 
            this.btnLoadValues.Location = new System.Drawing.Point(108, 538);
            this.btnLoadValues.Name = "btnLoadValues";
            this.btnLoadValues.Size = new System.Drawing.Size(96, 30);
            this.btnLoadValues.TabIndex = 13;
            this.btnLoadValues.Text = "Load Values";
            this.btnLoadValues.UseVisualStyleBackColor = true;
            this.btnLoadValues.Click += new System.EventHandler(this.btnLoadValues_Click);
            // 
            // load_full_button
            // 
            this.load_full_button.Location = new System.Drawing.Point(210, 538);
            this.load_full_button.Name = "load_full_button";
            this.load_full_button.Size = new System.Drawing.Size(96, 30);
            this.load_full_button.TabIndex = 14;
            this.load_full_button.Text = "Load Full";
            this.load_full_button.UseVisualStyleBackColor = true;
            this.load_full_button.Click += new System.EventHandler(this.load_full_button_Click);
            // 
            // grpDragBrake
            // 
            this.grpDragBrake.Controls.Add(this.rbnDragBrakeOff);
            this.grpDragBrake.Controls.Add(this.rbnDragBrakeLow);
            this.grpDragBrake.Controls.Add(this.rbnDragBrakeMedium);
            this.grpDragBrake.Controls.Add(this.rbnDragBrakeHigh);
            this.grpDragBrake.Location = new System.Drawing.Point(316, 6);
            this.grpDragBrake.Name = "grpDragBrake";
            this.grpDragBrake.Size = new System.Drawing.Size(210, 114);
            this.grpDragBrake.TabIndex = 15;
            this.grpDragBrake.TabStop = false;
            this.grpDragBrake.Text = "Drag Brake";
            // 
            // rbnDragBrakeOff
            // 
            this.rbnDragBrakeOff.AutoSize = true;
            this.rbnDragBrakeOff.Location = new System.Drawing.Point(10, 20);
            this.rbnDragBrakeOff.Name = "rbnDragBrakeOff";
            this.rbnDragBrakeOff.Size = new System.Drawing.Size(38, 17);
            this.rbnDragBrakeOff.TabIndex = 0;
            this.rbnDragBrakeOff.TabStop = true;
            this.rbnDragBrakeOff.Text = "Off";
            this.rbnDragBrakeOff.UseVisualStyleBackColor = true;
            // 
            // rbnDragBrakeLow
            // 
            this.rbnDragBrakeLow.AutoSize = true;
            this.rbnDragBrakeLow.Location = new System.Drawing.Point(10, 42);
            this.rbnDragBrakeLow.Name = "rbnDragBrakeLow";
            this.rbnDragBrakeLow.Size = new System.Drawing.Size(38, 17);
            this.rbnDragBrakeLow.TabIndex = 1;
            this.rbnDragBrakeLow.TabStop = true;
            this.rbnDragBrakeLow.Text = "Low";
            this.rbnDragBrakeLow.UseVisualStyleBackColor = true;
            // 
            // rbnDragBrakeMedium
            // 
            this.rbnDragBrakeMedium.AutoSize = true;
            this.rbnDragBrakeMedium.Location = new System.Drawing.Point(10, 64);
            this.rbnDragBrakeMedium.Name = "rbnDragBrakeMedium";
            this.rbnDragBrakeMedium.Size = new System.Drawing.Size(56, 17);
            this.rbnDragBrakeMedium.TabIndex = 2;
            this.rbnDragBrakeMedium.TabStop = true;
            this.rbnDragBrakeMedium.Text = "Medium";
            this.rbnDragBrakeMedium.UseVisualStyleBackColor = true;
            // 
            // rbnDragBrakeHigh
            // 
            this.rbnDragBrakeHigh.AutoSize = true;
            this.rbnDragBrakeHigh.Location = new System.Drawing.Point(10, 86);
            this.rbnDragBrakeHigh.Name = "rbnDragBrakeHigh";
            this.rbnDragBrakeHigh.Size = new System.Drawing.Size(44, 17);
            this.rbnDragBrakeHigh.TabIndex = 3;
            this.rbnDragBrakeHigh.TabStop = true;
            this.rbnDragBrakeHigh.Text = "High";
            this.rbnDragBrakeHigh.UseVisualStyleBackColor = true;
            // 
            // grpReverse
            // 
            this.grpReverse.Controls.Add(this.rbnForwardBrake);
            this.grpReverse.Controls.Add(this.rbnForwardReverseBrake);
            this.grpReverse.Controls.Add(this.rbnForwardReverse);
            this.grpReverse.Location = new System.Drawing.Point(316, 124);
            this.grpReverse.Name = "grpReverse";
            this.grpReverse.Size = new System.Drawing.Size(210, 92);
            this.grpReverse.TabIndex = 16;
            this.grpReverse.TabStop = false;
            this.grpReverse.Text = "Running Mode";
            // 
            // rbnForwardBrake
            // 
            this.rbnForwardBrake.AutoSize = true;
            this.rbnForwardBrake.Location = new System.Drawing.Point(10, 20);
            this.rbnForwardBrake.Name = "rbnForwardBrake";
            this.rbnForwardBrake.Size = new System.Drawing.Size(128, 17);
            this.rbnForwardBrake.TabIndex = 0;
            this.rbnForwardBrake.TabStop = true;
            this.rbnForwardBrake.Text = "Forward with Brake";
            this.rbnForwardBrake.UseVisualStyleBackColor = true;
            // 
            // rbnForwardReverseBrake
            // 
            this.rbnForwardReverseBrake.AutoSize = true;
            this.rbnForwardReverseBrake.Location = new System.Drawing.Point(10, 42);
            this.rbnForwardReverseBrake.Name = "rbnForwardReverseBrake";
            this.rbnForwardReverseBrake.Size = new System.Drawing.Size(176, 17);
            this.rbnForwardReverseBrake.TabIndex = 1;
            this.rbnForwardReverseBrake.TabStop = true;
            this.rbnForwardReverseBrake.Text = "Forward/Reverse with Brake";
            this.rbnForwardReverseBrake.UseVisualStyleBackColor = true;
            // 
            // rbnForwardReverse
            // 
            this.rbnForwardReverse.AutoSize = true;
            this.rbnForwardReverse.Location = new System.Drawing.Point(10, 64);
            this.rbnForwardReverse.Name = "rbnForwardReverse";
            this.rbnForwardReverse.Size = new System.Drawing.Size(110, 17);
            this.rbnForwardReverse.TabIndex = 2;
            this.rbnForwardReverse.TabStop = true;
            this.rbnForwardReverse.Text = "Forward/Reverse";
            this.rbnForwardReverse.UseVisualStyleBackColor = true;
            // 
            // grpFrequency
            // 
            this.grpFrequency.Controls.Add(this.rbnFrequency8);
            this.grpFrequency.Controls.Add(this.rbnFrequency16);
            this.grpFrequency.Controls.Add(this.rbnFrequency32);
            this.grpFrequency.Location = new System.Drawing.Point(316, 220);
            this.grpFrequency.Name = "grpFrequency";
            this.grpFrequency.Size = new System.Drawing.Size(210, 92);
            this.grpFrequency.TabIndex = 17;
            this.grpFrequency.TabStop = false;
            this.grpFrequency.Text = "PWM Frequency";
            // 
            // rbnFrequency8
            // 
            this.rbnFrequency8.AutoSize = true;
            this.rbnFrequency8.Location = new System.Drawing.Point(10, 20);
            this.rbnFrequency8.Name = "rbnFrequency8";
            this.rbnFrequency8.Size = new System.Drawing.Size(50, 17);
            this.rbnFrequency8.TabIndex = 0;
            this.rbnFrequency8.TabStop = true;
            this.rbnFrequency8.Text = "8 kHz";
            this.rbnFrequency8.UseVisualStyleBackColor = true;
            // 
            // rbnFrequency16
            // 
            this.rbnFrequency16.AutoSize = true;
            this.rbnFrequency16.Location = new System.Drawing.Point(10, 42);
            this.rbnFrequency16.Name = "rbnFrequency16";
            this.rbnFrequency16.Size = new System.Drawing.Size(56, 17);
            this.rbnFrequency16.TabIndex = 1;
            this.rbnFrequency16.TabStop = true;
            this.rbnFrequency16.Text = "16 kHz";
            this.rbnFrequency16.UseVisualStyleBackColor = true;
            // 
            // rbnFrequency32
            // 
            this.rbnFrequency32.AutoSize = true;
            this.rbnFrequency32.Location = new System.Drawing.Point(10, 64);
            this.rbnFrequency32.Name = "rbnFrequency32";
            this.rbnFrequency32.Size = new System.Drawing.Size(56, 17);
            this.rbnFrequency32.TabIndex = 2;
            this.rbnFrequency32.TabStop = true;
            this.rbnFrequency32.Text = "32 kHz";
            this.rbnFrequency32.UseVisualStyleBackColor = true;
            // 
            // grpAcceleration
            // 
            this.grpAcceleration.Controls.Add(this.rbnAccelerationSoft);
            this.grpAcceleration.Controls.Add(this.rbnAccelerationNormal);
            this.grpAcceleration.Controls.Add(this.rbnAccelerationFast);
            this.grpAcceleration.Location = new System.Drawing.Point(316, 316);
            this.grpAcceleration.Name = "grpAcceleration";
            this.grpAcceleration.Size = new System.Drawing.Size(210, 92);
            this.grpAcceleration.TabIndex = 18;
            this.grpAcceleration.TabStop = false;
            this.grpAcceleration.Text = "Acceleration";
            // 
            // rbnAccelerationSoft
            // 
            this.rbnAccelerationSoft.AutoSize = true;
            this.rbnAccelerationSoft.Location = new System.Drawing.Point(10, 20);
            this.rbnAccelerationSoft.Name = "rbnAccelerationSoft";
            this.rbnAccelerationSoft.Size = new System.Drawing.Size(44, 17);
            this.rbnAccelerationSoft.TabIndex = 0;
            this.rbnAccelerationSoft.TabStop = true;
            this.rbnAccelerationSoft.Text = "Soft";
            this.rbnAccelerationSoft.UseVisualStyleBackColor = true;
            // 
            // rbnAccelerationNormal
            // 
            this.rbnAccelerationNormal.AutoSize = true;
            this.rbnAccelerationNormal.Location = new System.Drawing.Point(10, 42);
            this.rbnAccelerationNormal.Name = "rbnAccelerationNormal";
            this.rbnAccelerationNormal.Size = new System.Drawing.Size(56, 17);
            this.rbnAccelerationNormal.TabIndex = 1;
            this.rbnAccelerationNormal.TabStop = true;
            this.rbnAccelerationNormal.Text = "Normal";
            this.rbnAccelerationNormal.UseVisualStyleBackColor = true;
            // 
            // rbnAccelerationFast
            // 
            this.rbnAccelerationFast.AutoSize = true;
            this.rbnAccelerationFast.Location = new System.Drawing.Point(10, 64);
            this.rbnAccelerationFast.Name = "rbnAccelerationFast";
            this.rbnAccelerationFast.Size = new System.Drawing.Size(44, 17);
            this.rbnAccelerationFast.TabIndex = 2;
            this.rbnAccelerationFast.TabStop = true;
            this.rbnAccelerationFast.Text = "Fast";
            this.rbnAccelerationFast.UseVisualStyleBackColor = true;
            // 
            // grpBatteryConfiguration
            // 
            this.grpBatteryConfiguration.Controls.Add(this.rbnBatteryNi);
            this.grpBatteryConfiguration.Controls.Add(this.rbnBatteryLi);
            this.grpBatteryConfiguration.Controls.Add(this.rbnBatteryLiFe);
            this.grpBatteryConfiguration.Location = new System.Drawing.Point(536, 6);
            this.grpBatteryConfiguration.Name = "grpBatteryConfiguration";
            this.grpBatteryConfiguration.Size = new System.Drawing.Size(210, 92);
            this.grpBatteryConfiguration.TabIndex = 19;
            this.grpBatteryConfiguration.TabStop = false;
            this.grpBatteryConfiguration.Text = "Battery Type";
            // 
            // rbnBatteryNi
            // 
            this.rbnBatteryNi.AutoSize = true;
            this.rbnBatteryNi.Location = new System.Drawing.Point(10, 20);
            this.rbnBatteryNi.Name = "rbnBatteryNi";
            this.rbnBatteryNi.Size = new System.Drawing.Size(32, 17);
            this.rbnBatteryNi.TabIndex = 0;
            this.rbnBatteryNi.TabStop = true;
            this.rbnBatteryNi.Text = "Ni";
            this.rbnBatteryNi.UseVisualStyleBackColor = true;
            // 
            // rbnBatteryLi
            // 
            this.rbnBatteryLi.AutoSize = true;
            this.rbnBatteryLi.Location = new System.Drawing.Point(10, 42);
            this.rbnBatteryLi.Name = "rbnBatteryLi";
            this.rbnBatteryLi.Size = new System.Drawing.Size(32, 17);
            this.rbnBatteryLi.TabIndex = 1;
            this.rbnBatteryLi.TabStop = true;
            this.rbnBatteryLi.Text = "Li";
            this.rbnBatteryLi.UseVisualStyleBackColor = true;
            // 
            // rbnBatteryLiFe
            // 
            this.rbnBatteryLiFe.AutoSize = true;
            this.rbnBatteryLiFe.Location = new System.Drawing.Point(10, 64);
            this.rbnBatteryLiFe.Name = "rbnBatteryLiFe";
            this.rbnBatteryLiFe.Size = new System.Drawing.Size(44, 17);
            this.rbnBatteryLiFe.TabIndex = 2;
            this.rbnBatteryLiFe.TabStop = true;
            this.rbnBatteryLiFe.Text = "LiFe";
            this.rbnBatteryLiFe.UseVisualStyleBackColor = true;
            // 
            // grpLVC
            // 
            this.grpLVC.Controls.Add(this.rbnLVCReduce);
            this.grpLVC.Controls.Add(this.rbnLVCCutOff);
            this.grpLVC.Location = new System.Drawing.Point(536, 102);
            this.grpLVC.Name = "grpLVC";
            this.grpLVC.Size = new System.Drawing.Size(210, 70);
            this.grpLVC.TabIndex = 20;
            this.grpLVC.TabStop = false;
            this.grpLVC.Text = "Low Voltage Cutoff";
            // 
            // rbnLVCReduce
            // 
            this.rbnLVCReduce.AutoSize = true;
            this.rbnLVCReduce.Location = new System.Drawing.Point(10, 20);
            this.rbnLVCReduce.Name = "rbnLVCReduce";
            this.rbnLVCReduce.Size = new System.Drawing.Size(92, 17);
            this.rbnLVCReduce.TabIndex = 0;
            this.rbnLVCReduce.TabStop = true;
            this.rbnLVCReduce.Text = "Reduce Power";
            this.rbnLVCReduce.UseVisualStyleBackColor = true;
            // 
            // rbnLVCCutOff
            // 
            this.rbnLVCCutOff.AutoSize = true;
            this.rbnLVCCutOff.Location = new System.Drawing.Point(10, 42);
            this.rbnLVCCutOff.Name = "rbnLVCCutOff";
            this.rbnLVCCutOff.Size = new System.Drawing.Size(98, 17);
            this.rbnLVCCutOff.TabIndex = 1;
            this.rbnLVCCutOff.TabStop = true;
            this.rbnLVCCutOff.Text = "Cut Off Power";
            this.rbnLVCCutOff.UseVisualStyleBackColor = true;
            // 
            // grpBrakeType
            // 
            this.grpBrakeType.Controls.Add(this.rbnBrakeNormal);
            this.grpBrakeType.Controls.Add(this.rbnBrakeProportional);
            this.grpBrakeType.Location = new System.Drawing.Point(536, 176);
            this.grpBrakeType.Name = "grpBrakeType";
            this.grpBrakeType.Size = new System.Drawing.Size(210, 70);
            this.grpBrakeType.TabIndex = 21;
            this.grpBrakeType.TabStop = false;
            this.grpBrakeType.Text = "Brake Type";
            // 
            // rbnBrakeNormal
            // 
            this.rbnBrakeNormal.AutoSize = true;
            this.rbnBrakeNormal.Location = new System.Drawing.Point(10, 20);
            this.rbnBrakeNormal.Name = "rbnBrakeNormal";
            this.rbnBrakeNormal.Size = new System.Drawing.Size(56, 17);
            this.rbnBrakeNormal.TabIndex = 0;
            this.rbnBrakeNormal.TabStop = true;
            this.rbnBrakeNormal.Text = "Normal";
            this.rbnBrakeNormal.UseVisualStyleBackColor = true;
            // 
            // rbnBrakeProportional
            // 
            this.rbnBrakeProportional.AutoSize = true;
            this.rbnBrakeProportional.Location = new System.Drawing.Point(10, 42);
            this.rbnBrakeProportional.Name = "rbnBrakeProportional";
            this.rbnBrakeProportional.Size = new System.Drawing.Size(92, 17);
            this.rbnBrakeProportional.TabIndex = 1;
            this.rbnBrakeProportional.TabStop = true;
            this.rbnBrakeProportional.Text = "Proportional";
            this.rbnBrakeProportional.UseVisualStyleBackColor = true;
            // 
            // grpRotation
            // 
            this.grpRotation.Controls.Add(this.rbnRotationCW);
            this.grpRotation.Controls.Add(this.rbnRotationCCW);
            this.grpRotation.Location = new System.Drawing.Point(536, 250);
            this.grpRotation.Name = "grpRotation";
            this.grpRotation.Size = new System.Drawing.Size(210, 70);
            this.grpRotation.TabIndex = 22;
            this.grpRotation.TabStop = false;
            this.grpRotation.Text = "Motor Rotation";
            // 
            // rbnRotationCW
            // 
            this.rbnRotationCW.AutoSize = true;
            this.rbnRotationCW.Location = new System.Drawing.Point(10, 20);
            this.rbnRotationCW.Name = "rbnRotationCW";
            this.rbnRotationCW.Size = new System.Drawing.Size(32, 17);
            this.rbnRotationCW.TabIndex = 0;
            this.rbnRotationCW.TabStop = true;
            this.rbnRotationCW.Text = "CW";
            this.rbnRotationCW.UseVisualStyleBackColor = true;
            // 
            // rbnRotationCCW
            // 
            this.rbnRotationCCW.AutoSize = true;
            this.rbnRotationCCW.Location = new System.Drawing.Point(10, 42);
            this.rbnRotationCCW.Name = "rbnRotationCCW";
            this.rbnRotationCCW.Size = new System.Drawing.Size(38, 17);
            this.rbnRotationCCW.TabIndex = 1;
            this.rbnRotationCCW.TabStop = true;
            this.rbnRotationCCW.Text = "CCW";
            this.rbnRotationCCW.UseVisualStyleBackColor = true;
            // 
            // grpABSBraking
            // 
            this.grpABSBraking.Controls.Add(this.rbnABSOff);
            this.grpABSBraking.Controls.Add(this.rbnABSOn);
            this.grpABSBraking.Location = new System.Drawing.Point(536, 324);
            this.grpABSBraking.Name = "grpABSBraking";
            this.grpABSBraking.Size = new System.Drawing.Size(210, 70);
            this.grpABSBraking.TabIndex = 23;
            this.grpABSBraking.TabStop = false;
            this.grpABSBraking.Text = "ABS Braking";
            // 
            // rbnABSOff
            // 
            this.rbnABSOff.AutoSize = true;
            this.rbnABSOff.Location = new System.Drawing.Point(10, 20);
            this.rbnABSOff.Name = "rbnABSOff";
            this.rbnABSOff.Size = new System.Drawing.Size(38, 17);
            this.rbnABSOff.TabIndex = 0;
            this.rbnABSOff.TabStop = true;
            this.rbnABSOff.Text = "Off";
            this.rbnABSOff.UseVisualStyleBackColor = true;
            // 
            // rbnABSOn
            // 
            this.rbnABSOn.AutoSize = true;
            this.rbnABSOn.Location = new System.Drawing.Point(10, 42);
            this.rbnABSOn.Name = "rbnABSOn";
            this.rbnABSOn.Size = new System.Drawing.Size(32, 17);
            this.rbnABSOn.TabIndex = 1;
            this.rbnABSOn.TabStop = true;
            this.rbnABSOn.Text = "On";
            this.rbnABSOn.UseVisualStyleBackColor = true;
            // 
            // grpTimingMonitor
            // 
            this.grpTimingMonitor.Controls.Add(this.rbnTimingMonitorOff);
            this.grpTimingMonitor.Controls.Add(this.rbnTimingMonitorOn);
            this.grpTimingMonitor.Location = new System.Drawing.Point(536, 398);
            this.grpTimingMonitor.Name = "grpTimingMonitor";
            this.grpTimingMonitor.Size = new System.Drawing.Size(210, 70);
            this.grpTimingMonitor.TabIndex = 24;
            this.grpTimingMonitor.TabStop = false;
            this.grpTimingMonitor.Text = "Timing Monitor";
            // 
            // rbnTimingMonitorOff
            // 
            this.rbnTimingMonitorOff.AutoSize = true;
            this.rbnTimingMonitorOff.Location = new System.Drawing.Point(10, 20);
            this.rbnTimingMonitorOff.Name = "rbnTimingMonitorOff";
            this.rbnTimingMonitorOff.Size = new System.Drawing.Size(38, 17);
            this.rbnTimingMonitorOff.TabIndex = 0;
            this.rbnTimingMonitorOff.TabStop = true;
            this.rbnTimingMonitorOff.Text = "Off";
            this.rbnTimingMonitorOff.UseVisualStyleBackColor = true;
            // 
            // rbnTimingMonitorOn
            // 
            this.rbnTimingMonitorOn.AutoSize = true;
            this.rbnTimingMonitorOn.Location = new System.Drawing.Point(10, 42);
            this.rbnTimingMonitorOn.Name = "rbnTimingMonitorOn";
            this.rbnTimingMonitorOn.Size = new System.Drawing.Size(32, 17);
            this.rbnTimingMonitorOn.TabIndex = 1;
            this.rbnTimingMonitorOn.TabStop = true;
            this.rbnTimingMonitorOn.Text = "On";
            this.rbnTimingMonitorOn.UseVisualStyleBackColor = true;
            // 
            // grpTiming
            // 
            this.grpTiming.Controls.Add(this.rbnTiming0);
            this.grpTiming.Controls.Add(this.rbnTiming5);
            this.grpTiming.Controls.Add(this.rbnTiming10);
            this.grpTiming.Controls.Add(this.rbnTiming15);
            this.grpTiming.Controls.Add(this.rbnTiming20);
            this.grpTiming.Controls.Add(this.rbnTiming25);
            this.grpTiming.Controls.Add(this.rbnTiming30);
            this.grpTiming.Controls.Add(this.rbnTimingOther);
            this.grpTiming.Controls.Add(this.numTimingDegree);
            this.grpTiming.Location = new System.Drawing.Point(756, 6);
            this.grpTiming.Name = "grpTiming";
            this.grpTiming.Size = new System.Drawing.Size(214, 140);
            this.grpTiming.TabIndex = 25;
            this.grpTiming.TabStop = false;
            this.grpTiming.Text = "Timing";
            // 
            // rbnTiming0
            // 
            this.rbnTiming0.AutoSize = true;
            this.rbnTiming0.Location = new System.Drawing.Point(10, 20);
            this.rbnTiming0.Name = "rbnTiming0";
            this.rbnTiming0.Size = new System.Drawing.Size(50, 17);
            this.rbnTiming0.TabIndex = 0;
            this.rbnTiming0.TabStop = true;
            this.rbnTiming0.Text = "0 deg";
            this.rbnTiming0.UseVisualStyleBackColor = true;
            // 
            // rbnTiming5
            // 
            this.rbnTiming5.AutoSize = true;
            this.rbnTiming5.Location = new System.Drawing.Point(10, 42);
            this.rbnTiming5.Name = "rbnTiming5";
            this.rbnTiming5.Size = new System.Drawing.Size(50, 17);
            this.rbnTiming5.TabIndex = 1;
            this.rbnTiming5.TabStop = true;
            this.rbnTiming5.Text = "5 deg";
            this.rbnTiming5.UseVisualStyleBackColor = true;
            // 
            // rbnTiming10
            // 
            this.rbnTiming10.AutoSize = true;
            this.rbnTiming10.Location = new System.Drawing.Point(10, 64);
            this.rbnTiming10.Name = "rbnTiming10";
            this.rbnTiming10.Size = new System.Drawing.Size(56, 17);
            this.rbnTiming10.TabIndex = 2;
            this.rbnTiming10.TabStop = true;
            this.rbnTiming10.Text = "10 deg";
            this.rbnTiming10.UseVisualStyleBackColor = true;
            // 
            // rbnTiming15
            // 
            this.rbnTiming15.AutoSize = true;
            this.rbnTiming15.Location = new System.Drawing.Point(10, 86);
            this.rbnTiming15.Name = "rbnTiming15";
            this.rbnTiming15.Size = new System.Drawing.Size(56, 17);
            this.rbnTiming15.TabIndex = 3;
            this.rbnTiming15.TabStop = true;
            this.rbnTiming15.Text = "15 deg";
            this.rbnTiming15.UseVisualStyleBackColor = true;
            // 
            // rbnTiming20
            // 
            this.rbnTiming20.AutoSize = true;
            this.rbnTiming20.Location = new System.Drawing.Point(117, 20);
            this.rbnTiming20.Name = "rbnTiming20";
            this.rbnTiming20.Size = new System.Drawing.Size(56, 17);
            this.rbnTiming20.TabIndex = 4;
            this.rbnTiming20.TabStop = true;
            this.rbnTiming20.Text = "20 deg";
            this.rbnTiming20.UseVisualStyleBackColor = true;
            // 
            // rbnTiming25
            // 
            this.rbnTiming25.AutoSize = true;
            this.rbnTiming25.Location = new System.Drawing.Point(117, 42);
            this.rbnTiming25.Name = "rbnTiming25";
            this.rbnTiming25.Size = new System.Drawing.Size(56, 17);
            this.rbnTiming25.TabIndex = 5;
            this.rbnTiming25.TabStop = true;
            this.rbnTiming25.Text = "25 deg";
            this.rbnTiming25.UseVisualStyleBackColor = true;
            // 
            // rbnTiming30
            // 
            this.rbnTiming30.AutoSize = true;
            this.rbnTiming30.Location = new System.Drawing.Point(117, 64);
            this.rbnTiming30.Name = "rbnTiming30";
            this.rbnTiming30.Size = new System.Drawing.Size(56, 17);
            this.rbnTiming30.TabIndex = 6;
            this.rbnTiming30.TabStop = true;
            this.rbnTiming30.Text = "30 deg";
            this.rbnTiming30.UseVisualStyleBackColor = true;
            // 
            // rbnTimingOther
            // 
            this.rbnTimingOther.AutoSize = true;
            this.rbnTimingOther.Location = new System.Drawing.Point(117, 86);
            this.rbnTimingOther.Name = "rbnTimingOther";
            this.rbnTimingOther.Size = new System.Drawing.Size(50, 17);
            this.rbnTimingOther.TabIndex = 7;
            this.rbnTimingOther.TabStop = true;
            this.rbnTimingOther.Text = "Other";
            this.rbnTimingOther.UseVisualStyleBackColor = true;
            this.rbnTimingOther.CheckedChanged += new System.EventHandler(this.rbnTimingOther_CheckedChanged);
            // 
            // numTimingDegree
            // 
            this.numTimingDegree.Enabled = false;
            this.numTimingDegree.Location = new System.Drawing.Point(117, 112);
            this.numTimingDegree.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numTimingDegree.Name = "numTimingDegree";
            this.numTimingDegree.Size = new System.Drawing.Size(80, 20);
            this.numTimingDegree.TabIndex = 8;
            // 
            // lblStartPower
            // 
            this.lblStartPower.AutoSize = true;
            this.lblStartPower.Location = new System.Drawing.Point(756, 164);
            this.lblStartPower.Name = "lblStartPower";
            this.lblStartPower.Size = new System.Drawing.Size(70, 13);
            this.lblStartPower.TabIndex = 26;
            this.lblStartPower.Text = "Start Power";
            // 
            // cmbStartPower
            // 
            this.cmbStartPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStartPower.FormattingEnabled = true;
            this.cmbStartPower.Items.AddRange(new object[] {
            "Level 1",
            "Level 2",
            "Level 3",
            "Level 4",
            "Level 5"});
            this.cmbStartPower.Location = new System.Drawing.Point(870, 160);
            this.cmbStartPower.Name = "cmbStartPower";
            this.cmbStartPower.Size = new System.Drawing.Size(100, 21);
            this.cmbStartPower.TabIndex = 27;
            // 
            // lblIniPoint
            // 
            this.lblIniPoint.AutoSize = true;
            this.lblIniPoint.Location = new System.Drawing.Point(756, 192);
            this.lblIniPoint.Name = "lblIniPoint";
            this.lblIniPoint.Size = new System.Drawing.Size(82, 13);
            this.lblIniPoint.TabIndex = 28;
            this.lblIniPoint.Text = "Initial Point";
            // 
            // cmbIniPoint
            // 
            this.cmbIniPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIniPoint.FormattingEnabled = true;
            this.cmbIniPoint.Items.AddRange(new object[] {
            "Level 1",
            "Level 2",
            "Level 3",
            "Level 4",
            "Level 5"});
            this.cmbIniPoint.Location = new System.Drawing.Point(870, 188);
            this.cmbIniPoint.Name = "cmbIniPoint";
            this.cmbIniPoint.Size = new System.Drawing.Size(100, 21);
            this.cmbIniPoint.TabIndex = 29;
            // 
            // lblEndPoint
            // 
            this.lblEndPoint.AutoSize = true;
            this.lblEndPoint.Location = new System.Drawing.Point(756, 220);
            this.lblEndPoint.Name = "lblEndPoint";
            this.lblEndPoint.Size = new System.Drawing.Size(58, 13);
            this.lblEndPoint.TabIndex = 30;
            this.lblEndPoint.Text = "End Point";
            // 
            // cmbEndPoint
            // 
            this.cmbEndPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEndPoint.FormattingEnabled = true;
            this.cmbEndPoint.Items.AddRange(new object[] {
            "Level 1",
            "Level 2",
            "Level 3",
            "Level 4",
            "Level 5"});
            this.cmbEndPoint.Location = new System.Drawing.Point(870, 216);
            this.cmbEndPoint.Name = "cmbEndPoint";
            this.cmbEndPoint.Size = new System.Drawing.Size(100, 21);
            this.cmbEndPoint.TabIndex = 31;
            // 
            // lblDelay
            // 
            this.lblDelay.AutoSize = true;
            this.lblDelay.Location = new System.Drawing.Point(756, 248);
            this.lblDelay.Name = "lblDelay";
            this.lblDelay.Size = new System.Drawing.Size(34, 13);
            this.lblDelay.TabIndex = 32;
            this.lblDelay.Text = "Delay";
            // 
            // cmbDelay
            // 
            this.cmbDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDelay.FormattingEnabled = true;
            this.cmbDelay.Items.AddRange(new object[] {
            "Level 1",
            "Level 2",
            "Level 3",
            "Level 4",
            "Level 5"});
            this.cmbDelay.Location = new System.Drawing.Point(870, 244);
            this.cmbDelay.Name = "cmbDelay";
            this.cmbDelay.Size = new System.Drawing.Size(100, 21);
            this.cmbDelay.TabIndex = 33;
            // 
            // lblForPoint
            // 
            this.lblForPoint.AutoSize = true;
            this.lblForPoint.Location = new System.Drawing.Point(756, 276);
            this.lblForPoint.Name = "lblForPoint";
            this.lblForPoint.Size = new System.Drawing.Size(82, 13);
            this.lblForPoint.TabIndex = 34;
            this.lblForPoint.Text = "Forward Point";
            // 
            // cmbForPoint
            // 
            this.cmbForPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbForPoint.FormattingEnabled = true;
            this.cmbForPoint.Items.AddRange(new object[] {
            "Level 1",
            "Level 2",
            "Level 3",
            "Level 4",
            "Level 5"});
            this.cmbForPoint.Location = new System.Drawing.Point(870, 272);
            this.cmbForPoint.Name = "cmbForPoint";
            this.cmbForPoint.Size = new System.Drawing.Size(100, 21);
            this.cmbForPoint.TabIndex = 35;
            // 
            // lblRevPoint
            // 
            this.lblRevPoint.AutoSize = true;
            this.lblRevPoint.Location = new System.Drawing.Point(756, 304);
            this.lblRevPoint.Name = "lblRevPoint";
            this.lblRevPoint.Size = new System.Drawing.Size(82, 13);
            this.lblRevPoint.TabIndex = 36;
            this.lblRevPoint.Text = "Reverse Point";
            // 
            // cmbRevPoint
            // 
            this.cmbRevPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRevPoint.FormattingEnabled = true;
            this.cmbRevPoint.Items.AddRange(new object[] {
            "Level 1",
            "Level 2",
            "Level 3",
            "Level 4",
            "Level 5"});
            this.cmbRevPoint.Location = new System.Drawing.Point(870, 300);
            this.cmbRevPoint.Name = "cmbRevPoint";
            this.cmbRevPoint.Size = new System.Drawing.Size(100, 21);
            this.cmbRevPoint.TabIndex = 37;
            // 
            // lblPowerLimitFor
            // 
            this.lblPowerLimitFor.AutoSize = true;
            this.lblPowerLimitFor.Location = new System.Drawing.Point(756, 332);
            this.lblPowerLimitFor.Name = "lblPowerLimitFor";
            this.lblPowerLimitFor.Size = new System.Drawing.Size(118, 13);
            this.lblPowerLimitFor.TabIndex = 38;
            this.lblPowerLimitFor.Text = "Power Limit Forward";
            // 
            // cmbPowerLimitFor
            // 
            this.cmbPowerLimitFor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPowerLimitFor.FormattingEnabled = true;
            this.cmbPowerLimitFor.Items.AddRange(new object[] {
            "100%",
            "75%",
            "50%",
            "25%",
            "Custom"});
            this.cmbPowerLimitFor.Location = new System.Drawing.Point(870, 328);
            this.cmbPowerLimitFor.Name = "cmbPowerLimitFor";
            this.cmbPowerLimitFor.Size = new System.Drawing.Size(100, 21);
            this.cmbPowerLimitFor.TabIndex = 39;
            // 
            // lblPowerLimitRev
            // 
            this.lblPowerLimitRev.AutoSize = true;
            this.lblPowerLimitRev.Location = new System.Drawing.Point(756, 360);
            this.lblPowerLimitRev.Name = "lblPowerLimitRev";
            this.lblPowerLimitRev.Size = new System.Drawing.Size(118, 13);
            this.lblPowerLimitRev.TabIndex = 40;
            this.lblPowerLimitRev.Text = "Power Limit Reverse";
            // 
            // cmbPowerLimitRev
            // 
            this.cmbPowerLimitRev.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPowerLimitRev.FormattingEnabled = true;
            this.cmbPowerLimitRev.Items.AddRange(new object[] {
            "100%",
            "75%",
            "50%",
            "25%",
            "Custom"});
            this.cmbPowerLimitRev.Location = new System.Drawing.Point(870, 356);
            this.cmbPowerLimitRev.Name = "cmbPowerLimitRev";
            this.cmbPowerLimitRev.Size = new System.Drawing.Size(100, 21);
            this.cmbPowerLimitRev.TabIndex = 41;
            // 
            // lblCellCount
            // 
            this.lblCellCount.AutoSize = true;
            this.lblCellCount.Location = new System.Drawing.Point(756, 388);
            this.lblCellCount.Name = "lblCellCount";
            this.lblCellCount.Size = new System.Drawing.Size(64, 13);
            this.lblCellCount.TabIndex = 42;
            this.lblCellCount.Text = "Cell Count";
            // 
            // cmbCellCount
            // 
            this.cmbCellCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCellCount.FormattingEnabled = true;
            this.cmbCellCount.Items.AddRange(new object[] {
            "Auto",
            "2S",
            "3S",
            "4S",
            "5S",
            "6S",
            "7S",
            "8S",
            "9S",
            "10S",
            "11S",
            "12S",
            "13S",
            "14S",
            "15S",
            "16S",
            "17S",
            "18S",
            "19S",
            "20S",
            "21S",
            "22S",
            "23S",
            "24S"});
            this.cmbCellCount.Location = new System.Drawing.Point(870, 384);
            this.cmbCellCount.Name = "cmbCellCount";
            this.cmbCellCount.Size = new System.Drawing.Size(100, 21);
            this.cmbCellCount.TabIndex = 43;
            // 
            // lblCutOffNi
            // 
            this.lblCutOffNi.AutoSize = true;
            this.lblCutOffNi.Location = new System.Drawing.Point(756, 416);
            this.lblCutOffNi.Name = "lblCutOffNi";
            this.lblCutOffNi.Size = new System.Drawing.Size(58, 13);
            this.lblCutOffNi.TabIndex = 44;
            this.lblCutOffNi.Text = "Ni Cutoff";
            // 
            // cmbCutOffNi
            // 
            this.cmbCutOffNi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCutOffNi.FormattingEnabled = true;
            this.cmbCutOffNi.Items.AddRange(new object[] {
            "0.5 V/cell",
            "0.6 V/cell",
            "0.7 V/cell",
            "0.8 V/cell",
            "0.9 V/cell",
            "1.0 V/cell"});
            this.cmbCutOffNi.Location = new System.Drawing.Point(870, 412);
            this.cmbCutOffNi.Name = "cmbCutOffNi";
            this.cmbCutOffNi.Size = new System.Drawing.Size(100, 21);
            this.cmbCutOffNi.TabIndex = 45;
            // 
            // lblCutOffLi
            // 
            this.lblCutOffLi.AutoSize = true;
            this.lblCutOffLi.Location = new System.Drawing.Point(756, 444);
            this.lblCutOffLi.Name = "lblCutOffLi";
            this.lblCutOffLi.Size = new System.Drawing.Size(58, 13);
            this.lblCutOffLi.TabIndex = 46;
            this.lblCutOffLi.Text = "Li Cutoff";
            // 
            // cmbCutOffLi
            // 
            this.cmbCutOffLi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCutOffLi.FormattingEnabled = true;
            this.cmbCutOffLi.Items.AddRange(new object[] {
            "2.60 V/cell",
            "2.65 V/cell",
            "2.70 V/cell",
            "2.75 V/cell",
            "2.80 V/cell",
            "2.85 V/cell",
            "2.90 V/cell",
            "2.95 V/cell",
            "3.00 V/cell",
            "3.05 V/cell",
            "3.10 V/cell",
            "3.15 V/cell",
            "3.20 V/cell",
            "3.25 V/cell",
            "3.30 V/cell",
            "3.35 V/cell",
            "3.40 V/cell",
            "3.45 V/cell",
            "3.50 V/cell",
            "3.55 V/cell",
            "3.60 V/cell",
            "3.65 V/cell",
            "3.70 V/cell",
            "3.75 V/cell",
            "3.80 V/cell"});
            this.cmbCutOffLi.Location = new System.Drawing.Point(870, 440);
            this.cmbCutOffLi.Name = "cmbCutOffLi";
            this.cmbCutOffLi.Size = new System.Drawing.Size(100, 21);
            this.cmbCutOffLi.TabIndex = 47;
            // 
            // lblCutOffFe
            // 
            this.lblCutOffFe.AutoSize = true;
            this.lblCutOffFe.Location = new System.Drawing.Point(756, 472);
            this.lblCutOffFe.Name = "lblCutOffFe";
            this.lblCutOffFe.Size = new System.Drawing.Size(70, 13);
            this.lblCutOffFe.TabIndex = 48;
            this.lblCutOffFe.Text = "LiFe Cutoff";
            // 
            // cmbCutOffFe
            // 
            this.cmbCutOffFe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCutOffFe.FormattingEnabled = true;
            this.cmbCutOffFe.Items.AddRange(new object[] {
            "2.5 V/cell",
            "2.6 V/cell",
            "2.7 V/cell",
            "2.8 V/cell",
            "2.9 V/cell",
            "3.0 V/cell"});
            this.cmbCutOffFe.Location = new System.Drawing.Point(870, 468);
            this.cmbCutOffFe.Name = "cmbCutOffFe";
            this.cmbCutOffFe.Size = new System.Drawing.Size(100, 21);
            this.cmbCutOffFe.TabIndex = 49;
            // 
            // lblCurrentLimit
            // 
            this.lblCurrentLimit.AutoSize = true;
            this.lblCurrentLimit.Location = new System.Drawing.Point(756, 500);
            this.lblCurrentLimit.Name = "lblCurrentLimit";
            this.lblCurrentLimit.Size = new System.Drawing.Size(106, 13);
            this.lblCurrentLimit.TabIndex = 50;
            this.lblCurrentLimit.Text = "Current Limit (A)";
            // 
            // CurrentLimit_numericUpDown
            // 
            this.CurrentLimit_numericUpDown.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.CurrentLimit_numericUpDown.Location = new System.Drawing.Point(870, 496);
            this.CurrentLimit_numericUpDown.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.CurrentLimit_numericUpDown.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.CurrentLimit_numericUpDown.Name = "CurrentLimit_numericUpDown";
            this.CurrentLimit_numericUpDown.Size = new System.Drawing.Size(100, 20);
            this.CurrentLimit_numericUpDown.TabIndex = 51;
            this.CurrentLimit_numericUpDown.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.CurrentLimit_numericUpDown.Validating += new System.ComponentModel.CancelEventHandler(this.CurrentLimit_numericUpDown_Validating);
            // 
            // bnOpenLocalFile
            // 
            this.bnOpenLocalFile.Location = new System.Drawing.Point(10, 10);
            this.bnOpenLocalFile.Name = "bnOpenLocalFile";
            this.bnOpenLocalFile.Size = new System.Drawing.Size(200, 32);
            this.bnOpenLocalFile.TabIndex = 0;
            this.bnOpenLocalFile.Text = "Open Local Firmware File";
            this.bnOpenLocalFile.UseVisualStyleBackColor = true;
            this.bnOpenLocalFile.Click += new System.EventHandler(this.bnOpenLocalFile_Click);
            // 
            // cmdFlash
            // 
            this.cmdFlash.Location = new System.Drawing.Point(10, 52);
            this.cmdFlash.Name = "cmdFlash";
            this.cmdFlash.Size = new System.Drawing.Size(200, 32);
            this.cmdFlash.TabIndex = 1;
            this.cmdFlash.Text = "Get Firmware List";
            this.cmdFlash.UseVisualStyleBackColor = true;
            this.cmdFlash.Click += new System.EventHandler(this.cmdFlash_Click);
            // 
            // cmbFile
            // 
            this.cmbFile.FormattingEnabled = true;
            this.cmbFile.Location = new System.Drawing.Point(220, 58);
            this.cmbFile.Name = "cmbFile";
            this.cmbFile.Size = new System.Drawing.Size(250, 21);
            this.cmbFile.TabIndex = 2;
            // 
            // bnOpenNetFile
            // 
            this.bnOpenNetFile.Location = new System.Drawing.Point(480, 52);
            this.bnOpenNetFile.Name = "bnOpenNetFile";
            this.bnOpenNetFile.Size = new System.Drawing.Size(200, 32);
            this.bnOpenNetFile.TabIndex = 3;
            this.bnOpenNetFile.Text = "Load Online Firmware";
            this.bnOpenNetFile.UseVisualStyleBackColor = true;
            this.bnOpenNetFile.Click += new System.EventHandler(this.bnOpenNetFile_Click);
            // 
            // check_clr
            // 
            this.check_clr.AutoSize = true;
            this.check_clr.Location = new System.Drawing.Point(10, 98);
            this.check_clr.Name = "check_clr";
            this.check_clr.Size = new System.Drawing.Size(200, 17);
            this.check_clr.TabIndex = 4;
            this.check_clr.Text = "Reset ESC parameters after update";
            this.check_clr.UseVisualStyleBackColor = true;
            // 
            // bnWrite
            // 
            this.bnWrite.BackColor = System.Drawing.Color.LightGray;
            this.bnWrite.Enabled = false;
            this.bnWrite.Location = new System.Drawing.Point(10, 126);
            this.bnWrite.Name = "bnWrite";
            this.bnWrite.Size = new System.Drawing.Size(200, 36);
            this.bnWrite.TabIndex = 5;
            this.bnWrite.Text = "Update ESC";
            this.bnWrite.UseVisualStyleBackColor = true;
            this.bnWrite.Click += new System.EventHandler(this.bnWrite_Click);
            // 
            // ProgressBar1
            // 
            this.ProgressBar1.Location = new System.Drawing.Point(220, 132);
            this.ProgressBar1.Name = "ProgressBar1";
            this.ProgressBar1.Size = new System.Drawing.Size(600, 24);
            this.ProgressBar1.TabIndex = 6;
            // 
            // lblPercent
            // 
            this.lblPercent.AutoSize = true;
            this.lblPercent.Location = new System.Drawing.Point(830, 137);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(16, 13);
            this.lblPercent.TabIndex = 7;
            this.lblPercent.Text = "0%";
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(10, 172);
            this.txtFile.Name = "txtFile";
            this.txtFile.ReadOnly = true;
            this.txtFile.Size = new System.Drawing.Size(960, 420);
            this.txtFile.TabIndex = 8;
            this.txtFile.Text = "";
            // 
            // txtDataLoggerStatus
            // 
            this.txtDataLoggerStatus.Location = new System.Drawing.Point(10, 10);
            this.txtDataLoggerStatus.Multiline = true;
            this.txtDataLoggerStatus.Name = "txtDataLoggerStatus";
            this.txtDataLoggerStatus.ReadOnly = true;
            this.txtDataLoggerStatus.Size = new System.Drawing.Size(600, 120);
            this.txtDataLoggerStatus.TabIndex = 0;
            // 
            // OpenDatalogger_button
            // 
            this.OpenDatalogger_button.Location = new System.Drawing.Point(10, 140);
            this.OpenDatalogger_button.Name = "OpenDatalogger_button";
            this.OpenDatalogger_button.Size = new System.Drawing.Size(200, 36);
            this.OpenDatalogger_button.TabIndex = 1;
            this.OpenDatalogger_button.Text = "Open Data Logger";
            this.OpenDatalogger_button.UseVisualStyleBackColor = true;
            this.OpenDatalogger_button.Click += new System.EventHandler(this.OpenDatalogger_button_Click);
            // 
            // SerialPort1
            // 
            this.SerialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.SerialPort1_DataReceived);
            // 
            // timerOnTime
            // 
            this.timerOnTime.Interval = 1000;
            this.timerOnTime.Tick += new System.EventHandler(this.timerOnTime_Tick);
            // 
            // timerUpdateTime
            // 
            this.timerUpdateTime.Tick += new System.EventHandler(this.timerUpdateTime_Tick);
            // 
            // Main_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.pnlMain);
            this.Name = "Main_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DalleNo ESC Configurator";
            this.grpTiming.ResumeLayout(false);
            this.grpTiming.PerformLayout();
            this.grpTimingMonitor.ResumeLayout(false);
            this.grpTimingMonitor.PerformLayout();
            this.grpABSBraking.ResumeLayout(false);
            this.grpABSBraking.PerformLayout();
            this.grpRotation.ResumeLayout(false);
            this.grpRotation.PerformLayout();
            this.grpBrakeType.ResumeLayout(false);
            this.grpBrakeType.PerformLayout();
            this.grpLVC.ResumeLayout(false);
            this.grpLVC.PerformLayout();
            this.grpBatteryConfiguration.ResumeLayout(false);
            this.grpBatteryConfiguration.PerformLayout();
            this.grpAcceleration.ResumeLayout(false);
            this.grpAcceleration.PerformLayout();
            this.grpFrequency.ResumeLayout(false);
            this.grpFrequency.PerformLayout();
            this.grpReverse.ResumeLayout(false);
            this.grpReverse.PerformLayout();
            this.grpDragBrake.ResumeLayout(false);
            this.grpDragBrake.PerformLayout();
            this.grpESCtype.ResumeLayout(false);
            this.tabDataLogger.ResumeLayout(false);
            this.tabFirmware.ResumeLayout(false);
            this.tabFirmware.PerformLayout();
            this.tabSettings.ResumeLayout(false);
            this.tabSettings.PerformLayout();
            this.MainTabControl.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLEDoff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLEDon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.work_times_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimingDegree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentLimit_numericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.PictureBox imgLogo;
        private System.Windows.Forms.Label lblWebsite;
        private System.Windows.Forms.LinkLabel lnkEnglishWebsite;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.ComboBox cmbPort;
        private System.Windows.Forms.Button bnOpenClose;
        private System.Windows.Forms.PictureBox pbLEDoff;
        private System.Windows.Forms.PictureBox pbLEDon;
        private System.Windows.Forms.LinkLabel lnkInstructions;
        private System.Windows.Forms.LinkLabel LinkWebsite;
        private System.Windows.Forms.LinkLabel lnkDownloadDrivers;
        private System.Windows.Forms.LinkLabel lnkAbout;
        private System.Windows.Forms.TabControl MainTabControl;
        private System.Windows.Forms.TabPage tabSettings;
        private System.Windows.Forms.TabPage tabFirmware;
        private System.Windows.Forms.TabPage tabDataLogger;
        private System.Windows.Forms.GroupBox grpESCtype;
        private System.Windows.Forms.ComboBox cmbESCVersion;
        private System.Windows.Forms.Label lblFirmwareName;
        private System.Windows.Forms.TextBox ESC_file_name_textBox;
        private System.Windows.Forms.Label lblManufactureDate;
        private System.Windows.Forms.TextBox ESC_Manufacture_Date_textBox;
        private System.Windows.Forms.Label lblWorkTimes;
        private System.Windows.Forms.NumericUpDown work_times_numericUpDown;
        private System.Windows.Forms.Button clear_work_times_button;
        private System.Windows.Forms.RichTextBox rtbState;
        private System.Windows.Forms.TextBox receivetextDebug;
        private System.Windows.Forms.Button btnWriteToESC;
        private System.Windows.Forms.Button btnLoadDefaults;
        private System.Windows.Forms.Button btnSaveValues;
        private System.Windows.Forms.Button btnLoadValues;
        private System.Windows.Forms.Button load_full_button;
        private System.Windows.Forms.GroupBox grpDragBrake;
        private System.Windows.Forms.RadioButton rbnDragBrakeOff;
        private System.Windows.Forms.RadioButton rbnDragBrakeLow;
        private System.Windows.Forms.RadioButton rbnDragBrakeMedium;
        private System.Windows.Forms.RadioButton rbnDragBrakeHigh;
        private System.Windows.Forms.GroupBox grpReverse;
        private System.Windows.Forms.RadioButton rbnForwardBrake;
        private System.Windows.Forms.RadioButton rbnForwardReverseBrake;
        private System.Windows.Forms.RadioButton rbnForwardReverse;
        private System.Windows.Forms.GroupBox grpFrequency;
        private System.Windows.Forms.RadioButton rbnFrequency8;
        private System.Windows.Forms.RadioButton rbnFrequency16;
        private System.Windows.Forms.RadioButton rbnFrequency32;
        private System.Windows.Forms.GroupBox grpAcceleration;
        private System.Windows.Forms.RadioButton rbnAccelerationSoft;
        private System.Windows.Forms.RadioButton rbnAccelerationNormal;
        private System.Windows.Forms.RadioButton rbnAccelerationFast;
        private System.Windows.Forms.GroupBox grpBatteryConfiguration;
        private System.Windows.Forms.RadioButton rbnBatteryNi;
        private System.Windows.Forms.RadioButton rbnBatteryLi;
        private System.Windows.Forms.RadioButton rbnBatteryLiFe;
        private System.Windows.Forms.GroupBox grpLVC;
        private System.Windows.Forms.RadioButton rbnLVCReduce;
        private System.Windows.Forms.RadioButton rbnLVCCutOff;
        private System.Windows.Forms.GroupBox grpBrakeType;
        private System.Windows.Forms.RadioButton rbnBrakeNormal;
        private System.Windows.Forms.RadioButton rbnBrakeProportional;
        private System.Windows.Forms.GroupBox grpRotation;
        private System.Windows.Forms.RadioButton rbnRotationCW;
        private System.Windows.Forms.RadioButton rbnRotationCCW;
        private System.Windows.Forms.GroupBox grpABSBraking;
        private System.Windows.Forms.RadioButton rbnABSOff;
        private System.Windows.Forms.RadioButton rbnABSOn;
        private System.Windows.Forms.GroupBox grpTimingMonitor;
        private System.Windows.Forms.RadioButton rbnTimingMonitorOff;
        private System.Windows.Forms.RadioButton rbnTimingMonitorOn;
        private System.Windows.Forms.GroupBox grpTiming;
        private System.Windows.Forms.RadioButton rbnTiming0;
        private System.Windows.Forms.RadioButton rbnTiming5;
        private System.Windows.Forms.RadioButton rbnTiming10;
        private System.Windows.Forms.RadioButton rbnTiming15;
        private System.Windows.Forms.RadioButton rbnTiming20;
        private System.Windows.Forms.RadioButton rbnTiming25;
        private System.Windows.Forms.RadioButton rbnTiming30;
        private System.Windows.Forms.RadioButton rbnTimingOther;
        private System.Windows.Forms.NumericUpDown numTimingDegree;
        private System.Windows.Forms.Label lblStartPower;
        private System.Windows.Forms.ComboBox cmbStartPower;
        private System.Windows.Forms.Label lblIniPoint;
        private System.Windows.Forms.ComboBox cmbIniPoint;
        private System.Windows.Forms.Label lblEndPoint;
        private System.Windows.Forms.ComboBox cmbEndPoint;
        private System.Windows.Forms.Label lblDelay;
        private System.Windows.Forms.ComboBox cmbDelay;
        private System.Windows.Forms.Label lblForPoint;
        private System.Windows.Forms.ComboBox cmbForPoint;
        private System.Windows.Forms.Label lblRevPoint;
        private System.Windows.Forms.ComboBox cmbRevPoint;
        private System.Windows.Forms.Label lblPowerLimitFor;
        private System.Windows.Forms.ComboBox cmbPowerLimitFor;
        private System.Windows.Forms.Label lblPowerLimitRev;
        private System.Windows.Forms.ComboBox cmbPowerLimitRev;
        private System.Windows.Forms.Label lblCellCount;
        private System.Windows.Forms.ComboBox cmbCellCount;
        private System.Windows.Forms.Label lblCutOffNi;
        private System.Windows.Forms.ComboBox cmbCutOffNi;
        private System.Windows.Forms.Label lblCutOffLi;
        private System.Windows.Forms.ComboBox cmbCutOffLi;
        private System.Windows.Forms.Label lblCutOffFe;
        private System.Windows.Forms.ComboBox cmbCutOffFe;
        private System.Windows.Forms.Label lblCurrentLimit;
        private System.Windows.Forms.NumericUpDown CurrentLimit_numericUpDown;
        private System.Windows.Forms.Button bnOpenLocalFile;
        private System.Windows.Forms.Button cmdFlash;
        private System.Windows.Forms.ComboBox cmbFile;
        private System.Windows.Forms.Button bnOpenNetFile;
        private System.Windows.Forms.CheckBox check_clr;
        private System.Windows.Forms.Button bnWrite;
        private System.Windows.Forms.ProgressBar ProgressBar1;
        private System.Windows.Forms.Label lblPercent;
        private System.Windows.Forms.RichTextBox txtFile;
        private System.Windows.Forms.TextBox txtDataLoggerStatus;
        private System.Windows.Forms.Button OpenDatalogger_button;
        private System.IO.Ports.SerialPort SerialPort1;
        private System.Windows.Forms.Timer timerOnTime;
        private System.Windows.Forms.Timer timerUpdateTime;
    }
}
