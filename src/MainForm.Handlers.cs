/*
 * Wires the logger's main window to the communication link and reacts to what the link reports.
 * The constructor builds the helper objects, applies the saved language, hides the service tabs
 * and fills the port menu; Load starts the link through the message loop and FormClosed closes it.
 * The frame callbacks (Port_Error, Communication_Status, Read_Block, Response_Error, Response_Ok)
 * and Status check InvokeRequired and re-post themselves with BeginInvoke before touching
 * controls. Response_Ok parses the XML in each answer into cDataManager's documents and rebuilds
 * the parameter panels, while Status turns oKomunikacja.eStatusPort and GM.eLoggerStatus into the
 * status texts. Menu and button handlers queue commands through cSender, switch language and port,
 * and save or load parameter files.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO.Ports;
using System.Xml.Linq;
using System.Runtime.InteropServices;
using System.Xml;

namespace Logger
{
	public partial class MainForm : Form
	{
        /// <summary>
        /// Builds the form in a fixed order: controls first, then GM's references, the helpers, the
        /// language, the status wiring and finally the port menu. The port menu writes the chosen
        /// port into oKomunikacja, so oKomunikacja must already exist by then.
        /// </summary>
        public MainForm()
		{
			InitializeComponent();

			// Stored in GM before the helper objects below are created with this form.
			GM.oMainForm = this;
            GM.oTreeViewOutput = treeViewOutput;
        
            oUpdater = new Updater(this);
			oKomunikacja = new Komunikacja(this);
			// A progress window is made up front and owned by this form. Read_Block disposes it
			// and builds a fresh one each time a new read starts, so this instance only serves
			// until then.
			oFormOdczyt = new FormOdczyt();
            oFormOdczyt.Owner = this;

            InitializeControls();

            // ustawienie języka
            Translate.eLanguages language = Translate.eLanguages.Polish;
            // Maps the saved code to a language, using the codes the language menu handlers below
            // store ("EN", "CZ", "SK", "ESP"). "PL", an empty value or any other code leaves
            // Polish.
            if (cRejestr.Language == "EN")
                language = Translate.eLanguages.English;
            else if (cRejestr.Language == "CZ")
                language = Translate.eLanguages.CzechRepublic;
            else if (cRejestr.Language == "SK")
                language = Translate.eLanguages.Slovak;
            else if (cRejestr.Language == "ESP")
                language = Translate.eLanguages.Spanish;

            // ChangeLanguage ends by calling Status, which reads oKomunikacja, so this call must
            // come after Komunikacja is created.
            ChangeLanguage(language);
            oProgresBar = new cProgressBar(toolStripProgressBar, statusStrip1);
            // RefreshControls is called with false here and on the error paths; Response_Ok passes
            // true only after an a or d answer.
            cDataManager.RefreshControls(false);

            // włączanie objektów w zależności od renomeru firmwera
            GM.AddEnableObject(LoadToolStripMenuItem);
            GM.AddEnableObject(SaveToolStripMenuItem);
            GM.AddEnableObject(buttonReadLogs);
            GM.AddEnableObject(buttonDeleteFiles);

            // akcje wykonywane po zmianach statusu loggera
            GM.delLoggerStatusChanged = () =>
            {
                // The handler ignores what changed and just redraws the status line. It is
                // assigned with =, so it replaces any handler GM already held in this field.
                Status(null);
            };
            GM.LoggerNotActive();

            // The menu is handed to cCommands before its handlers are attached to GM's delegates
            // with +=, which keeps any handlers already attached there.
            cCommands.toolStripMenuItem = toolStripMenuCommands;
            GM.delLoggerNotActive += cCommands.LoggerNotActive;
            GM.delLoggerActive += cCommands.LoggerActive;

            Logi.Init(dataGridViewFiles, textBoxInfo, dataGridViewData);


            // 1. Ukryj zakładki użytkownika
            tabPages.TabPages.Remove(tabDevinfo);
            // The pages are removed, not disposed, so ProcessCmdKey can add the same objects back
            // and ChangeLanguage can still translate them while they are out of the strip.
            tabPages.TabPages.Remove(tabConfig);
            tabPages.TabPages.Remove(tabStatus);
            tabPages.TabPages.Remove(tabSerwis);
            // tabBootLoader is removed here, but ProcessCmdKey never adds it back, so it stays out
            // of the tab strip for the life of the form; ChangeLanguage translates it directly.
            tabPages.TabPages.Remove(tabBootLoader);
            tabPages.TabPages.Remove(tabTest);
            tabPages.TabPages.Remove(tabLogs);
            toolStripMenuCommands.Visible = false;
            // The two sensor calibration boxes are hidden along with the service tabs and shown
            // again by the same Ctrl+Shift+S toggle.
            groupBoxExSensor0Calibration.Visible = false;
            groupBoxExSensor1Calibration.Visible = false;

            // menu porty
            CreateMenuPorts();
        }

		/// <summary>
		/// Runs once the handle exists. It sets the title, queues the link start, draws the first
		/// status and may start an update check.
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e)
		{
			Version version = Assembly.GetExecutingAssembly().GetName().Version;
			string version_str = version.Major.ToString() + "." + version.Minor.ToString();
			this.Text = this.ProductName + " v" + version_str;

            // Starts the link from the message loop once Load has returned: under Mono InvokeRequired
            // is false until the handle's creation returns, and the link's callbacks must go to this thread.
            BeginInvoke((MethodInvoker)oKomunikacja.Start);

            // This runs before the queued Start, which executes only after Load returns, so it
            // shows the state left by the constructor.
            Status(null);
            // uruchomienie sprawdzania aktualizacji po starcie programu
            AutoUpdatetoolStripMenuItem.Checked = cRejestr.bAutoUpdate;
            // The menu tick mirrors cRejestr.bAutoUpdate, and this is the only place the setting
            // is read. The Update menu item below calls DoUpdate with false.
            if (AutoUpdatetoolStripMenuItem.Checked) 
                oUpdater.DoUpdate(true); // update w tle
        }


        /// <summary>
        /// Closes the link once the window has been closed.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			oKomunikacja.Close();
		}

        /// <summary>
        /// Treats Ctrl+Shift+S as a toggle for the service tabs. In every case the key is still
        /// passed on to the base handler, so the combination is not consumed here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // ctrl+shit+S pokazanie zakładek serwisowych
            if (keyData == (Keys.S | Keys.Shift | Keys.Control))
            {
                // More than five pages counts as "service tabs shown", so the toggle removes the
                // six service pages and hides the commands and ports menus. Otherwise it adds the
                // same six pages back.
                if (tabPages.TabCount > 5)
                {
                    tabPages.TabPages.Remove(tabDevinfo);
                    tabPages.TabPages.Remove(tabConfig);
                    tabPages.TabPages.Remove(tabStatus);
                    tabPages.TabPages.Remove(tabSerwis);
                    tabPages.TabPages.Remove(tabTest);
                    tabPages.TabPages.Remove(tabLogs);
                    toolStripMenuCommands.Visible = false;
                    toolStripMenuPorts.Visible = false;
                    groupBoxExSensor0Calibration.Visible = false;
                    groupBoxExSensor1Calibration.Visible = false;
                }
                else
                {
                    // Add appends, so after a toggle the service pages follow the pages that
                    // stayed, in the order listed here.
                    tabPages.TabPages.Add(tabDevinfo);
                    tabPages.TabPages.Add(tabConfig);
                    tabPages.TabPages.Add(tabStatus);
                    tabPages.TabPages.Add(tabSerwis);
                    tabPages.TabPages.Add(tabTest);
                    tabPages.TabPages.Add(tabLogs);
                    toolStripMenuCommands.Visible = true;
                    // Enabled is forced on as well, so the commands menu is usable even if it was
                    // disabled while hidden.
                    toolStripMenuCommands.Enabled = true;
                    toolStripMenuPorts.Visible = true;
                    groupBoxExSensor0Calibration.Visible = true;
                    groupBoxExSensor1Calibration.Visible = true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // Only the device-change codes in WM_DEVICECHANGE's WParam are examined. Every message
            // first goes to the base handler.
            if (m.Msg != WM_DEVICECHANGE)
                return;
            int type = m.WParam.ToInt32();

            // Device-change kinds other than arrival and remove-complete pass through the switch
            // with no effect.
            switch (type)
            {
                case DBT_DEVICEARRIVAL:
                    int code = Marshal.ReadInt32(m.LParam, 4);
                    break;
                case DBT_DEVICEREMOVECOMPLETE:
                    code = Marshal.ReadInt32(m.LParam, 4);
                    break;
            }
        }

        /// <summary>
        /// Resets the controls and redraws both status areas. Off the UI thread it posts itself to
        /// the UI thread and returns at once, so the caller does not wait for the redraw.
        /// </summary>
        public void Port_Error()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    Port_Error();
                }));
                return;
            }

            // Null means no frame is involved. Status never reads its argument, so both calls
            // redraw from oKomunikacja and GM alone.
            cDataManager.RefreshControls(false);
            Communication_Status(null);
            Status(null);
        }
        /// <summary>
        /// Redraws the status and refills listBox2 from cSender.GetList(). The list is cleared
        /// first so entries are not duplicated across calls.
        /// </summary>
        public void Communication_Status(cRamka oRamka)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)(() =>
            {
                Communication_Status(oRamka);
            }));
                return;
            }

            Status(oRamka);

            listBox2.Items.Clear();
            listBox2.Items.AddRange(cSender.GetList());
        }

        /// <summary>
        /// Handles each block received while reading c, a or f. The first block opens a new
        /// progress window, and later blocks advance it while it stays visible.
        /// </summary>
        public void Read_Block(cRamka oRamka)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)(() =>
            {
                Read_Block(oRamka);
            }));
                return;
            }

            if (oRamka.sCommand == "c" || oRamka.sCommand == "a" || oRamka.sCommand == "f") // jeżeli to konfiguracja, dane, lub wszystkie parametry
            {
                // A null window is replaced before its Visible flag is read below.
                if (oFormOdczyt == null)
                {
                    oFormOdczyt = new FormOdczyt();
                }

                // A hidden window marks the start of a new read. The old window is disposed and a
                // new one built, so no progress from an earlier read carries over.
                if (!oFormOdczyt.Visible)
                {
                    oFormOdczyt.Dispose();
                    oFormOdczyt = new FormOdczyt();
                    oFormOdczyt.oRamka = oRamka;
                    oFormOdczyt.Text = Tr("Odczyt danych z loggera");
                    oFormOdczyt.Owner = this;
                    // 54 is the progress maximum for c and a reads; for f it is replaced below
                    // with a value derived from the record counters.
                    oFormOdczyt.iMax = 54;
                    if (oRamka.sCommand == "f")
                    {
                        int start;
                        int recCount;
                        if (!int.TryParse(Global.oFreeRecords.oParametr.sValue, out start))
                            start = 1;
                        if (!int.TryParse(Global.oRecCnt.oParametr.sValue, out recCount))
                            recCount = 100;
                        // A value that does not parse takes its default, 1 or 100. With start 1
                        // and a record count of 100, the progress maximum is 99 * 11 = 1089 blocks.
                        oFormOdczyt.iMax = (recCount - start) * 11; // tak na prawdę 10.9 bloków na rekord + 10 bloków nagłówka
                    }
                    oFormOdczyt.Show(Owner);
                }
                else
                {
                    // While the window is visible, each further block moves the progress on
                    // instead of reopening the window.
                    oFormOdczyt.Progress(oRamka);
                }
            }

            // For a, GM.StartReadConfiguration runs on every block that reaches this point,
            // whether the window was just opened or only advanced.
            if(oRamka.sCommand == "a")
            {
                GM.StartReadConfiguration();
            }           
                      
        }


        /// <summary>
        /// Counts a failed response, redraws the status, and resets the read flags and the progress
        /// window, so the next Read_Block opens a new window.
        /// </summary>
        public void Response_Error(cRamka oRamka)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)(() =>
            {
                Response_Error(oRamka);
            }));
                return;
            }

            // nie updateujemy danych przy błędzie s ponieważ może nastąpić przekruczenie stosu, następuje informacja "nie odebrano parametru"
            if (oRamka.sCommand == "s")
                return;

            // licznik błędów
            errorCount++;
            // errorCount is increased only here; buttonResetErrorCount_Click sets it back to zero.
            textBoxErrorCount.Text = errorCount.ToString();

            Status(oRamka);
            // bResponse_A_OK is tested before it is cleared a few lines below. Reversing that
            // order would mean the X request is never sent.
            if (oKomunikacja.bResponse_A_OK) // błąd odczytu konfiguracji, wysyłamy 'X' w celu sprawdzenia ostatniego bledu
                cSender.Add_Command("X", null);

            oKomunikacja.bResponse_C_OK = false;
            oKomunikacja.bResponse_A_OK = false;
            // Hiding the window makes the next c, a or f block in Read_Block start a fresh one.
            oFormOdczyt.Visible = false;

            cDataManager.RefreshControls(false);
        }
        
        /// <summary>
        /// Dispatches a complete answer by its command letter and loads its XML into the matching
        /// cDataManager document. A parse failure in any branch goes to the catch below.
        /// </summary>
        public void Response_Ok(cRamka oRamka)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)(() =>
            {
                Response_Ok(oRamka);
            }));
                return;
            }

            try
            {
            // An answer with no response text is ignored, whatever its command.
            if (oRamka.sResponse == null)
                return;

            switch (oRamka.sCommand)
            {
                case "D":  // usunięcie danych
                    Logi.Reset();
                    break;

                case "e":  // usunięcie danych
                    Logi.Reset();
                    break;

                case "f":  // odczyt danych
                    // The progress window is hidden before parsing, so it closes even when
                    // LoadData throws; the a and d branches follow the same order.
                    oFormOdczyt.Visible = false;
                    Logi.LoadData(oRamka.sResponse);
                    break;

                case "X": // ostatni błąd
                    
                    // textBox1 shows sDane when it is present and sResponse otherwise, indented by
                    // XElement.ToString. oXmlDocErrors is always loaded from sResponse.
                    if(oRamka.sDane != null)    // to znaczy, ze w odpowiedzi mamy już czysty plik XML, bo bufor został już poświecony do odczytu danych
                        textBox1.Text = XElement.Parse(oRamka.sDane).ToString();
                    else
                        textBox1.Text = XElement.Parse(oRamka.sResponse).ToString(); // dane czyste, ale wartości uzyskane z odpowiednich offsetów
                    cDataManager.oXmlDocErrors.LoadXml(oRamka.sResponse);
                    break;

                case "x": // raport
                    if (oRamka.sDane != null)    // to znaczy, ze w odpowiedzi mamy już czysty plik XML, bo bufor został już poświecony do odczytu danych
                        textBox1.Text = XElement.Parse(oRamka.sDane).ToString();
                    cDataManager.oXmlReport.LoadXml(oRamka.sResponse);
                    if (oRamka.sDane == null)
                        textBox1.Text = XElement.Parse(oRamka.sResponse).ToString();
                    cDataManager.oXmlReport.LoadXml(oRamka.sResponse);
                    break;

                case "c": // parametry niewidoczne

                    // The same text is parsed twice: once into oXmlDocHiddenConf for the Hidden
                    // configuration view, and once into a separate document that cCommands and
                    // cUnits receive in place of the stored one.
                    cDataManager.oXmlDocHiddenConf.LoadXml(oRamka.sResponse);
                    XmlDocument oXmlTmp = new XmlDocument();
                    oXmlTmp.LoadXml(oRamka.sResponse);
                    cCommands.Parse(oXmlTmp);
                    cUnits.Parse(oXmlTmp);
                    break;

                case "a": // read configurations response

                    oFormOdczyt.Visible = false;

                    // The full answer is kept in oXmlDocFullInfo for the Full info view and is
                    // also passed to cDataManager.LoadData.
                    cDataManager.oXmlDocFullInfo.LoadXml(oRamka.sResponse);

                    cDataManager.LoadData(oRamka.sResponse);
                    // konfigurujemy panele ale nie czyścimy ich, żeby nie kasować wartości użytkownika podczas zmiany stanów
                    // formantów w kontrolerze (np od slideHide)
                    // dlatego nie należy czyścić paneli, zmieniać tylko ich właściwości lub wartości

                    cDataManager.CreateControl_Group(flowLayoutPanel1, "devinfo");
                    cDataManager.CreateControl_Group(flowLayoutPanel2, "config");
                    cDataManager.CreateControl_Group(flowLayoutPanel3, "status");
                    // AssignParameters is called only in this branch; the d branch builds the same
                    // three groups without it.
                    cDataManager.AssignParameters();
                    cDataManager.RefreshControls(true); // nadpisujemy pola nawet gdy użytkownik coś zmieniał
                    // GM.ReadConfigurationOk runs only after the panels and controls have been
                    // updated. An exception earlier in this branch skips it.
                    GM.ReadConfigurationOk(); // zmiana statusu loggera
                    break;

                case "d":  // odczyt DirrentialInfo

                    oFormOdczyt.Visible = false;

                    // A d answer goes into oXmlDocDiffInfo and refreshes the same panels as a, but
                    // does not call AssignParameters or change the logger status.
                    cDataManager.oXmlDocDiffInfo.LoadXml(oRamka.sResponse);

                    cDataManager.LoadData(oRamka.sResponse);

                    cDataManager.CreateControl_Group(flowLayoutPanel1, "devinfo");
                    cDataManager.CreateControl_Group(flowLayoutPanel2, "config");
                    cDataManager.CreateControl_Group(flowLayoutPanel3, "status");
                    cDataManager.RefreshControls(true); // nadpisujemy pola nawet gdy użytkownik coś zmieniał
                    break;
            }
            }
            catch (Exception ex)
            {
                // For X, a failure returns quietly, with no message box and no GM.Exception call.
                // Every other command shows the error and passes the exception on.
                if (oRamka.sCommand == "X") // błąd nie przejdzie przez parsechek
                    return;

                MessageBox.Show(this,Tr("Nieprawidłowy format danych") + Environment.NewLine + Tr("Spróbuj skasować dane z loggera"), Tr("Wystąpił błąd!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                GM.Exception(ex);
            }
        }


        /// <summary>
        /// Builds both status texts from oKomunikacja.eStatusPort and GM.eLoggerStatus. The oRamka
        /// argument is only carried through the thread hop and is never read.
        /// </summary>
        private void Status(cRamka oRamka)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    Status(oRamka);
                }));
                return;
            }

            string sStatusLoggera = "";
            string sStatusPortu = "";
            // A port state not listed here leaves sStatusPortu empty, which blanks
            // toolStripStatusLabel1.
            switch (oKomunikacja.eStatusPort)
            {
                case E_StatusPort.PORT_COM_OPEN:
                    sStatusPortu = Tr("Wybrany port ") + oKomunikacja.sWybranyPort + " " + Tr("jest otwarty.");
                    break;
                case E_StatusPort.PORT_COM_ERROR:
                    sStatusPortu = Tr("Wybrany port: ") + oKomunikacja.sWybranyPort + ". " + Tr("Wystąpił błąd.");
                    break;
                case E_StatusPort.CABLE_USB_FTDI_232_CONNECTED:
                case E_StatusPort.CABLE_USB_FTDI_260_CONNECTED:
                    sStatusPortu = Tr("[T2]Interfejs USB podłączony");
                    break;
                case E_StatusPort.CABLE_USB_DISCONNECTED:
                    sStatusPortu = Tr("[T1]Interfejs USB nie podłączony");
                    break;
            }

            // sterowanie panela na rejestratorze
            bool bPanelStartRegisterVisible = false;
            bool bPanelStopRegisterVisible = false;
            bool bLoBattAlert = false;
            // The panel flags start false, so every logger state other than READ_DATA hides the
            // start and stop panels and the low-battery label.
            switch (GM.eLoggerStatus)
            {
                case E_LoggerStatus.PORT_ERROR:
                    // In PORT_ERROR or PORT_OPEN, a port state not tested here leaves
                    // sStatusLoggera empty.
                    if (oKomunikacja.eStatusPort == E_StatusPort.CABLE_USB_DISCONNECTED)
                        sStatusLoggera = Tr("[T1]Interfejs USB nie jest podłączony");
                    if (oKomunikacja.eStatusPort == E_StatusPort.PORT_COM_ERROR)
                        sStatusLoggera = Tr("Wystąpił błąd otwarcia portu") + Environment.NewLine + Tr("Port nie istnieje lub jest otwarty przez inną aplikację.");
                    break;
                case E_LoggerStatus.PORT_OPEN:
                    if (oKomunikacja.eStatusPort == E_StatusPort.CABLE_USB_FTDI_232_CONNECTED ||
                        oKomunikacja.eStatusPort == E_StatusPort.CABLE_USB_FTDI_260_CONNECTED)
                        sStatusLoggera = Tr("[T2]Interfejs USB jest podłączony");
                    if (oKomunikacja.eStatusPort == E_StatusPort.PORT_COM_OPEN)
                        sStatusLoggera = Tr("Port jest otwarty");
                    break;
                case E_LoggerStatus.LOGGER_NOT_RESPONDING:
                    sStatusLoggera = Tr("[T3]Logger nie odpowiada");
                    break;
                case E_LoggerStatus.START_READ_CONFIGURATION:
                    sStatusLoggera = Tr("Odczyt konfiguracji Loggera");
                    break;
                case E_LoggerStatus.READ_CONFIGURATION_OK:
                    sStatusLoggera = Tr("Odczyt konfiguracji Loggera");
                    break;
                case E_LoggerStatus.READ_DATA:
                    string devstatus = "";
                    // A missing device-status parameter leaves devstatus empty, which falls
                    // through to the generic reading text.
                    if (Global.oDeviceStatus.oParametr != null)
                        devstatus = Global.oDeviceStatus.oParametr.sValue;
                    // The device status string is compared exactly. Stopped, Waiting event and
                    // Problem: Full show the start panel, and Running shows the stop panel.
                    if (devstatus == "Stopped" || devstatus == "Waiting event")
                    {
                        sStatusLoggera = Tr("Rejestracja zatrzymana");
                        bPanelStartRegisterVisible = true;
                    }
                    else if (devstatus == "Running")
                    {
                        sStatusLoggera = Tr("Rejestracja uruchomiona");
                        bPanelStopRegisterVisible = true;
                    }
                    else if (devstatus == "Problem: Full")
                    {
                        sStatusLoggera = Tr("Pamięć pełna");
                        bPanelStartRegisterVisible = true;
                    }
                    else
                    {
                        sStatusLoggera = Tr("Odczyt danych");
                    }

                    if (Global.oLoBattDetected.oParametr != null)
                        bLoBattAlert = Global.oLoBattDetected.oParametr.sValue == "true";
                    break;
                default:
                    sStatusLoggera = Tr("Stan nieznany");
                    break;
            }

            toolStripStatusLabel3.Visible = bLoBattAlert;
            panelStartRegister.Visible = bPanelStartRegisterVisible;
            panelStopRegister.Visible = bPanelStopRegisterVisible;
            // The second start and stop buttons follow their panels, so each button is enabled
            // only while its panel is visible.
            buttonStartRegister2.Enabled = bPanelStartRegisterVisible;
            buttonStopRegister2.Enabled = bPanelStopRegisterVisible;

            labelStatus.Text = sStatusLoggera;
            toolStripStatusLabel1.Text = sStatusPortu;

            // Invalidate(true) also repaints the label's children, and the status strip is
            // invalidated so both areas are redrawn with the new texts.
            labelStatus.Invalidate(true);
            statusStrip1.Invalidate();
        }


        /// <summary>
        /// Rebuilds the Ports menu from the serial ports found now plus a fixed USB entry, with
        /// every item wired to ToolStripMenuItem_Ports_Click.
        /// </summary>
        private void CreateMenuPorts()
        {
            var sPorts = SerialPort.GetPortNames();
            var sPortsList = new List<string>();
            sPortsList.AddRange(sPorts);
            // This is a string sort, so COM10 comes before COM2. USB is always appended
            // last.
            sPortsList.Sort();
            sPortsList.Add("USB");

            string sDefaultPort;
            // The menu is cleared first, so a repeated call does not duplicate entries.
            toolStripMenuPorts.DropDownItems.Clear();
            foreach (string port in sPortsList)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem(port, null, ToolStripMenuItem_Ports_Click);
                toolStripMenuPorts.DropDownItems.Add(menuItem);
            }

            sDefaultPort = cRejestr.sPortName;
            sDefaultPort = "USB";
            // Only the first item whose text equals sDefaultPort is checked. If none matches,
            // nothing is checked, but the name is still handed to oKomunikacja below.
            foreach (ToolStripMenuItem item in toolStripMenuPorts.DropDownItems)
            {
                if (item.Text == sDefaultPort)
                {
                    item.Checked = true;
                    break;
                }
            }

            // ustawienie domyślnego portu
            oKomunikacja.sWybranyPort = sDefaultPort;
        }

        /// <summary>
        /// Makes the clicked port the only checked item, gives its name to oKomunikacja and stores
        /// it in cRejestr.sPortName. Only the name changes; this handler does not reopen the link.
        /// </summary>
        private void ToolStripMenuItem_Ports_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tmenu = sender as ToolStripMenuItem;
            // Senders that are not menu items are ignored.
            if (tmenu == null)
                return;


            foreach (ToolStripMenuItem item in toolStripMenuPorts.DropDownItems)
                item.Checked = false;

            tmenu.Checked = true;
            oKomunikacja.sWybranyPort = tmenu.Text;
            cRejestr.sPortName = oKomunikacja.sWybranyPort;
        }





        private void Update_toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            oUpdater.DoUpdate(false);
        }
        /// <summary>
        /// The tick is flipped by hand and saved. Because MainForm_Load is the only place the
        /// setting is read, the change takes effect at the next start.
        /// </summary>
        private void AutoUpdatetoolStripMenuItem_Click(object sender, EventArgs e)
        {
            AutoUpdatetoolStripMenuItem.Checked = !AutoUpdatetoolStripMenuItem.Checked;
            cRejestr.bAutoUpdate = AutoUpdatetoolStripMenuItem.Checked;
        }
        /// <summary>
        /// Close leads to FormClosed, which closes the link.
        /// </summary>
        private void ToolStripMenuClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        #region MENU JĘZYK

        /// <summary>
        /// Each language handler applies the language and then stores the code that the constructor
        /// maps back at the next start.
        /// </summary>
        private void polskiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeLanguage(Translate.eLanguages.Polish);
            cRejestr.Language = "PL";
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeLanguage(Translate.eLanguages.English);
            cRejestr.Language = "EN";
        }

        private void czeskitoolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeLanguage(Translate.eLanguages.CzechRepublic);
            cRejestr.Language = "CZ";
        }

        private void skToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeLanguage(Translate.eLanguages.Slovak);
            cRejestr.Language = "SK";
        }

        private void espToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeLanguage(Translate.eLanguages.Spanish);
            cRejestr.Language = "ESP";
        }



        #endregion

        /// <summary>
        /// The about box is modal and owned by this window.
        /// </summary>
        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormAbout oFormAbout = new FormAbout();
            oFormAbout.ShowDialog(this);
        }



        /// <summary>
        /// Translates this form, the menu and tabBootLoader. Service pages are translated
        /// separately only while they are out of the tab strip, because removed pages are no longer
        /// children of this form.
        /// </summary>
        private void ChangeLanguage(Translate.eLanguages eLang)
        {
            Translate.TranslateControl(this, eLang, Translate.eLang);
            Translate.TranslateControl(menuStrip1, eLang, Translate.eLang);
            Translate.TranslateControl(tabBootLoader, eLang, Translate.eLang);
            foreach (TabPage oTab in new[] { tabDevinfo, tabConfig, tabStatus, tabSerwis, tabTest, tabLogs })
                if (!tabPages.TabPages.Contains(oTab))
                    Translate.TranslateControl(oTab, eLang, Translate.eLang);
            // Translate.eLang still holds the previous language during the calls above, so
            // they translate from it into eLang. Assigning it first would make source and target
            // the same.
            Translate.eLang = eLang;


            // Ticks the menu item for the new language and unticks the rest. Polish has two items,
            // polishToolStripMenuItem and toolStripMenuItemPL, which are kept in step.
            switch (Translate.eLang)
            {
                case Translate.eLanguages.Polish:
                    polishToolStripMenuItem.Checked = true;
                    toolStripMenuItemPL.Checked = true;
                    englishToolStripMenuItem.Checked = false;
                    czechRepublicToolStripMenuItem.Checked = false;
                    slovakToolStripMenuItem.Checked = false;
                    spanishToolStripMenuItem.Checked = false;
                    break;
                case Translate.eLanguages.English:
                    polishToolStripMenuItem.Checked = false;
                    toolStripMenuItemPL.Checked = false;
                    englishToolStripMenuItem.Checked = true;
                    czechRepublicToolStripMenuItem.Checked = false;
                    slovakToolStripMenuItem.Checked = false;
                    spanishToolStripMenuItem.Checked = false;
                    break;
                case Translate.eLanguages.CzechRepublic:
                    polishToolStripMenuItem.Checked = false;
                    toolStripMenuItemPL.Checked = false;
                    englishToolStripMenuItem.Checked = false;
                    czechRepublicToolStripMenuItem.Checked = true;
                    slovakToolStripMenuItem.Checked = false;
                    spanishToolStripMenuItem.Checked = false;
                    break;
                case Translate.eLanguages.Slovak:
                    polishToolStripMenuItem.Checked = false;
                    toolStripMenuItemPL.Checked = false;
                    englishToolStripMenuItem.Checked = false;
                    czechRepublicToolStripMenuItem.Checked = false;
                    slovakToolStripMenuItem.Checked = true;
                    spanishToolStripMenuItem.Checked = false;
                    break;
                case Translate.eLanguages.Spanish:
                    polishToolStripMenuItem.Checked = false;
                    toolStripMenuItemPL.Checked = false;
                    englishToolStripMenuItem.Checked = false;
                    czechRepublicToolStripMenuItem.Checked = false;
                    slovakToolStripMenuItem.Checked = false;
                    spanishToolStripMenuItem.Checked = true;
                    break;
                default:
                    polishToolStripMenuItem.Checked = false;
                    toolStripMenuItemPL.Checked = false;
                    englishToolStripMenuItem.Checked = false;
                    slovakToolStripMenuItem.Checked = false;
                    spanishToolStripMenuItem.Checked = false;
                    break;
            }

            // Redraws the status so its texts are fetched again through Tr after eLang has
            // changed.
            Status(null);
        }



        /// <summary>
        /// Short wrapper over Translate.Tr, used for the status, dialog and window texts in this
        /// form.
        /// </summary>
        private string Tr(string sTekst)
        {
            return Translate.Tr(sTekst);
        }

        /// <summary>
        /// The X request is only queued here; its answer is shown later by Response_Ok in textBox1.
        /// </summary>
        private void buttonLastError_Click(object sender, EventArgs e)
        {
            cSender.Add_Command("X", null);
        }

        private void buttonReport_Click(object sender, EventArgs e)
        {
            cSender.Add_Command("x", null);
        }

        /// <summary>
        /// Queues a with an empty argument. Its blocks pass through Read_Block, and its answer
        /// rebuilds the panels in Response_Ok.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            cSender.Add_Command("a", "");
        }

        /// <summary>
        /// Shows whatever cDataManager.oXmlReport holds at the moment, as last loaded from an x
        /// answer, and opens a new non-modal window on each click.
        /// </summary>
        private void buttonReport_Click_1(object sender, EventArgs e)
        {
            FormXMLView oFormXmlView = new FormXMLView();
            oFormXmlView.Text = "Raport";
            oFormXmlView.LoadDocument(cDataManager.oXmlReport);
            oFormXmlView.Show();
        }

        /// <summary>
        /// Like the views below, this shows the document as last loaded by Response_Ok (here from
        /// an a answer; below from d, c and X) in a new window on each click.
        /// </summary>
        private void buttonFullInfo_Click(object sender, EventArgs e)
        {
            FormXMLView oFormXmlView = new FormXMLView();
            oFormXmlView.Text = "Full info";
            oFormXmlView.LoadDocument(cDataManager.oXmlDocFullInfo);
            oFormXmlView.Show();
        }

        private void buttonDiffInfo_Click(object sender, EventArgs e)
        {
            FormXMLView oFormXmlView = new FormXMLView();
            oFormXmlView.Text = "Differential info";
            oFormXmlView.LoadDocument(cDataManager.oXmlDocDiffInfo);
            oFormXmlView.Show();
        }

        private void buttonGetHiddenConf_Click(object sender, EventArgs e)
        {
            FormXMLView oFormXmlView = new FormXMLView();
            oFormXmlView.Text = "Hidden configuration";
            oFormXmlView.LoadDocument(cDataManager.oXmlDocHiddenConf);
            oFormXmlView.Show();
        }

        private void buttonGetError_Click(object sender, EventArgs e)
        {
            FormXMLView oFormXmlView = new FormXMLView();
            oFormXmlView.Text = "Errors";
            oFormXmlView.LoadDocument(cDataManager.oXmlDocErrors);
            oFormXmlView.Show();
        }

        /// <summary>
        /// Queues the F command with an empty argument.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            cSender.Add_Command("F","");
        }

        private void buttonDane_Click(object sender, EventArgs e)
        {
            // Adds a file of 100 random records to Logi and charts it. The chart form is
            // shown before the data is loaded.
            LoggerFile oFile = Logi.GenerateRandomData(100);
            FormChart oForm = new FormChart();
            oForm.Show();
            oForm.LoadData(oFile);
        }
        
        /// <summary>
        /// Writes every parameter in cDataManager.oParametrList that is not locked into an XML file
        /// under a body root, and remembers the chosen path.
        /// </summary>
        private void SaveToolStripMenuItem_Click(object sender, EventArgs e)// zapis konfiguracji do pliku
        {
            try
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Title = Tr("Zapisz parametry do pliku");

                saveFileDialog1.Filter = "xml files|*.xml|All files (*.*)|*.*";
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.FilterIndex = 0;
                saveFileDialog1.FileName = "";

                using RegistryKey oReg = Registry.CurrentUser.OpenSubKey(@"Software\LogSoft", true);
                if (oReg != null)
                {
                    object wartosc = oReg.GetValue("FileNameParameters");
                    if (wartosc != null)
                        saveFileDialog1.FileName = (string)wartosc;
                }

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The path is stored only after OK, so cancelling keeps the previous name.
                    if (oReg != null)
                        oReg.SetValue("FileNameParameters", saveFileDialog1.FileName, RegistryValueKind.String);

                    XmlDocument oXmlDoc;
                    oXmlDoc = new XmlDocument();

                    XmlDeclaration xmldecl;
                    xmldecl = oXmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
                    XmlElement oNode;
                    oNode = oXmlDoc.CreateElement("body");
                    // DocumentElement is still null here, so InsertBefore places the declaration
                    // at the end of the empty document, ahead of the body element appended next.
                    oXmlDoc.InsertBefore(xmldecl, oXmlDoc.DocumentElement);
                    oXmlDoc.AppendChild(oNode);

                    foreach (cParametr oParametr in cDataManager.oParametrList)
                    {
                        if (oParametr.bLocked) // jeżeli jest to parametr sztywny, to nie zapisywać do pliku
                            continue;

                        // ImportNode with a deep copy is needed because the node from Get_XML
                        // cannot belong to the newly created oXmlDoc, and AppendChild rejects
                        // nodes from another document.
                        XmlNode cNode = oXmlDoc.ImportNode(oParametr.Get_XML(), true);
                        oNode.AppendChild(cNode);
                    }
                    oXmlDoc.Save(saveFileDialog1.FileName);
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether from the registry, the dialog or the save, shows one
                // generic message and passes the exception to GM.Exception.
                MessageBox.Show(this,Tr("Próba zapisu do pliku nie powiodła się"), Tr("Wystąpił błąd!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                GM.Exception(ex);
            }
        }

        /// <summary>
        /// Reads a parameter file, hands the selected parts to FormDownload to send, and then asks
        /// the logger for its configuration again.
        /// </summary>
        private void LoadToolStripMenuItem_Click(object sender, EventArgs e)// odczyt konfiguracji z pliku
        {
            // Created outside the try so the catch can close it on failure.
            FormDownload oFormDownload = new FormDownload();
            try
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.Title = Tr("Odczytaj parametry z pliku");
                openFileDialog1.Filter = "xml files|*.xml|All files (*.*)|*.*";
                openFileDialog1.RestoreDirectory = true;
                openFileDialog1.FilterIndex = 0;
                openFileDialog1.FileName = "";

                using RegistryKey oReg = Registry.CurrentUser.OpenSubKey(@"Software\LogSoft", true);
                if (oReg != null)
                {
                    object wartosc = oReg.GetValue("FileNameParameters");
                    if (wartosc != null)
                        openFileDialog1.FileName = (string)wartosc;
                }

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // As in the save handler, the path is remembered only after OK.
                    if (oReg != null)
                        oReg.SetValue("FileNameParameters", openFileDialog1.FileName, RegistryValueKind.String);

                    XmlDocument oXmlDoc;
                    oXmlDoc = new XmlDocument();

                    // Load throws on a missing or malformed file; that goes to the catch, which
                    // closes the download form.
                    oXmlDoc.Load(openFileDialog1.FileName);

                    // The query returns the tploggerdata elements that contain at least one of the
                    // listed config variables, not the variables themselves. A file with none
                    // yields an empty list, which is still passed on.
                    var AllVars = oXmlDoc.SelectNodes(
                        "//tploggerdata[node[@name='config']/node[@name='sensor0']/node[@name='alarm']/var[@name='max'] or "+
                                        "node[@name='config']/node[@name='sensor0']/node[@name='alarm']/var[@name='min'] or " +
                                        "node[@name='config']/node[@name='sensor0']/node[@name='alarm']/var[@name='mode'] or " +
                                        "node[@name='config']/node[@name='sensor1']/node[@name='alarm']/var[@name='max'] or " +
                                        "node[@name='config']/node[@name='sensor1']/node[@name='alarm']/var[@name='min'] or " +
                                        "node[@name='config']/node[@name='sensor1']/node[@name='alarm']/var[@name='mode'] or " +
                                        "node[@name='config']/node[@name='logger']/var[@name='logduration'] or " +
                                        "node[@name='config']/node[@name='logger']/var[@name='logmode'] or " +
                                        "node[@name='config']/node[@name='logger']/var[@name='start_time'] or " +
                                        "node[@name='config']/node[@name='logger']/var[@name='stop_time'] or " +
                                        "node[@name='config']/node[@name='logger']/node[@name='start_triggers']/var[@name='devon'] or " +
                                        "node[@name='config']/node[@name='logger']/node[@name='start_triggers']/var[@name='btn'] or " +
                                        "node[@name='config']/node[@name='logger']/node[@name='start_triggers']/var[@name='rtc'] or " +
                                        "node[@name='config']/node[@name='logger']/node[@name='stop_triggers']/var[@name='btn'] or " +
                                        "node[@name='config']/node[@name='logger']/node[@name='stop_triggers']/var[@name='rtc'] or " +
                                        "node[@name='config']/node[@name='device']/var[@name='always_on'] or " +
                                        "node[@name='config']/node[@name='device']/var[@name='led_mode']]");

                    oFormDownload.Download(AllVars);
                    // ShowDialog blocks until the download window closes, so the a request below
                    // is queued only after that.
                    oFormDownload.ShowDialog();


                    cSender.Add_Command("a", "");
                    // aktualizacja formantów z odczytanych wartości nastąpi dopiero po odczytaniu bloku konfiguracji podanej powyżej
                }
            }
            catch (Exception ex)
            {
                oFormDownload.Close();
                MessageBox.Show(this,Tr("Próba odczytu parametrów z pliku nie powiodła się"), Tr("Wystąpił błąd!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                GM.Exception(ex);
            }
        }

        /// <summary>
        /// Asks for confirmation and only then queues R; answering No, or closing the box, sends
        /// nothing.
        /// </summary>
        private void buttonStartRegister_Click(object sender, EventArgs e)
        {
            string question = Translate.Tr("Czy chcesz uruchomić rejestrację?");
            string caption = Translate.Tr("Uwaga!");
            if (MessageBox.Show(question, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            cSender.Add_Command("R", null);
        }

        private void buttonStopRegister_Click(object sender, EventArgs e)
        {
            string question = Translate.Tr("Czy chcesz zatrzymać rejestrację?");
            string caption = Translate.Tr("Uwaga!");
            if (MessageBox.Show(question, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            
            // The log-on parameter change is issued before the S command is queued.
            cSender.ChangeParametr(Global.oDeviceLogOn.oParametr.oNodeVar, "f", true);
            cSender.Add_Command("S", null);
        }
        

        private void button1_Click(object sender, EventArgs e)
        {
            UpdateXml.GenerateXMLVersionFile();
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Zeroes the counter that Response_Error increases and shows the new value.
        /// </summary>
        private void buttonResetErrorCount_Click(object sender, EventArgs e)
        {
            errorCount = 0;
            textBoxErrorCount.Text = errorCount.ToString();
        }

        /// <summary>
        /// After confirmation, queues v and clears bResponse_A_OK. Until that flag is set again, an
        /// error in Response_Error does not trigger the X request.
        /// </summary>
        private void buttonCalibrationMode_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Tr("Czy chcesz uruchomić tryb kalibracji!"), Tr("Uwaga!"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            cSender.Add_Command("v", "SERVICE_PASSWORD_PLACEHOLDER");

            oKomunikacja.bResponse_A_OK = false;
        }

        private void buttonTime_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer components only on explicit disposal, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
