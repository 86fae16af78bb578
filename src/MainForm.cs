/*
 * Drives a firmware update of the connected logger through a timer-polled state machine, and
 * handles several logger command buttons. The firmware menu item shows only the bootloader tab and
 * enters Boot_Start. From then on, each timer1 tick calls BootLoader, which queues cRamka frames
 * through cSender and moves forward by polling each frame's bResponse_Ok and bResponse_Error
 * flags, with timeouts measured against Environment.TickCount. The update button sends the chosen
 * file as one frame and switches the machine into Boot_UpdateWait, and the close button breaks the
 * pending frame, sends "r" and restores the normal tabs. The state fields are static, so every
 * MainForm instance shares one machine.
 */
using System;
using System.Windows.Forms;


namespace Logger
{
	/// <summary>
	/// Description of MainForm.
	/// </summary>
	public partial class MainForm : Form
	{
		#region Private Fields

		/// <summary>
		/// Current step of the bootloader state machine. BootLoader reads and advances it on each
		/// timer tick, and the button handlers overwrite it directly.
		/// </summary>
		private static E_Odpytuj eOdpytujState;
		/// <summary>
		/// Step to resume once a Boot_Check / Boot_Check_2 round trip succeeds. Only Boot_FileOpen
		/// sets it, so the periodic "U" check returns there.
		/// </summary>
		private static E_Odpytuj eOdpytujState_Return;

		/// <summary>
		/// The frame whose response flags the current state is polling. Each new request replaces
		/// it, so the flags read later always belong to the latest command.
		/// </summary>
		private cRamka oBootRamka = null;

		/// <summary>
		/// Environment.TickCount value saved when a timed state begins. States compare the elapsed
		/// difference against 3000, 500 or 2000 ms.
		/// </summary>
		private long milliseconds;

		#endregion Private Fields

		private Komunikacja oKomunikacja = null;
		Updater oUpdater = null;

		private FormOdczyt oFormOdczyt = null;

		private cProgressBar oProgresBar = null;

		// Wiadomości z USB
		const int WM_KEYDOWN = 0x100;

		/// <summary>
		/// Standard Win32 device-change notification message, with the event codes below for device
		/// arrival, pending removal and completed removal, plus the port device type.
		/// </summary>
		const int WM_DEVICECHANGE = 0x0219;
		const int DBT_DEVICEARRIVAL = 0x8000;
		const int DBT_DEVICEREMOVEPENDING = 0x8003;
		const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
		const int DBT_DEVTYP_PORT = 0x00000003;

		#region Kontrolki

		private System.ComponentModel.IContainer components;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem toolStripMenuPlik;
		private ToolStripMenuItem ToolStripMenuClose;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel toolStripStatusLabel1;
		private ToolStrip toolStrip1;
		private ToolStripButton toolStripButton1;
		private TabControl tabPages;
		private FlowLayoutPanel flowLayoutPanel1;
		private TabPage tabConfig;
		private TabPage tabStatus;
		private TabPage tabSerwis;
		private FlowLayoutPanel flowLayoutPanel2;
		private ListBox listBox2;
		private TextBox textBox1;
		private FlowLayoutPanel flowLayoutPanel3;
		private ToolStripButton toolStripButton2;
		private Button buttonLastError;
		private Label label1;
		private TabPage tabLogi;
		private Panel panel1;
		private Button buttonReadLogs;
		private Button buttonDeleteFiles;
		private Button buttonFullInfo;
		private Label label2;
		private Button buttonDiffInfo;
		private Button buttonGetHiddenConf;
		private Button buttonGetError;
		private TabPage tabPomiary;
		private TabPage tabRejestracja;
		private TabPage tabDevinfo;
		private TabPage tabUstawienia;
		private TabPage tabBootLoader;
		private Button buttonUpdateBootLoader;
		private GroupBox groupBox3;
		private GroupBox groupBox1;
		private TextBox textBoxBootFile;
		private Button buttonBootOpenFile;
		private Button buttonCloseBootLoader;
		protected TextBox textBoxBootLoader;
		private Button buttonShowChart;
		private Button buttonSavePdf;
		private ToolStripMenuItem ToolStripMenuItemLanguage;
		private ToolStripMenuItem polishToolStripMenuItem;
		private ToolStripMenuItem englishToolStripMenuItem;
		public ToolStripStatusLabel toolStripProgressBar;
		private ToolStripMenuItem LoadToolStripMenuItem;
		private ToolStripMenuItem SaveToolStripMenuItem;
		private ToolStripMenuItem toolStripMenuCommands;
		private ToolStripMenuItem toolStripMenuPorts;
		private ToolStripMenuItem uSBToolStripMenuItem;
		private ToolStripMenuItem pomocToolStripMenuItem;
		private ToolStripMenuItem AboutToolStripMenuItem;
		private ToolStripMenuItem UpgradeToolStripMenuItem;
		private ToolStripMenuItem FirmwareToolStripMenuItem;
		private ToolStripMenuItem AutoUpdatetoolStripMenuItem;
		private Panel panel5;
		private Label label3;
		private TextBox textBox3;
		private Panel panel6;
		private Button button3;
		private Label label4;
		private TextBox textBox4;
		private GroupBoxEx.GroupBoxEx groupBoxExTime;
		private Button buttonTime;
		private TextBox textBoxTime;
		private GroupBoxEx.GroupBoxEx groupBoxExStatus;
		private GroupBoxEx.GroupBoxEx groupBoxExName;
		private Label labelSn;
		private TextBox textBoxSN;
		private Button buttonName;
		private TextBox textBoxName;
		private GroupBoxEx.GroupBoxEx groupBoxExSensor0;
		private Panel panelSensor0MinValue;
		private Label labelSensor0MinValue;
		private TextBox textBoxSensor0MinValue;
		private Panel panelSensor0MaxValue;
		private Label labelSensor0MaxValue;
		private TextBox textBoxSensor0MaxValue;
		private Panel panelSensor0ActualValue;
		private Label labelSensor0ActualValue;
		private TextBox textBoxSensor0ActualValue;
		private GroupBoxEx.GroupBoxEx groupBoxExLogDuration;
		private Panel panelLogDuration;
		private Label labelLogDuration;
		private TextBox textBoxLogDuration;
		private Button buttonLogDuration;
		private Panel panelLogMode;
		private Button buttonLogMode;
		private Label labelLogMode;
		private TextBox textBoxLogMode;
		private GroupBoxEx.GroupBoxEx groupBoxExLoBatDetected;
		private Panel panelLoBatDetected;
		private Button buttonBatteryReset;
		private Label labelLoBatDetected;
		private TextBox textBoxLoBatDetected;
		private GroupBoxEx.GroupBoxEx groupBoxExLedMode;
		private Panel panelLedMode;
		private Button buttonLedMode;
		private TextBox textBoxLedMode;
		private GroupBoxEx.GroupBoxEx groupBoxExSensor0Calibration;
		private Panel panelSensor0CalibrationHigh;
		private Button buttonSensor0CalibrationHigh;
		private Label labelSensor0CalibrationHigh;
		private TextBox textBoxSensor0CalibrationHigh;
		private Panel panelSensor0AktualValue2;
		private Label labelSensor0AktualValue2;
		private TextBox textBoxSensor0AktualValue2;
		private Panel panelSensor0CalibrationLow;
		private Button buttonSensor0CalibrationLow;
		private Label labelSensor0CalibrationLow;
		private TextBox textBoxSensor0CalibrationLow;
		private GroupBoxEx.GroupBoxEx groupBoxExSensor0Alarms;
		private Button buttonSensor0AlarmReset;
		private Panel panelSensor0AlarmMax;
		private Button buttonSensor0AlarmMax;
		private Label labelSensor0AlarmMax;
		private TextBox textBoxSensor0AlarmMax;
		private Panel panelSensor0AlarmMode;
		private Button buttonSensor0AlarmMode;
		private Label labelSensor0AlarmMode;
		private TextBox textBoxSensor0AlarmMode;
		private Panel panelSensor0AlarmMin;
		private Button buttonSensdor0AlarmMin;
		private Label labelSensor0AlarmMin;
		private TextBox textBoxSensor0AlarmMin;
		private SplitContainer splitContainerHorizontal;
		private SplitContainer splitContainerVertical;
		private TextBox textBoxInfo;
		private DataGridView dataGridViewData;
		private DataGridView dataGridViewFiles;
		private DataGridViewTextBoxColumn Nazwa2;
		private DataGridViewTextBoxColumn Data;
		private DataGridViewTextBoxColumn Pomiary;
		private TabPage tabTest;
		private Button buttonVersion;
		private Button buttonDane;
		private TabPage tabLogs;
		protected TreeView treeViewOutput;
		private Panel panelStopRegister;
		private Button buttontStopRegister;
		private ToolStripStatusLabel toolStripStatusLabel2;
		private ToolStripProgressBar toolStripProgressBar1;
		private ToolStripSplitButton toolStripSplitButton1;
		private ToolStripMenuItem toolStripMenuItemEn;
		private ToolStripMenuItem toolStripMenuItemPL;
		private Button button5;
		private Label labelStatus;
		private GroupBoxEx.GroupBoxEx groupBoxExStartTime2;
		private CheckBox checkBoxStartTime2;
		private CheckBox checkBoxStartBtn2;
		private TextBox textBoxStartTime2;
		private Button buttonStart2;
		private GroupBoxEx.GroupBoxEx groupBoxExStopTime2;
		private Button buttonStop2;
		private CheckBox checkBoxStopTime2;
		private CheckBox checkBoxStopBtn2;
		private TextBox textBoxStopTime2;
		private Button buttonStopRegister2;
		private Button buttonStartRegister2;
		private Panel panelStartRegister;
		private Button buttonStartRegister;
		private GroupBoxEx.GroupBoxEx groupBoxExSensor1;
		private Panel panelSensor1MinValue;
		private Label labelSensor1MinValue;
		private TextBox textBoxSensor1MinValue;
		private Panel panelSensor1MaxValue;
		private Label labelSensor1MaxValue;
		private TextBox textBoxSensor1MaxValue;
		private Panel panelSensor1ActualValue;
		private Label labelSensor1ActualValue;
		private TextBox textBoxSensor1ActualValue;
		private GroupBoxEx.GroupBoxEx groupBoxExSensor1Alarms;
		private Button button4;
		private Panel panelSensor1AlarmMax;
		private Button buttonSensor1AlarmMax;
		private Label labelSensor1AlarmMax;
		private TextBox textBoxSensor1AlarmMax;
		private Panel panelSensor1AlarmMode;
		private Button buttonSensor1AlarmMode;
		private Label labelSensor1AlarmMode;
		private TextBox textBoxSensor1AlarmMode;
		private Panel panelSensor1AlarmMin;
		private Button buttonSensor1AlarmMin;
		private Label labelSensor1AlarmMin;
		private TextBox textBoxSensor1AlarmMin;
		private GroupBoxEx.GroupBoxEx groupBoxExSensor1Calibration;
		private Panel panelSensor1CalibrationHigh;
		private Button buttonSensor1CalibrationHigh;
		private Label labelSensor1CalibrationHigh;
		private TextBox textBoxSensor1CalibrationHigh;
		private Panel panelSensor1AktualValue2;
		private Label labelSensor1AktualValue2;
		private TextBox textBoxSensor1AktualValue2;
		private Panel panelSensor1CalibrationLow;
		private Button buttonSensor1CalibrationLow;
		private Label labelSensor1CalibrationLow;
		private TextBox textBoxSensor1CalibrationLow;
		private Button buttonRaport;
		private Button buttonReport;
		private Label label5;
		private TextBox textBoxErrorCount;
		private Button buttonResetErrorCount;
		private DataGridViewTextBoxColumn LP;
		private DataGridViewTextBoxColumn Column1;
		private DataGridViewTextBoxColumn Column2;
		private DataGridViewTextBoxColumn Column3;
		private DataGridViewTextBoxColumn Column4;
		private ToolStripStatusLabel toolStripStatusLabel3;
		private Timer timer1;
		private Button buttonSN;
		private ToolStripMenuItem toolStripMenuItemCz;
		private ToolStripMenuItem czechRepublicToolStripMenuItem;
		private ToolStripMenuItem slovakToolStripMenuItem;
		private ToolStripMenuItem spanishToolStripMenuItem;
		private ToolStripMenuItem toolStripMenuItemESP;
		private ToolStripMenuItem toolStripMenuItemSK;

		#endregion Kontrolki

		/// <summary>
		/// Hides every other tab so that only the bootloader page is reachable during an update,
		/// then starts the state machine at Boot_Start.
		/// </summary>
		private void FirmwareToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ActiveControl = tabPages;
			tabPages.TabPages.Clear();
			tabPages.TabPages.Add(tabBootLoader);
			StartBootLoader();


		}

		/// <summary>
		/// Each tick advances the bootloader machine by at most one step, so the timer interval
		/// sets how fast states and timeouts are checked.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			BootLoader();
		}

		/// <summary>
		/// Runs one step of the bootloader sequence: synchronise with "U3", identify with "?", wait
		/// for a file while checking the link with "U" every 500 ms, then wait for the upload
		/// result. Boot_End has no case, so once the machine reaches it, ticks do nothing until
		/// StartBootLoader or StopBootLoader sets a new state.
		/// </summary>
		public void BootLoader()
		{
			switch (eOdpytujState)
			{
				case E_Odpytuj.Init:
					eOdpytujState = E_Odpytuj.Boot_Stop;
					break;

				// Idle state, which the machine stays in. Every tick clears the global bootloader
				// flag and keeps the update button disabled.
				case E_Odpytuj.Boot_Stop:
					Global.bTrybBootLoader = false;
					buttonUpdateBootLoader.Enabled = false;
					break;

				case E_Odpytuj.Boot_Disconn:
					buttonUpdateBootLoader.Enabled = false;
					eOdpytujState = E_Odpytuj.Boot_DisconnWait;
					break;

				// Waits until the status no longer reports a disconnected USB cable, then restarts
				// from Boot_Start so the activation instructions are shown again.
				case E_Odpytuj.Boot_DisconnWait:
					if (oKomunikacja.eStatusXModem != E_StatusXModem.CABLE_USB_DISCONNECTED)
					{
						eOdpytujState = E_Odpytuj.Boot_Start;
					}
					break;

				// Sets the global bootloader flag and prints the manual activation procedure.
				// Synchronisation attempts begin on the next tick.
				case E_Odpytuj.Boot_Start:
					buttonUpdateBootLoader.Enabled = false;
					Global.bTrybBootLoader = true;
					textBoxBootLoader.Text = Tr("[Boot_1]Aktywuj bootloadera przeprowadzając następującą procedurę:") + "\r\n";
					textBoxBootLoader.Text += "1. " + Tr("[Boot_2]Wyciągnij baterię z loggera.") + "\r\n";
					textBoxBootLoader.Text += "2. " + Tr("[Boot_3]Wciśnij i trzymaj przycisk włączania.") + "\r\n";
					textBoxBootLoader.Text += "3. " + Tr("[Boot_4]Włóż z powrotem baterię do loggera.") + "\r\n";
					textBoxBootLoader.Text += "4. " + Tr("[Boot_5]Podłącz przewód USB do loggera.") + "\r\n";
					textBoxBootLoader.Text += "5. " + Tr("[Boot_6]Czekaj na komunikat o aktywacji bootloadera.") + "\r\n";
					eOdpytujState = E_Odpytuj.Boot_Synch;
					break;

				// A new frame is built for each attempt so that flags left on an earlier attempt
				// cannot satisfy Boot_Synch_Wait. If the cable is already reported disconnected,
				// the machine leaves for Boot_Disconn instead of waiting.
				case E_Odpytuj.Boot_Synch:
					oBootRamka = new cRamka();
					oBootRamka.sCommand = "U3";
					oBootRamka.iRepeatCommand = 0;
					cSender.Add_Command(oBootRamka);

					milliseconds = Environment.TickCount;
					eOdpytujState = E_Odpytuj.Boot_Synch_Wait;
					if (oKomunikacja.eStatusXModem == E_StatusXModem.CABLE_USB_DISCONNECTED)
					{
						eOdpytujState = E_Odpytuj.Boot_Disconn;
					}
					break;

				// The three checks run in order and later ones win within a tick. An error
				// response overrides a success, and a success overrides a timeout. Example: frame
				// queued at TickCount 10000, no reply by 13001, so 3001 > 3000 and the attempt
				// counts as failed.
				case E_Odpytuj.Boot_Synch_Wait:
					if (Environment.TickCount - milliseconds > 3000)
					{
						eOdpytujState = E_Odpytuj.Boot_Synch_Error;
					}

					if (oBootRamka.bResponse_Ok == true)
					{
						eOdpytujState = E_Odpytuj.Boot_Info;
					}

					if (oBootRamka.bResponse_Error == true)
					{
						eOdpytujState = E_Odpytuj.Boot_Synch_Error;
					}
					break;

				// Appends one "*" per failed synchronisation attempt, then loops back to send "U3"
				// again, so the text box shows how many attempts were made.
				case E_Odpytuj.Boot_Synch_Error:
				    textBoxBootLoader.Text += "*";
				    eOdpytujState = E_Odpytuj.Boot_Synch;
					break;

				// Reached after "U3" is acknowledged. The message tells the user the bootloader is
				// active, and the "?" request asks the device to identify itself.
				case E_Odpytuj.Boot_Info:
					textBoxBootLoader.Text = Tr("[Boot_7]BootLoader jest już aktywowany. Teraz możesz puścić przycisk.")+"\r\n";

					oBootRamka = new cRamka();
					oBootRamka.sCommand = "?";
					cSender.Add_Command(oBootRamka);

					eOdpytujState = E_Odpytuj.Boot_Info_Wait;
					break;

				case E_Odpytuj.Boot_Info_Wait:
					if (oBootRamka.bResponse_Ok == true)
					{
						eOdpytujState = E_Odpytuj.Boot_Info_Ok;
					}

					if (oBootRamka.bResponse_Error == true)
					{
						eOdpytujState = E_Odpytuj.Boot_Error;
					}
					break;

				// The "?" response is treated as XML. XElement.Parse throws on a malformed reply,
				// which the catch turns into Boot_Error. Otherwise the formatted element is shown,
				// and the 500 ms timer for Boot_FileOpen starts here.
				case E_Odpytuj.Boot_Info_Ok:

					textBoxBootLoader.Text += "\r\n" + Tr("Identyfikacja:");

					try
					{
						System.Xml.Linq.XElement oElement = System.Xml.Linq.XElement.Parse(oBootRamka.sResponse); //XML
						textBoxBootLoader.Text += "\r\n" + oElement.ToString() + "\r\n";

						if (System.IO.File.Exists(textBoxBootFile.Text) == false)
						{
							textBoxBootLoader.Text += "\r\n" + Tr("Wybierz plik");
						}
						milliseconds = Environment.TickCount;
						eOdpytujState = E_Odpytuj.Boot_FileOpen;
					}
					catch
					{
						eOdpytujState = E_Odpytuj.Boot_Error;
					}
					break;

				// Every 500 ms this state hands over to Boot_Check to test the link, then comes
				// back. The file check below still runs in the same tick. The prompt is appended
				// only while the button is disabled, so it appears once per enabling rather than
				// on every tick.
				case E_Odpytuj.Boot_FileOpen:
					if (Environment.TickCount - milliseconds > 500)
					{
						milliseconds = Environment.TickCount;
						eOdpytujState = E_Odpytuj.Boot_Check;
						eOdpytujState_Return = E_Odpytuj.Boot_FileOpen;
					}
					if (System.IO.File.Exists(textBoxBootFile.Text) && buttonUpdateBootLoader.Enabled == false)
					{
						buttonUpdateBootLoader.Enabled = true;
						textBoxBootLoader.AppendText("\r\n" + Tr("Wciśnij przycisk Aktualizuj") + "\r\n");
						textBoxBootLoader.ScrollToCaret();
					}
					break;

				// Closes the update. On success it sends "r" with an empty argument. Both outcomes
				// hide oFormOdczyt and end at Boot_End.
				case E_Odpytuj.Boot_UpdateWait:
					if (oBootRamka.bResponse_Ok == true)
					{
						textBoxBootLoader.Text += "\r\n" + Tr("Aktualizacja została wykonana");
						cSender.Add_Command("r", "");
						oFormOdczyt.Visible = false;
						eOdpytujState = E_Odpytuj.Boot_End;
					}

					if (oBootRamka.bResponse_Error == true)
					{
						textBoxBootLoader.AppendText("\r\n" + Tr("Aktualizacja odrzucona"));
						textBoxBootLoader.ScrollToCaret();
						oFormOdczyt.Visible = false;
						eOdpytujState = E_Odpytuj.Boot_End;

					}

					break;

				// Covers a failed identification, an unparsable reply and a failed link check. The
				// user must start the update again from the menu.
				case E_Odpytuj.Boot_Error:
					textBoxBootLoader.Text += "\r\n" + Tr("[Boot_8]Wystąpił błąd. Przeprowadź aktualizację od nowa");
					oFormOdczyt.Visible = false;
					eOdpytujState = E_Odpytuj.Boot_End;
					break;

				// Waits 500 ms, then reuses the current frame with command "U" and queues it
				// again. The 2000 ms reply window starts at the moment it is sent.
				case E_Odpytuj.Boot_Check:
					if (Environment.TickCount - milliseconds > 500)
					{
						milliseconds = Environment.TickCount;
						oBootRamka.sCommand = "U";
						cSender.Add_Command(oBootRamka);
						eOdpytujState = E_Odpytuj.Boot_Check_2;
					}
					break;

				// An error response or more than 2000 ms without a reply aborts to Boot_Error.
				// Example: sent at 20000 and still silent at 22001 gives a failure. Only a success
				// without either condition returns to eOdpytujState_Return.
				case E_Odpytuj.Boot_Check_2:
					if ((oBootRamka.bResponse_Error == true) || (Environment.TickCount - milliseconds) > 2000)
					{
						eOdpytujState = E_Odpytuj.Boot_Error;
					}
					else if (oBootRamka.bResponse_Ok == true)
					{
						eOdpytujState = eOdpytujState_Return;
					}
					break;
			}
		}

		/// <summary>
		/// Start odpytywania w BootLoaderze
		/// </summary>
		public void StartBootLoader()
		{
			// Clearing the text box removes output from any earlier run. The next timer tick then
			// prints the instructions.
			eOdpytujState = E_Odpytuj.Boot_Start;
			textBoxBootLoader.Clear();
		}

		/// <summary>
		/// Setting bBreak on the frame in flight signals the sender to abandon it before "r" is
		/// queued. Then the four normal tabs replace the bootloader page.
		/// </summary>
		private void buttonCloseBootLoader_Click(object sender, EventArgs e)
		{
			if (oBootRamka != null) oBootRamka.bBreak = true;
			StopBootLoader();
			ActiveControl = tabPages;
			tabPages.TabPages.Clear();
			tabPages.TabPages.Add(this.tabPomiary);
			tabPages.TabPages.Add(this.tabRejestracja);
			tabPages.TabPages.Add(this.tabUstawienia);
			tabPages.TabPages.Add(this.tabLogi);
		}

		/// <summary>
		/// Zatrzymanie trybu bootloadera
		/// </summary>
		public void StopBootLoader()
		{
			// Queues "r" with an empty argument and parks the machine in Boot_Stop, which also
			// clears the global bootloader flag on the next tick.
			cSender.Add_Command("r", "");
			eOdpytujState = E_Odpytuj.Boot_Stop;
		}

		/// <summary>
		/// Only the path is stored here. Boot_FileOpen polls it and enables the update button once
		/// the file exists, and a cancelled dialog leaves the previous path unchanged.
		/// </summary>
		private void buttonOpenFile_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.OpenFileDialog oOpenFile = new OpenFileDialog();
			oOpenFile.Filter = "cod files|*.cod";
			if (oOpenFile.ShowDialog() == DialogResult.OK)
			{
				textBoxBootFile.Text = oOpenFile.FileName;
			}
		}

		/// <summary>
		/// Reads the whole file into memory and sends it as one "d" frame; a file deleted or locked
		/// after selection is reported and nothing is sent.
		/// </summary>
		private void buttonUpdateBootLoader_Click(object sender, EventArgs e)
		{
			byte[] oBuffer;
			try
			{
				oBuffer = System.IO.File.ReadAllBytes(textBoxBootFile.Text);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, Tr("Wystąpił błąd!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				GM.Exception(ex);
				return;
			}

			// The whole file goes into one "d" frame. Boot_BlockAck is attached so progress can be
			// shown per acknowledged block, and setting Boot_UpdateWait makes the machine poll
			// this frame's result.
			oBootRamka = new cRamka("d", oBuffer);

			oBootRamka.delBlockAck = Boot_BlockAck;

			cSender.Add_Command(oBootRamka);

			textBoxBootLoader.Text = Tr("Wysyłam plik") + "\r\n";
			eOdpytujState = E_Odpytuj.Boot_UpdateWait;
		}

		/// <summary>
		/// May be called off the UI thread. In that case it re-queues itself through BeginInvoke
		/// and returns, so the text box is only touched on the UI thread, where one "*" is appended
		/// per block.
		/// </summary>
		public void Boot_BlockAck(cRamka oRamka)
		{
			if (InvokeRequired)
			{
				BeginInvoke((MethodInvoker)(() =>
			   {
				   Boot_BlockAck(oRamka);
			   }));
				return;
			}

			textBoxBootLoader.Text += "*";
		}

		/// <summary>
		/// Queues "f" with a null argument. Any response is handled by the frame's processing, not
		/// here.
		/// </summary>
		private void buttonReadLogs_Click(object sender, EventArgs e)
		{
			cSender.Add_Command("f", null);
		}

		/// <summary>
		/// Refuses while the device status reads "Running", then asks for confirmation. The
		/// firmware version has its dots removed and is compared as an integer. Example: "1.41"
		/// becomes 141, which is below 142 and sends "D"; "1.42" becomes 142 and sends "e" with
		/// "DELETE". A missing or non-numeric version throws, and the catch reports that the
		/// command was not executed.
		/// </summary>
		private void buttonDeleteLogs_Click(object sender, EventArgs e)
		{

			try
			{
				if (Global.oDeviceStatus.oParametr != null)
					if (Global.oDeviceStatus.oParametr.sValue == "Running")
					{
						MessageBox.Show(Translate.Tr("Operacja niedozwolona, logger jest w trybie rejestracji danych."), Translate.Tr("Uwaga!"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return;
					}
				string s1 = Tr("Wszystkie pliki w logerze zostaną skasowane. Czy wysłać polecenie kasowania?");
				string s2 = Tr("Uwaga!");
				if (MessageBox.Show(s1, s2, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
					return;
				if (int.Parse(Global.oFirmvareVersion.oParametr.sValue.Replace(".","")) < 142)
					cSender.Add_Command("D", null);
				else
					cSender.Add_Command("e", "DELETE");
			}
			catch (Exception ex)
			{
				GM.Exception(ex);
				MessageBox.Show(Translate.Tr("Polecenie nie zostało wykonane"), Translate.Tr("Uwaga!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Logi.iLastIndex of -1 means no file is selected. Otherwise FormSave opens modally with
		/// this form and the selected file from Logi.oFiles.
		/// </summary>
		private void buttonSaveToPdf_Click(object sender, EventArgs e)
		{
			if (Logi.iLastIndex == -1)
			{
				MessageBox.Show(this, Tr("Nie wybrałeś pliku."), Tr("Uwaga!"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			FormSave fs = new FormSave();
			fs.oMainForm = this;
			fs.oFile = Logi.oFiles[Logi.iLastIndex];
			fs.ShowDialog();
		}

		/// <summary>
		/// Sends "A" only after confirmation. The error delegate shows a message only if the logger
		/// rejects the frame, and success is silent.
		/// </summary>
		private void buttonAlarmReset_Click(object sender, EventArgs e)
		{
			string s1 = Tr("Czy chcesz skasować alarmy?");
			string s2 = Tr("Uwaga!");
			if (MessageBox.Show(s1, s2, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;

			cSender.Add_Command(new cRamka()
			{
				sCommand = "A",
				delResponseError = (oRamka2) => { MessageBox.Show(Tr("Polecenie nie zostało wykonane"), Tr("Uwaga!"), MessageBoxButtons.OK, MessageBoxIcon.Error); }
			});
		}

		/// <summary>
		/// Same confirm-then-send pattern as the alarm reset, using command "B". Only a rejected
		/// frame produces a message.
		/// </summary>
		private void buttonBatteryReset_Click(object sender, EventArgs e)
		{
			string s1 = Tr("Czy zresetować wskaźnik niskiego stanu baterii?");
			string s2 = Tr("Uwaga!");
			if (MessageBox.Show(s1, s2, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			cSender.Add_Command(new cRamka()
			{
				sCommand = "B",
				delResponseError = (oRamka2) => { MessageBox.Show(Tr("Polecenie nie zostało wykonane"), Tr("Uwaga!"), MessageBoxButtons.OK, MessageBoxIcon.Error); }
			});
		}

		/// <summary>
		/// Pokazuje wykres po kliknięciu przycisku
		/// </summary>
		private void buttonShowChart_Click(object sender, EventArgs e)
		{
			//sprawdza czy jest wybrany plik, w innym wypadku pokazuje stosowny komunikat.
			if (Logi.iLastIndex == -1)
			{
				MessageBox.Show(this, Tr("Nie wybrałeś pliku"), Tr("Uwaga!"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// The chart form is shown before LoadData runs, so the window appears first and is
			// then filled from the selected file.
			FormChart oForm = new FormChart();

			oForm.Show();

			oForm.LoadData(Logi.oFiles[Logi.iLastIndex]);
		}

		#region Zmienne globalne

		/// <summary>
		/// Static, so the count is shared by every MainForm instance rather than held per form.
		/// </summary>
		public static int errorCount = 0;

		#endregion Zmienne globalne

	}// class
}// namespace
