/*
 * Shows one template information item as a captioned checked list. ChangeEleMentItem fills the
 * list with every subject of the account in BusinessParameters.AcctID when the item's field is
 * SUBJID, and otherwise with every value of that accounting element. Each row is an
 * FMBpCdtCfgItemModel shown as [code]name. SetFMBpCdtCfgEltModel checks the rows whose ITEMID
 * appears in a saved model, and GetFMBpCdtCfgEltModel reads the checked rows back, so a saved
 * model can only restore rows the current list holds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LANDANEX.DC;
using LANDANEX.FM.BLL;
using LANDANEX.FM.Model.BookReport;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.Framework.ApplicationContext;

namespace LANDANEX.FM.UI.BookReport.Forms.Controls
{
    /// <summary>
    /// 模板的一个信息项：科目（SUBJID）或辅助核算项的全部值，勾选的值存入模板
    /// </summary>
    public class BPCdtConfigDomainCtrl : UserControl
    {
        private EventHandler enterEventDelegate;
        public Label lblField;
        public CheckedListBox lstItems;

        public List<FMElementModel> FieldItemList { get; set; }
        public string SubjType { get; set; }
        public FMElementModel FieldItem { get; set; }

        /// <summary>获得焦点时的处理；换一个时先摘下原来的</summary>
        public EventHandler EnterEventDelegate
        {
            get { return enterEventDelegate; }
            set
            {
                // The old handler is detached first so a replaced handler no longer fires on
                // Enter; assigning null just removes the current one.
                if (enterEventDelegate != null) Enter -= enterEventDelegate;
                enterEventDelegate = value;
                if (value != null) Enter += value;
            }
        }

        public BPCdtConfigDomainCtrl(int index)
        {
            lblField = new Label { Dock = DockStyle.Top, Height = 18 };
            lstItems = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false, FormattingEnabled = true };
            // Format runs for each row, and the cast holds because ChangeEleMentItem only adds
            // FMBpCdtCfgItemModel items.
            lstItems.Format += (o, a) => { FMBpCdtCfgItemModel m = (FMBpCdtCfgItemModel)a.ListItem; a.Value = "[" + m.ITEMCODE + "]" + m.ITEMNAME; };
            // The list is added before the label, so the Top-docked label is laid out first and
            // the Fill list takes the space below it.
            Controls.Add(lstItems);
            Controls.Add(lblField);
            Height = 160;
            // index only sets this control's tab order among its siblings.
            TabIndex = index;
        }

        public BPCdtConfigDomainCtrl(int index, FMElementModel item) : this(index)
        {
            ChangeEleMentItem(item);
        }

        /// <summary>换成另一个信息项：列出它的全部值，不勾选</summary>
        public void ChangeEleMentItem(FMElementModel item)
        {
            FieldItem = item;
            // When the item has no field name, the element name is used as the caption.
            lblField.Text = item.REFFIELDNAME ?? item.ACCTELTNAME;
            // Clearing also drops earlier checks, so the new list always starts unchecked.
            lstItems.Items.Clear();
            int acctId = BusinessParameters.AcctID;
            if (item.REFFIELDCODE == "SUBJID")
            {
                foreach (FMSubjectModel s in FMBOFactory.GetFMSubjectService().FindAllFMSubject(acctId))
                    lstItems.Items.Add(new FMBpCdtCfgItemModel { ITEMID = s.SUBJID, ITEMCODE = s.SUBJCODE, ITEMNAME = s.SUBJNAME });
            }
            else
            {
                foreach (ElementItem e in FMBOFactory.GetFMElementService().GetElementItemsByCode(item.ACCTELTCODE, -1, -1, acctId))
                    lstItems.Items.Add(new FMBpCdtCfgItemModel { ITEMID = e.ElementItemID, ITEMCODE = e.ElementItemCode, ITEMNAME = e.ElemnetItemName });
            }
        }

        /// <summary>信息项及勾选的值；没有信息项时为 null</summary>
        public FMBpCdtCfgEltModel GetFMBpCdtCfgEltModel()
        {
            if (FieldItem == null) return null;
            FMBpCdtCfgEltModel model = new FMBpCdtCfgEltModel { FIELDCODE = FieldItem.REFFIELDCODE, ELEMENTCODE = FieldItem.ACCTELTCODE, FieldName = lblField.Text };
            model.FmBpCdtCfgItemModelList = new List<FMBpCdtCfgItemModel>();
            // CheckedItems yields the same model instances that were added, in list order.
            foreach (FMBpCdtCfgItemModel m in lstItems.CheckedItems) model.FmBpCdtCfgItemModelList.Add(m);
            return model;
        }

        /// <summary>勾选模板中存着的值</summary>
        public void SetFMBpCdtCfgEltModel(FMBpCdtCfgEltModel model)
        {
            for (int i = 0; i < lstItems.Items.Count; i++)
            {
                int id = ((FMBpCdtCfgItemModel)lstItems.Items[i]).ITEMID;
                // Every row is set checked or unchecked by ITEMID, so a saved ID with no matching
                // row is ignored; model and its item list are dereferenced, so neither may be
                // null.
                lstItems.SetItemChecked(i, model.FmBpCdtCfgItemModelList.Exists(m => m.ITEMID == id));
            }
        }
    }
}
