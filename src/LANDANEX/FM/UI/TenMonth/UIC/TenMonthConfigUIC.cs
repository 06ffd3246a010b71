/*
 * Backs the template configuration dialog. On load it shows the stored ten-day template (model id
 * 0) in grdBalance and the monthly one (model id 1) in fpSpread1. The 模版 toolbar item uploads a
 * chosen .xls file as the template for the selected tab and asks before replacing an existing one.
 * It then reloads both grids so they show what is stored.
 */
using System;
using LANDANEX.FM.BLL.TenMonth;
using LANDANEX.FM.Model.TenMonth;
using System.Windows.Forms;
using LANDANEX.FM.UI.TenMonth.Forms;
using LANDANEX.FM.UI.BasicUIC;
namespace LANDANEX.FM.UI.TenMonth.UIC
{
    class TenMonthConfigUIC:FMRootUIC
   
    {
        /// <summary>
        /// 注入的旬月报模板操作接口
        /// </summary>
        private ITMBaseModelService mTMBaseModelService;
        /// <summary>
        /// 绑定的窗体
        /// </summary>
        private TenMonthConfigForm mForm = null;
        /// <summary>
        /// 注入的旬月报模板操作接口
        /// </summary>
        public ITMBaseModelService TMBaseModelService
        {
            get { return mTMBaseModelService; }
            set
            {
                mTMBaseModelService = value;
            }
        }

        /// <summary>
        /// 绑定当前的窗体
        /// </summary>
        public TenMonthConfigForm MForm
        {
            get { return mForm; }
            set { mForm = value; }
        }

        public TenMonthConfigUIC(TenMonthConfigForm bussnessForm)
            : base(bussnessForm)
        {
            
            mForm = bussnessForm;
           
            // The template service comes from FMBOFactory. The TMBaseModelService setter can
            // replace it, and both loading and uploading use whichever instance is current.
            mTMBaseModelService=LANDANEX.FM.BLL.FMBOFactory.GetTMBaseModelService();
            mForm.Load += new EventHandler(mForm_Load);
            mForm.tsToolStrip.ItemClicked += new ToolStripItemClickedEventHandler(tsToolStrip_ItemClicked);
        }
        /// <summary>
        /// 事件触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // The caption text picks the action, so a renamed toolbar item stops matching.
                string itemname = e.ClickedItem.Text;
                switch (itemname)
                {
                    case "关闭":
                        mForm.Close();
                        break;
                    // "关闭" and "模版" have an action. "保存" and "导出" are matched but do nothing.
                    case "保存":
                        break;
                    case "导出":
                        break;
                    case "模版":
                        SelectMould();
                        break;
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex.Message, ex);
            }
        }

        /// <summary>
        /// 加载时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void mForm_Load(object sender, EventArgs e)
        {
            try
            {
                //初始化表格
                LoadModelFile(0,mForm.grdBalance);//加载旬报模板
                // Each grid is loaded on its own, and a missing template shows a message for that
                // grid, so the message can appear twice.
                LoadModelFile(1, mForm.fpSpread1);//加载月报模板

            }
            catch (Exception ex)
            {
                ShowErrorMsg("初始化时发生异常！",ex);
            }
        }
        /// <summary>
        /// 上传模板
        /// </summary>
        private void SelectMould()
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "*.xls|*.xls";
                openFileDialog.Title = "选择Excel";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string filename = openFileDialog.FileName;
                    //从文件中读取模板到数据库中
                    System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read);
                    // The whole file is read into memory and stored as the template's REPORT
                    // bytes.
                    byte[] data = new byte[fs.Length];
                    fs.Read(data, 0, Convert.ToInt32(fs.Length));
                    fs.Close();
                    TMBASEMODEL model = new TMBASEMODEL();
                    model.REPORT = data;
                    // The selected tab decides the type: the ten-day tab stores id 0 with code
                    // "0", and any other tab stores id 1 with code "1".
                    if (mForm.tabTenMonth.SelectedTab == mForm.tabXun)//旬报                    
                    {
                        model.MODELID = 0;
                        model.MODELNAME = "旬报";
                        model.MODELCODE = "0";//报表类型：0是旬报，1是月报
                        model.REPORTTYPE = "0";//报表类型：0是旬报，1是月报

                    }
                    else//月报
                    {
                        model.MODELID = 1;
                        model.MODELNAME = "月报";
                        model.MODELCODE = "1";//报表类型：0是旬报，1是月报
                        model.REPORTTYPE = "1";//报表类型：0是旬报，1是月报
                    }

                    //查看是否存维护过旬月报模板，如果存在直接删除，然后再增加；否则直接增加模板
                    string msg = "";
                    // Exists checks by MODELCODE while Delete takes MODELID; both carry the same
                    // number here, so they address the same template. Declining the overwrite
                    // leaves the stored template unchanged, and a failed delete stops before Add.
                    if (TMBaseModelService.Exists(model.MODELCODE))
                    {
                        if (ShowQuestionMsg("同名的模板已经存在，是否进行覆盖？") == DialogResult.OK)
                        {


                            if (!TMBaseModelService.Delete(model.MODELID, ref msg))
                            {
                                ShowErrorMsg(msg);
                                return;
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                    if (TMBaseModelService.Add(model, ref msg))
                    {
                        // Both grids are reloaded, not only the changed one, so each shows what is
                        // now stored.
                        LoadModelFile(0,mForm.grdBalance);//下载旬报模板
                        LoadModelFile(1, mForm.fpSpread1);//加载月报模板
                        ShowInformationMsg("模板添加成功！");
                    }
                    else
                    {
                        ShowErrorMsg(msg);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorMsg("增加模板时出现异常！",ex);
            }
        }
        /// <summary>
        /// 加载模板文件
        /// </summary>
        /// <param name="modelid"></param>
        /// <param name="fd"></param>
        private void LoadModelFile(int modelid,FarPoint.Win.Spread.FpSpread fd)
        {
            //读取旬月报模板数据
            
            TMBASEMODEL model = mTMBaseModelService.GetModel(modelid);
            // A missing template leaves the given spread unchanged and shows a message; otherwise
            // OpenExcel replaces its sheets with the stored workbook.
            if (model != null)
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream(model.REPORT);
                fd.OpenExcel(ms);
            }
            else
            {
                ShowInformationMsg("未找到对应的模板文件！");
            }
           
        }


    }
}
