using System;
using System.Xml;

namespace Logger
{
    /// <summary>
    /// Date parameter built from the year, month and day child elements of its var node.
    /// </summary>
    public class cDateParam : cParametr
    {
        public DateTime oDate;

        public cDateParam(XmlNode oNode) : base(oNode)
        {
            Refresh(oNode);
        }

        /// <summary>
        /// A missing or out-of-range field leaves the value not OK and oDate unchanged.
        /// </summary>
        public override void Refresh(XmlNode oNode)
        {
            base.Refresh();
            oNodeVar = oNode;
            try
            {
                oDate = new DateTime(Convert.ToInt32(oNode["year"].InnerText),
                    Convert.ToInt32(oNode["month"].InnerText),
                    Convert.ToInt32(oNode["day"].InnerText));
                sValue = oDate.ToShortDateString();
                bValueOk = true;
            }
            catch
            {
                sValue = "";
                bValueOk = false;
            }
        }

        public override void Change_Parametr()
        {
            FormDate oFormDate = new FormDate(this);
            oFormDate.ShowDialog();
        }
    }
}
