using System;
using System.Xml;

namespace Logger
{
    /// <summary>
    /// Yes/no parameter: the logger writes "t" or "f", read here as "true" or "false".
    /// </summary>
    public class cBooleanParam : cParametr
    {
        public cBooleanParam(XmlNode oNode) : base(oNode)
        {
            Refresh(oNode);
        }

        /// <summary>
        /// Any text other than "t" or "f" leaves the value not OK.
        /// </summary>
        public override void Refresh(XmlNode oNode)
        {
            base.Refresh(oNode);
            if (sValue == "t")
                sValue = "true";
            else if (sValue == "f")
                sValue = "false";
            else
                base.Refresh();
        }

        public override void Change_Parametr()
        {
            FormBool oFormBool = new FormBool(this);
            oFormBool.ShowDialog();
        }
    }
}
