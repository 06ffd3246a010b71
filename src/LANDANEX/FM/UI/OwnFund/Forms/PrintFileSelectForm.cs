using System.Drawing;
using System.Windows.Forms;
using LANDANEX.FM.Model.BaseInfo;
using Raltetec.Tools.UtilityLib.ApplicationContext;

namespace LANDANEX.FM.UI.OwnFund.Forms
{
    /// <summary>
    /// 打印模板文件设置：为所选打印格式指定本机的模板文件（存入设置 FM_PrintFile_&lt;PRINTID&gt;，打印时优先使用）
    /// </summary>
    internal class PrintFileSelectForm : Form
    {
        private readonly ListBox lstConfig = new ListBox { Location = new Point(10, 10), Size = new Size(300, 120) };

        public FMPrintTypeModel CurFMPrintTypeModel { get; set; }

        public PrintFileSelectForm()
        {
            Button btnFile = new Button { Text = "选择文件", Location = new Point(10, 140), Size = new Size(90, 25) };
            Button btnClose = new Button { Text = "关闭", Location = new Point(220, 140), Size = new Size(90, 25), DialogResult = DialogResult.Cancel };
            btnFile.Click += (s, e) => SelectFile();
            Controls.AddRange(new Control[] { lstConfig, btnFile, btnClose });
            ClientSize = new Size(320, 175);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "打印模板设置";
            Load += (s, e) =>
            {
                if (CurFMPrintTypeModel != null && CurFMPrintTypeModel.PRINTCONFIGLIST != null)
                {
                    foreach (FMPrintConfigModel config in CurFMPrintTypeModel.PRINTCONFIGLIST)
                    {
                        lstConfig.Items.Add(config.PRINTNAME);
                    }
                }
            };
        }

        private void SelectFile()
        {
            if (lstConfig.SelectedIndex < 0)
            {
                return;
            }
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "*.frx|*.frx" })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    AppSetting.SaveAppSetting("FM_PrintFile_" + CurFMPrintTypeModel.PRINTCONFIGLIST[lstConfig.SelectedIndex].PRINTID, dlg.FileName);
                }
            }
        }
    }
}
