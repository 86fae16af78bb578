using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Logger
{
	partial class MainForm
	{
		/// <summary>
		/// Creates the main window's controls; the fields are declared in MainForm.cs (region Kontrolki).
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.menuStrip1 = new MenuStrip();
			this.toolStripMenuPlik = new ToolStripMenuItem();
			this.LoadToolStripMenuItem = new ToolStripMenuItem();
			this.SaveToolStripMenuItem = new ToolStripMenuItem();
			this.ToolStripMenuClose = new ToolStripMenuItem();
			this.ToolStripMenuItemLanguage = new ToolStripMenuItem();
			this.polishToolStripMenuItem = new ToolStripMenuItem();
			this.englishToolStripMenuItem = new ToolStripMenuItem();
			this.czechRepublicToolStripMenuItem = new ToolStripMenuItem();
			this.slovakToolStripMenuItem = new ToolStripMenuItem();
			this.spanishToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuCommands = new ToolStripMenuItem();
			this.toolStripMenuPorts = new ToolStripMenuItem();
			this.pomocToolStripMenuItem = new ToolStripMenuItem();
			this.AboutToolStripMenuItem = new ToolStripMenuItem();
			this.UpgradeToolStripMenuItem = new ToolStripMenuItem();
			this.AutoUpdatetoolStripMenuItem = new ToolStripMenuItem();
			this.FirmwareToolStripMenuItem = new ToolStripMenuItem();
			this.toolStrip1 = new ToolStrip();
			this.toolStripButton1 = new ToolStripButton();
			this.toolStripButton2 = new ToolStripButton();
			this.statusStrip1 = new StatusStrip();
			this.toolStripStatusLabel1 = new ToolStripStatusLabel();
			this.toolStripProgressBar = new ToolStripStatusLabel();
			this.toolStripStatusLabel3 = new ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new ToolStripStatusLabel();
			this.toolStripSplitButton1 = new ToolStripSplitButton();
			this.toolStripMenuItemPL = new ToolStripMenuItem();
			this.toolStripMenuItemEn = new ToolStripMenuItem();
			this.toolStripMenuItemCz = new ToolStripMenuItem();
			this.toolStripMenuItemSK = new ToolStripMenuItem();
			this.toolStripMenuItemESP = new ToolStripMenuItem();
			this.tabPages = new TabControl();
			this.tabPomiary = new TabPage();
			this.groupBoxExName = new GroupBoxEx.GroupBoxEx();
			this.textBoxName = new TextBox();
			this.buttonName = new Button();
			this.labelSn = new Label();
			this.textBoxSN = new TextBox();
			this.buttonSN = new Button();
			this.groupBoxExTime = new GroupBoxEx.GroupBoxEx();
			this.textBoxTime = new TextBox();
			this.buttonTime = new Button();
			this.groupBoxExSensor0 = new GroupBoxEx.GroupBoxEx();
			this.panelSensor0ActualValue = new Panel();
			this.labelSensor0ActualValue = new Label();
			this.textBoxSensor0ActualValue = new TextBox();
			this.panelSensor0MaxValue = new Panel();
			this.labelSensor0MaxValue = new Label();
			this.textBoxSensor0MaxValue = new TextBox();
			this.panelSensor0MinValue = new Panel();
			this.labelSensor0MinValue = new Label();
			this.textBoxSensor0MinValue = new TextBox();
			this.groupBoxExSensor1 = new GroupBoxEx.GroupBoxEx();
			this.panelSensor1ActualValue = new Panel();
			this.labelSensor1ActualValue = new Label();
			this.textBoxSensor1ActualValue = new TextBox();
			this.panelSensor1MaxValue = new Panel();
			this.labelSensor1MaxValue = new Label();
			this.textBoxSensor1MaxValue = new TextBox();
			this.panelSensor1MinValue = new Panel();
			this.labelSensor1MinValue = new Label();
			this.textBoxSensor1MinValue = new TextBox();
			this.groupBoxExStatus = new GroupBoxEx.GroupBoxEx();
			this.labelStatus = new Label();
			this.panelStartRegister = new Panel();
			this.buttonStartRegister = new Button();
			this.panelStopRegister = new Panel();
			this.buttontStopRegister = new Button();
			this.groupBoxExLoBatDetected = new GroupBoxEx.GroupBoxEx();
			this.panelLoBatDetected = new Panel();
			this.labelLoBatDetected = new Label();
			this.textBoxLoBatDetected = new TextBox();
			this.buttonBatteryReset = new Button();
			this.groupBoxExSensor0Calibration = new GroupBoxEx.GroupBoxEx();
			this.panelSensor0AktualValue2 = new Panel();
			this.labelSensor0AktualValue2 = new Label();
			this.textBoxSensor0AktualValue2 = new TextBox();
			this.panelSensor0CalibrationHigh = new Panel();
			this.labelSensor0CalibrationHigh = new Label();
			this.textBoxSensor0CalibrationHigh = new TextBox();
			this.buttonSensor0CalibrationHigh = new Button();
			this.panelSensor0CalibrationLow = new Panel();
			this.labelSensor0CalibrationLow = new Label();
			this.textBoxSensor0CalibrationLow = new TextBox();
			this.buttonSensor0CalibrationLow = new Button();
			this.groupBoxExSensor1Calibration = new GroupBoxEx.GroupBoxEx();
			this.panelSensor1AktualValue2 = new Panel();
			this.labelSensor1AktualValue2 = new Label();
			this.textBoxSensor1AktualValue2 = new TextBox();
			this.panelSensor1CalibrationHigh = new Panel();
			this.labelSensor1CalibrationHigh = new Label();
			this.textBoxSensor1CalibrationHigh = new TextBox();
			this.buttonSensor1CalibrationHigh = new Button();
			this.panelSensor1CalibrationLow = new Panel();
			this.labelSensor1CalibrationLow = new Label();
			this.textBoxSensor1CalibrationLow = new TextBox();
			this.buttonSensor1CalibrationLow = new Button();
			this.tabRejestracja = new TabPage();
			this.groupBoxExStartTime2 = new GroupBoxEx.GroupBoxEx();
			this.checkBoxStartTime2 = new CheckBox();
			this.checkBoxStartBtn2 = new CheckBox();
			this.textBoxStartTime2 = new TextBox();
			this.buttonStart2 = new Button();
			this.groupBoxExStopTime2 = new GroupBoxEx.GroupBoxEx();
			this.checkBoxStopTime2 = new CheckBox();
			this.checkBoxStopBtn2 = new CheckBox();
			this.textBoxStopTime2 = new TextBox();
			this.buttonStop2 = new Button();
			this.groupBoxExLogDuration = new GroupBoxEx.GroupBoxEx();
			this.panelLogDuration = new Panel();
			this.labelLogDuration = new Label();
			this.textBoxLogDuration = new TextBox();
			this.buttonLogDuration = new Button();
			this.panelLogMode = new Panel();
			this.labelLogMode = new Label();
			this.textBoxLogMode = new TextBox();
			this.buttonLogMode = new Button();
			this.buttonStartRegister2 = new Button();
			this.buttonStopRegister2 = new Button();
			this.tabUstawienia = new TabPage();
			this.groupBoxExSensor0Alarms = new GroupBoxEx.GroupBoxEx();
			this.panelSensor0AlarmMode = new Panel();
			this.labelSensor0AlarmMode = new Label();
			this.textBoxSensor0AlarmMode = new TextBox();
			this.buttonSensor0AlarmMode = new Button();
			this.panelSensor0AlarmMax = new Panel();
			this.labelSensor0AlarmMax = new Label();
			this.textBoxSensor0AlarmMax = new TextBox();
			this.buttonSensor0AlarmMax = new Button();
			this.panelSensor0AlarmMin = new Panel();
			this.labelSensor0AlarmMin = new Label();
			this.textBoxSensor0AlarmMin = new TextBox();
			this.buttonSensdor0AlarmMin = new Button();
			this.buttonSensor0AlarmReset = new Button();
			this.groupBoxExSensor1Alarms = new GroupBoxEx.GroupBoxEx();
			this.panelSensor1AlarmMode = new Panel();
			this.labelSensor1AlarmMode = new Label();
			this.textBoxSensor1AlarmMode = new TextBox();
			this.buttonSensor1AlarmMode = new Button();
			this.panelSensor1AlarmMax = new Panel();
			this.labelSensor1AlarmMax = new Label();
			this.textBoxSensor1AlarmMax = new TextBox();
			this.buttonSensor1AlarmMax = new Button();
			this.panelSensor1AlarmMin = new Panel();
			this.labelSensor1AlarmMin = new Label();
			this.textBoxSensor1AlarmMin = new TextBox();
			this.buttonSensor1AlarmMin = new Button();
			this.button4 = new Button();
			this.groupBoxExLedMode = new GroupBoxEx.GroupBoxEx();
			this.panelLedMode = new Panel();
			this.textBoxLedMode = new TextBox();
			this.buttonLedMode = new Button();
			this.tabLogi = new TabPage();
			this.panel1 = new Panel();
			this.buttonReadLogs = new Button();
			this.buttonDeleteFiles = new Button();
			this.buttonShowChart = new Button();
			this.buttonSavePdf = new Button();
			this.splitContainerVertical = new SplitContainer();
			this.splitContainerHorizontal = new SplitContainer();
			this.dataGridViewFiles = new DataGridView();
			this.Nazwa2 = new DataGridViewTextBoxColumn();
			this.Data = new DataGridViewTextBoxColumn();
			this.Pomiary = new DataGridViewTextBoxColumn();
			this.textBoxInfo = new TextBox();
			this.dataGridViewData = new DataGridView();
			this.LP = new DataGridViewTextBoxColumn();
			this.Column1 = new DataGridViewTextBoxColumn();
			this.Column2 = new DataGridViewTextBoxColumn();
			this.Column3 = new DataGridViewTextBoxColumn();
			this.Column4 = new DataGridViewTextBoxColumn();
			this.tabDevinfo = new TabPage();
			this.flowLayoutPanel1 = new FlowLayoutPanel();
			this.tabConfig = new TabPage();
			this.flowLayoutPanel2 = new FlowLayoutPanel();
			this.tabStatus = new TabPage();
			this.flowLayoutPanel3 = new FlowLayoutPanel();
			this.tabSerwis = new TabPage();
			this.buttonLastError = new Button();
			this.buttonReport = new Button();
			this.buttonRaport = new Button();
			this.buttonFullInfo = new Button();
			this.buttonDiffInfo = new Button();
			this.buttonGetHiddenConf = new Button();
			this.buttonGetError = new Button();
			this.button5 = new Button();
			this.label5 = new Label();
			this.textBoxErrorCount = new TextBox();
			this.buttonResetErrorCount = new Button();
			this.label1 = new Label();
			this.listBox2 = new ListBox();
			this.label2 = new Label();
			this.textBox1 = new TextBox();
			this.tabBootLoader = new TabPage();
			this.groupBox1 = new GroupBox();
			this.textBoxBootFile = new TextBox();
			this.buttonBootOpenFile = new Button();
			this.buttonUpdateBootLoader = new Button();
			this.buttonCloseBootLoader = new Button();
			this.groupBox3 = new GroupBox();
			this.textBoxBootLoader = new TextBox();
			this.tabTest = new TabPage();
			this.buttonVersion = new Button();
			this.buttonDane = new Button();
			this.tabLogs = new TabPage();
			this.treeViewOutput = new TreeView();
			this.timer1 = new Timer(this.components);
			((ISupportInitialize)(this.dataGridViewFiles)).BeginInit();
			((ISupportInitialize)(this.dataGridViewData)).BeginInit();
			this.SuspendLayout();
			//
			// menuStrip1
			//
			this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripMenuPlik, this.ToolStripMenuItemLanguage, this.toolStripMenuCommands, this.toolStripMenuPorts, this.pomocToolStripMenuItem });
			this.menuStrip1.Name = "menuStrip1";
			//
			// toolStripMenuPlik
			//
			this.toolStripMenuPlik.DropDownItems.AddRange(new ToolStripItem[] { this.LoadToolStripMenuItem, this.SaveToolStripMenuItem, this.ToolStripMenuClose });
			this.toolStripMenuPlik.Name = "toolStripMenuPlik";
			this.toolStripMenuPlik.Text = "Plik";
			//
			// LoadToolStripMenuItem
			//
			this.LoadToolStripMenuItem.Name = "LoadToolStripMenuItem";
			this.LoadToolStripMenuItem.Text = "Wczytaj parametry";
			this.LoadToolStripMenuItem.Click += new EventHandler(this.LoadToolStripMenuItem_Click);
			//
			// SaveToolStripMenuItem
			//
			this.SaveToolStripMenuItem.Name = "SaveToolStripMenuItem";
			this.SaveToolStripMenuItem.Text = "Zapisz parametry";
			this.SaveToolStripMenuItem.Click += new EventHandler(this.SaveToolStripMenuItem_Click);
			//
			// ToolStripMenuClose
			//
			this.ToolStripMenuClose.Name = "ToolStripMenuClose";
			this.ToolStripMenuClose.Text = "Zamknij";
			this.ToolStripMenuClose.Click += new EventHandler(this.ToolStripMenuClose_Click);
			//
			// ToolStripMenuItemLanguage
			//
			this.ToolStripMenuItemLanguage.DropDownItems.AddRange(new ToolStripItem[] { this.polishToolStripMenuItem, this.englishToolStripMenuItem, this.czechRepublicToolStripMenuItem, this.slovakToolStripMenuItem, this.spanishToolStripMenuItem });
			this.ToolStripMenuItemLanguage.Name = "ToolStripMenuItemLanguage";
			this.ToolStripMenuItemLanguage.Text = "Język";
			//
			// polishToolStripMenuItem
			//
			this.polishToolStripMenuItem.Name = "polishToolStripMenuItem";
			this.polishToolStripMenuItem.Text = "Polski";
			this.polishToolStripMenuItem.Click += new EventHandler(this.polskiToolStripMenuItem_Click);
			//
			// englishToolStripMenuItem
			//
			this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
			this.englishToolStripMenuItem.Text = "English";
			this.englishToolStripMenuItem.Click += new EventHandler(this.englishToolStripMenuItem_Click);
			//
			// czechRepublicToolStripMenuItem
			//
			this.czechRepublicToolStripMenuItem.Name = "czechRepublicToolStripMenuItem";
			this.czechRepublicToolStripMenuItem.Text = "Čeština";
			this.czechRepublicToolStripMenuItem.Click += new EventHandler(this.czeskitoolStripMenuItem_Click);
			//
			// slovakToolStripMenuItem
			//
			this.slovakToolStripMenuItem.Name = "slovakToolStripMenuItem";
			this.slovakToolStripMenuItem.Text = "Slovenčina";
			this.slovakToolStripMenuItem.Click += new EventHandler(this.skToolStripMenuItem_Click);
			//
			// spanishToolStripMenuItem
			//
			this.spanishToolStripMenuItem.Name = "spanishToolStripMenuItem";
			this.spanishToolStripMenuItem.Text = "Español";
			this.spanishToolStripMenuItem.Click += new EventHandler(this.espToolStripMenuItem_Click);
			//
			// toolStripMenuCommands
			//
			this.toolStripMenuCommands.Name = "toolStripMenuCommands";
			this.toolStripMenuCommands.Text = "Komendy";
			//
			// toolStripMenuPorts
			//
			this.toolStripMenuPorts.Name = "toolStripMenuPorts";
			this.toolStripMenuPorts.Text = "Porty";
			this.toolStripMenuPorts.Visible = false;
			//
			// pomocToolStripMenuItem
			//
			this.pomocToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.AboutToolStripMenuItem, this.UpgradeToolStripMenuItem, this.AutoUpdatetoolStripMenuItem, this.FirmwareToolStripMenuItem });
			this.pomocToolStripMenuItem.Name = "pomocToolStripMenuItem";
			this.pomocToolStripMenuItem.Text = "Pomoc";
			//
			// AboutToolStripMenuItem
			//
			this.AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
			this.AboutToolStripMenuItem.Text = "O programie";
			this.AboutToolStripMenuItem.Click += new EventHandler(this.AboutToolStripMenuItem_Click);
			//
			// UpgradeToolStripMenuItem
			//
			this.UpgradeToolStripMenuItem.Name = "UpgradeToolStripMenuItem";
			this.UpgradeToolStripMenuItem.Text = "Aktualizuj program";
			this.UpgradeToolStripMenuItem.Click += new EventHandler(this.Update_toolStripMenuItem1_Click);
			//
			// AutoUpdatetoolStripMenuItem
			//
			this.AutoUpdatetoolStripMenuItem.Name = "AutoUpdatetoolStripMenuItem";
			this.AutoUpdatetoolStripMenuItem.Text = "Automatyczna aktualizacja";
			this.AutoUpdatetoolStripMenuItem.Click += new EventHandler(this.AutoUpdatetoolStripMenuItem_Click);
			//
			// FirmwareToolStripMenuItem
			//
			this.FirmwareToolStripMenuItem.Name = "FirmwareToolStripMenuItem";
			this.FirmwareToolStripMenuItem.Text = "Aktualizacja firmware";
			this.FirmwareToolStripMenuItem.Click += new EventHandler(this.FirmwareToolStripMenuItem_Click);
			//
			// toolStrip1
			//
			this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripButton1, this.toolStripButton2 });
			this.toolStrip1.Name = "toolStrip1";
			//
			// toolStripButton1
			//
			this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Text = "Odczytaj konfigurację";
			this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
			//
			// toolStripButton2
			//
			this.toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Text = "Formatuj pamięć";
			this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
			//
			// statusStrip1
			//
			this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel1, this.toolStripProgressBar, this.toolStripStatusLabel3, this.toolStripStatusLabel2, this.toolStripSplitButton1 });
			this.statusStrip1.Name = "statusStrip1";
			//
			// toolStripStatusLabel1
			//
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			//
			// toolStripProgressBar
			//
			this.toolStripProgressBar.AutoSize = false;
			this.toolStripProgressBar.Name = "toolStripProgressBar";
			this.toolStripProgressBar.Size = new Size(200, 17);
			//
			// toolStripStatusLabel3
			//
			this.toolStripStatusLabel3.ForeColor = Color.Red;
			this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			this.toolStripStatusLabel3.Text = "Niski stan baterii";
			this.toolStripStatusLabel3.Visible = false;
			//
			// toolStripStatusLabel2
			//
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Spring = true;
			//
			// toolStripSplitButton1
			//
			this.toolStripSplitButton1.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.toolStripSplitButton1.DropDownItems.AddRange(new ToolStripItem[] { this.toolStripMenuItemPL, this.toolStripMenuItemEn, this.toolStripMenuItemCz, this.toolStripMenuItemSK, this.toolStripMenuItemESP });
			this.toolStripSplitButton1.Name = "toolStripSplitButton1";
			this.toolStripSplitButton1.Text = "Język";
			//
			// toolStripMenuItemPL
			//
			this.toolStripMenuItemPL.Name = "toolStripMenuItemPL";
			this.toolStripMenuItemPL.Text = "Polski";
			this.toolStripMenuItemPL.Click += new EventHandler(this.polskiToolStripMenuItem_Click);
			//
			// toolStripMenuItemEn
			//
			this.toolStripMenuItemEn.Name = "toolStripMenuItemEn";
			this.toolStripMenuItemEn.Text = "English";
			this.toolStripMenuItemEn.Click += new EventHandler(this.englishToolStripMenuItem_Click);
			//
			// toolStripMenuItemCz
			//
			this.toolStripMenuItemCz.Name = "toolStripMenuItemCz";
			this.toolStripMenuItemCz.Text = "Čeština";
			this.toolStripMenuItemCz.Click += new EventHandler(this.czeskitoolStripMenuItem_Click);
			//
			// toolStripMenuItemSK
			//
			this.toolStripMenuItemSK.Name = "toolStripMenuItemSK";
			this.toolStripMenuItemSK.Text = "Slovenčina";
			this.toolStripMenuItemSK.Click += new EventHandler(this.skToolStripMenuItem_Click);
			//
			// toolStripMenuItemESP
			//
			this.toolStripMenuItemESP.Name = "toolStripMenuItemESP";
			this.toolStripMenuItemESP.Text = "Español";
			this.toolStripMenuItemESP.Click += new EventHandler(this.espToolStripMenuItem_Click);
			//
			// tabPages
			//
			this.tabPages.Controls.Add(this.tabPomiary);
			this.tabPages.Controls.Add(this.tabRejestracja);
			this.tabPages.Controls.Add(this.tabUstawienia);
			this.tabPages.Controls.Add(this.tabLogi);
			this.tabPages.Controls.Add(this.tabDevinfo);
			this.tabPages.Controls.Add(this.tabConfig);
			this.tabPages.Controls.Add(this.tabStatus);
			this.tabPages.Controls.Add(this.tabSerwis);
			this.tabPages.Controls.Add(this.tabBootLoader);
			this.tabPages.Controls.Add(this.tabTest);
			this.tabPages.Controls.Add(this.tabLogs);
			this.tabPages.Dock = DockStyle.Fill;
			this.tabPages.Name = "tabPages";
			//
			// tabPomiary
			//
			this.tabPomiary.BackColor = Color.Lavender;
			this.tabPomiary.Controls.Add(this.groupBoxExName);
			this.tabPomiary.Controls.Add(this.groupBoxExTime);
			this.tabPomiary.Controls.Add(this.groupBoxExSensor0);
			this.tabPomiary.Controls.Add(this.groupBoxExSensor1);
			this.tabPomiary.Controls.Add(this.groupBoxExStatus);
			this.tabPomiary.Controls.Add(this.groupBoxExLoBatDetected);
			this.tabPomiary.Controls.Add(this.groupBoxExSensor0Calibration);
			this.tabPomiary.Controls.Add(this.groupBoxExSensor1Calibration);
			this.tabPomiary.Name = "tabPomiary";
			this.tabPomiary.Text = "Pomiary";
			//
			// groupBoxExName
			//
			this.groupBoxExName.Border_Width = 2;
			this.groupBoxExName.Controls.Add(this.textBoxName);
			this.groupBoxExName.Controls.Add(this.buttonName);
			this.groupBoxExName.Controls.Add(this.labelSn);
			this.groupBoxExName.Controls.Add(this.textBoxSN);
			this.groupBoxExName.Controls.Add(this.buttonSN);
			this.groupBoxExName.CornerRadius = 20;
			this.groupBoxExName.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.groupBoxExName.ForeColor = Color.FromArgb(0, 0, 192);
			this.groupBoxExName.GroupPanelColor = Color.Lavender;
			this.groupBoxExName.GroupPanelShape = GroupBoxEx.GroupBoxEx.PanelType.RoundedRectangleTop;
			this.groupBoxExName.Location = new Point(10, 6);
			this.groupBoxExName.Name = "groupBoxExName";
			this.groupBoxExName.Size = new Size(430, 92);
			this.groupBoxExName.Text = "Nazwa";
			this.groupBoxExName.TextBackColor = Color.WhiteSmoke;
			//
			// textBoxName
			//
			this.textBoxName.Location = new Point(8, 26);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.ReadOnly = true;
			this.textBoxName.Size = new Size(322, 23);
			//
			// buttonName
			//
			this.buttonName.Location = new Point(340, 24);
			this.buttonName.Name = "buttonName";
			this.buttonName.Size = new Size(80, 28);
			this.buttonName.Text = "Zmień";
			//
			// labelSn
			//
			this.labelSn.AutoSize = true;
			this.labelSn.Location = new Point(8, 62);
			this.labelSn.Name = "labelSn";
			this.labelSn.Text = "Numer seryjny:";
			//
			// textBoxSN
			//
			this.textBoxSN.Location = new Point(200, 59);
			this.textBoxSN.Name = "textBoxSN";
			this.textBoxSN.ReadOnly = true;
			this.textBoxSN.Size = new Size(130, 23);
			//
			// buttonSN
			//
			this.buttonSN.Location = new Point(340, 57);
			this.buttonSN.Name = "buttonSN";
			this.buttonSN.Size = new Size(80, 28);
			this.buttonSN.Text = "Zmień";
			//
			// groupBoxExTime
			//
			this.groupBoxExTime.Border_Width = 2;
			this.groupBoxExTime.Controls.Add(this.textBoxTime);
			this.groupBoxExTime.Controls.Add(this.buttonTime);
			this.groupBoxExTime.CornerRadius = 20;
			this.groupBoxExTime.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.groupBoxExTime.ForeColor = Color.FromArgb(0, 0, 192);
			this.groupBoxExTime.GroupPanelColor = Color.Lavender;
			this.groupBoxExTime.GroupPanelShape = GroupBoxEx.GroupBoxEx.PanelType.RoundedRectangleTop;
			this.groupBoxExTime.Location = new Point(450, 6);
			this.groupBoxExTime.Name = "groupBoxExTime";
			this.groupBoxExTime.Size = new Size(430, 92);
			this.groupBoxExTime.Text = "Zegar";
			this.groupBoxExTime.TextBackColor = Color.WhiteSmoke;
			//
			// textBoxTime
			//
			this.textBoxTime.Location = new Point(8, 26);
			this.textBoxTime.Name = "textBoxTime";
			this.textBoxTime.ReadOnly = true;
			this.textBoxTime.Size = new Size(322, 23);
			//
			// buttonTime
			//
			this.buttonTime.Location = new Point(340, 24);
			this.buttonTime.Name = "buttonTime";
			this.buttonTime.Size = new Size(80, 28);
			this.buttonTime.Text = "Zmień";
			//
			// groupBoxExSensor0
			//
			this.groupBoxExSensor0.Border_Width = 2;
			this.groupBoxExSensor0.Controls.Add(this.panelSensor0ActualValue);
			this.groupBoxExSensor0.Controls.Add(this.panelSensor0MaxValue);
			this.groupBoxExSensor0.Controls.Add(this.panelSensor0MinValue);
			this.groupBoxExSensor0.CornerRadius = 20;
			this.groupBoxExSensor0.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.groupBoxExSensor0.ForeColor = Color.FromArgb(0, 0, 192);
			this.groupBoxExSensor0.GroupPanelColor = Color.Lavender;
			this.groupBoxExSensor0.GroupPanelShape = GroupBoxEx.GroupBoxEx.PanelType.RoundedRectangleTop;
			this.groupBoxExSensor0.Location = new Point(10, 104);
			this.groupBoxExSensor0.Name = "groupBoxExSensor0";
			this.groupBoxExSensor0.Size = new Size(430, 118);
			this.groupBoxExSensor0.Text = "Temperatura";
			this.groupBoxExSensor0.TextBackColor = Color.WhiteSmoke;
			//
			// panelSensor0ActualValue
			//
			this.panelSensor0ActualValue.Controls.Add(this.labelSensor0ActualValue);
			this.panelSensor0ActualValue.Controls.Add(this.textBoxSensor0ActualValue);
			this.panelSensor0ActualValue.Location = new Point(5, 24);
			this.panelSensor0ActualValue.Name = "panelSensor0ActualValue";
			this.panelSensor0ActualValue.Size = new Size(420, 30);
			//
			// labelSensor0ActualValue
			//
			this.labelSensor0ActualValue.AutoSize = true;
			this.labelSensor0ActualValue.Location = new Point(3, 6);
			this.labelSensor0ActualValue.Name = "labelSensor0ActualValue";
			this.labelSensor0ActualValue.Text = "Aktualna:";
			//
			// textBoxSensor0ActualValue
			//
			this.textBoxSensor0ActualValue.Location = new Point(195, 3);
			this.textBoxSensor0ActualValue.Name = "textBoxSensor0ActualValue";
			this.textBoxSensor0ActualValue.ReadOnly = true;
			this.textBoxSensor0ActualValue.Size = new Size(135, 23);
			//
			// panelSensor0MaxValue
			//
			this.panelSensor0MaxValue.Controls.Add(this.labelSensor0MaxValue);
			this.panelSensor0MaxValue.Controls.Add(this.textBoxSensor0MaxValue);
			this.panelSensor0MaxValue.Location = new Point(5, 54);
			this.panelSensor0MaxValue.Name = "panelSensor0MaxValue";
			this.panelSensor0MaxValue.Size = new Size(420, 30);
			//
			// labelSensor0MaxValue
			//
			this.labelSensor0MaxValue.AutoSize = true;
			this.labelSensor0MaxValue.Location = new Point(3, 6);
			this.labelSensor0MaxValue.Name = "labelSensor0MaxValue";
			this.labelSensor0MaxValue.Text = "Maksymalna:";
			//
			// textBoxSensor0MaxValue
			//
			this.textBoxSensor0MaxValue.Location = new Point(195, 3);
			this.textBoxSensor0MaxValue.Name = "textBoxSensor0MaxValue";
			this.textBoxSensor0MaxValue.ReadOnly = true;
			this.textBoxSensor0MaxValue.Size = new Size(135, 23);
			//
			// panelSensor0MinValue
			//
			this.panelSensor0MinValue.Controls.Add(this.labelSensor0MinValue);
			this.panelSensor0MinValue.Controls.Add(this.textBoxSensor0MinValue);
			this.panelSensor0MinValue.Location = new Point(5, 84);
			this.panelSensor0MinValue.Name = "panelSensor0MinValue";
			this.panelSensor0MinValue.Size = new Size(420, 30);
			//
			// labelSensor0MinValue
			//
			this.labelSensor0MinValue.AutoSize = true;
			this.labelSensor0MinValue.Location = new Point(3, 6);
			this.labelSensor0MinValue.Name = "labelSensor0MinValue";
			this.labelSensor0MinValue.Text = "Minimalna:";
			//
			// textBoxSensor0MinValue
			//
			this.textBoxSensor0MinValue.Location = new Point(195, 3);
			this.textBoxSensor0MinValue.Name = "textBoxSensor0MinValue";
			this.textBoxSensor0MinValue.ReadOnly = true;
			this.textBoxSensor0MinValue.Size = new Size(135, 23);
			//
			// groupBoxExSensor1
			//
			this.groupBoxExSensor1.Border_Width = 2;
			this.groupBoxExSensor1.Controls.Add(this.panelSensor1ActualValue);
			this.groupBoxExSensor1.Controls.Add(this.panelSensor1MaxValue);
			this.groupBoxExSensor1.Controls.Add(this.panelSensor1MinValue);
			this.groupBoxExSensor1.CornerRadius = 20;
			this.groupBoxExSensor1.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.groupBoxExSensor1.ForeColor = Color.FromArgb(0, 0, 192);
			this.groupBoxExSensor1.GroupPanelColor = Color.Lavender;
			this.groupBoxExSensor1.GroupPanelShape = GroupBoxEx.GroupBoxEx.PanelType.RoundedRectangleTop;
			this.groupBoxExSensor1.Location = new Point(450, 104);
			this.groupBoxExSensor1.Name = "groupBoxExSensor1";
			this.groupBoxExSensor1.Size = new Size(430, 118);
			this.groupBoxExSensor1.Text = "Wilgotność";
			this.groupBoxExSensor1.TextBackColor = Color.WhiteSmoke;
			//
			// panelSensor1ActualValue
			//
			this.panelSensor1ActualValue.Controls.Add(this.labelSensor1ActualValue);
			this.panelSensor1ActualValue.Controls.Add(this.textBoxSensor1ActualValue);
			this.panelSensor1ActualValue.Location = new Point(5, 24);
			this.panelSensor1ActualValue.Name = "panelSensor1ActualValue";
			this.panelSensor1ActualValue.Size = new Size(420, 30);
			//
			// labelSensor1ActualValue
			//
			this.labelSensor1ActualValue.AutoSize = true;
			this.labelSensor1ActualValue.Location = new Point(3, 6);
			this.labelSensor1ActualValue.Name = "labelSensor1ActualValue";
			this.labelSensor1ActualValue.Text = "Aktualna:";
			//
			// textBoxSensor1ActualValue
			//
			this.textBoxSensor1ActualValue.Location = new Point(195, 3);
			this.textBoxSensor1ActualValue.Name = "textBoxSensor1ActualValue";
			this.textBoxSensor1ActualValue.ReadOnly = true;
			this.textBoxSensor1ActualValue.Size = new Size(135, 23);
			//
			// panelSensor1MaxValue
			//
			this.panelSensor1MaxValue.Controls.Add(this.labelSensor1MaxValue);
			this.panelSensor1MaxValue.Controls.Add(this.textBoxSensor1MaxValue);
			this.panelSensor1MaxValue.Location = new Point(5, 54);
			this.panelSensor1MaxValue.Name = "panelSensor1MaxValue";
			this.panelSensor1MaxValue.Size = new Size(420, 30);
			//
			// labelSensor1MaxValue
			//
			this.labelSensor1MaxValue.AutoSize = true;
			this.labelSensor1MaxValue.Location = new Point(3, 6);
			this.labelSensor1MaxValue.Name = "labelSensor1MaxValue";
			this.labelSensor1MaxValue.Text = "Maksymalna:";
			//
			// textBoxSensor1MaxValue
			//
			this.textBoxSensor1MaxValue.Location = new Point(195, 3);
			this.textBoxSensor1MaxValue.Name = "textBoxSensor1MaxValue";
			this.textBoxSensor1MaxValue.ReadOnly = true;
			this.textBoxSensor1MaxValue.Size = new Size(135, 23);
			//
			// panelSensor1MinValue
			//
			this.panelSensor1MinValue.Controls.Add(this.labelSensor1MinValue);
			this.panelSensor1MinValue.Controls.Add(this.textBoxSensor1MinValue);
			this.panelSensor1MinValue.Location = new Point(5, 84);
			this.panelSensor1MinValue.Name = "panelSensor1MinValue";
			this.panelSensor1MinValue.Size = new Size(420, 30);
			//
			// labelSensor1MinValue
			//
			this.labelSensor1MinValue.AutoSize = true;
			this.labelSensor1MinValue.Location = new Point(3, 6);
			this.labelSensor1MinValue.Name = "labelSensor1MinValue";
			this.labelSensor1MinValue.Text = "Minimalna:";
			//
			// textBoxSensor1MinValue
			//
			this.textBoxSensor1MinValue.Location = new Point(195, 3);
			this.textBoxSensor1MinValue.Name = "textBoxSensor1MinValue";
			this.textBoxSensor1MinValue.ReadOnly = true;
			this.textBoxSensor1MinValue.Size = new Size(135, 23);
			//
			// groupBoxExStatus
			//
			this.groupBoxExStatus.Border_Width = 2;
			this.groupBoxExStatus.Controls.Add(this.labelStatus);
			this.groupBoxExStatus.Controls.Add(this.panelStartRegister);
			this.groupBoxExStatus.Controls.Add(this.panelStopRegister);
			this.groupBoxExStatus.CornerRadius = 20;
			this.groupBoxExStatus.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.groupBoxExStatus.ForeColor = Color.FromArgb(0, 0, 192);
			this.groupBoxExStatus.GroupPanelColor = Color.Lavender;
			this.groupBoxExStatus.GroupPanelShape = GroupBoxEx.GroupBoxEx.PanelType.RoundedRectangleTop;
			this.groupBoxExStatus.Location = new Point(10, 228);
			this.groupBoxExStatus.Name = "groupBoxExStatus";
			this.groupBoxExStatus.Size = new Size(430, 118);
			this.groupBoxExStatus.Text = "Status";
			this.groupBoxExStatus.TextBackColor = Color.WhiteSmoke;
			//
			// labelStatus
			//
			this.labelStatus.Location = new Point(8, 24);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new Size(412, 44);
			//
			// panelStartRegister
			//
			this.panelStartRegister.Controls.Add(this.buttonStartRegister);
			this.panelStartRegister.Location = new Point(8, 72);
			this.panelStartRegister.Name = "panelStartRegister";
			this.panelStartRegister.Size = new Size(412, 40);
			this.panelStartRegister.Visible = false;
			//
			// buttonStartRegister
			//
			this.buttonStartRegister.Location = new Point(0, 4);
			this.buttonStartRegister.Name = "buttonStartRegister";
			this.buttonStartRegister.Size = new Size(180, 32);
			this.buttonStartRegister.Text = "Start rejestracji";
			this.buttonStartRegister.Click += new EventHandler(this.buttonStartRegister_Click);
			//
			// panelStopRegister
			//
			this.panelStopRegister.Controls.Add(this.buttontStopRegister);
			this.panelStopRegister.Location = new Point(8, 72);
			this.panelStopRegister.Name = "panelStopRegister";
			this.panelStopRegister.Size = new Size(412, 40);
			this.panelStopRegister.Visible = false;
			//
			// buttontStopRegister
			//
			this.buttontStopRegister.Location = new Point(0, 4);
			this.buttontStopRegister.Name = "buttontStopRegister";
			this.buttontStopRegister.Size = new Size(180, 32);
			this.buttontStopRegister.Text = "Stop rejestracji";
			this.buttontStopRegister.Click += new EventHandler(this.buttonStopRegister_Click);
			//
			// groupBoxExLoBatDetected
			//
			this.groupBoxExLoBatDetected.Border_Width = 2;
			this.groupBoxExLoBatDetected.Controls.Add(this.panelLoBatDetected);
			this.groupBoxExLoBatDetected.Controls.Add(this.buttonBatteryReset);
			this.groupBoxExLoBatDetected.CornerRadius = 20;
			this.groupBoxExLoBatDetected.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.groupBoxExLoBatDetected.ForeColor = Color.FromArgb(0, 0, 192);
			this.groupBoxExLoBatDetected.GroupPanelColor = Color.Lavender;
			this.groupBoxExLoBatDetected.GroupPanelShape = GroupBoxEx.GroupBoxEx.PanelType.RoundedRectangleTop;
			this.groupBoxExLoBatDetected.Location = new Point(450, 228);
			this.groupBoxExLoBatDetected.Name = "groupBoxExLoBatDetected";
			this.groupBoxExLoBatDetected.Size = new Size(430, 118);
			this.groupBoxExLoBatDetected.Text = "Bateria";
			this.groupBoxExLoBatDetected.TextBackColor = Color.WhiteSmoke;
			//
			// panelLoBatDetected
			//
			this.panelLoBatDetected.Controls.Add(this.labelLoBatDetected);
			this.panelLoBatDetected.Controls.Add(this.textBoxLoBatDetected);
			this.panelLoBatDetected.Location = new Point(5, 24);
			this.panelLoBatDetected.Name = "panelLoBatDetected";
			this.panelLoBatDetected.Size = new Size(420, 30);
			//
			// labelLoBatDetected
			//
			this.labelLoBatDetected.AutoSize = true;
			this.labelLoBatDetected.Location = new Point(3, 6);
			this.labelLoBatDetected.Name = "labelLoBatDetected";
			this.labelLoBatDetected.Text = "Niski stan baterii:";
			//
			// textBoxLoBatDetected
			//
			this.textBoxLoBatDetected.Location = new Point(195, 3);
			this.textBoxLoBatDetected.Name = "textBoxLoBatDetected";
			this.textBoxLoBatDetected.ReadOnly = true;
			this.textBoxLoBatDetected.Size = new Size(135, 23);
			//
			// buttonBatteryReset
			//
			this.buttonBatteryReset.Location = new Point(200, 58);
			this.buttonBatteryReset.Name = "buttonBatteryReset";
			this.buttonBatteryReset.Size = new Size(220, 28);
			this.buttonBatteryReset.Text = "Resetuj wskaźnik";
			this.buttonBatteryReset.Click += new EventHandler(this.buttonBatteryReset_Click);
			//
			// groupBoxExSensor0Calibration
			//
			this.groupBoxExSensor0Calibration.Border_Width = 2;
			this.groupBoxExSensor0Calibration.Controls.Add(this.panelSensor0AktualValue2);
			this.groupBoxExSensor0Calibration.Controls.Add(this.panelSensor0CalibrationHigh);
			this.groupBoxExSensor0Calibration.Controls.Add(this.panelSensor0CalibrationLow);
			this.groupBoxExSensor0Calibration.CornerRadius = 20;
			this.groupBoxExSensor0Calibration.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.groupBoxExSensor0Calibration.ForeColor = Color.FromArgb(0, 0, 192);
			this.groupBoxExSensor0Calibration.GroupPanelColor = Color.Lavender;
			this.groupBoxExSensor0Calibration.GroupPanelShape = GroupBoxEx.GroupBoxEx.PanelType.RoundedRectangleTop;
			this.groupBoxExSensor0Calibration.Location = new Point(10, 352);
			this.groupBoxExSensor0Calibration.Name = "groupBoxExSensor0Calibration";
			this.groupBoxExSensor0Calibration.Size = new Size(430, 118);
			this.groupBoxExSensor0Calibration.Text = "Kalibracja temperatury";
			this.groupBoxExSensor0Calibration.TextBackColor = Color.WhiteSmoke;
			//
			// panelSensor0AktualValue2
			//
			this.panelSensor0AktualValue2.Controls.Add(this.labelSensor0AktualValue2);
			this.panelSensor0AktualValue2.Controls.Add(this.textBoxSensor0AktualValue2);
			this.panelSensor0AktualValue2.Location = new Point(5, 24);
			this.panelSensor0AktualValue2.Name = "panelSensor0AktualValue2";
			this.panelSensor0AktualValue2.Size = new Size(420, 30);
			//
			// labelSensor0AktualValue2
			//
			this.labelSensor0AktualValue2.AutoSize = true;
			this.labelSensor0AktualValue2.Location = new Point(3, 6);
			this.labelSensor0AktualValue2.Name = "labelSensor0AktualValue2";
			this.labelSensor0AktualValue2.Text = "Aktualna:";
			//
			// textBoxSensor0AktualValue2
			//
			this.textBoxSensor0AktualValue2.Location = new Point(195, 3);
			this.textBoxSensor0AktualValue2.Name = "textBoxSensor0AktualValue2";
			this.textBoxSensor0AktualValue2.ReadOnly = true;
			this.textBoxSensor0AktualValue2.Size = new Size(135, 23);
			//
			// panelSensor0CalibrationHigh
			//
			this.panelSensor0CalibrationHigh.Controls.Add(this.labelSensor0CalibrationHigh);
			this.panelSensor0CalibrationHigh.Controls.Add(this.textBoxSensor0CalibrationHigh);
			this.panelSensor0CalibrationHigh.Controls.Add(this.buttonSensor0CalibrationHigh);
			this.panelSensor0CalibrationHigh.Location = new Point(5, 54);
			this.panelSensor0CalibrationHigh.Name = "panelSensor0CalibrationHigh";
			this.panelSensor0CalibrationHigh.Size = new Size(420, 30);
			//
			// labelSensor0CalibrationHigh
			//
			this.labelSensor0CalibrationHigh.AutoSize = true;
			this.labelSensor0CalibrationHigh.Location = new Point(3, 6);
			this.labelSensor0CalibrationHigh.Name = "labelSensor0CalibrationHigh";
			this.labelSensor0CalibrationHigh.Text = "Górny próg:";
			//
			// textBoxSensor0CalibrationHigh
			//
			this.textBoxSensor0CalibrationHigh.Location = new Point(195, 3);
			this.textBoxSensor0CalibrationHigh.Name = "textBoxSensor0CalibrationHigh";
			this.textBoxSensor0CalibrationHigh.ReadOnly = true;
			this.textBoxSensor0CalibrationHigh.Size = new Size(135, 23);
			//
			// buttonSensor0CalibrationHigh
			//
			this.buttonSensor0CalibrationHigh.Location = new Point(335, 1);
			this.buttonSensor0CalibrationHigh.Name = "buttonSensor0CalibrationHigh";
			this.buttonSensor0CalibrationHigh.Size = new Size(80, 28);
			this.buttonSensor0CalibrationHigh.Text = "Zmień";
			//
			// panelSensor0CalibrationLow
			//
			this.panelSensor0CalibrationLow.Controls.Add(this.labelSensor0CalibrationLow);
			this.panelSensor0CalibrationLow.Controls.Add(this.textBoxSensor0CalibrationLow);
			this.panelSensor0CalibrationLow.Controls.Add(this.buttonSensor0CalibrationLow);
			this.panelSensor0CalibrationLow.Location = new Point(5, 84);
			this.panelSensor0CalibrationLow.Name = "panelSensor0CalibrationLow";
			this.panelSensor0CalibrationLow.Size = new Size(420, 30);
			//
			// labelSensor0CalibrationLow
			//
			this.labelSensor0CalibrationLow.AutoSize = true;
			this.labelSensor0CalibrationLow.Location = new Point(3, 6);
			this.labelSensor0CalibrationLow.Name = "labelSensor0CalibrationLow";
			this.labelSensor0CalibrationLow.Text = "Dolny próg:";
			//
			// textBoxSensor0CalibrationLow
			//
			this.textBoxSensor0CalibrationLow.Location = new Point(195, 3);
			this.textBoxSensor0CalibrationLow.Name = "textBoxSensor0CalibrationLow";
			this.textBoxSensor0CalibrationLow.ReadOnly = true;
			this.textBoxSensor0CalibrationLow.Size = new Size(135, 23);
			//
			// buttonSensor0CalibrationLow
			//
			this.buttonSensor0CalibrationLow.Location = new Point(335, 1);
			this.buttonSensor0CalibrationLow.Name = "buttonSensor0CalibrationLow";
			this.buttonSensor0CalibrationLow.Size = new Size(80, 28);
			this.buttonSensor0CalibrationLow.Text = "Zmień";
			//
			// groupBoxExSensor1Calibration
			//
			this.groupBoxExSensor1Calibration.Border_Width = 2;
			this.groupBoxExSensor1Calibration.Controls.Add(this.panelSensor1AktualValue2);
			this.groupBoxExSensor1Calibration.Controls.Add(this.panelSensor1CalibrationHigh);
			this.groupBoxExSensor1Calibration.Controls.Add(this.panelSensor1CalibrationLow);
			this.groupBoxExSensor1Calibration.CornerRadius = 20;
			this.groupBoxExSensor1Calibration.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.groupBoxExSensor1Calibration.ForeColor = Color.FromArgb(0, 0, 192);
			this.groupBoxExSensor1Calibration.GroupPanelColor = Color.Lavender;
			this.groupBoxExSensor1Calibration.GroupPanelShape = GroupBoxEx.GroupBoxEx.PanelType.RoundedRectangleTop;
			this.groupBoxExSensor1Calibration.Location = new Point(450, 352);
			this.groupBoxExSensor1Calibration.Name = "groupBoxExSensor1Calibration";
			this.groupBoxExSensor1Calibration.Size = new Size(430, 118);
			this.groupBoxExSensor1Calibration.Text = "Kalibracja wilgotności";
			this.groupBoxExSensor1Calibration.TextBackColor = Color.WhiteSmoke;
			//
			// panelSensor1AktualValue2
			//
			this.panelSensor1AktualValue2.Controls.Add(this.labelSensor1AktualValue2);
			this.panelSensor1AktualValue2.Controls.Add(this.textBoxSensor1AktualValue2);
			this.panelSensor1AktualValue2.Location = new Point(5, 24);
			this.panelSensor1AktualValue2.Name = "panelSensor1AktualValue2";
			this.panelSensor1AktualValue2.Size = new Size(420, 30);
			//
			// labelSensor1AktualValue2
			//
			this.labelSensor1AktualValue2.AutoSize = true;
			this.labelSensor1AktualValue2.Location = new Point(3, 6);
			this.labelSensor1AktualValue2.Name = "labelSensor1AktualValue2";
			this.labelSensor1AktualValue2.Text = "Aktualna:";
			//
			// textBoxSensor1AktualValue2
			//
			this.textBoxSensor1AktualValue2.Location = new Point(195, 3);
			this.textBoxSensor1AktualValue2.Name = "textBoxSensor1AktualValue2";
			this.textBoxSensor1AktualValue2.ReadOnly = true;
			this.textBoxSensor1AktualValue2.Size = new Size(135, 23);
			//
			// panelSensor1CalibrationHigh
			//
			this.panelSensor1CalibrationHigh.Controls.Add(this.labelSensor1CalibrationHigh);
			this.panelSensor1CalibrationHigh.Controls.Add(this.textBoxSensor1CalibrationHigh);
			this.panelSensor1CalibrationHigh.Controls.Add(this.buttonSensor1CalibrationHigh);
			this.panelSensor1CalibrationHigh.Location = new Point(5, 54);
			this.panelSensor1CalibrationHigh.Name = "panelSensor1CalibrationHigh";
			this.panelSensor1CalibrationHigh.Size = new Size(420, 30);
			//
			// labelSensor1CalibrationHigh
			//
			this.labelSensor1CalibrationHigh.AutoSize = true;
			this.labelSensor1CalibrationHigh.Location = new Point(3, 6);
			this.labelSensor1CalibrationHigh.Name = "labelSensor1CalibrationHigh";
			this.labelSensor1CalibrationHigh.Text = "Górny próg:";
			//
			// textBoxSensor1CalibrationHigh
			//
			this.textBoxSensor1CalibrationHigh.Location = new Point(195, 3);
			this.textBoxSensor1CalibrationHigh.Name = "textBoxSensor1CalibrationHigh";
			this.textBoxSensor1CalibrationHigh.ReadOnly = true;
			this.textBoxSensor1CalibrationHigh.Size = new Size(135, 23);
			//
			// buttonSensor1CalibrationHigh
			//
			this.buttonSensor1CalibrationHigh.Location = new Point(335, 1);
			this.buttonSensor1CalibrationHigh.Name = "buttonSensor1CalibrationHigh";
			this.buttonSensor1CalibrationHigh.Size = new Size(80, 28);
			this.buttonSensor1CalibrationHigh.Text = "Zmień";
			//
			// panelSensor1CalibrationLow
			//
			this.panelSensor1CalibrationLow.Controls.Add(this.labelSensor1CalibrationLow);
			this.panelSensor1CalibrationLow.Controls.Add(this.textBoxSensor1CalibrationLow);
			this.panelSensor1CalibrationLow.Controls.Add(this.buttonSensor1CalibrationLow);
			this.panelSensor1CalibrationLow.Location = new Point(5, 84);
			this.panelSensor1CalibrationLow.Name = "panelSensor1CalibrationLow";
			this.panelSensor1CalibrationLow.Size = new Size(420, 30);
			//
			// labelSensor1CalibrationLow
			//
			this.labelSensor1CalibrationLow.AutoSize = true;
			this.labelSensor1CalibrationLow.Location = new Point(3, 6);
			this.labelSensor1CalibrationLow.Name = "labelSensor1CalibrationLow";
			this.labelSensor1CalibrationLow.Text = "Dolny próg:";
			//
			// textBoxSensor1CalibrationLow
			//
			this.textBoxSensor1CalibrationLow.Location = new Point(195, 3);
			this.textBoxSensor1CalibrationLow.Name = "textBoxSensor1CalibrationLow";
			this.textBoxSensor1CalibrationLow.ReadOnly = true;
			this.textBoxSensor1CalibrationLow.Size = new Size(135, 23);
			//
			// buttonSensor1CalibrationLow
			//
			this.buttonSensor1CalibrationLow.Location = new Point(335, 1);
			this.buttonSensor1CalibrationLow.Name = "buttonSensor1CalibrationLow";
			this.buttonSensor1CalibrationLow.Size = new Size(80, 28);
			this.buttonSensor1CalibrationLow.Text = "Zmień";
			//
			// tabRejestracja
			//
			this.tabRejestracja.BackColor = Color.Lavender;
			this.tabRejestracja.Controls.Add(this.groupBoxExStartTime2);
			this.tabRejestracja.Controls.Add(this.groupBoxExStopTime2);
			this.tabRejestracja.Controls.Add(this.groupBoxExLogDuration);
			this.tabRejestracja.Controls.Add(this.buttonStartRegister2);
			this.tabRejestracja.Controls.Add(this.buttonStopRegister2);
			this.tabRejestracja.Name = "tabRejestracja";
			this.tabRejestracja.Text = "Rejestracja";
			//
			// groupBoxExStartTime2
			//
			this.groupBoxExStartTime2.Border_Width = 2;
			this.groupBoxExStartTime2.Controls.Add(this.checkBoxStartTime2);
			this.groupBoxExStartTime2.Controls.Add(this.textBoxStartTime2);
			this.groupBoxExStartTime2.Controls.Add(this.buttonStart2);
			this.groupBoxExStartTime2.Controls.Add(this.checkBoxStartBtn2);
			this.groupBoxExStartTime2.CornerRadius = 20;
			this.groupBoxExStartTime2.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.groupBoxExStartTime2.ForeColor = Color.FromArgb(0, 0, 192);
			this.groupBoxExStartTime2.GroupPanelColor = Color.Lavender;
			this.groupBoxExStartTime2.GroupPanelShape = GroupBoxEx.GroupBoxEx.PanelType.RoundedRectangleTop;
			this.groupBoxExStartTime2.Location = new Point(10, 6);
			this.groupBoxExStartTime2.Name = "groupBoxExStartTime2";
			this.groupBoxExStartTime2.Size = new Size(430, 124);
			this.groupBoxExStartTime2.Text = "Start rejestracji";
			this.groupBoxExStartTime2.TextBackColor = Color.WhiteSmoke;
			//
			// checkBoxStartTime2
			//
			this.checkBoxStartTime2.AutoCheck = false;
			this.checkBoxStartTime2.AutoSize = true;
			this.checkBoxStartTime2.Location = new Point(8, 26);
			this.checkBoxStartTime2.Name = "checkBoxStartTime2";
			this.checkBoxStartTime2.Text = "O ustalonym czasie";
			//
			// checkBoxStartBtn2
			//
			this.checkBoxStartBtn2.AutoCheck = false;
			this.checkBoxStartBtn2.AutoSize = true;
			this.checkBoxStartBtn2.Location = new Point(8, 92);
			this.checkBoxStartBtn2.Name = "checkBoxStartBtn2";
			this.checkBoxStartBtn2.Text = "Przyciskiem na loggerze";
			//
			// textBoxStartTime2
			//
			this.textBoxStartTime2.Location = new Point(8, 58);
			this.textBoxStartTime2.Name = "textBoxStartTime2";
			this.textBoxStartTime2.ReadOnly = true;
			this.textBoxStartTime2.Size = new Size(322, 23);
			//
			// buttonStart2
			//
			this.buttonStart2.Location = new Point(340, 56);
			this.buttonStart2.Name = "buttonStart2";
			this.buttonStart2.Size = new Size(80, 28);
			this.buttonStart2.Text = "Zmień";
			//
			// groupBoxExStopTime2
			//
			this.groupBoxExStopTime2.Border_Width = 2;
			this.groupBoxExStopTime2.Controls.Add(this.checkBoxStopTime2);
			this.groupBoxExStopTime2.Controls.Add(this.textBoxStopTime2);
			this.groupBoxExStopTime2.Controls.Add(this.buttonStop2);
			this.groupBoxExStopTime2.Controls.Add(this.checkBoxStopBtn2);
			this.groupBoxExStopTime2.CornerRadius = 20;
			this.groupBoxExStopTime2.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.groupBoxExStopTime2.ForeColor = Color.FromArgb(0, 0, 192);
			this.groupBoxExStopTime2.GroupPanelColor = Color.Lavender;
			this.groupBoxExStopTime2.GroupPanelShape = GroupBoxEx.GroupBoxEx.PanelType.RoundedRectangleTop;
			this.groupBoxExStopTime2.Location = new Point(450, 6);
			this.groupBoxExStopTime2.Name = "groupBoxExStopTime2";
			this.groupBoxExStopTime2.Size = new Size(430, 124);
			this.groupBoxExStopTime2.Text = "Stop rejestracji";
			this.groupBoxExStopTime2.TextBackColor = Color.WhiteSmoke;
			//
			// checkBoxStopTime2
			//
			this.checkBoxStopTime2.AutoCheck = false;
			this.checkBoxStopTime2.AutoSize = true;
			this.checkBoxStopTime2.Location = new Point(8, 26);
			this.checkBoxStopTime2.Name = "checkBoxStopTime2";
			this.checkBoxStopTime2.Text = "O ustalonym czasie";
			//
			// checkBoxStopBtn2
			//
			this.checkBoxStopBtn2.AutoCheck = false;
			this.checkBoxStopBtn2.AutoSize = true;
			this.checkBoxStopBtn2.Location = new Point(8, 92);
			this.checkBoxStopBtn2.Name = "checkBoxStopBtn2";
			this.checkBoxStopBtn2.Text = "Przyciskiem na loggerze";
			//
			// textBoxStopTime2
			//
			this.textBoxStopTime2.Location = new Point(8, 58);
			this.textBoxStopTime2.Name = "textBoxStopTime2";
			this.textBoxStopTime2.ReadOnly = true;
			this.textBoxStopTime2.Size = new Size(322, 23);
			//
			// buttonStop2
			//
			this.buttonStop2.Location = new Point(340, 56);
			this.buttonStop2.Name = "buttonStop2";
			this.buttonStop2.Size = new Size(80, 28);
			this.buttonStop2.Text = "Zmień";
			//
			// groupBoxExLogDuration
			//
			this.groupBoxExLogDuration.Border_Width = 2;
			this.groupBoxExLogDuration.Controls.Add(this.panelLogDuration);
			this.groupBoxExLogDuration.Controls.Add(this.panelLogMode);
			this.groupBoxExLogDuration.CornerRadius = 20;
			this.groupBoxExLogDuration.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.groupBoxExLogDuration.ForeColor = Color.FromArgb(0, 0, 192);
			this.groupBoxExLogDuration.GroupPanelColor = Color.Lavender;
			this.groupBoxExLogDuration.GroupPanelShape = GroupBoxEx.GroupBoxEx.PanelType.RoundedRectangleTop;
			this.groupBoxExLogDuration.Location = new Point(10, 136);
			this.groupBoxExLogDuration.Name = "groupBoxExLogDuration";
			this.groupBoxExLogDuration.Size = new Size(430, 88);
			this.groupBoxExLogDuration.Text = "Częstość zapisu";
			this.groupBoxExLogDuration.TextBackColor = Color.WhiteSmoke;
			//
			// panelLogDuration
			//
			this.panelLogDuration.Controls.Add(this.labelLogDuration);
			this.panelLogDuration.Controls.Add(this.textBoxLogDuration);
			this.panelLogDuration.Controls.Add(this.buttonLogDuration);
			this.panelLogDuration.Location = new Point(5, 24);
			this.panelLogDuration.Name = "panelLogDuration";
			this.panelLogDuration.Size = new Size(420, 30);
			//
			// labelLogDuration
			//
			this.labelLogDuration.AutoSize = true;
			this.labelLogDuration.Location = new Point(3, 6);
			this.labelLogDuration.Name = "labelLogDuration";
			this.labelLogDuration.Text = "Częstość zapisu:";
			//
			// textBoxLogDuration
			//
			this.textBoxLogDuration.Location = new Point(195, 3);
			this.textBoxLogDuration.Name = "textBoxLogDuration";
			this.textBoxLogDuration.ReadOnly = true;
			this.textBoxLogDuration.Size = new Size(135, 23);
			//
			// buttonLogDuration
			//
			this.buttonLogDuration.Location = new Point(335, 1);
			this.buttonLogDuration.Name = "buttonLogDuration";
			this.buttonLogDuration.Size = new Size(80, 28);
			this.buttonLogDuration.Text = "Zmień";
			//
			// panelLogMode
			//
			this.panelLogMode.Controls.Add(this.labelLogMode);
			this.panelLogMode.Controls.Add(this.textBoxLogMode);
			this.panelLogMode.Controls.Add(this.buttonLogMode);
			this.panelLogMode.Location = new Point(5, 54);
			this.panelLogMode.Name = "panelLogMode";
			this.panelLogMode.Size = new Size(420, 30);
			//
			// labelLogMode
			//
			this.labelLogMode.AutoSize = true;
			this.labelLogMode.Location = new Point(3, 6);
			this.labelLogMode.Name = "labelLogMode";
			this.labelLogMode.Text = "Po zapełnieniu pamięci:";
			//
			// textBoxLogMode
			//
			this.textBoxLogMode.Location = new Point(195, 3);
			this.textBoxLogMode.Name = "textBoxLogMode";
			this.textBoxLogMode.ReadOnly = true;
			this.textBoxLogMode.Size = new Size(135, 23);
			//
			// buttonLogMode
			//
			this.buttonLogMode.Location = new Point(335, 1);
			this.buttonLogMode.Name = "buttonLogMode";
			this.buttonLogMode.Size = new Size(80, 28);
			this.buttonLogMode.Text = "Zmień";
			//
			// buttonStartRegister2
			//
			this.buttonStartRegister2.Location = new Point(450, 150);
			this.buttonStartRegister2.Name = "buttonStartRegister2";
			this.buttonStartRegister2.Size = new Size(180, 34);
			this.buttonStartRegister2.Text = "Start rejestracji";
			this.buttonStartRegister2.Click += new EventHandler(this.buttonStartRegister_Click);
			//
			// buttonStopRegister2
			//
			this.buttonStopRegister2.Location = new Point(640, 150);
			this.buttonStopRegister2.Name = "buttonStopRegister2";
			this.buttonStopRegister2.Size = new Size(180, 34);
			this.buttonStopRegister2.Text = "Stop rejestracji";
			this.buttonStopRegister2.Click += new EventHandler(this.buttonStopRegister_Click);
			//
			// tabUstawienia
			//
			this.tabUstawienia.BackColor = Color.Lavender;
			this.tabUstawienia.Controls.Add(this.groupBoxExSensor0Alarms);
			this.tabUstawienia.Controls.Add(this.groupBoxExSensor1Alarms);
			this.tabUstawienia.Controls.Add(this.groupBoxExLedMode);
			this.tabUstawienia.Name = "tabUstawienia";
			this.tabUstawienia.Text = "Ustawienia";
			//
			// groupBoxExSensor0Alarms
			//
			this.groupBoxExSensor0Alarms.Border_Width = 2;
			this.groupBoxExSensor0Alarms.Controls.Add(this.panelSensor0AlarmMode);
			this.groupBoxExSensor0Alarms.Controls.Add(this.panelSensor0AlarmMax);
			this.groupBoxExSensor0Alarms.Controls.Add(this.panelSensor0AlarmMin);
			this.groupBoxExSensor0Alarms.Controls.Add(this.buttonSensor0AlarmReset);
			this.groupBoxExSensor0Alarms.CornerRadius = 20;
			this.groupBoxExSensor0Alarms.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.groupBoxExSensor0Alarms.ForeColor = Color.FromArgb(0, 0, 192);
			this.groupBoxExSensor0Alarms.GroupPanelColor = Color.Lavender;
			this.groupBoxExSensor0Alarms.GroupPanelShape = GroupBoxEx.GroupBoxEx.PanelType.RoundedRectangleTop;
			this.groupBoxExSensor0Alarms.Location = new Point(10, 6);
			this.groupBoxExSensor0Alarms.Name = "groupBoxExSensor0Alarms";
			this.groupBoxExSensor0Alarms.Size = new Size(430, 152);
			this.groupBoxExSensor0Alarms.Text = "Alarm temperatury";
			this.groupBoxExSensor0Alarms.TextBackColor = Color.WhiteSmoke;
			//
			// panelSensor0AlarmMode
			//
			this.panelSensor0AlarmMode.Controls.Add(this.labelSensor0AlarmMode);
			this.panelSensor0AlarmMode.Controls.Add(this.textBoxSensor0AlarmMode);
			this.panelSensor0AlarmMode.Controls.Add(this.buttonSensor0AlarmMode);
			this.panelSensor0AlarmMode.Location = new Point(5, 24);
			this.panelSensor0AlarmMode.Name = "panelSensor0AlarmMode";
			this.panelSensor0AlarmMode.Size = new Size(420, 30);
			//
			// labelSensor0AlarmMode
			//
			this.labelSensor0AlarmMode.AutoSize = true;
			this.labelSensor0AlarmMode.Location = new Point(3, 6);
			this.labelSensor0AlarmMode.Name = "labelSensor0AlarmMode";
			this.labelSensor0AlarmMode.Text = "Tryb:";
			//
			// textBoxSensor0AlarmMode
			//
			this.textBoxSensor0AlarmMode.Location = new Point(195, 3);
			this.textBoxSensor0AlarmMode.Name = "textBoxSensor0AlarmMode";
			this.textBoxSensor0AlarmMode.ReadOnly = true;
			this.textBoxSensor0AlarmMode.Size = new Size(135, 23);
			//
			// buttonSensor0AlarmMode
			//
			this.buttonSensor0AlarmMode.Location = new Point(335, 1);
			this.buttonSensor0AlarmMode.Name = "buttonSensor0AlarmMode";
			this.buttonSensor0AlarmMode.Size = new Size(80, 28);
			this.buttonSensor0AlarmMode.Text = "Zmień";
			//
			// panelSensor0AlarmMax
			//
			this.panelSensor0AlarmMax.Controls.Add(this.labelSensor0AlarmMax);
			this.panelSensor0AlarmMax.Controls.Add(this.textBoxSensor0AlarmMax);
			this.panelSensor0AlarmMax.Controls.Add(this.buttonSensor0AlarmMax);
			this.panelSensor0AlarmMax.Location = new Point(5, 54);
			this.panelSensor0AlarmMax.Name = "panelSensor0AlarmMax";
			this.panelSensor0AlarmMax.Size = new Size(420, 30);
			//
			// labelSensor0AlarmMax
			//
			this.labelSensor0AlarmMax.AutoSize = true;
			this.labelSensor0AlarmMax.Location = new Point(3, 6);
			this.labelSensor0AlarmMax.Name = "labelSensor0AlarmMax";
			this.labelSensor0AlarmMax.Text = "Maksimum:";
			//
			// textBoxSensor0AlarmMax
			//
			this.textBoxSensor0AlarmMax.Location = new Point(195, 3);
			this.textBoxSensor0AlarmMax.Name = "textBoxSensor0AlarmMax";
			this.textBoxSensor0AlarmMax.ReadOnly = true;
			this.textBoxSensor0AlarmMax.Size = new Size(135, 23);
			//
			// buttonSensor0AlarmMax
			//
			this.buttonSensor0AlarmMax.Location = new Point(335, 1);
			this.buttonSensor0AlarmMax.Name = "buttonSensor0AlarmMax";
			this.buttonSensor0AlarmMax.Size = new Size(80, 28);
			this.buttonSensor0AlarmMax.Text = "Zmień";
			//
			// panelSensor0AlarmMin
			//
			this.panelSensor0AlarmMin.Controls.Add(this.labelSensor0AlarmMin);
			this.panelSensor0AlarmMin.Controls.Add(this.textBoxSensor0AlarmMin);
			this.panelSensor0AlarmMin.Controls.Add(this.buttonSensdor0AlarmMin);
			this.panelSensor0AlarmMin.Location = new Point(5, 84);
			this.panelSensor0AlarmMin.Name = "panelSensor0AlarmMin";
			this.panelSensor0AlarmMin.Size = new Size(420, 30);
			//
			// labelSensor0AlarmMin
			//
			this.labelSensor0AlarmMin.AutoSize = true;
			this.labelSensor0AlarmMin.Location = new Point(3, 6);
			this.labelSensor0AlarmMin.Name = "labelSensor0AlarmMin";
			this.labelSensor0AlarmMin.Text = "Minimum:";
			//
			// textBoxSensor0AlarmMin
			//
			this.textBoxSensor0AlarmMin.Location = new Point(195, 3);
			this.textBoxSensor0AlarmMin.Name = "textBoxSensor0AlarmMin";
			this.textBoxSensor0AlarmMin.ReadOnly = true;
			this.textBoxSensor0AlarmMin.Size = new Size(135, 23);
			//
			// buttonSensdor0AlarmMin
			//
			this.buttonSensdor0AlarmMin.Location = new Point(335, 1);
			this.buttonSensdor0AlarmMin.Name = "buttonSensdor0AlarmMin";
			this.buttonSensdor0AlarmMin.Size = new Size(80, 28);
			this.buttonSensdor0AlarmMin.Text = "Zmień";
			//
			// buttonSensor0AlarmReset
			//
			this.buttonSensor0AlarmReset.Location = new Point(280, 116);
			this.buttonSensor0AlarmReset.Name = "buttonSensor0AlarmReset";
			this.buttonSensor0AlarmReset.Size = new Size(140, 28);
			this.buttonSensor0AlarmReset.Text = "Kasuj alarm";
			this.buttonSensor0AlarmReset.Click += new EventHandler(this.buttonAlarmReset_Click);
			//
			// groupBoxExSensor1Alarms
			//
			this.groupBoxExSensor1Alarms.Border_Width = 2;
			this.groupBoxExSensor1Alarms.Controls.Add(this.panelSensor1AlarmMode);
			this.groupBoxExSensor1Alarms.Controls.Add(this.panelSensor1AlarmMax);
			this.groupBoxExSensor1Alarms.Controls.Add(this.panelSensor1AlarmMin);
			this.groupBoxExSensor1Alarms.Controls.Add(this.button4);
			this.groupBoxExSensor1Alarms.CornerRadius = 20;
			this.groupBoxExSensor1Alarms.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.groupBoxExSensor1Alarms.ForeColor = Color.FromArgb(0, 0, 192);
			this.groupBoxExSensor1Alarms.GroupPanelColor = Color.Lavender;
			this.groupBoxExSensor1Alarms.GroupPanelShape = GroupBoxEx.GroupBoxEx.PanelType.RoundedRectangleTop;
			this.groupBoxExSensor1Alarms.Location = new Point(450, 6);
			this.groupBoxExSensor1Alarms.Name = "groupBoxExSensor1Alarms";
			this.groupBoxExSensor1Alarms.Size = new Size(430, 152);
			this.groupBoxExSensor1Alarms.Text = "Alarm wilgotności";
			this.groupBoxExSensor1Alarms.TextBackColor = Color.WhiteSmoke;
			//
			// panelSensor1AlarmMode
			//
			this.panelSensor1AlarmMode.Controls.Add(this.labelSensor1AlarmMode);
			this.panelSensor1AlarmMode.Controls.Add(this.textBoxSensor1AlarmMode);
			this.panelSensor1AlarmMode.Controls.Add(this.buttonSensor1AlarmMode);
			this.panelSensor1AlarmMode.Location = new Point(5, 24);
			this.panelSensor1AlarmMode.Name = "panelSensor1AlarmMode";
			this.panelSensor1AlarmMode.Size = new Size(420, 30);
			//
			// labelSensor1AlarmMode
			//
			this.labelSensor1AlarmMode.AutoSize = true;
			this.labelSensor1AlarmMode.Location = new Point(3, 6);
			this.labelSensor1AlarmMode.Name = "labelSensor1AlarmMode";
			this.labelSensor1AlarmMode.Text = "Tryb:";
			//
			// textBoxSensor1AlarmMode
			//
			this.textBoxSensor1AlarmMode.Location = new Point(195, 3);
			this.textBoxSensor1AlarmMode.Name = "textBoxSensor1AlarmMode";
			this.textBoxSensor1AlarmMode.ReadOnly = true;
			this.textBoxSensor1AlarmMode.Size = new Size(135, 23);
			//
			// buttonSensor1AlarmMode
			//
			this.buttonSensor1AlarmMode.Location = new Point(335, 1);
			this.buttonSensor1AlarmMode.Name = "buttonSensor1AlarmMode";
			this.buttonSensor1AlarmMode.Size = new Size(80, 28);
			this.buttonSensor1AlarmMode.Text = "Zmień";
			//
			// panelSensor1AlarmMax
			//
			this.panelSensor1AlarmMax.Controls.Add(this.labelSensor1AlarmMax);
			this.panelSensor1AlarmMax.Controls.Add(this.textBoxSensor1AlarmMax);
			this.panelSensor1AlarmMax.Controls.Add(this.buttonSensor1AlarmMax);
			this.panelSensor1AlarmMax.Location = new Point(5, 54);
			this.panelSensor1AlarmMax.Name = "panelSensor1AlarmMax";
			this.panelSensor1AlarmMax.Size = new Size(420, 30);
			//
			// labelSensor1AlarmMax
			//
			this.labelSensor1AlarmMax.AutoSize = true;
			this.labelSensor1AlarmMax.Location = new Point(3, 6);
			this.labelSensor1AlarmMax.Name = "labelSensor1AlarmMax";
			this.labelSensor1AlarmMax.Text = "Maksimum:";
			//
			// textBoxSensor1AlarmMax
			//
			this.textBoxSensor1AlarmMax.Location = new Point(195, 3);
			this.textBoxSensor1AlarmMax.Name = "textBoxSensor1AlarmMax";
			this.textBoxSensor1AlarmMax.ReadOnly = true;
			this.textBoxSensor1AlarmMax.Size = new Size(135, 23);
			//
			// buttonSensor1AlarmMax
			//
			this.buttonSensor1AlarmMax.Location = new Point(335, 1);
			this.buttonSensor1AlarmMax.Name = "buttonSensor1AlarmMax";
			this.buttonSensor1AlarmMax.Size = new Size(80, 28);
			this.buttonSensor1AlarmMax.Text = "Zmień";
			//
			// panelSensor1AlarmMin
			//
			this.panelSensor1AlarmMin.Controls.Add(this.labelSensor1AlarmMin);
			this.panelSensor1AlarmMin.Controls.Add(this.textBoxSensor1AlarmMin);
			this.panelSensor1AlarmMin.Controls.Add(this.buttonSensor1AlarmMin);
			this.panelSensor1AlarmMin.Location = new Point(5, 84);
			this.panelSensor1AlarmMin.Name = "panelSensor1AlarmMin";
			this.panelSensor1AlarmMin.Size = new Size(420, 30);
			//
			// labelSensor1AlarmMin
			//
			this.labelSensor1AlarmMin.AutoSize = true;
			this.labelSensor1AlarmMin.Location = new Point(3, 6);
			this.labelSensor1AlarmMin.Name = "labelSensor1AlarmMin";
			this.labelSensor1AlarmMin.Text = "Minimum:";
			//
			// textBoxSensor1AlarmMin
			//
			this.textBoxSensor1AlarmMin.Location = new Point(195, 3);
			this.textBoxSensor1AlarmMin.Name = "textBoxSensor1AlarmMin";
			this.textBoxSensor1AlarmMin.ReadOnly = true;
			this.textBoxSensor1AlarmMin.Size = new Size(135, 23);
			//
			// buttonSensor1AlarmMin
			//
			this.buttonSensor1AlarmMin.Location = new Point(335, 1);
			this.buttonSensor1AlarmMin.Name = "buttonSensor1AlarmMin";
			this.buttonSensor1AlarmMin.Size = new Size(80, 28);
			this.buttonSensor1AlarmMin.Text = "Zmień";
			//
			// button4
			//
			this.button4.Location = new Point(280, 116);
			this.button4.Name = "button4";
			this.button4.Size = new Size(140, 28);
			this.button4.Text = "Kasuj alarm";
			this.button4.Click += new EventHandler(this.buttonAlarmReset_Click);
			//
			// groupBoxExLedMode
			//
			this.groupBoxExLedMode.Border_Width = 2;
			this.groupBoxExLedMode.Controls.Add(this.panelLedMode);
			this.groupBoxExLedMode.CornerRadius = 20;
			this.groupBoxExLedMode.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.groupBoxExLedMode.ForeColor = Color.FromArgb(0, 0, 192);
			this.groupBoxExLedMode.GroupPanelColor = Color.Lavender;
			this.groupBoxExLedMode.GroupPanelShape = GroupBoxEx.GroupBoxEx.PanelType.RoundedRectangleTop;
			this.groupBoxExLedMode.Location = new Point(10, 164);
			this.groupBoxExLedMode.Name = "groupBoxExLedMode";
			this.groupBoxExLedMode.Size = new Size(430, 58);
			this.groupBoxExLedMode.Text = "Dioda LED";
			this.groupBoxExLedMode.TextBackColor = Color.WhiteSmoke;
			//
			// panelLedMode
			//
			this.panelLedMode.Controls.Add(this.textBoxLedMode);
			this.panelLedMode.Controls.Add(this.buttonLedMode);
			this.panelLedMode.Location = new Point(5, 24);
			this.panelLedMode.Name = "panelLedMode";
			this.panelLedMode.Size = new Size(420, 30);
			//
			// textBoxLedMode
			//
			this.textBoxLedMode.Location = new Point(3, 3);
			this.textBoxLedMode.Name = "textBoxLedMode";
			this.textBoxLedMode.ReadOnly = true;
			this.textBoxLedMode.Size = new Size(327, 23);
			//
			// buttonLedMode
			//
			this.buttonLedMode.Location = new Point(335, 1);
			this.buttonLedMode.Name = "buttonLedMode";
			this.buttonLedMode.Size = new Size(80, 28);
			this.buttonLedMode.Text = "Zmień";
			//
			// tabLogi
			//
			this.tabLogi.BackColor = Color.Lavender;
			this.tabLogi.Controls.Add(this.splitContainerVertical);
			this.tabLogi.Controls.Add(this.panel1);
			this.tabLogi.Name = "tabLogi";
			this.tabLogi.Size = new Size(892, 523);
			this.tabLogi.Text = "Logi";
			//
			// panel1
			//
			this.panel1.Controls.Add(this.buttonReadLogs);
			this.panel1.Controls.Add(this.buttonDeleteFiles);
			this.panel1.Controls.Add(this.buttonShowChart);
			this.panel1.Controls.Add(this.buttonSavePdf);
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(884, 40);
			//
			// buttonReadLogs
			//
			this.buttonReadLogs.Location = new Point(6, 6);
			this.buttonReadLogs.Name = "buttonReadLogs";
			this.buttonReadLogs.Size = new Size(110, 28);
			this.buttonReadLogs.Text = "Odczytaj";
			this.buttonReadLogs.Click += new EventHandler(this.buttonReadLogs_Click);
			//
			// buttonDeleteFiles
			//
			this.buttonDeleteFiles.Location = new Point(122, 6);
			this.buttonDeleteFiles.Name = "buttonDeleteFiles";
			this.buttonDeleteFiles.Size = new Size(110, 28);
			this.buttonDeleteFiles.Text = "Usuń";
			this.buttonDeleteFiles.Click += new EventHandler(this.buttonDeleteLogs_Click);
			//
			// buttonShowChart
			//
			this.buttonShowChart.Location = new Point(238, 6);
			this.buttonShowChart.Name = "buttonShowChart";
			this.buttonShowChart.Size = new Size(110, 28);
			this.buttonShowChart.Text = "Wykres";
			this.buttonShowChart.Click += new EventHandler(this.buttonShowChart_Click);
			//
			// buttonSavePdf
			//
			this.buttonSavePdf.Location = new Point(354, 6);
			this.buttonSavePdf.Name = "buttonSavePdf";
			this.buttonSavePdf.Size = new Size(110, 28);
			this.buttonSavePdf.Text = "Zapisz";
			this.buttonSavePdf.Click += new EventHandler(this.buttonSaveToPdf_Click);
			//
			// splitContainerVertical
			//
			this.splitContainerVertical.Dock = DockStyle.Fill;
			this.splitContainerVertical.FixedPanel = FixedPanel.Panel1;
			this.splitContainerVertical.Name = "splitContainerVertical";
			this.splitContainerVertical.Panel1.Controls.Add(this.splitContainerHorizontal);
			this.splitContainerVertical.Panel2.Controls.Add(this.dataGridViewData);
			this.splitContainerVertical.Size = new Size(884, 457);
			this.splitContainerVertical.SplitterDistance = 360;
			//
			// splitContainerHorizontal
			//
			this.splitContainerHorizontal.Dock = DockStyle.Fill;
			this.splitContainerHorizontal.FixedPanel = FixedPanel.Panel1;
			this.splitContainerHorizontal.Name = "splitContainerHorizontal";
			this.splitContainerHorizontal.Orientation = Orientation.Horizontal;
			this.splitContainerHorizontal.Panel1.Controls.Add(this.dataGridViewFiles);
			this.splitContainerHorizontal.Panel2.Controls.Add(this.textBoxInfo);
			this.splitContainerHorizontal.Size = new Size(360, 457);
			this.splitContainerHorizontal.SplitterDistance = 200;
			//
			// dataGridViewFiles
			//
			this.dataGridViewFiles.AllowUserToAddRows = false;
			this.dataGridViewFiles.AllowUserToDeleteRows = false;
			this.dataGridViewFiles.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewFiles.Columns.AddRange(new DataGridViewColumn[] { this.Nazwa2, this.Data, this.Pomiary });
			this.dataGridViewFiles.Dock = DockStyle.Fill;
			this.dataGridViewFiles.MultiSelect = false;
			this.dataGridViewFiles.Name = "dataGridViewFiles";
			this.dataGridViewFiles.ReadOnly = true;
			this.dataGridViewFiles.RowHeadersVisible = false;
			this.dataGridViewFiles.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			//
			// Nazwa2
			//
			this.Nazwa2.DataPropertyName = "Nazwa";
			this.Nazwa2.HeaderText = "Nazwa";
			this.Nazwa2.Name = "Nazwa2";
			//
			// Data
			//
			this.Data.DataPropertyName = "Data";
			this.Data.HeaderText = "Data";
			this.Data.Name = "Data";
			//
			// Pomiary
			//
			this.Pomiary.DataPropertyName = "Pomiary";
			this.Pomiary.HeaderText = "Pomiary";
			this.Pomiary.Name = "Pomiary";
			//
			// textBoxInfo
			//
			this.textBoxInfo.Dock = DockStyle.Fill;
			this.textBoxInfo.Multiline = true;
			this.textBoxInfo.Name = "textBoxInfo";
			this.textBoxInfo.ReadOnly = true;
			this.textBoxInfo.ScrollBars = ScrollBars.Vertical;
			//
			// dataGridViewData
			//
			this.dataGridViewData.AllowUserToAddRows = false;
			this.dataGridViewData.AllowUserToDeleteRows = false;
			this.dataGridViewData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewData.Columns.AddRange(new DataGridViewColumn[] { this.LP, this.Column1, this.Column2, this.Column3, this.Column4 });
			this.dataGridViewData.Dock = DockStyle.Fill;
			this.dataGridViewData.MultiSelect = false;
			this.dataGridViewData.Name = "dataGridViewData";
			this.dataGridViewData.ReadOnly = true;
			this.dataGridViewData.RowHeadersVisible = false;
			this.dataGridViewData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			//
			// LP
			//
			this.LP.DataPropertyName = "sLp";
			this.LP.HeaderText = "Lp.";
			this.LP.Name = "LP";
			//
			// Column1
			//
			this.Column1.DataPropertyName = "sDate";
			this.Column1.HeaderText = "Data";
			this.Column1.Name = "Column1";
			//
			// Column2
			//
			this.Column2.DataPropertyName = "sTime";
			this.Column2.HeaderText = "Czas";
			this.Column2.Name = "Column2";
			//
			// Column3
			//
			this.Column3.DataPropertyName = "sTemp";
			this.Column3.HeaderText = "Temperatura";
			this.Column3.Name = "Column3";
			//
			// Column4
			//
			this.Column4.DataPropertyName = "sHum";
			this.Column4.HeaderText = "Wilgotność";
			this.Column4.Name = "Column4";
			//
			// tabDevinfo
			//
			this.tabDevinfo.Controls.Add(this.flowLayoutPanel1);
			this.tabDevinfo.Name = "tabDevinfo";
			this.tabDevinfo.Text = "Devinfo";
			//
			// flowLayoutPanel1
			//
			this.flowLayoutPanel1.Dock = DockStyle.Fill;
			this.flowLayoutPanel1.AutoScroll = true;
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			//
			// tabConfig
			//
			this.tabConfig.Controls.Add(this.flowLayoutPanel2);
			this.tabConfig.Name = "tabConfig";
			this.tabConfig.Text = "Config";
			//
			// flowLayoutPanel2
			//
			this.flowLayoutPanel2.Dock = DockStyle.Fill;
			this.flowLayoutPanel2.AutoScroll = true;
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			//
			// tabStatus
			//
			this.tabStatus.Controls.Add(this.flowLayoutPanel3);
			this.tabStatus.Name = "tabStatus";
			this.tabStatus.Text = "Status";
			//
			// flowLayoutPanel3
			//
			this.flowLayoutPanel3.Dock = DockStyle.Fill;
			this.flowLayoutPanel3.AutoScroll = true;
			this.flowLayoutPanel3.Name = "flowLayoutPanel3";
			//
			// tabSerwis
			//
			this.tabSerwis.Controls.Add(this.buttonLastError);
			this.tabSerwis.Controls.Add(this.buttonReport);
			this.tabSerwis.Controls.Add(this.buttonRaport);
			this.tabSerwis.Controls.Add(this.buttonFullInfo);
			this.tabSerwis.Controls.Add(this.buttonDiffInfo);
			this.tabSerwis.Controls.Add(this.buttonGetHiddenConf);
			this.tabSerwis.Controls.Add(this.buttonGetError);
			this.tabSerwis.Controls.Add(this.button5);
			this.tabSerwis.Controls.Add(this.label5);
			this.tabSerwis.Controls.Add(this.textBoxErrorCount);
			this.tabSerwis.Controls.Add(this.buttonResetErrorCount);
			this.tabSerwis.Controls.Add(this.label1);
			this.tabSerwis.Controls.Add(this.listBox2);
			this.tabSerwis.Controls.Add(this.label2);
			this.tabSerwis.Controls.Add(this.textBox1);
			this.tabSerwis.Name = "tabSerwis";
			this.tabSerwis.Size = new Size(892, 523);
			this.tabSerwis.Text = "Serwis";
			//
			// buttonLastError
			//
			this.buttonLastError.Location = new Point(8, 8);
			this.buttonLastError.Name = "buttonLastError";
			this.buttonLastError.Size = new Size(140, 28);
			this.buttonLastError.Text = "Ostatni błąd";
			this.buttonLastError.Click += new EventHandler(this.buttonLastError_Click);
			//
			// buttonReport
			//
			this.buttonReport.Location = new Point(8, 40);
			this.buttonReport.Name = "buttonReport";
			this.buttonReport.Size = new Size(140, 28);
			this.buttonReport.Text = "Odczytaj raport";
			this.buttonReport.Click += new EventHandler(this.buttonReport_Click);
			//
			// buttonRaport
			//
			this.buttonRaport.Location = new Point(8, 72);
			this.buttonRaport.Name = "buttonRaport";
			this.buttonRaport.Size = new Size(140, 28);
			this.buttonRaport.Text = "Pokaż raport";
			this.buttonRaport.Click += new EventHandler(this.buttonReport_Click_1);
			//
			// buttonFullInfo
			//
			this.buttonFullInfo.Location = new Point(8, 104);
			this.buttonFullInfo.Name = "buttonFullInfo";
			this.buttonFullInfo.Size = new Size(140, 28);
			this.buttonFullInfo.Text = "Full info";
			this.buttonFullInfo.Click += new EventHandler(this.buttonFullInfo_Click);
			//
			// buttonDiffInfo
			//
			this.buttonDiffInfo.Location = new Point(8, 136);
			this.buttonDiffInfo.Name = "buttonDiffInfo";
			this.buttonDiffInfo.Size = new Size(140, 28);
			this.buttonDiffInfo.Text = "Diff info";
			this.buttonDiffInfo.Click += new EventHandler(this.buttonDiffInfo_Click);
			//
			// buttonGetHiddenConf
			//
			this.buttonGetHiddenConf.Location = new Point(8, 168);
			this.buttonGetHiddenConf.Name = "buttonGetHiddenConf";
			this.buttonGetHiddenConf.Size = new Size(140, 28);
			this.buttonGetHiddenConf.Text = "Hidden conf";
			this.buttonGetHiddenConf.Click += new EventHandler(this.buttonGetHiddenConf_Click);
			//
			// buttonGetError
			//
			this.buttonGetError.Location = new Point(8, 200);
			this.buttonGetError.Name = "buttonGetError";
			this.buttonGetError.Size = new Size(140, 28);
			this.buttonGetError.Text = "Błędy";
			this.buttonGetError.Click += new EventHandler(this.buttonGetError_Click);
			//
			// button5
			//
			this.button5.Location = new Point(8, 232);
			this.button5.Name = "button5";
			this.button5.Size = new Size(140, 28);
			this.button5.Text = "Tryb kalibracji";
			this.button5.Click += new EventHandler(this.buttonCalibrationMode_Click);
			//
			// label5
			//
			this.label5.AutoSize = true;
			this.label5.Location = new Point(8, 268);
			this.label5.Name = "label5";
			this.label5.Text = "Liczba błędów:";
			//
			// textBoxErrorCount
			//
			this.textBoxErrorCount.Location = new Point(8, 286);
			this.textBoxErrorCount.Name = "textBoxErrorCount";
			this.textBoxErrorCount.ReadOnly = true;
			this.textBoxErrorCount.Size = new Size(70, 23);
			//
			// buttonResetErrorCount
			//
			this.buttonResetErrorCount.Location = new Point(84, 284);
			this.buttonResetErrorCount.Name = "buttonResetErrorCount";
			this.buttonResetErrorCount.Size = new Size(64, 28);
			this.buttonResetErrorCount.Text = "Zeruj";
			this.buttonResetErrorCount.Click += new EventHandler(this.buttonResetErrorCount_Click);
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new Point(160, 8);
			this.label1.Name = "label1";
			this.label1.Text = "Kolejka komend:";
			//
			// listBox2
			//
			this.listBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.listBox2.Location = new Point(160, 26);
			this.listBox2.Name = "listBox2";
			this.listBox2.Size = new Size(240, 488);
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.Location = new Point(410, 8);
			this.label2.Name = "label2";
			this.label2.Text = "Odpowiedź:";
			//
			// textBox1
			//
			this.textBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.textBox1.Location = new Point(410, 26);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ScrollBars = ScrollBars.Both;
			this.textBox1.Size = new Size(474, 488);
			this.textBox1.WordWrap = false;
			//
			// tabBootLoader
			//
			this.tabBootLoader.Controls.Add(this.groupBox3);
			this.tabBootLoader.Controls.Add(this.groupBox1);
			this.tabBootLoader.Name = "tabBootLoader";
			this.tabBootLoader.Text = "BootLoader";
			//
			// groupBox1
			//
			this.groupBox1.Controls.Add(this.textBoxBootFile);
			this.groupBox1.Controls.Add(this.buttonBootOpenFile);
			this.groupBox1.Controls.Add(this.buttonUpdateBootLoader);
			this.groupBox1.Controls.Add(this.buttonCloseBootLoader);
			this.groupBox1.Dock = DockStyle.Top;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(892, 60);
			this.groupBox1.Text = "Plik";
			//
			// textBoxBootFile
			//
			this.textBoxBootFile.Location = new Point(10, 24);
			this.textBoxBootFile.Name = "textBoxBootFile";
			this.textBoxBootFile.Size = new Size(480, 23);
			//
			// buttonBootOpenFile
			//
			this.buttonBootOpenFile.Location = new Point(500, 22);
			this.buttonBootOpenFile.Name = "buttonBootOpenFile";
			this.buttonBootOpenFile.Size = new Size(110, 28);
			this.buttonBootOpenFile.Text = "Wybierz plik";
			this.buttonBootOpenFile.Click += new EventHandler(this.buttonOpenFile_Click);
			//
			// buttonUpdateBootLoader
			//
			this.buttonUpdateBootLoader.Location = new Point(616, 22);
			this.buttonUpdateBootLoader.Name = "buttonUpdateBootLoader";
			this.buttonUpdateBootLoader.Size = new Size(110, 28);
			this.buttonUpdateBootLoader.Text = "Aktualizuj";
			this.buttonUpdateBootLoader.Click += new EventHandler(this.buttonUpdateBootLoader_Click);
			//
			// buttonCloseBootLoader
			//
			this.buttonCloseBootLoader.Location = new Point(732, 22);
			this.buttonCloseBootLoader.Name = "buttonCloseBootLoader";
			this.buttonCloseBootLoader.Size = new Size(110, 28);
			this.buttonCloseBootLoader.Text = "Zamknij";
			this.buttonCloseBootLoader.Click += new EventHandler(this.buttonCloseBootLoader_Click);
			//
			// groupBox3
			//
			this.groupBox3.Controls.Add(this.textBoxBootLoader);
			this.groupBox3.Dock = DockStyle.Fill;
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Text = "Przebieg aktualizacji";
			//
			// textBoxBootLoader
			//
			this.textBoxBootLoader.Dock = DockStyle.Fill;
			this.textBoxBootLoader.Multiline = true;
			this.textBoxBootLoader.Name = "textBoxBootLoader";
			this.textBoxBootLoader.ReadOnly = true;
			this.textBoxBootLoader.ScrollBars = ScrollBars.Vertical;
			//
			// tabTest
			//
			this.tabTest.Controls.Add(this.buttonVersion);
			this.tabTest.Controls.Add(this.buttonDane);
			this.tabTest.Name = "tabTest";
			this.tabTest.Text = "Test";
			//
			// buttonVersion
			//
			this.buttonVersion.Location = new Point(8, 8);
			this.buttonVersion.Name = "buttonVersion";
			this.buttonVersion.Size = new Size(140, 28);
			this.buttonVersion.Text = "Plik wersji";
			this.buttonVersion.Click += new EventHandler(this.button1_Click);
			//
			// buttonDane
			//
			this.buttonDane.Location = new Point(8, 40);
			this.buttonDane.Name = "buttonDane";
			this.buttonDane.Size = new Size(140, 28);
			this.buttonDane.Text = "Dane testowe";
			this.buttonDane.Click += new EventHandler(this.buttonDane_Click);
			//
			// tabLogs
			//
			this.tabLogs.Controls.Add(this.treeViewOutput);
			this.tabLogs.Name = "tabLogs";
			this.tabLogs.Text = "Logs";
			//
			// treeViewOutput
			//
			this.treeViewOutput.Dock = DockStyle.Fill;
			this.treeViewOutput.Name = "treeViewOutput";
			//
			// timer1
			//
			this.timer1.Enabled = true;
			this.timer1.Interval = 100;
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			//
			// MainForm
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(900, 620);
			this.Controls.Add(this.tabPages);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "MainForm";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Logger";
			this.FormClosed += new FormClosedEventHandler(this.MainForm_FormClosed);
			this.Load += new EventHandler(this.MainForm_Load);
			((ISupportInitialize)(this.dataGridViewFiles)).EndInit();
			((ISupportInitialize)(this.dataGridViewData)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
