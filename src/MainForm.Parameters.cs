/*
 * Builds the table that ties the logger's device parameters to the form's controls.
 * InitializeControls creates one cControlParameter, cCheckBoxParameter or
 * cControlParametrKalibracja per entry and gives each a display name, an XPath into the device
 * tree and whichever panel, label, text box, button or check box shows it. Each entry is appended
 * to the shared cDataManager.oControlList, and some are also kept in static fields of Global so
 * other code can reach a specific value directly. The start and stop trigger buttons get Click
 * handlers that check the stored device status before opening an editing dialog. The private
 * E_Odpytuj enumeration names an Init step followed by a run of Boot_ steps.
 */
using MigraDoc.DocumentObjectModel.Tables;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System;
using System.Windows.Forms;

namespace Logger
{
	public partial class MainForm : Form
	{
		// funkcja inicjuje adresy XPath dla parametrów
		void InitializeControls()
		{
			// Each entry pairs a display name with an XPath into the device tree. These Global
			// entries carry no controls; other code reads them through Global, as the Running
			// check below does with oDeviceStatus.
			Global.oLoggerName = new cControlParameter("Nazwa Loggera");
			// The same path is registered again further down with its controls, so the list holds
			// two entries for it. Keep both strings identical when changing a path; the alarm max
			// and min paths are shared the same way.
			Global.oLoggerName.sPath = "config/device/name";
			// Every call only appends and nothing here clears oControlList. InitializeControls
			// must therefore run once per form; a second call would register each entry again and
			// subscribe a second Click handler to each trigger button, so one click would open the
			// dialog twice.
			cDataManager.oControlList.Add(Global.oLoggerName); 
			
			// The serial number path is also registered again below, where it is bound to
			// textBoxSN and buttonSN in the Device group.
			Global.oSerialNumber = new cControlParameter("Numer seryjny");
			Global.oSerialNumber.sPath = "devinfo/device/sn";
			cDataManager.oControlList.Add(Global.oSerialNumber);
			
			Global.oAlarmMax = new cControlParameter("Alarm max");
			Global.oAlarmMax.sPath = "config/sensor0/alarm/max";
			cDataManager.oControlList.Add(Global.oAlarmMax);
			
			Global.oAlarmMin = new cControlParameter("Alarm min");
			Global.oAlarmMin.sPath = "config/sensor0/alarm/min";
			cDataManager.oControlList.Add(Global.oAlarmMin);
			
			// This is the entry the start and stop Click handlers read. Its oParametr may be null,
			// so those handlers test for null before reading sValue.
			Global.oDeviceStatus = new cControlParameter("Device status");
			Global.oDeviceStatus.sPath = "status/logger/state";
			cDataManager.oControlList.Add(Global.oDeviceStatus);			
			
			// This start trigger has no control of its own and is reachable only through Global,
			// unlike the rtc and btn triggers registered later with check boxes.
			Global.oDeviceLogOn = new cControlParameter("Device Log On");
			Global.oDeviceLogOn.sPath = "config/logger/start_triggers/devon";
			cDataManager.oControlList.Add(Global.oDeviceLogOn);			
			
			Global.oLoBattDetected = new cControlParameter("Low Battery Detected");
			Global.oLoBattDetected.sPath = "status/device/alarm/lobatt_detected";
			cDataManager.oControlList.Add(Global.oLoBattDetected);			
			
			Global.oFreeRecords = new cControlParameter("Free Records");
			Global.oFreeRecords.sPath = "status/logger/free_records";
			cDataManager.oControlList.Add(Global.oFreeRecords);			
			
			Global.oRecCnt = new cControlParameter("Record Count");
			Global.oRecCnt.sPath = "devinfo/logger/reccnt";
			cDataManager.oControlList.Add(Global.oRecCnt);			
			
			Global.oFirmvareVersion = new cControlParameter("Firmvare version");
			Global.oFirmvareVersion.sPath = "devinfo/device/fwver";
			cDataManager.oControlList.Add(Global.oFirmvareVersion);			
			
			// GroupBox Device

			cControlParameter oControlParameter = new cControlParameter("Nazwa");
			// Only the first entry of each group gets oGroupBox; the later entries of that group
			// leave it unset.
			oControlParameter.oGroupBox = groupBoxExName;
			// One local variable is reused for every entry below. Each Add keeps the object just
			// built, and the next new only replaces the variable's reference. Setting fields
			// without a preceding new would change the entry that is already in the list.
			oControlParameter.oTextBox = textBoxName;
			oControlParameter.oButton = buttonName;
			oControlParameter.sPath = "config/device/name";
			cDataManager.oControlList.Add(oControlParameter);
			
			oControlParameter = new cControlParameter("Sn");
			oControlParameter.oTextBox = textBoxSN;
			oControlParameter.oButton = buttonSN;
			oControlParameter.sPath = "devinfo/device/sn";
			cDataManager.oControlList.Add(oControlParameter);
			
			oControlParameter = new cControlParameter("Zegar");
			oControlParameter.oGroupBox = groupBoxExTime;
			oControlParameter.oTextBox = textBoxTime;
			oControlParameter.oButton = buttonTime;
			oControlParameter.sPath = "status/device/time";
			cDataManager.oControlList.Add(oControlParameter);
			// GroupBox Sensor 0
			
			oControlParameter = new cControlParameter("Sensor 0 Actual Value");
			// Sensor value entries bind a panel, a label and a text box but no button, unlike the
			// Device and alarm entries.
			oControlParameter.oGroupBox = groupBoxExSensor0;
			oControlParameter.oPanel = panelSensor0ActualValue;
			oControlParameter.oLabel = labelSensor0ActualValue;
			oControlParameter.oTextBox = textBoxSensor0ActualValue;
			// The calibration group registers this path again with a cControlParametrKalibracja,
			// so the list holds two entries for the sensor 0 actual value, each bound to different
			// controls.
			oControlParameter.sPath = "status/sensor0/value/aktual";
			cDataManager.oControlList.Add(oControlParameter);
			
			oControlParameter = new cControlParameter("Sensor 0 Max Value");
			oControlParameter.oPanel = panelSensor0MaxValue;
			oControlParameter.oLabel = labelSensor0MaxValue;
			oControlParameter.oTextBox = textBoxSensor0MaxValue;
			oControlParameter.sPath = "status/sensor0/value/max";
			cDataManager.oControlList.Add(oControlParameter);
			
			oControlParameter = new cControlParameter("Sensor 0 Min Value");
			oControlParameter.oPanel = panelSensor0MinValue;
			oControlParameter.oLabel = labelSensor0MinValue;
			oControlParameter.oTextBox = textBoxSensor0MinValue;
			oControlParameter.sPath = "status/sensor0/value/min";
			cDataManager.oControlList.Add(oControlParameter);

			//GroupBox Sensor 1
			
			oControlParameter = new cControlParameter("Sensor 1 Actual Value");
			oControlParameter.oGroupBox = groupBoxExSensor1;
			oControlParameter.oPanel = panelSensor1ActualValue;
			oControlParameter.oLabel = labelSensor1ActualValue;
			oControlParameter.oTextBox = textBoxSensor1ActualValue;
			oControlParameter.sPath = "status/sensor1/value/aktual";
			cDataManager.oControlList.Add(oControlParameter);
			
			oControlParameter = new cControlParameter("Sensor 1 Max Value");
			oControlParameter.oPanel = panelSensor1MaxValue;
			oControlParameter.oLabel = labelSensor1MaxValue;
			oControlParameter.oTextBox = textBoxSensor1MaxValue;
			oControlParameter.sPath = "status/sensor1/value/max";
			cDataManager.oControlList.Add(oControlParameter);
			
			oControlParameter = new cControlParameter("Sensor 1 Min Value");
			oControlParameter.oPanel = panelSensor1MinValue;
			oControlParameter.oLabel = labelSensor1MinValue;
			oControlParameter.oTextBox = textBoxSensor1MinValue;
			oControlParameter.sPath = "status/sensor1/value/min";
			cDataManager.oControlList.Add(oControlParameter);
			
			
			
			// GroupBox StartTime
			oControlParameter = new cControlParameter("Czas startu");
			// The start time is only displayed through this text box. Editing goes through
			// buttonStart2 and its dialog, which is handed this same path string.
			oControlParameter.oGroupBox = groupBoxExStartTime2;
			oControlParameter.oTextBox = textBoxStartTime2;
			oControlParameter.sPath = "config/logger/start_time";
			cDataManager.oControlList.Add(oControlParameter);
			
			cCheckBoxParameter oCheckBoxParameter = new cCheckBoxParameter("Start od zegara");
			// Check-box entries use a different type that has oCheckBox instead of a text box, yet
			// they go into the same oControlList as the text entries.
			oCheckBoxParameter.oCheckBox = checkBoxStartTime2;
			oCheckBoxParameter.sPath = "config/logger/start_triggers/rtc";
			cDataManager.oControlList.Add(oCheckBoxParameter);
			
			oCheckBoxParameter = new cCheckBoxParameter("Start od przycisku");
			oCheckBoxParameter.oCheckBox = checkBoxStartBtn2;
			oCheckBoxParameter.sPath = "config/logger/start_triggers/btn";
			cDataManager.oControlList.Add(oCheckBoxParameter);
			
			// Editing is refused only while the status reads exactly "Running", and the match is
			// case-sensitive. If no status has been read yet (oParametr is null), the dialog
			// opens.
			buttonStart2.Click += delegate (object o, EventArgs e) {
				// The status is read from Global when the button is clicked, not captured when the
				// handler is attached, so the check uses whatever value is stored at that moment.
				if ( Global.oDeviceStatus.oParametr != null && Global.oDeviceStatus.oParametr.sValue == "Running" )
				{
					MessageBox.Show(Translate.Tr("Nie można edytować tego parametru, ponieważ logger jest w trybie rejestracji danych."), Translate.Tr("Uwaga!"), MessageBoxButtons.OK, MessageBoxIcon.Information);				
					return;
				}
				// The dialog gets XPath strings, not parameter objects, and looks them up itself
				// when it loads. If any of the three is not found, it closes at once, so these
				// strings must match paths registered above.
				FormDateTimeCheckBox oFormDateTimeCheckBox = new FormDateTimeCheckBox();
				oFormDateTimeCheckBox.sDateTimePar = "config/logger/start_time";
				oFormDateTimeCheckBox.sBooleanEnableTimePar = "config/logger/start_triggers/rtc";
				oFormDateTimeCheckBox.sBooleanEnableButtonParam = "config/logger/start_triggers/btn";
				// The title passed to the dialog has already been through this.Tr, while the
				// warning strings above go through Translate.Tr.
				oFormDateTimeCheckBox.sParameterName = this.Tr("Rozpoczęcie rejestracji");
				// ShowDialog blocks until the dialog closes. Its result is ignored here; any
				// change is sent from the dialog's Save handler.
				oFormDateTimeCheckBox.ShowDialog();				
			};
			
			// GroupBox StopTime
			oControlParameter = new cControlParameter("Czas do zatrzymania");
			oControlParameter.oGroupBox = groupBoxExStopTime2;
			oControlParameter.oTextBox = textBoxStopTime2;
			oControlParameter.sPath = "config/logger/stop_time";
			cDataManager.oControlList.Add(oControlParameter);
			
			oCheckBoxParameter = new cCheckBoxParameter("Stop od zegara");
			oCheckBoxParameter.oCheckBox = checkBoxStopTime2;
			oCheckBoxParameter.sPath = "config/logger/stop_triggers/rtc";
			cDataManager.oControlList.Add(oCheckBoxParameter);
			
			oCheckBoxParameter = new cCheckBoxParameter("Start od przycisku");
			oCheckBoxParameter.oCheckBox = checkBoxStopBtn2;
			oCheckBoxParameter.sPath = "config/logger/stop_triggers/btn";
			cDataManager.oControlList.Add(oCheckBoxParameter);

			// Same guard and dialog as the start trigger, using the stop paths.
			buttonStop2.Click += delegate (object o, EventArgs e) {
				// This guard repeats the start handler's literal "Running" and message text. The
				// two handlers share no code, so a change to one must be copied to the other by
				// hand.
				if ( Global.oDeviceStatus.oParametr != null && Global.oDeviceStatus.oParametr.sValue == "Running" )
				{
					MessageBox.Show(Translate.Tr("Nie można edytować tego parametru, ponieważ logger jest w trybie rejestracji danych."), Translate.Tr("Uwaga!"), MessageBoxButtons.OK, MessageBoxIcon.Information);				
					return;
				}
				FormDateTimeCheckBox oFormDateTimeCheckBox = new FormDateTimeCheckBox();
				// Each click builds a new dialog instance, so nothing set on it carries over from
				// one click to the next.
				oFormDateTimeCheckBox.sDateTimePar = "config/logger/stop_time";
				oFormDateTimeCheckBox.sBooleanEnableTimePar = "config/logger/stop_triggers/rtc";
				oFormDateTimeCheckBox.sBooleanEnableButtonParam = "config/logger/stop_triggers/btn";
				oFormDateTimeCheckBox.sParameterName = this.Tr("Zakończenie rejestracji");
				oFormDateTimeCheckBox.ShowDialog();				
			};
			
			
			// GroupBoxLogDuration
			oControlParameter = new cControlParameter("Częstość zapisu");
			// Log mode, registered next, sets no oGroupBox, so under the first-entry rule both the
			// log duration and log mode entries fall in groupBoxExLogDuration.
			oControlParameter.oGroupBox = groupBoxExLogDuration;
			oControlParameter.oPanel = panelLogDuration;
			oControlParameter.oLabel = labelLogDuration;
			oControlParameter.oTextBox = textBoxLogDuration;
			oControlParameter.oButton = buttonLogDuration;
			oControlParameter.sPath = "config/logger/logduration";
			cDataManager.oControlList.Add(oControlParameter);
			
			// GroupBoxLogMode
			oControlParameter = new cControlParameter("Po zapełnieniu pamięci");
			oControlParameter.oPanel = panelLogMode;
			oControlParameter.oLabel = labelLogMode;
			oControlParameter.oTextBox = textBoxLogMode;
			oControlParameter.oButton = buttonLogMode;
			oControlParameter.sPath = "config/logger/logmode";
			cDataManager.oControlList.Add(oControlParameter);
			
			// GroupBoxAlarm Sensor 0
			oControlParameter = new cControlParameter("Temperatura. Tryb");
			// Each alarm group has a mode, a max and a min entry, and all three bind a button as
			// well as a panel, label and text box.
			oControlParameter.oGroupBox = groupBoxExSensor0Alarms;
			oControlParameter.oPanel = panelSensor0AlarmMode;
			oControlParameter.oLabel = labelSensor0AlarmMode;
			oControlParameter.oTextBox = textBoxSensor0AlarmMode;
			oControlParameter.oButton = buttonSensor0AlarmMode;
			oControlParameter.sPath = "config/sensor0/alarm/mode";
			cDataManager.oControlList.Add(oControlParameter);
			
			oControlParameter = new cControlParameter("Temperatura. Alarm max");
			oControlParameter.oPanel = panelSensor0AlarmMax;
			oControlParameter.oLabel = labelSensor0AlarmMax;
			oControlParameter.oTextBox = textBoxSensor0AlarmMax;
			oControlParameter.oButton = buttonSensor0AlarmMax;
			oControlParameter.sPath = "config/sensor0/alarm/max";
			cDataManager.oControlList.Add(oControlParameter);
						
			oControlParameter = new cControlParameter("Temperatura. Alarm min");
			oControlParameter.oPanel = panelSensor0AlarmMin;
			oControlParameter.oLabel = labelSensor0AlarmMin;
			oControlParameter.oTextBox = textBoxSensor0AlarmMin;
			oControlParameter.oButton = buttonSensdor0AlarmMin;
			oControlParameter.sPath = "config/sensor0/alarm/min";
			cDataManager.oControlList.Add(oControlParameter);
			
			// GroupBoxAlarm Sensor 1			
			oControlParameter = new cControlParameter("Wilgotność. Tryb");
			oControlParameter.oGroupBox = groupBoxExSensor1Alarms;
			oControlParameter.oPanel = panelSensor1AlarmMode;
			oControlParameter.oLabel = labelSensor1AlarmMode;
			oControlParameter.oTextBox = textBoxSensor1AlarmMode;
			oControlParameter.oButton = buttonSensor1AlarmMode;
			oControlParameter.sPath = "config/sensor1/alarm/mode";
			cDataManager.oControlList.Add(oControlParameter);
			
			oControlParameter = new cControlParameter("Wilgotność. Alarm max");
			oControlParameter.oPanel = panelSensor1AlarmMax;
			oControlParameter.oLabel = labelSensor1AlarmMax;
			oControlParameter.oTextBox = textBoxSensor1AlarmMax;
			oControlParameter.oButton = buttonSensor1AlarmMax;
			oControlParameter.sPath = "config/sensor1/alarm/max";
			cDataManager.oControlList.Add(oControlParameter);
						
			oControlParameter = new cControlParameter("Wilgotność. Alarm min");
			oControlParameter.oPanel = panelSensor1AlarmMin;
			oControlParameter.oLabel = labelSensor1AlarmMin;
			oControlParameter.oTextBox = textBoxSensor1AlarmMin;
			oControlParameter.oButton = buttonSensor1AlarmMin;
			oControlParameter.sPath = "config/sensor1/alarm/min";
			cDataManager.oControlList.Add(oControlParameter);			
			
			// GroupBoxLedMode
			oControlParameter = new cControlParameter("Dioda LED");
			// Like the Device group entries, the LED entry sets no oLabel, only a panel, a text
			// box and a button.
			oControlParameter.oGroupBox = groupBoxExLedMode;
			oControlParameter.oPanel = panelLedMode;
			oControlParameter.oTextBox = textBoxLedMode;
			oControlParameter.oButton = buttonLedMode;
			oControlParameter.sPath = "config/device/led_mode";
			cDataManager.oControlList.Add(oControlParameter);			
			
			// GroupBoxLoBatDetected
			oControlParameter = new cControlParameter("Detekcja niskiego stanu baterii");
			oControlParameter.oGroupBox = groupBoxExLoBatDetected;
			oControlParameter.oPanel = panelLoBatDetected;
			oControlParameter.oLabel = labelLoBatDetected;
			oControlParameter.oTextBox = textBoxLoBatDetected;
			// Global.oLoBattDetected already holds this status path, so the list has two entries
			// for it; only this one carries controls.
			oControlParameter.sPath = "status/device/alarm/lobatt_detected";
			cDataManager.oControlList.Add(oControlParameter);			
			oControlParameter = new cControlParameter("GroupBox Status");
			oControlParameter.oGroupBox = groupBoxExStatus;
			
			//GroupBox Kalibracji Temperatury
			
			oControlParameter = new cControlParametrKalibracja("Sensor 0 Temperature Actual Value");
			// A cControlParametrKalibracja can be stored in the cControlParameter variable, so it
			// derives from that type and takes the same control and path fields.
			oControlParameter.oGroupBox = groupBoxExSensor0Calibration;
			oControlParameter.oPanel = panelSensor0AktualValue2;
			oControlParameter.oLabel = labelSensor0AktualValue2;
			oControlParameter.oTextBox = textBoxSensor0AktualValue2;
			oControlParameter.sPath = "status/sensor0/value/aktual";
			cDataManager.oControlList.Add(oControlParameter);
			
			oControlParameter = new cControlParametrKalibracja("Temperatura. Kalibracja. Górny próg");
			oControlParameter.oPanel = panelSensor0CalibrationHigh;
			oControlParameter.oLabel = labelSensor0CalibrationHigh;
			oControlParameter.oTextBox = textBoxSensor0CalibrationHigh;
			oControlParameter.oButton = buttonSensor0CalibrationHigh;
			// x1 backs the upper-threshold controls and x0 backs the lower ones; the humidity
			// group below follows the same pairing.
			oControlParameter.sPath = "devinfo/sensor0/calibration/x1";
			cDataManager.oControlList.Add(oControlParameter);
			
			oControlParameter = new cControlParametrKalibracja("Temperatura. Kalibracja. Dolny próg");
			oControlParameter.oPanel = panelSensor0CalibrationLow;
			oControlParameter.oLabel = labelSensor0CalibrationLow;
			oControlParameter.oTextBox = textBoxSensor0CalibrationLow;
			oControlParameter.oButton = buttonSensor0CalibrationLow;
			oControlParameter.sPath = "devinfo/sensor0/calibration/x0";
			cDataManager.oControlList.Add(oControlParameter);
			
			
			//GroupBox Kalibracji Wigotnosci
			
			oControlParameter = new cControlParametrKalibracja("Sensor 1 Hiumidity Actual Value");
			oControlParameter.oGroupBox = groupBoxExSensor1Calibration;
			oControlParameter.oPanel = panelSensor1AktualValue2;
			oControlParameter.oLabel = labelSensor1AktualValue2;
			oControlParameter.oTextBox = textBoxSensor1AktualValue2;
			// This path is shared with the Sensor 1 Actual Value entry in the sensor group, so the
			// humidity reading is registered twice, as the temperature reading is.
			oControlParameter.sPath = "status/sensor1/value/aktual";
			cDataManager.oControlList.Add(oControlParameter);
			
			oControlParameter = new cControlParametrKalibracja("Wigotność. Kalibracja. Górny próg");
			oControlParameter.oPanel = panelSensor1CalibrationHigh;
			oControlParameter.oLabel = labelSensor1CalibrationHigh;
			oControlParameter.oTextBox = textBoxSensor1CalibrationHigh;
			oControlParameter.oButton = buttonSensor1CalibrationHigh;
			// The calibration thresholds sit under devinfo rather than config, beside the serial
			// number and firmware version paths.
			oControlParameter.sPath = "devinfo/sensor1/calibration/x1";
			cDataManager.oControlList.Add(oControlParameter);
			
			oControlParameter = new cControlParametrKalibracja("Wigotność. Kalibracja. Dolny próg");
			oControlParameter.oPanel = panelSensor1CalibrationLow;
			oControlParameter.oLabel = labelSensor1CalibrationLow;
			oControlParameter.oTextBox = textBoxSensor1CalibrationLow;
			oControlParameter.oButton = buttonSensor1CalibrationLow;
			oControlParameter.sPath = "devinfo/sensor1/calibration/x0";
			cDataManager.oControlList.Add(oControlParameter);
		}

		/// <summary>
		/// Members take implicit values from 0 in declaration order, and the trailing numbers only
		/// mirror that. Inserting a member renumbers everything after it and leaves those numbers
		/// wrong.
		/// </summary>
		private enum E_Odpytuj
		{
		    /// <summary>
		    /// Init takes 0, the default value of the type, so a field of this enum that is never
		    /// assigned reads as Init.
		    /// </summary>
		    Init, //0
			Boot_Stop, //1
			Boot_Start, //2
			Boot_Synch, //3
			Boot_Synch_Wait, //4
			Boot_Synch_Error, //5
			Boot_Disconn, //6
			Boot_DisconnWait, //7
			Boot_Info, //8
			Boot_Info_Wait, //9
			Boot_Info_Ok, //10
			Boot_Info_End, //11
			Boot_FileExist, //12
			Boot_FileOpen, //13
			Boot_UpdateWait, //14
			Boot_Error, //15
			Boot_End, //16
			/// <summary>
			/// Boot_Check and Boot_Check_2 are numbered after Boot_End, so any comparison by
			/// numeric order places them past the end step.
			/// </summary>
			Boot_Check, //17
			Boot_Check_2, //18
		}


	}
}
