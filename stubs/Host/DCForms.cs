// Stand-in for the host platform's data-centre controls (LANDANEX.DC.UI): only what the plug-in uses.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using LANDANEX.DC.Model.Element;

namespace LANDANEX.DC.UI.BaseForms
{
    /// <summary>Dialog with OK and Cancel buttons; OK closes with DialogResult.OK.</summary>
    public class DialogFormA : Form
    {
        protected Button btnOK;
        protected Button btnCancel;

        public DialogFormA()
        {
            btnOK = new Button { Name = "btnOK", Text = "确定", DialogResult = DialogResult.OK };
            btnCancel = new Button { Name = "btnCancel", Text = "取消", DialogResult = DialogResult.Cancel };
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}

namespace LANDANEX.DC.UI.Controls
{
    /// <summary>Check-box tree of one element's items: node Tag = ElementItem, control Tag = DicElement.</summary>
    public class ElementTreeControl : UltraTree
    {
        public ElementTreeControl()
        {
        }

        public ElementTreeControl(IContainer container) : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        /// <summary>Shows the items of the element: a flat list, or a tree by SuperItemCode when CodeType is 2.</summary>
        public void DisplayElementCode(string elementCode)
        {
            IDCService dc = DCServiceFactory.GetDCService();
            DicElement element = dc.GetSingleElement(elementCode);
            Tag = element;
            Nodes.Clear();
            if (element == null)
            {
                return;
            }
            CheckBoxes = true;
            List<ElementItem> items = dc.GetElementItemsByCode(elementCode);
            bool tree = element.CodeType == 2;
            foreach (ElementItem item in items)
            {
                if (!tree || string.IsNullOrEmpty(item.SuperItemCode))
                {
                    UltraTreeNode node = NewNode(item);
                    Nodes.Add(node);
                    if (tree)
                    {
                        AddChildren(node, items);
                    }
                }
            }
        }

        private static void AddChildren(UltraTreeNode parent, List<ElementItem> items)
        {
            string code = ((ElementItem)parent.Tag).ElementItemCode;
            foreach (ElementItem item in items)
            {
                if (item.SuperItemCode == code)
                {
                    UltraTreeNode node = NewNode(item);
                    parent.Nodes.Add(node);
                    AddChildren(node, items);
                }
            }
        }

        private static UltraTreeNode NewNode(ElementItem item)
        {
            UltraTreeNode node = new UltraTreeNode(item.ToString());
            node.Tag = item;
            return node;
        }
    }
}
