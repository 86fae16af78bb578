/*
 * Parse keeps a deep copy of the first units element it finds; a document without one leaves any
 * earlier copy in place.
 */
using System;
using System.Xml;


using System.Windows.Forms;



namespace Logger
{
	public class cUnits
	{
		static XmlNode oNodeUnits;

		public static void Parse(XmlDocument oXmlDocument)
		{
			XmlNode oNode = oXmlDocument.SelectSingleNode("//units");
			if (oNode != null)
			{
				oNodeUnits = oNode.CloneNode(true);
			}
		}

		public static float Convert(string sValue)
		{
			return 0;
		}

	}
}
