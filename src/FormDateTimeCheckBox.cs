/*
 * Dialog that edits one date-time parameter and two on/off parameters, each found by name through
 * cDataManager. The caller sets the three name fields and sParameterName before showing the form.
 * Load copies the stored values into the pickers and checkboxes, or closes the form if any
 * parameter is not found. Save queues only the values that differ through cSender, then one "a"
 * command if anything was queued.
 */
using System;
using System.Windows.Forms;
using System.Xml;


namespace Logger
{
	public partial class FormDateTimeCheckBox : Form
	{
		private cDateTimeParam oDateTimeParam;
		private cBooleanParam  oBooleanEnableTimeParam;
		private cBooleanParam  oBooleanEnableButtonParam;
		/// <summary>
		/// Names looked up in Load; they must be set before the form is shown, since Load reads
		/// them only once.
		/// </summary>
		public string sDateTimePar = null;
		public string sBooleanEnableTimePar = null;
		public string sBooleanEnableButtonParam = null;
		public string sParameterName;
		public FormDateTimeCheckBox()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// The parameters stay null when a name is missing or the found object has another type,
		/// and the form then closes. Close() does not leave this method, so Refresh and translation
		/// still run.
		/// </summary>
		void FormDateTimeCheckBox_Load(object sender, EventArgs e)
		{
			// parametrzy w drzewie
			oDateTimeParam          = cDataManager.FindParametr(sDateTimePar) as cDateTimeParam;
			oBooleanEnableTimeParam = cDataManager.FindParametr(sBooleanEnableTimePar) as cBooleanParam;
			oBooleanEnableButtonParam = cDataManager.FindParametr(sBooleanEnableButtonParam) as cBooleanParam;
			
			if ( oDateTimeParam == null || oBooleanEnableTimeParam == null || oBooleanEnableButtonParam == null )
			{
				Close();
			}
			else
			{
				groupBoxEx.Text = sParameterName;
				
				// Both pickers get the full stored value, but the date picker shows only the date
				// and the time picker only the time.
				datePicker.Value = new DateTime(oDateTimeParam.oDateTime.Ticks);
				timePicker.Value = new DateTime(oDateTimeParam.oDateTime.Ticks);
				
				// Only the exact text "true" checks the box; any other value leaves it unchecked.
				if (oBooleanEnableTimeParam.sValue == "true" ) 
					checkBoxStartTime.Checked = true;
				else
					checkBoxStartTime.Checked = false;
				
				if (oBooleanEnableButtonParam.sValue == "true" ) 
					checkBoxStartBtn.Checked = true;
				else
					checkBoxStartBtn.Checked = false;
			}
			
			Refresh();
			
			Translate.TranslateControl(this, Translate.eLang, Translate.eLanguages.Polish);
		}
		
		
		void buttonToday_Click(object sender, EventArgs e)
		{
			datePicker.Value = DateTime.Now;
			timePicker.Value = DateTime.Now;			
		}
		
		/// <summary>
		/// The pickers can be edited only while the fixed-time checkbox is ticked.
		/// </summary>
		void Refresh()
		{			
			bool bToggle = checkBoxStartTime.Checked;
			datePicker.Enabled = bToggle;
			timePicker.Enabled = bToggle;
		}
		
		
		void CheckedChanged(object sender, EventArgs e)
		{
			Refresh();
		}
		

		/// <summary>
		/// Runs before the form closes, because the button's DialogResult is OK.
		/// </summary>
		void buttonSave_Click(object sender, EventArgs e)
		{
			bool bSent = false;
			
			// Takes the date from one picker and the time from the other, to whole seconds with
			// milliseconds at zero, so a stored value that has milliseconds always counts as
			// changed.
			DateTime oDT = new DateTime(datePicker.Value.Year, datePicker.Value.Month, datePicker.Value.Day, 
			                            timePicker.Value.Hour, timePicker.Value.Minute, timePicker.Value.Second);
			
			// jeżeli data ustawiona inna to wysyłam komendę do stm
			if ( oDateTimeParam != null && ( oDateTimeParam.oDateTime.CompareTo( oDT ) != 0 ) )
			{
				System.Xml.XmlNode oNewXml = oDateTimeParam.Get_XML(oDT);
				cSender.Add_Command(new cRamka("s", oNewXml.OuterXml ));
				bSent = true;
				
			}

			// The flags are written as "t" or "f" and compared with the node's current text, so an
			// unchanged flag sends nothing.
			string sValue = "t";
			
			if ( checkBoxStartTime.Checked == false ) sValue = "f";
			
			if ( oBooleanEnableTimeParam != null && ( sValue != oBooleanEnableTimeParam.oNodeVar.InnerText ) )
			{
				cSender.ChangeParametr(oBooleanEnableTimeParam.oNodeVar, sValue, false );
				bSent = true;
			}
			
			sValue = "t";
			
			if ( checkBoxStartBtn.Checked == false ) sValue = "f";
			
			if ( oBooleanEnableButtonParam != null && ( sValue != oBooleanEnableButtonParam.oNodeVar.InnerText ) )
			{
				cSender.ChangeParametr(oBooleanEnableButtonParam.oNodeVar, sValue, false );
				bSent = true;
			}
			
			
			// One "a" command follows any number of queued changes and is skipped when nothing
			// changed.
			if ( bSent == true )
			{
				cSender.Add_Command("a", "");
			}

		}
		
		public void MessageError(cRamka oRamka)
		{
			MessageBox.Show(Translate.Tr("Polecenie nie zostało wykonane"), Translate.Tr("Uwaga!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
