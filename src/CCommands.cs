/*
 * Builds the commands dropdown of a menu item assigned from outside, using the configuration XML.
 * Parse clears the list, keeps a deep copy of the commands element, wraps each cmd element in a
 * cCommand and regenerates the menu. GenerateMenu puts a fixed calibration entry first, then one
 * item per command. toolStripMenuItem has to be set before Parse for the menu to be built, and
 * LoggerActive and LoggerNotActive only toggle its Enabled state.
 */
using System;
using System.Xml;

using System.Windows.Forms;
using System.Collections.Generic;

namespace Logger
{
    public static class cCommands
    {
		/// <summary>
		/// While this is null, GenerateMenu, LoggerActive and LoggerNotActive return without doing
		/// anything.
		/// </summary>
		public static ToolStripMenuItem toolStripMenuItem;
		static XmlNode oNodeCommands;
        public static List<cCommand> oCommandList = new List<cCommand>();

		public static void Parse(XmlDocument oXmlDocument)
		{
            // Clearing happens outside the try. An exception part-way through leaves only the
            // commands added so far, and the menu is then not regenerated.
            oCommandList.Clear();

            try
            {
                XmlNode oNode = oXmlDocument.SelectSingleNode("//commands");
                if (oNode != null)
                {
                    // When the document has no commands element, the copy kept by an earlier Parse
                    // is used again. On the first call it is still null, so SelectNodes throws and
                    // GM.Exception reports it.
                    oNodeCommands = oNode.CloneNode(true);
                }

                XmlNodeList oNodeList_Commands = oNodeCommands.SelectNodes("//cmd");

                foreach (XmlNode oCommand in oNodeList_Commands)
                {
                    oCommandList.Add(new cCommand(oCommand));
                }

                GenerateMenu();

            }
            catch(Exception oEx)
            {
                GM.Exception(oEx);
            }
        }

        private static void GenerateMenu()
        {
            if (toolStripMenuItem == null)
                return;

            // Cleared on every call so that repeated Parse calls replace the items instead of
            // appending. Enabled is forced on, overriding an earlier LoggerNotActive.
            toolStripMenuItem.DropDownItems.Clear();

            toolStripMenuItem.Enabled = true;

            ToolStripMenuItem toolStripMenuItemSub = new ToolStripMenuItem("Tryb kalibracji");
            toolStripMenuItemSub.Click += CalibrationMode_Click;
            toolStripMenuItem.DropDownItems.Add(toolStripMenuItemSub);

            foreach (cCommand oCommand in oCommandList)
            {
                ToolStripMenuItem oMenuItem = oCommand.GetMenuItem();
                // Commands whose XML gave none of the three fields return null and get no menu
                // entry.
                if (oMenuItem != null)
                    toolStripMenuItem.DropDownItems.Add(oMenuItem);
            }
        }

        private static void CalibrationMode_Click(object sender, EventArgs e)
        {
            //Approval
            {
                // Unlike cCommand.Click, these prompt texts are not passed through Translate.Tr.
                string sMessage = "Czy chcesz uruchomić tryb kalibracji!";
                string sTitle = "Uwaga!";
                DialogResult dlgres = MessageBox.Show(sMessage, sTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlgres != DialogResult.Yes)
                    return;
            }

            {
                cRamka oRamka = new cRamka("v", "Serwis Calrorex");
                oRamka.delResponseError = delegate (cRamka oRamka2)
                {
                    string sMessage = Translate.Tr("Polecenie nie zostało wykonane");
                    string sTitle = Translate.Tr("Uwaga!");
                    MessageBox.Show(sMessage, sTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                };

                // On success a second command is queued through the string overload of
                // Add_Command, and no dialog is shown.
                oRamka.delResponseOk = delegate (cRamka oRamka2)
                {
                    cSender.Add_Command("a", "");

                    return;
                };

                cSender.Add_Command(oRamka);
            }
        }

        public static void LoggerNotActive()
        {
            if (toolStripMenuItem == null)
                return;

            toolStripMenuItem.Enabled = false;
        }

        public static void LoggerActive()
        {
            if (toolStripMenuItem == null)
                return;

            toolStripMenuItem.Enabled = true;
        }

    }
}
