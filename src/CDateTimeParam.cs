/*
 * A date-time parameter whose value is kept as six child elements: year, month, day, hour, min and
 * sec. Refresh parses them into oDateTime and sValue, and Change_Parametr opens FormDateTime
 * modally. Get_XML rebuilds the variable's chain of ancestors in a new document and appends those
 * six elements holding a given value, which yields a minimal tree carrying only this variable.
 */
using System;
using System.Xml;

using System.Collections.Generic;

namespace Logger
{
    public class cDateTimeParam : cParametr
    {
		public DateTime oDateTime;
        
		public cDateTimeParam(XmlNode oNode):base(oNode)
		{
            Refresh(oNode); 
		}

        public override void Refresh(XmlNode oNode)
        {
            try
            {                
				base.Refresh();

				// sValue is blanked first so that a failed parse leaves it empty. oNodeVar is
				// stored before parsing so that RefreshParameters can retry the same node later.
				sValue = "";
				oNodeVar = oNode;
                // A missing element throws NullReferenceException, and non-numeric text throws
                // FormatException. An out-of-range value such as month 13 makes the DateTime
                // constructor throw. Each of these ends in the catch with bValueOk false.
                oDateTime = new DateTime(Convert.ToInt32(oNodeVar["year"].InnerText),
					Convert.ToInt32(oNodeVar["month"].InnerText),
					Convert.ToInt32(oNodeVar["day"].InnerText),
					Convert.ToInt32(oNodeVar["hour"].InnerText),
					Convert.ToInt32(oNodeVar["min"].InnerText),
					Convert.ToInt32(oNodeVar["sec"].InnerText));	


				sValue = oDateTime.ToString();                
                bValueOk = true;

				// A date that parsed is always unlocked; a failed parse leaves bLocked as it was.
				bLocked = false;
			}

            catch
            {
				sValue = "";
				bValueOk = false;
			}

        }

        public override void Change_Parametr()
        {
			using FormDateTime oFormDateTime = new FormDateTime(this);
			oFormDateTime.ShowDialog();
        }

        public override XmlNode Get_XML()
		{
			return Get_XML(oDateTime);
		}

		public XmlNode Get_XML(DateTime oDateTime)
		{		
			//tworzenie drzewa 
			XmlNode oNode = oNodeVar;
			Stack<XmlNode> oNodeStack = new Stack<XmlNode>();

			// Walks upward to the document node but stops before it, pushing shallow clones that
			// keep attributes but no children. The outermost ancestor ends up on top.
			while(oNode != null && oNode.Name != "#document")
			{
				oNodeStack.Push(oNode.CloneNode(false));
			    oNode = oNode.ParentNode;				
			}

			XmlDocument oDocument = new XmlDocument();
			XmlNode oNodeB = oDocument.ImportNode(oNodeStack.Pop(), false);
			XmlNode oNode2 = oNodeB;

			// Enumerating a Stack yields its top first, so each clone nests inside the previous
			// one. For a var under tploggerdata/node, Pop gives tploggerdata, and the loop appends
			// node and then the var's own element, where oNodeB stops.
			foreach(XmlNode oNodeX in oNodeStack)
			{
				XmlNode oNodeC = oDocument.ImportNode(oNodeX, false);
				oNodeB.AppendChild(oNodeC);
				oNodeB = oNodeC;
			}


			//tworzenie węzłów z wartościami danej zmiennej instancji
			XmlNode oNode3 = oDocument.CreateNode("element", "year", "");
			oNode3.InnerText = oDateTime.Year.ToString();
			oNodeB.AppendChild(oNode3);

			oNode3 = oDocument.CreateNode("element", "month", "");
			oNode3.InnerText = oDateTime.Month.ToString();
			oNodeB.AppendChild(oNode3);

			oNode3 = oDocument.CreateNode("element", "day", "");
			oNode3.InnerText = oDateTime.Day.ToString();
			oNodeB.AppendChild(oNode3);

			oNode3 = oDocument.CreateNode("element", "hour", "");
			oNode3.InnerText = oDateTime.Hour.ToString();
			oNodeB.AppendChild(oNode3);

			oNode3 = oDocument.CreateNode("element", "min", "");
			oNode3.InnerText = oDateTime.Minute.ToString();
			oNodeB.AppendChild(oNode3);

			oNode3 = oDocument.CreateNode("element", "sec", "");
			oNode3.InnerText = oDateTime.Second.ToString();
			oNodeB.AppendChild(oNode3);
			

			// Returns the root of the rebuilt chain, not the variable element that holds the six
			// values.
			return oNode2;
		}
    }
}
