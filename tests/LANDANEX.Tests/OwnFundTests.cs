using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using LANDANEX.FM.UI.OwnFund.Forms;
using Xunit;

namespace LANDANEX.Tests
{
    /// <summary>自有资金 (menus 60 类别, 61-63 收款/付款/转账单): OwnFundTypeForm, OwnFundVoucherForm with the card UICs, 制证.</summary>
    public class OwnFundTests
    {
        static readonly List<string> messages = new List<string>();
        static readonly Action<Form> ok = m => { messages.Add(Host.Message(m)); Host.Press(m, "OK"); };

        static object Col(string sql, params object[] values) { return Host.Scalar(sql, values); }

        /// <summary>Selects a grid row as a click does.</summary>
        static void Pick(FpSpread grid, int row)
        {
            grid.ActiveSheet.ActiveRowIndex = row;
            typeof(FpSpread).GetMethod("Select", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(grid, new object[] { grid.ActiveSheet, new FarPoint.Win.Spread.Model.CellRange(row, -1, 1, -1) });
        }

        static void Clean()
        {
            Col("delete from t_fmownfundcarditem where acctid=1");
            Col("delete from t_fmownfundcard where acctid=1");
            Col("delete from t_fmownfundtype where acctid=1");
        }

        [Fact]
        public void AddModifyAndDeleteAFundType()
        {
            messages.Clear();
            try
            {
                Host.Run(h =>
                {
                    var f = h.Open<OwnFundTypeForm>(60);
                    Host.Tool(f, "新建");
                    Assert.Equal("yy-MM-####", f.txtVoucherBM.Text);
                    f.txtOwnTypeCode.Text = "01";
                    f.txtOwnTypeName.Text = "上级拨款";
                    f.txtTitleName.Text = "拨款单";
                    f.comDcType.SelectedIndex = 1;
                    f.comSubject.SelectedIndex = 3;
                    h.Then(ok);
                    Host.Tool(f, "保存");
                    Host.Tool(f, "修改");
                    f.txtOwnTypeName.Text = "上级补助";
                    h.Then(ok);
                    Host.Tool(f, "保存");
                    Assert.Equal("付款", f.fpBankSubject.ActiveSheet.Cells[0, 4].Text);
                    h.ThenClick("Yes").Then(ok);
                    Host.Tool(f, "删除");
                    Assert.Equal(0, f.fpBankSubject.ActiveSheet.RowCount);
                    f.Close();
                });
            }
            finally { Clean(); }
            Assert.Equal(new[] { "数据保存成功！", "数据保存成功！", "数据删除成功！" }, messages);
        }
    }
}
