/*
 * Translates user-interface text between Polish, English, Czech, Slovak and Spanish using an XML
 * table that is loaded once from the Lang resource into oXmlDocument. TranslateText splits a
 * string into a passthrough prefix, an optional [name] tag, the core text and a passthrough
 * suffix. FindText then looks up the core by name, then by exact text, and finally with its first
 * letter's case flipped. Tr translates from Polish into the shared eLang setting. TranslateControl
 * walks a WinForms control tree, including tool strips, menus, combo boxes and grid headers, and
 * rewrites each visible text in place.
 */
using System;
using System.Windows.Forms;
using System.Data.Common;
using System.Xml;
using Logger.Properties;

namespace Logger
{
    public static class Translate
    {
        /// <summary>
        /// Target language for the one-argument Tr overload; a change affects only later calls, so
        /// texts already assigned stay as they are until they are translated again.
        /// </summary>
        public static eLanguages eLang = eLanguages.Polish;

        public enum eLanguages
        {
            Polish, English, CzechRepublic, Slovak, Spanish
        }


        /// <summary>
        /// Parsed language table. FindText queries it with XPath over //records/record, where each
        /// record has one child element per language symbol from GetSymbol and may carry a name
        /// attribute.
        /// </summary>
        public static XmlDocument oXmlDocument;

        static Translate()
        {
            oXmlDocument = new XmlDocument();
            // Runs once, before the first use of any Translate member. If the resource is not
            // well-formed XML, the type initializer fails and every later access to the class
            // throws.
            oXmlDocument.LoadXml(Resources.Lang);
        }


        /// <summary>
        /// Lookup order: a record whose name attribute equals sNazwa, then an unnamed record whose
        /// source-language element equals sTekst, then the same with the first letter's case
        /// flipped. If all of these miss, sTekst is returned unchanged.
        /// </summary>
        public static string FindText(string sTekst, eLanguages eLangTo, eLanguages eLangFrom, string sNazwa)
        {
            string sSymbol, sSymbolTo;
            sSymbol = GetSymbol(eLangFrom);
            sSymbolTo = GetSymbol(eLangTo);

            string sXPath = "";

            // Wyszukaj po nazwie
            if (sNazwa != "")
            {
                // A named hit wins even when that record's source-language text differs from
                // sTekst.
                sXPath = "//records/record[@name=" + XPathLiteral(sNazwa) + "]/" + sSymbolTo;
                XmlNode oXNode1 = oXmlDocument.SelectSingleNode(sXPath);
                if (oXNode1 != null)
                    return oXNode1.InnerText;
            }

            // Only unnamed records take part here, so a phrase stored under a name is never
            // returned by a plain text lookup.
            sXPath = "//records/record[" + sSymbol + "=" + XPathLiteral(sTekst) + " and not(@name)] /" + sSymbolTo;
            XmlNode oXNode = oXmlDocument.SelectSingleNode(sXPath);
            if (oXNode != null)
                return oXNode.InnerText;

            // Nothing is left after an unknown [name]
            if (sTekst == "")
                return sTekst;

            char c = sTekst[0];
            // Example: 'zapisz' misses, 'Zapisz' is found with EN text 'Save File', and the whole
            // result is lowercased to 'save file'.
            if (char.IsLower(c))
            {
                char cUpper = char.ToUpper(c);
                string sNext = sTekst.Remove(0, 1);
                sNext = cUpper + sNext;

                sXPath = "//records/record[" + sSymbol + "=" + XPathLiteral(sNext) + " and not(@name)] /" + sSymbolTo;
                oXNode = oXmlDocument.SelectSingleNode(sXPath);
                if (oXNode != null)
                {
                    return oXNode.InnerText.ToLower();
                }
            }
            // Example: 'Zapisz' misses, 'zapisz' is found with EN text 'save', and only its first
            // letter is raised, giving 'Save'. A first character that is neither upper nor lower
            // case, such as a digit, skips both retries.
            if (char.IsUpper(c))
            {
                char cLower = char.ToLower(c);
                string sNext = sTekst.Remove(0, 1);
                sNext = cLower + sNext;

                sXPath = "//records/record[" + sSymbol + "=" + XPathLiteral(sNext) + " and not(@name)] /" + sSymbolTo;
                oXNode = oXmlDocument.SelectSingleNode(sXPath);
                if (oXNode != null)
                {
                    sNext = oXNode.InnerText;
                    c = sNext[0];
                    c = char.ToUpper(c);
                    sNext = sNext.Remove(0, 1);
                    sNext = c + sNext;
                    return sNext;
                }
            }

            return sTekst;
        }

        // Zamienia tekst na literał XPath, także gdy zawiera apostrofy lub cudzysłowy
        private static string XPathLiteral(string sText)
        {
            // Null becomes the empty literal '' so that the query stays well-formed.
            if (sText == null)
                sText = "";

            if (!sText.Contains("'"))
                return "'" + sText + "'";

            if (!sText.Contains("\""))
                return "\"" + sText + "\"";

            // When both quote kinds are present, the text is split at each apostrophe and
            // rejoined, so It's "x" becomes concat('It', "'", 's "x"').
            return "concat('" + sText.Replace("'", "', \"'\", '") + "')";
        }

        private static string GetSymbol(eLanguages eLang)
        {
            // These symbols must match the element names in the Lang resource; a value outside the
            // enum falls back to EN.
            switch (eLang)
            {
                case eLanguages.Polish:
                    return "PL";
                case eLanguages.English:
                    return "EN";
                case eLanguages.CzechRepublic:
                    return "CZ";
                case eLanguages.Slovak:
                    return "SK";
                case eLanguages.Spanish:
                    return "ESP";
                default:
                    return "EN";
            }
        }

        /// <summary>
        /// Translates from Polish into the current eLang.
        /// </summary>
        public static string Tr(string sTekst)
        {
            return TranslateText(sTekst, eLang, eLanguages.Polish);
        }

        public static string Tr(string sTekst, eLanguages eLangTo)
        {
            return TranslateText(sTekst, eLangTo, eLanguages.Polish);
        }

        /// <summary>
        /// Worked example: '  Zapisz plik: ' gives the prefix '  ', the suffix ': ' and the core
        /// 'Zapisz plik'. Only the core is looked up, and the spacing and colon are put back around
        /// the translation.
        /// </summary>
        public static string TranslateText(string sTekst, eLanguages eLangTo, eLanguages eLangFrom = eLanguages.Polish)
        {
            string sEnd = "";

            // Null and strings of at most two characters pass through untranslated.
            if (sTekst == null || sTekst.Length <= 2)
                return sTekst;

            // Order matters: the prefix and suffix are cut before GetName, so a tag is recognised
            // only when it starts right after the prefix, as in ' -[id]Text'.
            string sBegin = GetBeginString(ref sTekst);
            sEnd = GetEndString(ref sTekst);
            string sName = GetName(ref sTekst);

            return sBegin + FindText(sTekst, eLangTo, eLangFrom, sName) + sEnd;

        }

        // usuwa [sName] z początka stringa i przekazuje w wyniku sName
        public static string GetName(ref string sTekst)
        {
            string sName = "";

            if (sTekst == null || sTekst.Length < 3)
                return sName;

            string sOtw = sTekst.Substring(0, 1);

            if (sOtw != "[")
                return sName;

            // The search starts at index 1, so the opening '[' is never taken as the closing
            // match. Without a ']', the text is left whole and no name is returned. Example:
            // '[btnSave]Zapisz' yields the name 'btnSave' and leaves 'Zapisz'.
            int i = sTekst.IndexOf("]", 1);

            if (i == -1)
                return "";

            sName = sTekst.Substring(1, i - 1);
            sTekst = sTekst.Substring(i + 1);
            return sName;
        }

        // Usuwa znaki nieprzetłumaczalne z końca stinga
        public static string GetEndString(ref string sTekst)
        {
            if (sTekst == null || sTekst.Length < 3)
                return "";

            string sEnd = "";
            // Strips any run of trailing spaces plus at most one of : . ! ? before them, and never
            // leaves fewer than two characters. 'OK!' becomes 'OK' with suffix '!', while
            // 'Wait...' keeps 'Wait..' and returns '.'.
            while (sTekst.Length > 2)
            {
                string s = sTekst.Substring(sTekst.Length - 1);

                if (s == " ")
                {
                    // Inserting at index 0 keeps the suffix in its original order while characters
                    // are taken from the end.
                    sEnd = sEnd.Insert(0, s);
                    sTekst = sTekst.Substring(0, sTekst.Length - 1);
                    continue;
                }

                if (s == ":" || s == "." || s == "!" || s == "?")
                {
                    sEnd = sEnd.Insert(0, s);
                    sTekst = sTekst.Substring(0, sTekst.Length - 1);
                }
                break;
            }
            return sEnd;
        }


        // Usuwa znaki nieprzetłumaczalne z początku stinga
        public static string GetBeginString(ref string sTekst)
        {
            if (sTekst == null || sTekst.Length < 3)
                return "";

            string sBegin = "";
            // Mirror of GetEndString: it takes leading spaces, then at most one '-' or '#', and
            // stops. ' - Zapisz' returns ' -' and leaves ' Zapisz', with the space after the dash
            // still in the core.
            while (sTekst.Length > 2)
            {
                char c = sTekst[0];

                if (c == ' ')
                {
                    sBegin += c;
                    sTekst = sTekst.Substring(1, sTekst.Length - 1);
                    continue;
                }

                if (c == '-' || c == '#')
                {
                    sBegin += c;
                    sTekst = sTekst.Substring(1, sTekst.Length - 1);
                }
                break;
            }
            return sBegin;
        }

        /// <summary>
        /// Each kind of object has its own branch. Branches that end in return stop there; the
        /// others fall through, so a DataGridView also gets its Control text and child controls
        /// translated.
        /// </summary>
        public static void TranslateControl(object oObject, eLanguages eLangTo, eLanguages eLangFrom = eLanguages.Polish)
        {

            if (oObject is string)
                oObject = TranslateText((string)oObject, eLangTo, eLangFrom);

            if (oObject is ComboBox)
            {
                ComboBox oComboBox = (ComboBox)oObject;
                // String items are replaced by index; items of other types are left as they are.
                for (int i = 0; i < oComboBox.Items.Count; i++)
                {
                    object oItem = oComboBox.Items[i];
                    if (oItem is string)
                    {
                        string sText = TranslateText((string)oItem, eLangTo, eLangFrom);
                        oComboBox.Items[i] = sText;
                    }
                }
                return;
            }

            // Tool strips are checked before the generic Control branch and return early, so their
            // Controls collection is not walked; their items are reached through the Items loop
            // instead.
            if (oObject is ToolStrip)
            {
                ToolStrip oToolStrip = (ToolStrip)oObject;
                oToolStrip.Text = TranslateText(oToolStrip.Text, eLangTo, eLangFrom);
                foreach (ToolStripItem oToolStripItem in oToolStrip.Items)
                {
                    TranslateControl(oToolStripItem, eLangTo, eLangFrom);
                }
                return;
            }

            // After its text and tooltip are set, a button falls through to the later checks, none
            // of which match it.
            if (oObject is ToolStripButton)
            {
                ToolStripButton oToolStripButton = (ToolStripButton)oObject;
                oToolStripButton.Text = TranslateText(oToolStripButton.Text, eLangTo, eLangFrom);
                oToolStripButton.ToolTipText = TranslateText(oToolStripButton.ToolTipText, eLangTo, eLangFrom);
            }

            if (oObject is MenuStrip)
            {
                MenuStrip oMenuStrip = (MenuStrip)oObject;
                foreach (ToolStripItem oToolStripMenuItem in oMenuStrip.Items)
                {
                    TranslateControl(oToolStripMenuItem, eLangTo, eLangFrom);
                }
                return;
            }

            // Covers menu items and drop-down buttons; recursion into DropDown.Items reaches
            // nested submenus to any depth.
            if (oObject is ToolStripDropDownItem)
            {
                ToolStripDropDownItem oDropDownItem = (ToolStripDropDownItem)oObject;
                oDropDownItem.Text = TranslateText(oDropDownItem.Text, eLangTo, eLangFrom);
                foreach (ToolStripItem item in oDropDownItem.DropDown.Items)
                {
                    TranslateControl(item, eLangTo, eLangFrom);
                }
                return;
            }

            if (oObject is DataGridView)
            {
                DataGridView oDataGrid = (DataGridView)oObject;
                foreach (DataGridViewColumn dcol in oDataGrid.Columns)
                {
                    string sHeader = dcol.HeaderText;
                    dcol.HeaderText = TranslateText(sHeader, eLangTo, eLangFrom);
                }
            }

            if (oObject is ToolStripStatusLabel)
            {
                ToolStripStatusLabel oLabelStatus = (ToolStripStatusLabel)oObject;
                oLabelStatus.Text = TranslateText(oLabelStatus.Text, eLangTo, eLangFrom);
            }

            // Sets the control's own Text and then recurses into every child control, so a single
            // call with a form translates the whole form.
            if (oObject is Control)
            {
                Control oControl = (Control)oObject;
                oControl.Text = TranslateText(oControl.Text, eLangTo, eLangFrom);
                // Rekurencja
                foreach (Control item in oControl.Controls)
                {
                    TranslateControl(item, eLangTo, eLangFrom);
                }
            }
        }
    }
}
