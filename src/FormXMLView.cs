/*
 * A window shows an XmlDocument as a tree. LoadDocument clears the TreeView, and
 * ConvertXmlNodeToTreeNode then walks the document recursively, adding one tree node for each XML
 * node. Each attribute becomes a child node placed before the element's own children. Afterwards
 * every level is expanded. A second builder, addTreeNode together with GetAttributes, instead puts
 * attributes into the node label and colours parent and child nodes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace Logger
{
    public class FormXMLView : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TreeView treeView1;

        public FormXMLView()
        {
            InitializeComponent();
        }

       public void LoadDocument(XmlDocument oXDoc)
        {
            // A null document returns at once, leaving whatever tree is already shown.
            if (oXDoc == null)
                return;
            // Any exception during conversion is swallowed, so a partly built tree can remain on
            // screen.
            try
            {
                treeView1.Nodes.Clear();

                ConvertXmlNodeToTreeNode(oXDoc, treeView1.Nodes);
                // Nodes[0] is the node for the document itself, because the conversion always adds
                // one node for the node passed in. ExpandAll opens every level beneath it.
                treeView1.Nodes[0].ExpandAll();

            }
            catch { }


        }

        /// <summary>
        /// Each child node is labelled with its name plus its attributes and coloured green, while
        /// the parent is coloured red. A node with no children has its label replaced by its
        /// trimmed OuterXml. This relies on treeNode starting with no children, so that Nodes[i] is
        /// the node just added.
        /// </summary>
        private void addTreeNode(XmlNode xmlNode, TreeNode treeNode)
        {
            if (xmlNode.HasChildNodes)  //The current node has children
            {
                XmlNode xmlNode0;
                TreeNode treeNode0;
                XmlNodeList nodeList;
                int i;
                nodeList = xmlNode.ChildNodes;
                for (i = 0; i <= nodeList.Count - 1; i++)  //Recursive call
                {
                    xmlNode0 = xmlNode.ChildNodes[i];
                    treeNode.Nodes.Add(new TreeNode(xmlNode0.Name + "  " + GetAttributes(xmlNode0)));
                    treeNode.ForeColor = Color.Red;

                    treeNode0 = treeNode.Nodes[i];
                    treeNode0.ForeColor = Color.Green;
                    addTreeNode(xmlNode0, treeNode0);

                }
            }
            else //The current node doesn't have children
                treeNode.Text = xmlNode.OuterXml.Trim();
        }

        /// <summary>
        /// An attribute id with value 5 gives "id= 5  ". Nodes that are not elements have null
        /// Attributes and yield an empty string.
        /// </summary>
        private string GetAttributes(XmlNode xmlNode)
        {
            string sAttributes = "";
            if (xmlNode.Attributes == null)
                return "";

            foreach (XmlAttribute xmlAttribute in xmlNode.Attributes)
            {
                sAttributes = sAttributes + xmlAttribute.Name + "= ";
                sAttributes = sAttributes + xmlAttribute.Value + "  ";
            }
            return sAttributes;
        }

        private void ConvertXmlNodeToTreeNode(XmlNode xmlNode, TreeNodeCollection treeNodes)
        {
            // The node's Name is used as the label first. Node types the switch does not handle
            // keep it, for example "#document" for the document node.
            TreeNode treeNode = treeNodes.Add(xmlNode.Name);
            switch (xmlNode.NodeType)
            {
                case XmlNodeType.ProcessingInstruction:
                case XmlNodeType.XmlDeclaration:
                    // For a declaration, Value holds its contents, so version="1.0" is shown as
                    // <?xml version="1.0"?>.
                    treeNode.Text = "<?" + xmlNode.Name + " " + xmlNode.Value + "?>";
                    break;
                case XmlNodeType.Element:
                    // Only the tag name is shown. The element's attributes appear as child nodes
                    // instead.
                    treeNode.Text = "<" + xmlNode.Name + ">";
                    break;
                case XmlNodeType.Attribute:
                    // An attribute's value is held in a child text node, so the value appears one
                    // level below this label.
                    treeNode.Text = "ATTRIBUTE: " + xmlNode.Name;
                    break;
                case XmlNodeType.Text:
                case XmlNodeType.CDATA:
                    treeNode.Text = xmlNode.Value;
                    break;
                case XmlNodeType.Comment:
                    treeNode.Text = "<!--" + xmlNode.Value + "-->";
                    break;
            }

            // Attributes is null for non-element nodes such as text and attributes, which is why
            // those are skipped here.
            if (xmlNode.Attributes != null)
            {
                foreach (XmlAttribute attribute in xmlNode.Attributes)
                    ConvertXmlNodeToTreeNode(attribute, treeNode.Nodes);
            }
            foreach (XmlNode childNode in xmlNode.ChildNodes)
                ConvertXmlNodeToTreeNode(childNode, treeNode.Nodes);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            treeView1 = new TreeView();
            SuspendLayout();
            // 
            // treeView1
            // 
            treeView1.Dock = DockStyle.Fill;
            treeView1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 238);
            treeView1.Location = new Point(0, 0);
            treeView1.Margin = new Padding(4);
            treeView1.Name = "treeView1";
            treeView1.Size = new Size(679, 815);
            treeView1.TabIndex = 20;
            // 
            // FormXMLView
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(679, 815);
            Controls.Add(treeView1);
            Margin = new Padding(4);
            Name = "FormXMLView";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "FormXMLView";
            ResumeLayout(false);

        }
    }
}
