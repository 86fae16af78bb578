using System;
using System.Xml;

namespace Logger
{
    /// <summary>
    /// Text parameter; an optional max attribute gives its longest length.
    /// </summary>
    public class cStringParam : cParametr
    {
        public cStringParam(XmlNode oNode) : base(oNode)
        {
            Refresh(oNode);
        }

        public override void Change_Parametr()
        {
            FormString oFormString = new FormString(this);
            oFormString.ShowDialog();
        }

        /// <summary>
        /// 32767 (a TextBox's own limit) when the var has no usable max attribute.
        /// </summary>
        public int GetMax()
        {
            int iMax;
            XmlAttribute oAttribute = oNodeVar.Attributes["max"];
            if (oAttribute == null || !int.TryParse(oAttribute.InnerText, out iMax) || iMax <= 0)
                return 32767;
            return iMax;
        }
    }
}
