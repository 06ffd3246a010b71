// Stand-in for the platform's element selection (LANDANEX.PT): only the members this program calls.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LANDANEX.DC;

namespace LANDANEX.PT.DC
{
    public static class PTElement
    {
        /// <summary>
        /// Lets the user pick one of the items in a dialog; returns it, or an empty item
        /// (ElementItemID 0) when the dialog is cancelled.
        /// </summary>
        public static ElementItem GetSingleElementItemByFormWithList(List<ElementItem> items)
        {
            using (Form form = new Form())
            using (ListBox list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false })
            {
                Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
                Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
                Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30};
                buttons.Controls.Add(ok);
                buttons.Controls.Add(cancel);
                foreach (ElementItem item in items)
                {
                    list.Items.Add(item);
                }
                if (list.Items.Count > 0)
                {
                    list.SelectedIndex = 0;
                }
                list.DoubleClick += (s, e) => form.DialogResult = DialogResult.OK;
                form.Text = "选择";
                form.StartPosition = FormStartPosition.CenterParent;
                form.ClientSize = new Size(320, 360);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                form.Controls.Add(list);
                form.Controls.Add(buttons);
                if (form.ShowDialog() != DialogResult.OK || list.SelectedItem == null)
                {
                    return default(ElementItem);
                }
                return (ElementItem)list.SelectedItem;
            }
        }
    }
}
