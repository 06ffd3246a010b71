using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using LANDANEX.FM.Model.OwnFund;
using LANDANEX.FM.UI.BasicForm;

namespace LANDANEX.FM.UI.OwnFund.Forms
{
    /// <summary>
    /// 往来资金单据导入：Excel 文件、起始行与各字段所在的列号（0 为不导入）；读出的行放进调用方给的 fpImpFile
    /// </summary>
    internal class OwnFundInputForm : FMDialogRootForm
    {
        internal FMOwnFundTypeModel mFMownfundtype;
        internal FpSpread fpImpFile;
        internal TextBox txtFilepath;
        internal ComboBox comFileType;
        internal CheckBox chkTellerWater;
        internal Button btnSelect, btnSelectFile, btnCancel;
        internal NumericUpDown udStartRow, udOWNFUNDNO, udBDGAGENCY, udPAYBDGAGENCY, udRECINAME, udRECIACCOUNT, udRECIBANKNAME, udRECIBANKNO,
            udPAYNAME, udPAYACCOUNT, udPAYBANKNAME, udPAYBANKNO, udDIGEST, udDSUBJID, udCSUBJID, udAMT, udSETTLETYPE;
        internal Label lbPAYBDGAGENCY, lbSETTLETYPE;

        public OwnFundInputForm()
        {
            SuspendLayout();
            txtFilepath = new TextBox { Location = new Point(80, 10), Size = new Size(330, 22) };
            btnSelectFile = new Button { Text = "...", Location = new Point(415, 9), Size = new Size(30, 24) };
            comFileType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(80, 38), Size = new Size(120, 22) };
            comFileType.Items.AddRange(new object[] { "Excel", "其他" });
            chkTellerWater = new CheckBox { Text = "自动编号", Location = new Point(220, 38), Size = new Size(100, 22) };
            Controls.AddRange(new Control[] { new Label { Text = "文件", Location = new Point(10, 13), Size = new Size(65, 20) }, txtFilepath, btnSelectFile,
                new Label { Text = "文件类型", Location = new Point(10, 41), Size = new Size(65, 20) }, comFileType, chkTellerWater });
            Label label;
            int n = 0;
            udStartRow = Column("起始行", ref n, out label);
            udOWNFUNDNO = Column("编号", ref n, out label);
            udBDGAGENCY = Column("预算单位", ref n, out label);
            udPAYBDGAGENCY = Column("付款单位", ref n, out lbPAYBDGAGENCY);
            udRECINAME = Column("收款人", ref n, out label);
            udRECIACCOUNT = Column("收款账号", ref n, out label);
            udRECIBANKNAME = Column("收款银行", ref n, out label);
            udRECIBANKNO = Column("收款行号", ref n, out label);
            udPAYNAME = Column("付款人", ref n, out label);
            udPAYACCOUNT = Column("付款账号", ref n, out label);
            udPAYBANKNAME = Column("付款银行", ref n, out label);
            udPAYBANKNO = Column("付款行号", ref n, out label);
            udDIGEST = Column("摘要", ref n, out label);
            udDSUBJID = Column("借方科目", ref n, out label);
            udCSUBJID = Column("贷方科目", ref n, out label);
            udAMT = Column("金额", ref n, out label);
            udSETTLETYPE = Column("结算方式", ref n, out lbSETTLETYPE);
            int y = 70 + (n + 2) / 3 * 28 + 8;
            btnSelect = new Button { Text = "导入", Location = new Point(280, y), Size = new Size(75, 25) };
            btnCancel = new Button { Text = "取消", Location = new Point(365, y), Size = new Size(75, 25) };
            Controls.AddRange(new Control[] { btnSelect, btnCancel });
            ClientSize = new Size(455, y + 35);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "导入";
            ResumeLayout(false);
            Para4 = "LANDANEX.FM.UI.OwnFund.UIC.OwnFundInputUIC";
        }

        /// <summary>三列排布的列号框</summary>
        private NumericUpDown Column(string caption, ref int n, out Label label)
        {
            int x = 10 + (n % 3) * 148, y = 70 + (n / 3) * 28;
            label = new Label { Text = caption, Location = new Point(x, y + 3), Size = new Size(65, 20) };
            NumericUpDown box = new NumericUpDown { Location = new Point(x + 68, y), Size = new Size(70, 22), Maximum = 999 };
            Controls.Add(label);
            Controls.Add(box);
            n++;
            return box;
        }
    }
}
