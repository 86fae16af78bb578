/*
 * Holds the shared XML state of the logger and turns its data tree into a parameter UI. LoadData
 * or LoadFile fills oXmlDocument, and Parse picks out the units and commands nodes.
 * CreateControl_Group walks one named tploggerdata node recursively, creating a group box for each
 * node element and a cParametr with its cControlParameter for each var element, all keyed by a
 * slash-separated path. AssignParameters links controls to parameters with equal paths and wires
 * the button clicks; RefreshParameters rereads each parameter from its node and RefreshControls
 * updates the controls. All fields are static, so every group built shares the same two lists.
 */
using System;
using System.Xml;


using System.Windows.Forms;
using System.Collections.Generic;

namespace Logger
{	
	class cDataManager
	{
		public static XmlDocument oXmlDocument = new XmlDocument();		
		public static XmlDocument oXmlDocFullInfo = new XmlDocument();
		public static XmlDocument oXmlDocDiffInfo = new XmlDocument();
		public static XmlDocument oXmlDocErrors = new XmlDocument();
		public static XmlDocument oXmlDocHiddenConf = new XmlDocument();
		public static XmlDocument oXmlReport = new XmlDocument();
		public static XmlNode oNode_Units;
		public static XmlNode oNode_Commands;

		/// <summary>
		/// Both lists are searched linearly by sPath and are not cleared here, so a path seen again
		/// is refreshed rather than added twice.
		/// </summary>
		public static List<cParametr> oParametrList = new List<cParametr>();
		public static List<cControlParameter> oControlList = new List<cControlParameter>();

        /// <summary>
        /// These are looked up at the end of every Analyze_Node call, recursive ones included.
        /// RefreshControls uses them to tie each date-time to its enable flag.
        /// </summary>
        private static cParametr oStartDateTimeParam = null;
        private static cParametr oEnableStartTimeParam = null;
        private static cParametr oStopDateTimeParam = null;
        private static cParametr oEnableStopTimeParam = null;

        public static void LoadData(string sResponse)
		{
			try
			{
				// A malformed response is reported through GM.Exception instead of being thrown,
				// unlike LoadFile, whose errors reach the caller.
				oXmlDocument.LoadXml(sResponse);
			}
			catch(Exception oEx)
			{
				GM.Exception(oEx);
			}
		}

		public static void LoadFile(string sFileName)
		{
			oXmlDocument.Load(sFileName);
		}

		public static void Parse()
		{
			string sString;

			//units
			sString = "//tploggerconf/units";
			// SelectSingleNode gives null when an element is absent, so either field can be null
			// after Parse.
			oNode_Units = oXmlDocument.SelectSingleNode(sString);

			//commands
			sString = "//tploggerconf/commands";
			oNode_Commands = oXmlDocument.SelectSingleNode(sString);
		}

		public static void CreateControl_Group(Control oControl, string sGroup)
		{
			// Example: sGroup "config" selects the node whose name attribute is config, and the
			// paths built below then start with it, e.g. config/logger/start_time.
			string sString = "//tploggerdata/node [@name='"+sGroup+"']";
			XmlNode oNode = oXmlDocument.SelectSingleNode(sString);
			
			if(oNode == null)
				return;

			// Level 0 is not 1, so it does not force locking; the top-level children follow their
			// own prop.
			Analyze_Node(oControl, oNode, sGroup, 0);
		}


		private static void Analyze_Node(Control oControl, XmlNode oNodeList, string sKey, int iLocked)
		{
			foreach(XmlNode oNodeX in oNodeList)
			{
				string sKey2;
				string sNodeName = oNodeX.Name;
				string sName = "";

				// Elements without a name attribute are skipped, and so is their whole subtree.
				XmlAttribute oAttribute = oNodeX.Attributes["name"];
								 
				if(oAttribute == null)
					continue;
				
				sName = oAttribute.InnerText;
				// Example: sKey "config" and name "logger" give "config/logger".
				sKey2 = sKey+"/"+sName;

                if (sNodeName == "node")
                {
                    Control oControl2 = null;

                    // If a control already exists for this path, the group was built by an earlier
                    // call. oControl2 then stays null, so new vars below it are not created (see
                    // the oControl check further down), while known ones are still refreshed.
                    cControlParameter oControlParameter = FindControl(sKey2);
                    if (oControlParameter == null)
                    {
                        // CreateGroupBox returns the control that is added to this parent and sets
                        // oControl2, through ref, to the control passed down as the children's
                        // parent.
                        Control oControl3 = cControlParameter.CreateGroupBox(sName, ref oControl2);

                        oControlParameter = new cControlParameter("Węzeł");
                        oControlParameter.sPath = sKey2;
                        oControlList.Add(oControlParameter);

                        oControl.Controls.Add(oControl3);
                    }

                    // A locked node (1) locks all its descendants; below an unlocked one each
                    // node and var follows its own prop.
                    Analyze_Node(oControl2, oNodeX, sKey2, iLocked == 1 ? 1 : Locked(oNodeX));
                }

                else if (sNodeName == "var")
                {
                    cParametr oParametr = FindParametr(sKey2);
                    if (oParametr != null)
                    {
                        oParametr.Refresh(oNodeX);
                        // A var in a locked node is locked whatever its own prop says
                        oParametr.bLocked |= iLocked == 1;
                    }
                    else
                    {
                        // Create may return null, and a null result or a null parent skips the
                        // var, giving it neither parameter nor control. A new var starts unlocked
                        // only when Locked gives 2, that is, for anything but a locked prop
                        // holding t.
                        oParametr = cParametr.Create(oNodeX);
                        if (oParametr != null && oControl != null)
                        {
                            //locked
                            if (Locked(oNodeX) == 2)
                                oParametr.bLocked = false;
                            else
                                oParametr.bLocked = true;


                            oParametr.sPath = sKey2;
                            oParametr.Refresh(oNodeX);
                            // Refresh may change bLocked again (cDateTimeParam sets it false after
                            // a good parse), so the parent's lock is ORed in after it.
                            oParametr.bLocked |= iLocked == 1;
                            oParametrList.Add(oParametr);

                            cControlParameter oControlParameter = new cControlParameter(sName);
                            oControlParameter.CreateControl(sName);

                            oControlParameter.CreateButton();
                            // The edit button is hidden for locked parameters. Its Click is wired
                            // later by AssignParameters, not here.
                            oControlParameter.oButton.Visible = !oParametr.bLocked;

                            oControlParameter.sPath = sKey2;
                            oControlParameter.bSizeable = true;

                            oControlParameter.Add(oControl);
                            oControlList.Add(oControlParameter);
                        }
                    }
                }
            }

            // This runs at the end of every recursive call too, so the outermost call sets the
            // final values. FindParametr gives null until those paths exist.
            oStartDateTimeParam = FindParametr("config/logger/start_time");
            oEnableStartTimeParam = FindParametr("config/logger/start_triggers/rtc");

            oStopDateTimeParam = FindParametr("config/logger/stop_time");
            oEnableStopTimeParam = FindParametr("config/logger/stop_triggers/rtc");
        }


        public static cControlParameter FindControl(string sPath)
        {
            foreach (cControlParameter oCtrlParameter in oControlList)
            {
                if (oCtrlParameter.sPath == sPath)
                    return oCtrlParameter;
            }

            return null;
        }

        public static cParametr FindParametr(string sPath)
		{
			foreach (cParametr oParametr in oParametrList)
			{
				if (oParametr.sPath == sPath)
					return oParametr;
			}
			
			return null;
		}

		/// <summary>
		/// Old links are undone first, so calling this again does not attach button_Click twice to
		/// a control that was already linked.
		/// </summary>
		public static void AssignParameters()
		{
			//odczepianie starych połączeń
			foreach (cControlParameter oCtrlParameter in oControlList)
			{
				if (oCtrlParameter.oParametr != null)
				{
					if (oCtrlParameter.oButton != null)
						oCtrlParameter.oButton.Click -= oCtrlParameter.button_Click;

					oCtrlParameter.oParametr = null;
				}
			}

            //podłączanie nowych 
            foreach (cControlParameter oCtrlParameter in oControlList)
            {
                if (oCtrlParameter.sPath != "")
                {

                    foreach (cParametr oParametr in oParametrList)
                    {
                        // The loop does not break, so if several parameters matched, the last one
                        // would be kept.
                        if (oCtrlParameter.sPath == oParametr.sPath)
                        {
                            oCtrlParameter.oParametr = oParametr;

                            if (oCtrlParameter.oButton != null)
                                oCtrlParameter.oButton.Click += oCtrlParameter.button_Click;
                        }
                    }
                }
            }
        }

		public static void RefreshControls(bool bEnable)
		{
            // bLocked2 is set whenever the flag's value is anything but the string "true", such as
            // "false" or an empty value. If any of the four parameters is missing, the flag keeps
            // its previous state.
            if (oStartDateTimeParam != null && oEnableStartTimeParam != null)
            {
                oStartDateTimeParam.bLocked2 = oEnableStartTimeParam.sValue != "true";
            }

            if (oStopDateTimeParam != null && oEnableStopTimeParam != null)
            {
                oStopDateTimeParam.bLocked2 = oEnableStopTimeParam.sValue != "true";
            }

            foreach (cControlParameter oCtrlParameter in oControlList)
            {
                oCtrlParameter.Refresh(bEnable);
            }
        }

		public static void RefreshParameters()
		{
			foreach (cParametr oParametr in oParametrList)
			{
				// Each parameter is reread from the node it last stored, so values written into
				// those nodes appear without rebuilding the controls.
				oParametr.Refresh(oParametr.oNodeVar);
			}				
		}

		/// <summary>
		/// Returns 1 only when the first prop child is named "locked" and holds "t", otherwise 2.
		/// It never returns 0, which Analyze_Node gets for a group's top level.
		/// </summary>
		public static int Locked(XmlNode oNode)
		{
			XmlNode oNode2 = oNode["prop"];
			
			if (oNode2 == null)
				return 2;

			XmlAttribute oAttribute = oNode2.Attributes["name"];

			if (oAttribute == null)
				return 2;

			if (oAttribute.InnerText != "locked")
				return 2;

			if (oNode2.InnerText == "t")
				return 1;

			if (oNode2.InnerText == "f")
				return 2; 

			return 2;
		}
	}
}
