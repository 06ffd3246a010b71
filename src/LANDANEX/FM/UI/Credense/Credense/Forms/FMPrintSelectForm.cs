/*
 * Dialog that lists the paper options of print type "0704" as radio buttons and returns the chosen
 * option's FILENAME. Loading builds one button per FMPrintConfigModel and stores the model in the
 * button's Tag. It checks the first button, or the index saved under FM_CredPrint_fileType.
 * Confirming reads the checked button's Tag into printfilename and closes with OK, and FormClosing
 * then saves the checked index for next time. ShownSelectPrintFile wraps the whole exchange for
 * callers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LANDANEX.FM.BLL;
using LANDANEX.FM.BLL.BaseInfo;
using LANDANEX.FM.Model;
using LANDANEX.FM.UI.BasicForm;
using Raltetec.Tools.UtilityLib.ApplicationContext;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using LANDANEX.FM.Model.BaseInfo;

namespace LANDANEX.FM.UI.Credense.Credense.Forms
{
    /// <summary>
    /// 打印纸张选择窗口
    /// </summary>
    public class FMPrintSelectForm : FMDialogRootForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        internal System.Windows.Forms.Button btnPrint;
        internal System.Windows.Forms.Button btnCancel;

        //报表类型的打印配置服务
        IFMPrintTypeService FMPrintTypeService;

        //当前打印类型实体
        private FMPrintTypeModel curFMPrintTypeModel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(12, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(411, 224);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "打印选择";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(250, 241);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "确定(&O)";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(348, 241);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FMPrintSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 276);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.groupBox1);
            this.Name = "FMPrintSelectForm";
            this.Text = "打印纸张选择";
            this.Load += new System.EventHandler(this.FMPrintSelectForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FMPrintSelectForm_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// 当前报表类型的打印配置单
        /// </summary>
        public FMPrintTypeModel CurFMPrintTypeModel
        {
            get { return curFMPrintTypeModel; }
            set { curFMPrintTypeModel = value; }
        }

        /// <summary>
        /// 打印分录的文件名
        /// </summary>
        public string printfilename = "";

        public FMPrintSelectForm()
        {
            InitializeComponent();
            FMPrintTypeService = LANDANEX.FM.BLL.FMBOFactory.GetFMPrintTypeService();    
        }

        #region 公共方法

        /// <summary>
        /// 显示打印文件列表
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static bool ShownSelectPrintFile(ref string filename)
        {
            // filename is changed only on OK; any exception is shown in a message box and reported
            // as false.
            try
            {
                FMPrintSelectForm dlg = new FMPrintSelectForm();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    filename = dlg.printfilename;
                    return true;
                }
                return false;
            }
            catch (Exception err)
            {
                MessageBoxEx.ShowEx(err, "选择打印文件时发生异常!");
                return false;
            }
           
        }

        #endregion

        #region 按钮事件

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing a modal dialog this way leaves DialogResult as Cancel, so the caller gets
            // false and no selection is saved.
            this.Close();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            //取当前选择的文件名
            for (int i = 0; i < this.groupBox1.Controls.Count; i++)
            {
                Control ctr = groupBox1.Controls[i];
                // Only the buttons named with the radioButton prefix in the load handler are
                // matched, and their Tag must hold a FMPrintConfigModel.
                if (ctr.Name.StartsWith("radioButton") && ((RadioButton)ctr).Checked == true)
                {
                    //当前被选中的
                    FMPrintConfigModel printconfig = (FMPrintConfigModel)ctr.Tag;
                    printfilename = printconfig.FILENAME;
                    break;
                }
            }

            // OK is set even if no checked button was found, so with an empty list the caller
            // receives true and an empty filename.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion


        /// <summary>
        /// 窗体加载时读取打印纸张文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FMPrintSelectForm_Load(object sender, EventArgs e)
        {
            // Print type code "0704" is fixed here; its PRINTCONFIGLIST supplies the options.
            curFMPrintTypeModel = FMPrintTypeService.Find("0704");

            //从文件中读取上一次选择的纸张
            string selIndex = AppSetting.GetAppSetingByName("FM_CredPrint_fileType");

            List<FMPrintConfigModel> list = this.curFMPrintTypeModel.PRINTCONFIGLIST;

            groupBox1.SuspendLayout();
            this.SuspendLayout();

            //创建打印配置
            if (list != null && list.Count > 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    //创建单选按钮控件，并显示
                    RadioButton rd = new RadioButton();
                    groupBox1.Controls.Add(rd);

                    rd.AutoSize = true;
                    // Buttons are stacked 30 pixels apart: index 0 at y=21, index 2 at y=81.
                    rd.Location = new System.Drawing.Point(35, 21 + i * 30);
                    rd.Name = "radioButton" + i.ToString();
                    rd.Size = new System.Drawing.Size(125, 16);
                    rd.TabIndex = 0;
                    rd.TabStop = true;
                    rd.Text = list[i].PRINTNAME;
                    rd.UseVisualStyleBackColor = true;
                    rd.Tag = list[i];

                    //设置默认选择项
                    if (i == 0)
                    {
                        // The first button is checked by default, so a saved index that is out of
                        // range leaves it selected.
                        rd.Checked = true;
                    }

                    //处理使用稳住选择
                    if (selIndex != null && selIndex != "" && selIndex == i.ToString())
                    {
                        // Checking the saved index unchecks the first button, since all buttons
                        // share groupBox1 as their container.
                        rd.Checked = true;
                    }
                }
            }
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 保存控件状态
        /// </summary>
        private void SaveControlFile()
        {
            try
            {
                for (int i = 0; i < this.groupBox1.Controls.Count; i++)
                {
                    Control ctr = groupBox1.Controls[i];
                    // i counts groupBox1's children; the buttons are its only children and were
                    // added in list order, so i matches the list index restored on load.
                    if (ctr.Name.StartsWith("radioButton") && ((RadioButton)ctr).Checked == true)
                    {
                        //保存当前被选中控件的索引
                        AppSetting.SaveAppSetting("FM_CredPrint_fileType", i.ToString());
                        break;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 窗体关闭时，保存打印纸张选择的文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FMPrintSelectForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //保存当前选择纸张
            if (this.DialogResult == DialogResult.OK)
            {
                // The selection is saved only when the dialog closed through the confirm button.
                SaveControlFile();
            }
        }

     
    }
}
