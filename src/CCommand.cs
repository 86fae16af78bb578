/*
 * Wraps one configurable device command as a menu entry. It takes a name, call and type either
 * from an XML cmd element or directly, and builds a ToolStripMenuItem captioned with the name. On
 * click it asks the user to confirm, then hands a cRamka built from the call to
 * cSender.Add_Command. The outcome is reported from the ok and error delegates attached to that
 * frame, not from Click itself.
 */
using System;
using System.Xml;


using System.Windows.Forms;


namespace Logger
{
	public class cCommand
	{
		XmlNode oNode;
		string sName;
		string sCall;
		string sType;

		
		//konstruktor dla komend 
		public cCommand(XmlNode oNode)
		{
            this.oNode = oNode;
            // A missing child element makes the indexer return null, so the InnerText access
            // throws. The empty catch then leaves the fields not yet read as null: a cmd with name
            // and call but no type keeps sName and sCall, while sType stays null.
            try
            {
                sName = oNode["name"].InnerText;
                sCall = oNode["call"].InnerText;
                sType = oNode["type"].InnerText;
            }
            catch
            {
            }
		}

		//konstruktor dla pozycji menu
		public cCommand(string sName, string sCall, string sType)
		{
			this.sName = sName;
			this.sCall = sCall;
			this.sType = sType;
		}

		public ToolStripMenuItem GetMenuItem()
		{
			// No item is made only when all three fields are null, as when the first read (name)
			// already failed. A cmd that has just a name still gets an item.
			if (sName == null && sCall == null && sType == null)
				return null;

			ToolStripMenuItem oMenuItem = new ToolStripMenuItem(sName);
			// Click is an instance handler, so each item runs the command it was created from.
			oMenuItem.Click += Click;
			return oMenuItem;
		}

		public void Click(object sender, EventArgs e)
		{
            string sMessage, sTitle;

            //Approval
            {
                // The name is joined into the sentence before translation, so Translate.Tr
                // receives the whole question including the command name.
                sMessage = Translate.Tr("Czy wykonać komendę "+Environment.NewLine + sName+ "?");
                sTitle = Translate.Tr("Uwaga!");
                DialogResult dlgres = MessageBox.Show(sMessage, sTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlgres != DialogResult.Yes)
                    return;
            }

            {
                // The handlers below are attached before the frame is given to cSender, and each
                // one shows its own result dialog.
                cRamka oRamka = new cRamka(sCall, "");
                oRamka.delResponseError = delegate (cRamka oRamka2)
                {
                    string sMessage2 = Translate.Tr("Polecenie nie zostało wykonane");
                    string sTitle2 = Translate.Tr("Uwaga!");
                    MessageBox.Show(sMessage2, sTitle2, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                };

                oRamka.delResponseOk = delegate (cRamka oRamka2)
                {
                   string sMessage2 = Translate.Tr("Polecenie zostało wykonane");
                   string sTitle2 = Translate.Tr("Uwaga!");
                   MessageBox.Show(sMessage2, sTitle2, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                };

                cSender.Add_Command(oRamka);
            }

        }
	}
}
