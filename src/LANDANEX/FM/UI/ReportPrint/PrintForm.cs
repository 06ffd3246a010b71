/*
 * Shows or prints a FastReport template (.frx) filled from a DataTable and optional named
 * parameters. Each static PrintReport call loads the template and registers the table's DataSet.
 * It enables the table's data source and binds it to a band named data1 when the template has one.
 * It then either prints the prepared report directly or opens a maximized PrintForm, whose
 * constructor attaches the report to the embedded preview control and whose Load handler prepares
 * and shows it. The Report is disposed after printing or after the modal preview closes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using FastReport;
using FastReport.Preview;
using LANDANEX.FM.UI.BasicForm;
using Raltetec.Tools.UtilityLib.UI.ExceptionHandling;
using System.Data;
using LANDANEX.FM.BLL;
using LANDANEX.FM.BLL.BaseInfo;



namespace LANDANEX.FM.UI.ReportPrint
{
    using Report = FastReport.Report;
    /// <summary>
    /// Summary description for PrintForm.
    /// </summary>
    public class PrintForm : FMDialogRootForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 预览控件
        /// </summary>
        private FastReport.Preview.PreviewControl previewControl1;

        /// <summary>
        /// 报表对象
        /// </summary>
        private Report FReport;

        /// <summary>
        /// 打印名称服务类
        /// </summary>
        private IFMPrintTypeService FMPrintTypeService;

       
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when called from Dispose(), not from a
            // finalizer; the base form then disposes its own controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Forms Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintForm));
            this.previewControl1 = new FastReport.Preview.PreviewControl();
            this.SuspendLayout();
            this.previewControl1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.previewControl1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.previewControl1.Buttons = ((FastReport.PreviewButtons)((((((((((FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Open) 
                | FastReport.PreviewButtons.Save) 
                | FastReport.PreviewButtons.Email) 
                | FastReport.PreviewButtons.Find) 
                | FastReport.PreviewButtons.Zoom) 
                | FastReport.PreviewButtons.Outline) 
                | FastReport.PreviewButtons.PageSetup) 
                | FastReport.PreviewButtons.Edit) 
                | FastReport.PreviewButtons.Watermark) 
                | FastReport.PreviewButtons.Navigator));
            this.previewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewControl1.FastScrolling = true;
            this.previewControl1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.previewControl1.Location = new System.Drawing.Point(0, 0);
            this.previewControl1.Name = "previewControl1";
            this.previewControl1.Size = new System.Drawing.Size(794, 572);
            this.previewControl1.TabIndex = 9;
            this.previewControl1.UIStyle = FastReport.Utils.UIStyle.VisualStudio2005;
            // 
            // PrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(794, 572);
            this.Controls.Add(this.previewControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PrintForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ClientSizeChanged += new System.EventHandler(this.PrintForm_ClientSizeChanged);
            this.Load += new System.EventHandler(this.PrintForm_Load);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="report"></param>
        public PrintForm(Report report)
        {
            // The preview control must exist before the next line hands it to the report.
            InitializeComponent();
            this.FReport = report;
            // With Preview set, ShowPrepared in PrintForm_Load renders the pages into this form's
            // control.
            report.Preview = previewControl1;

            this.FMPrintTypeService = FMBOFactory.GetFMPrintTypeService();
            
        }

        /// <summary>
        /// 关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Prepare builds the pages and must run before ShowPrepared can display them.
                FReport.Prepare();
                FReport.ShowPrepared();
            }
            catch(Exception ex)
            {
                // A template or data error is reported with this form as owner, and the form stays
                // open.
                MessageBoxEx.ShowEx(this, ex,"报表初始化错误！");
            }
        }

        /// <summary>
        /// 窗体大小改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintForm_ClientSizeChanged(object sender, System.EventArgs e)
        {
            // Any restore or resize snaps the window back to maximized, so the preview keeps
            // filling the screen.
            this.WindowState = FormWindowState.Maximized;
        }


        /// <summary>
        /// 打印方法
        /// </summary>
        /// <param name="Ownerform"></param>
        /// <param name="path">.frx路径</param>
        /// <param name="dt"></param>
        /// <param name="names">.frx的赋值参数</param>
        /// <param name="values">参数值</param>
        /// <param name="preView">预览模式</param>
        public static void PrintReport(System.Windows.Forms.Form Ownerform, string path, DataTable dt, ArrayList names, ArrayList values,
            bool preView, string title)
        {
            try
            {
                DataSet ds = null;
                // In this overload dt is optional: with null, no data is registered and only the
                // parameters feed the report.
                if (dt != null)
                {
                    ds = dt.DataSet;

                    // A DataTable can belong to only one DataSet, so a table already in one is
                    // registered through its own set, along with any sibling tables; a loose table
                    // is wrapped in a new set.
                    if (ds == null)
                    {
                        ds = new DataSet();

                        ds.Tables.Add(dt);
                    }
                }
                //加载报表
                Report report1 = new Report();
                report1.Load(path);
                //注册数据源
                if (ds != null)
                {
                    // The table is then looked up by its TableName and enabled so that the report
                    // reads it.
                    report1.RegisterData(ds);

                    //进入frx设计时，可以看到：在reportSummaryBand1上红叉处点开，右键增加数据左节点Table1，点进去可以修改数据源。
                    report1.GetDataSource(dt.TableName).Enabled = true;

                    //将数据送到报表节处理,data1为一个节名ID
                    DataBand data1 = (DataBand)report1.FindObject("data1");
                    // A template with no object named data1 keeps its designed binding; an object
                    // named data1 that is not a DataBand makes the cast throw, which the catch
                    // below reports.
                    if (data1 != null)
                    {
                        data1.DataSource = report1.GetDataSource(dt.TableName);
                    }
                }

                //为报表赋值参数
                for (int i = 0; i < names.Count; i++)
                {
                    // names and values are paired by index, so values needs at least as many
                    // entries as names; parameters are set after data registration and before
                    // preparation.
                    report1.SetParameterValue((string)names[i], values[i]);

                }

                // In preview mode the form prepares the report itself on load; ShowDialog blocks,
                // so the Dispose below runs only after the user closes the preview.
                if (preView)
                {
                    PrintForm viewform = new PrintForm(report1);
                    viewform.Text = title;
                    viewform.ShowDialog();

                }
                else
                {
                    //准备输出数据
                    report1.Prepare();
                    //输出报表
                    report1.PrintPrepared();
                }

                //释放资源
                report1.Dispose();
            }
            catch (System.Exception error)
            {
                // Any load, binding, parameter or print error is shown as its message text only.
                MessageBox.Show(error.Message);
            }

        }

        /// <summary>
        /// 打印方法
        /// </summary>
        /// <param name="Ownerform"></param>
        /// <param name="path">.frx路径</param>
        /// <param name="dt"></param>
        /// <param name="preView">预览模式</param>
        public static void PrintReport(System.Windows.Forms.Form Ownerform, string path, DataTable dt, bool preView)
        {
            try
            {
                // Unlike the overload above, dt is required here: a null table throws on this line
                // and ends in the message box below.
                DataSet ds = dt.DataSet;
                if (ds == null)
                {
                    ds = new DataSet();

                    ds.Tables.Add(dt);
                }

                //加载报表
                Report report1 = new Report();
                report1.Load(path);


                //注册数据源
                report1.RegisterData(ds);


                //进入frx设计时，可以看到：在reportSummaryBand1上红叉处点开，右键增加数据左节点Table1，点进去可以修改数据源。
                report1.GetDataSource(dt.TableName).Enabled = true;

                //将数据送到报表节处理,data1为一个节名ID
                DataBand data1 = (DataBand)report1.FindObject("data1");
                if (data1 != null)
                {
                    data1.DataSource = report1.GetDataSource(dt.TableName);
                }


                if (preView)
                {

                    // No title is set in this overload, so the form keeps its default caption.
                    PrintForm viewform = new PrintForm(report1);
                    viewform.ShowDialog();
                }
                else
                {
                    //准备输出数据
                    report1.Prepare();

                    //输出报表
                    report1.PrintPrepared();
                }

                //释放资源
                report1.Dispose();
            }
            catch (System.Exception error)
            {

                MessageBox.Show(error.Message);
            }

        }

    }
}
