/*
 * Writes diagnostic entries and XML documents into WinForms TreeView controls. The two Save
 * methods add one top-level node per entry, with details such as a stack trace as children.
 * LoadDocument replaces the tree's contents with a recursive, fully expanded rendering of an
 * XmlDocument.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Logger
{
    using System.Diagnostics;
    using System.Drawing;
    using System.Xml;

    internal static class cTreeView
    {
        public static void SaveExceptionToTreeView(TreeView oTreeView, Exception ex)
        {
            if (oTreeView == null)
                return;

            // Exception entries are shown in red, with the stack trace, when present, as a child
            // node.
            TreeNode oTreeNode = oTreeView.Nodes.Add("Przechwycono wyjątek:  " + ex.Message);
            oTreeNode.ForeColor = Color.Red;
            if (ex.StackTrace != null)
                // Stack Trace
                oTreeNode.Nodes.Add(ex.StackTrace);
        }


        public static void SaveInfoToTreeView(TreeView oTreeView, string sMessage1, string sMessage2 = null, StackTrace oStackTrace = null)
        {
            if (oTreeView == null)
                return;

            TreeNode oTreeNode = oTreeView.Nodes.Add(sMessage1);

            if (sMessage2 != null)
                oTreeNode.Nodes.Add(sMessage2);

            // Stack Trace
            if (oStackTrace != null)
                oTreeNode.Nodes.Add(oStackTrace.ToString());
        }

        public static void LoadDocument(TreeView oTreeView, XmlDocument oXDoc)
        {
            if (oTreeView == null)
                return;

            if (oXDoc == null)
                return;

            try
            {
                // Clearing first means each load replaces the previous document instead of adding
                // to it. Any failure while building is logged and leaves a partly filled tree.
                oTreeView.Nodes.Clear();
                ConvertXmlNodeToTreeNode(oXDoc, oTreeView.Nodes);
                oTreeView.ExpandAll();
            }
            catch (Exception ex)
            {
                GM.Exception(ex);
            }
        }

        private static void ConvertXmlNodeToTreeNode(XmlNode xmlNode, TreeNodeCollection treeNodes)
        {
            // The node is added with its name as the label; types not listed below, such as the
            // document node or whitespace, keep that name.
            TreeNode tn = treeNodes.Add(xmlNode.Name);

            switch (xmlNode.NodeType)
            {
                case XmlNodeType.ProcessingInstruction:
                case XmlNodeType.XmlDeclaration:
                    tn.Text = "<?" + xmlNode.Name + " " + xmlNode.Value + "?>";
                    break;
                case XmlNodeType.Element:
                    tn.Text = "<" + xmlNode.Name + ">";
                    break;
                case XmlNodeType.Attribute:
                    tn.Text = "ATTRIBUTE: " + xmlNode.Name;
                    break;
                case XmlNodeType.Text:
                case XmlNodeType.CDATA:
                    tn.Text = xmlNode.Value;
                    break;
                case XmlNodeType.Comment:
                    tn.Text = "<!--" + xmlNode.Value + "-->";
                    break;
            }

            // Attributes come before child nodes, and each attribute's value shows as a text node
            // under its ATTRIBUTE entry, since an attribute's child is its text.
            if (xmlNode.Attributes != null)
                foreach (XmlAttribute attribute in xmlNode.Attributes)
                    ConvertXmlNodeToTreeNode(attribute, tn.Nodes);

            foreach (XmlNode childNode in xmlNode.ChildNodes)
                ConvertXmlNodeToTreeNode(childNode, tn.Nodes);
        }

    }
}
