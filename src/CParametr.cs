using System;
using System.Xml;

using System.Collections.Generic;

namespace Logger
{
    /// <summary>
    /// One logger var of the tploggerdata document: its node, its path and its value as text. The
    /// var's type attribute picks the subclass (string, bool, date, datetime).
    /// </summary>
    public class cParametr
    {
        public string sPath = "";
        public string sValue = "";
        public string sLabelName = "";
        public bool bValueOk;
        public bool bLocked;
        public bool bLocked2;
        public XmlNode oNodeVar;

        public cParametr(XmlNode oNode)
        {
            oNodeVar = oNode;
            XmlAttribute oAttribute = oNode.Attributes["name"];
            if (oAttribute != null)
                sLabelName = oAttribute.InnerText;
        }

        /// <summary>
        /// A var without a type attribute is a string.
        /// </summary>
        public static cParametr Create(XmlNode oNode)
        {
            XmlAttribute oAttribute = oNode.Attributes["type"];
            string sType = oAttribute == null ? "string" : oAttribute.InnerText;

            switch (sType)
            {
                case "bool":
                    return new cBooleanParam(oNode);
                case "date":
                    return new cDateParam(oNode);
                case "datetime":
                    return new cDateTimeParam(oNode);
                default:
                    return new cStringParam(oNode);
            }
        }

        /// <summary>
        /// Clears the value; a subclass sets it again once its node is read.
        /// </summary>
        public virtual void Refresh()
        {
            bValueOk = false;
            sValue = "";
        }

        /// <summary>
        /// Takes the var's own text, not the text of its prop children, and its locked prop.
        /// </summary>
        public virtual void Refresh(XmlNode oNode)
        {
            Refresh();
            oNodeVar = oNode;
            bLocked = cDataManager.Locked(oNode) == 1;

            foreach (XmlNode oChild in oNode.ChildNodes)
            {
                if (oChild.NodeType == XmlNodeType.Text)
                    sValue += oChild.Value;
            }
            sValue = sValue.Trim();
            bValueOk = true;
        }

        public virtual void Change_Parametr()
        {
        }

        /// <summary>
        /// Returns a standalone document holding only the ancestor chain of oNodeVar, with the
        /// var's value (its text or its child elements, without the prop elements).
        /// </summary>
        public virtual XmlNode Get_XML()
        {
            Stack<XmlNode> oNodeStack = new Stack<XmlNode>();
            for (XmlNode oNode = oNodeVar; oNode != null && oNode.Name != "#document"; oNode = oNode.ParentNode)
                oNodeStack.Push(oNode.CloneNode(false));

            XmlDocument oDocument = new XmlDocument();
            XmlNode oRoot = oDocument.ImportNode(oNodeStack.Pop(), false);
            XmlNode oNodeB = oRoot;
            while (oNodeStack.Count > 0)
                oNodeB = oNodeB.AppendChild(oDocument.ImportNode(oNodeStack.Pop(), false));

            foreach (XmlNode oChild in oNodeVar.ChildNodes)
            {
                if (oChild.Name != "prop")
                    oNodeB.AppendChild(oDocument.ImportNode(oChild, true));
            }
            return oRoot;
        }

        /// <summary>
        /// Empty while the value is not known.
        /// </summary>
        public override string ToString()
        {
            if (!bValueOk)
                return "";
            return sValue;
        }
    }
}
