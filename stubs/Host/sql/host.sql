-- Stand-in for the host platform's tables: the data centre's dictionaries and the menu, with a small seed.
-- Run once per database: psql -v ON_ERROR_STOP=1 -f host.sql (safe to run again).

-- Tables the data centre knows: element item tables and business tables.
create table if not exists t_dictable (
    tableid     int primary key,
    tablecode   varchar(60) not null,   -- physical table name
    keycolumn   varchar(60),            -- id column
    codecolumn  varchar(60),
    namecolumn  varchar(60),
    scopecolumn varchar(60)             -- bill column grouping the rows of one voucher
);

create table if not exists t_dictablecolumn (
    columnid      int primary key,
    tableid       int not null references t_dictable,
    columncode    varchar(60) not null,
    columnname    varchar(100),
    sourceelement varchar(40),          -- element whose items the column holds
    uselevel      int not null default 0,   -- 0 = leaf items, n = items of level n
    codeformat    varchar(20),          -- '####' = the column holds item names, not ids
    datatype      varchar(1) not null default 'N'   -- 'N' number, 'S' string
);

-- Elements; the items of one live in the table of its tableid: the key/code/name columns that
-- t_dictable names, plus superitemcode ('' at the top), isleaf (0/1) and levelno (from 1).
create table if not exists t_dicelement (
    elementcode varchar(40) primary key,
    elementname varchar(100) not null,
    codetype    int not null default 1, -- 1 coded (flat), 2 levelled (tree)
    tableid     int not null references t_dictable
);

create table if not exists t_dicbaseunit (
    itemid int primary key, itemcode varchar(40) not null, itemname varchar(100) not null,
    superitemcode varchar(40) not null default '', isleaf int not null default 1, levelno int not null default 1
);
create table if not exists t_dicfuncsubject (
    itemid int primary key, itemcode varchar(40) not null, itemname varchar(100) not null,
    superitemcode varchar(40) not null default '', isleaf int not null default 1, levelno int not null default 1
);
create table if not exists t_dicapptype (
    itemid int primary key, itemcode varchar(40) not null, itemname varchar(100) not null,
    superitemcode varchar(40) not null default '', isleaf int not null default 1, levelno int not null default 1
);

-- The host's menu: one row per screen of the plug-in.
create table if not exists t_pubmenu (
    menuid    int primary key,
    caption   varchar(100) not null,
    formclass varchar(200) not null,    -- full name of the form class
    uicclass  varchar(200),             -- full name of its controller class (the form's Para4)
    para1     varchar(200),             -- optional Para1 / Para2 of the form
    para2     varchar(200),
    ismdi     int not null default 1,   -- 1 = MDI child of the main window
    orderno   int not null default 0
);

insert into t_dictable (tableid, tablecode, keycolumn, codecolumn, namecolumn) values
    (1, 't_dicbaseunit', 'itemid', 'itemcode', 'itemname'),
    (2, 't_dicfuncsubject', 'itemid', 'itemcode', 'itemname'),
    (3, 't_dicapptype', 'itemid', 'itemcode', 'itemname'),
    (4, 't_fmsubject', 'subjid', 'subjcode', 'subjname'),
    (5, 't_fmcreditem', null, null, null),
    (6, 't_fmsubjecttype', 'subjtypeid', 'subjtypecode', 'subjtypename'),
    (7, 'v_fme01', 'itemid', 'itemcode', 'itemname'),
    (8, 't_dicaccttype', 'itemid', 'itemcode', 'itemname')
on conflict do nothing;

insert into t_dicelement (elementcode, elementname, codetype, tableid) values
    ('UNITINFO', '预算单位', 2, 1),
    ('FUNCSUBJECT', '功能科目', 2, 2),
    ('APPTYPE', '业务类型', 1, 3),
    ('ACCTSUBJECT', '会计科目', 2, 4),
    ('ACCTSUBJTYPE', '科目类型', 1, 6),
    ('FM_E01', '自定义项1', 1, 7),
    ('ACCTTYPE', '账套类型', 1, 8)
on conflict do nothing;

create table if not exists t_dicaccttype (
    itemid int primary key, itemcode varchar(40) not null, itemname varchar(100) not null,
    superitemcode varchar(40) not null default '', isleaf int not null default 1, levelno int not null default 1
);
insert into t_dicaccttype values
    (1, '1', '行政单位', '', 1, 1),
    (2, '2', '事业单位', '', 1, 1)
on conflict do nothing;

insert into t_dictablecolumn (columnid, tableid, columncode, columnname, sourceelement, uselevel, datatype) values
    (1, 5, 'BDGAGENCY', '预算单位', 'UNITINFO', 0, 'N'),
    (2, 5, 'EXPFUNC', '功能科目', 'FUNCSUBJECT', 0, 'N')
on conflict do nothing;

insert into t_dicbaseunit values
    (1, '001', '财政局', '', 0, 1),
    (2, '001001', '财政局本级', '001', 1, 2),
    (3, '002', '教育局', '', 1, 1)
on conflict do nothing;

insert into t_dicfuncsubject values
    (1, '201', '一般公共服务支出', '', 0, 1),
    (2, '20101', '人大事务', '201', 1, 2)
on conflict do nothing;

insert into t_dicapptype values
    (1, '03', '直接支付', '', 1, 1),
    (2, '04', '授权支付', '', 1, 1)
on conflict do nothing;

insert into t_pubmenu (menuid, caption, formclass, uicclass, ismdi, orderno) values
    (1, '摘要', 'LANDANEX.FM.UI.BaseInfomaiton.AcctAbstForm', 'LANDANEX.FM.UI.BaseInfomaiton.UIC.FMAcctAbstUIC', 1, 1),
    (2, '初始设置', 'LANDANEX.FM.UI.Account.Forms.SysInitInfo.SysInitInfoForm', 'LANDANEX.FM.UI.Account.UIC.SysInitInfo.SysInitInfoUIC', 0, 2),
    (20, '辅助核算', 'LANDANEX.FM.UI.SubjElement.SubjectManage.Forms.FMElementForm', 'LANDANEX.FM.UI.SubjElement.SubjectManage.UIC.SubElementUIC', 0, 20),
    (21, '会计科目', 'LANDANEX.FM.UI.SubjElement.SubjectManage.Forms.FMSubjectManageForm', 'LANDANEX.FM.UI.SubjElement.SubjectManage.UIC.SubjectManageUIC', 1, 21),
    (22, '自定义核算项', 'LANDANEX.FM.UI.SubjElement.SubjectManage.Forms.FMEnumItemForm', 'LANDANEX.FM.UI.SubjElement.SubjectManage.UIC.SubEnumItemUIC', 1, 22),
    (10, '账套管理', 'LANDANEX.FM.UI.Account.Forms.AccountManage.AccountManageForm', 'LANDANEX.FM.UI.Account.UIC.AccountManage.AccountManageUIC', 0, 10),
    (11, '会计期间', 'LANDANEX.FM.UI.Account.Forms.AccountTermManage.AccountTermManageForm', 'LANDANEX.FM.UI.Account.UIC.AccountManage.AccountTermManageUIC', 0, 11),
    (12, '反结账', 'LANDANEX.FM.UI.Account.Forms.CreateAndCloseAccount.CancelClosedAccountTermForm', 'LANDANEX.FM.UI.Account.UIC.CreateAndCloseAccount.CancelClosedAccountTermUIC', 0, 12),
    (13, '建账', 'LANDANEX.FM.UI.Account.Forms.CreateAccountForm', null, 0, 13),
    (14, '反建账', 'LANDANEX.FM.UI.Account.Forms.CreateAndCloseAccount.CancelCreatedAccountForm', 'LANDANEX.FM.UI.Account.UIC.CreateAndCloseAccount.CancelCreatedAccountUIC', 0, 14)
on conflict do nothing;

-- 凭证 (voucher screens)
insert into t_pubmenu (menuid, caption, formclass, uicclass, ismdi, orderno) values
    (30, '凭证类别', 'LANDANEX.FM.UI.Credense.CredType.Forms.CredTypeForm', 'LANDANEX.FM.UI.Credense.CredType.UIC.CredTypeUIC', 0, 30),
    (31, '凭证录入', 'LANDANEX.FM.UI.Credense.Credense.Forms.FMCredenseForm', 'LANDANEX.FM.UI.Credense.Credense.UIC.CredenseAddUIC', 1, 31),
    (32, '凭证审核', 'LANDANEX.FM.UI.Credense.Credense.Forms.FMCredenseForm', 'LANDANEX.FM.UI.Credense.Credense.UIC.CredenseAuditUIC', 1, 32),
    (33, '凭证记账', 'LANDANEX.FM.UI.Credense.Credense.Forms.FMCredenseForm', 'LANDANEX.FM.UI.Credense.Credense.UIC.CredenseCharUIC', 1, 33),
    (34, '凭证规则', 'LANDANEX.FM.UI.Credense.CredRule.Forms.CredRuleForm', 'LANDANEX.FM.UI.Credense.CredRule.UIC.CredRuleUIC', 1, 34)
on conflict do nothing;

-- 凭证模板与凭证查询
insert into t_pubmenu (menuid, caption, formclass, uicclass, ismdi, orderno) values
    (35, '凭证模板', 'LANDANEX.FM.UI.Credense.CredMould.Forms.FMCredMouldForm', 'LANDANEX.FM.UI.Credense.CredMould.UIC.FMCredMouldUIC', 0, 35),
    (36, '凭证查询', 'LANDANEX.FM.UI.Credense.CredQuery.Forms.FMCredQueryForm', 'LANDANEX.FM.UI.Credense.CredQuery.UIC.FMCredQueryUIC', 1, 36)
on conflict do nothing;

-- 报表 (report area): 收入/支出情况表
insert into t_pubmenu (menuid, caption, formclass, uicclass, ismdi, orderno) values
    (40, '收入情况表', 'LANDANEX.FM.UI.Report.ReportForm', 'LANDANEX.FM.UI.Report.UIC.IncomeStanceUIC', 1, 40),
    (41, '支出情况表', 'LANDANEX.FM.UI.Report.ReportForm', 'LANDANEX.FM.UI.Report.UIC.OutStanceUIC', 1, 41)
on conflict do nothing;

-- 旬/月报 (TenMonth)
insert into t_pubmenu (menuid, caption, formclass, uicclass, ismdi, orderno) values
    (42, '旬月报', 'LANDANEX.FM.UI.TenMonth.Forms.TenMonthReportForm', 'LANDANEX.FM.UI.TenMonth.TenMonthReportUIC', 1, 42)
on conflict do nothing;

-- 年终转账与年结 (TransCredense)
insert into t_pubmenu (menuid, caption, formclass, uicclass, ismdi, orderno) values
    (100, '年终转账', 'LANDANEX.FM.UI.Credense.TransCredense.Forms.FMTransCredenseForm', 'LANDANEX.FM.UI.Credense.TransCredense.UIC.FMTransCredenseUIC', 1, 100),
    (101, '年结', 'LANDANEX.FM.UI.Credense.TransCredense.Forms.YearEndAcctForm', 'LANDANEX.FM.UI.Credense.TransCredense.UIC.YearEndAcctUIC', 1, 101)
on conflict do nothing;

-- 银行对账 (bank area)
insert into t_pubmenu (menuid, caption, formclass, uicclass, ismdi, orderno) values
    (50, '银行科目设置', 'LANDANEX.FM.UI.Credense.BankBill.Forms.FMBankBillSubjectForm', 'LANDANEX.FM.UI.Credense.BankBill.UIC.FMBankBillSubjectUIC', 1, 50),
    (51, '期初银行日记账', 'LANDANEX.FM.UI.Credense.BankBill.Forms.FMBankBillCredenseForm', 'LANDANEX.FM.UI.Credense.BankBill.UIC.FMBankBillCredInitUIC', 1, 51),
    (52, '银行日记账', 'LANDANEX.FM.UI.Credense.BankBill.Forms.FMBankBillCredenseForm', 'LANDANEX.FM.UI.Credense.BankBill.UIC.FMBankBillCredenseUIC', 1, 52),
    (53, '银行对账单', 'LANDANEX.FM.UI.Credense.BankBill.Forms.FMBankBillStateMentForm', 'LANDANEX.FM.UI.Credense.BankBill.UIC.FMBankBillStateMentUIC', 1, 53),
    (54, '银行对账', 'LANDANEX.FM.UI.Credense.BankBill.Forms.FMBankBillReconciliationForm', 'LANDANEX.FM.UI.Credense.BankBill.UIC.FMBankBillReconciliationUIC', 1, 54),
    (55, '余额调节表', 'LANDANEX.FM.UI.Credense.BankBill.Forms.FMBankBillBalanceForm', 'LANDANEX.FM.UI.Credense.BankBill.UIC.FMBankBillBalanceUIC', 1, 55)
on conflict do nothing;

-- 账簿 (book reports)
insert into t_pubmenu (menuid, caption, formclass, uicclass, ismdi, orderno) values
    (70, '科目总账', 'LANDANEX.FM.UI.BookReport.AcctBook.Forms.KJBookForm', 'LANDANEX.FM.UI.BookReport.UIC.KJTotalBookUIC', 1, 70),
    (71, '科目明细账', 'LANDANEX.FM.UI.BookReport.AcctBook.Forms.KJBookForm', 'LANDANEX.FM.UI.BookReport.UIC.KJDetailBookUIC', 1, 71),
    (72, '总账余额表', 'LANDANEX.FM.UI.BookReport.AcctBook.Forms.KJBookForm', 'LANDANEX.FM.UI.BookReport.UIC.KJBalanceBookUIC', 1, 72)
on conflict do nothing;
insert into t_pubmenu (menuid, caption, formclass, uicclass, ismdi, orderno) values
    (73, '会计账簿（总账）', 'LANDANEX.FM.UI.BookReport.Forms.KJTempTotalForm', 'LANDANEX.FM.UI.BookReport.UIC.KJTempTotalUIC', 1, 73),
    (74, '会计账簿（明细账）', 'LANDANEX.FM.UI.BookReport.Forms.KJTempDetailForm', 'LANDANEX.FM.UI.BookReport.UIC.KJTempDetailUIC', 1, 74),
    (75, '会计账簿（余额表）', 'LANDANEX.FM.UI.BookReport.Forms.KJTempTotalBalanceForm', 'LANDANEX.FM.UI.BookReport.UIC.KJTempTotalBalanceUIC', 1, 75)
on conflict do nothing;

-- 支付导入 (payimp): the platform's document definitions (type under a business type, definition with
-- its main/detail t_dictable tables, the columns shown), a direct-payment document and its workflow
create table if not exists t_vmvouchertype (
    vouchertypeid int primary key, vouchertypecode varchar(20) not null, vouchertypename varchar(60), apptypeid int not null
);
create table if not exists t_vmvoucherdefine (
    voucherid int primary key, vouchertypeid int not null, vouchercode varchar(20) not null, vouchername varchar(60),
    voucherstyle int not null default 2,    -- 1 one table, 2 main and detail
    vouchermaintable int, voucherdetailtable int
);
create table if not exists t_vmvouchermainshow (voucherid int not null, columnid int not null, orderno int default 0);
create table if not exists t_vmvoucherdetailcfg (voucherid int not null, columnid int not null, orderno int default 0);
create table if not exists t_rpdirepay (
    billid int primary key, billcode varchar(30) not null, bdgagency int, expfunc int, reciaccount varchar(40), amt numeric(18, 2)
);
create table if not exists t_rpdirepaydetail (
    detailid int primary key, billid int not null, bdgagency int, expfunc int, amt numeric(18, 2)
);
create table if not exists t_wfstepdesc (stepdescid int primary key, wfdescid int not null);
create table if not exists t_wfdto (wfid int primary key, wfdescid int not null, billid int not null, status int default 1);
create table if not exists t_wfstep (wfid int not null, startdate date not null);
alter table t_pubmenu add column if not exists stepdescid int, add column if not exists mainbilltypeid int;

insert into t_dictable (tableid, tablecode, keycolumn, codecolumn, namecolumn, scopecolumn) values
    (9, 't_rpdirepay', 'billid', 'billcode', null, 'billid'),
    (10, 't_rpdirepaydetail', 'detailid', null, null, 'billid')
on conflict do nothing;
insert into t_dictablecolumn (columnid, tableid, columncode, columnname, sourceelement, uselevel, datatype) values
    (901, 9, 'BILLID', '单据ID', null, 0, 'N'),
    (902, 9, 'BILLCODE', '单据号', null, 0, 'S'),
    (903, 9, 'BDGAGENCY', '预算单位', 'UNITINFO', 0, 'N'),
    (904, 9, 'EXPFUNC', '功能科目', 'FUNCSUBJECT', 0, 'N'),
    (905, 9, 'RECIACCOUNT', '收款账户', null, 0, 'S'),
    (906, 9, 'AMT', '金额', null, 0, 'N'),
    (911, 10, 'DETAILID', '明细ID', null, 0, 'N'),
    (912, 10, 'BILLID', '单据ID', null, 0, 'N'),
    (913, 10, 'BDGAGENCY', '预算单位', 'UNITINFO', 0, 'N'),
    (914, 10, 'EXPFUNC', '功能科目', 'FUNCSUBJECT', 0, 'N'),
    (915, 10, 'AMT', '金额', null, 0, 'N')
on conflict do nothing;
insert into t_vmvouchertype values (1, '0301', '直接支付申请', 1) on conflict do nothing;
insert into t_vmvoucherdefine values (1, 1, '030101', '直接支付申请书', 2, 9, 10) on conflict do nothing;
insert into t_vmvouchermainshow select 1, c, c - 900 from generate_series(901, 906) c
    where not exists (select 1 from t_vmvouchermainshow where voucherid = 1);
insert into t_vmvoucherdetailcfg select 1, c, c - 910 from generate_series(911, 915) c
    where not exists (select 1 from t_vmvoucherdetailcfg where voucherid = 1);
insert into t_rpdirepay values
    (1, 'ZF001', 2, 2, '6222001', 100), (2, 'ZF002', 3, 2, '6222002', 250), (3, 'ZF003', 2, 2, '6222001', 80)
on conflict do nothing;
insert into t_rpdirepaydetail values
    (1, 1, 2, 2, 60), (2, 1, 2, 2, 40), (3, 2, 3, 2, 250), (4, 3, 2, 2, 80)
on conflict do nothing;
-- the documents entered the workflow (step 1 of flow 1, the 支付数据导入 menu's step) at the start of 2026
insert into t_wfstepdesc values (1, 1) on conflict do nothing;
insert into t_wfdto select b, 1, b, 1 from generate_series(1, 3) b on conflict do nothing;
insert into t_wfstep select w, date '2026-01-05' from generate_series(1, 3) w
    where not exists (select 1 from t_wfstep);

insert into t_pubmenu (menuid, caption, formclass, uicclass, ismdi, orderno, stepdescid, mainbilltypeid) values
    (90, '支付数据导入规则', 'LANDANEX.FM.UI.Credense.PayImplRule.Forms.FMPayImpRuleManagerForm', 'LANDANEX.FM.UI.Credense.PayImplRule.UIC.FMPayImpRuleManagerUIC', 1, 90, null, null),
    (91, '支付数据导入', 'LANDANEX.FM.UI.Credense.PayImp.Forms.PayImpForm', 'LANDANEX.FM.UI.Credense.PayImp.UIC.PayImpUIC', 1, 91, 1, 1),
    (92, '支付数据对账', 'LANDANEX.FM.UI.Credense.PayImp.Forms.PayCheckForm', 'LANDANEX.FM.UI.Credense.PayImp.UIC.PayCheckUIC', 1, 92, null, null)
on conflict do nothing;

-- 自有资金 (own-fund area): county bank accounts (XZLIQUBANK), the pay accounts of the local edition
create table if not exists t_dicxzbankaccount (
    itemid int primary key, accountcode varchar(40) not null, accountname varchar(100) not null,
    bankname varchar(100), bankno varchar(30)
);
insert into t_dicxzbankaccount values
    (1, '6222001', '财政局零余额账户', '农业银行城关支行', '103001'),
    (2, '6222002', '财政局基本户', '工商银行城关支行', '102001')
on conflict do nothing;
insert into t_dictable (tableid, tablecode, keycolumn, codecolumn, namecolumn) values
    (60, 't_dicxzbankaccount', 'itemid', 'accountcode', 'accountname')
on conflict do nothing;
insert into t_dicelement (elementcode, elementname, codetype, tableid) values
    ('XZLIQUBANK', '银行账户', 1, 60)
on conflict do nothing;

-- 自有资金 (own-fund area): 往来资金类别, 往来资金单据 (Para1 title, Para2 DCTYPE 0 收款 / 1 付款 / 2 转账)
insert into t_pubmenu (menuid, caption, formclass, uicclass, para1, para2, ismdi, orderno) values
    (60, '往来资金类别', 'LANDANEX.FM.UI.OwnFund.Forms.OwnFundTypeForm', 'LANDANEX.FM.UI.OwnFund.UIC.OwnFundTypeUIC', null, null, 1, 60),
    (61, '收款单', 'LANDANEX.FM.UI.OwnFund.Forms.OwnFundVoucherForm', 'LANDANEX.FM.UI.OwnFund.UIC.OwnFundCardUIC', '收款单', '0', 1, 61),
    (62, '付款单', 'LANDANEX.FM.UI.OwnFund.Forms.OwnFundVoucherForm', 'LANDANEX.FM.UI.OwnFund.UIC.OwnFundCardUIC', '付款单', '1', 1, 62),
    (63, '转账单', 'LANDANEX.FM.UI.OwnFund.Forms.OwnFundVoucherForm', 'LANDANEX.FM.UI.OwnFund.UIC.OwnFundCardUIC', '转账单', '2', 1, 63)
on conflict do nothing;

-- 期初余额 (subject opening balances)
insert into t_pubmenu (menuid, caption, formclass, uicclass, ismdi, orderno) values
    (23, '期初余额', 'LANDANEX.FM.UI.SubjElement.SubjectManage.Forms.FMInitValueForm', 'LANDANEX.FM.UI.SubjElement.SubjectManage.UIC.InitValueFormUIC', 0, 23)
on conflict do nothing;

-- 账套结转 (account area)
insert into t_pubmenu (menuid, caption, formclass, uicclass, ismdi, orderno) values
    (15, '账套结转', 'LANDANEX.FM.UI.Account.Forms.AccountConvert.AccountConvertForm', 'LANDANEX.FM.UI.Account.UIC.AccountConvert.AccountConvertUIC', 0, 15)
on conflict do nothing;

-- 银行日报导入制证 (BankRepImp)
insert into t_pubmenu (menuid, caption, formclass, uicclass, ismdi, orderno) values
    (56, '人行日报生成凭证', 'LANDANEX.FM.UI.Credense.BankRepImp.Forms.FMBankRepImpForm', 'LANDANEX.FM.UI.Credense.BankRepImp.UIC.FMBankRepImpUIC', 0, 56)
on conflict do nothing;

-- 辅助账表 (auxiliary book reports)
insert into t_pubmenu (menuid, caption, formclass, uicclass, ismdi, orderno) values
    (76, '结余汇总表', 'LANDANEX.FM.UI.BookReport.Forms.AssSummaryForm', 'LANDANEX.FM.UI.BookReport.UIC.AssBalanceSummaryUIC', 1, 76),
    (77, '支出汇总表', 'LANDANEX.FM.UI.BookReport.Forms.AssSummaryForm', 'LANDANEX.FM.UI.BookReport.UIC.AssPayOutSummaryUIC', 1, 77),
    (78, '收入汇总表', 'LANDANEX.FM.UI.BookReport.Forms.AssSummaryForm', 'LANDANEX.FM.UI.BookReport.UIC.AssRevenueSummaryUIC', 1, 78)
on conflict do nothing;
insert into t_pubmenu (menuid, caption, formclass, uicclass, ismdi, orderno) values
    (79, '辅助总账', 'LANDANEX.FM.UI.BookReport.Forms.SEBookForm', 'LANDANEX.FM.UI.BookReport.UIC.SEBookTotalUIC', 1, 79),
    (80, '辅助明细账', 'LANDANEX.FM.UI.BookReport.Forms.SEBookForm', 'LANDANEX.FM.UI.BookReport.UIC.SEBookDetailUIC', 1, 80)
on conflict do nothing;
insert into t_pubmenu (menuid, caption, formclass, uicclass, ismdi, orderno) values
    (81, '科目分析表', 'LANDANEX.FM.UI.BookReport.Forms.SubAnalysisForm', 'LANDANEX.FM.UI.BookReport.UIC.AssSubAnalysisUIC', 1, 81)
on conflict do nothing;
insert into t_pubmenu (menuid, caption, formclass, uicclass, ismdi, orderno) values
    (82, '资产负债表', 'LANDANEX.FM.UI.BookReport.Forms.AssetDebtForm', 'LANDANEX.FM.UI.BookReport.UIC.AssetDebtUIC', 1, 82),
    (83, '单位资产负债表', 'LANDANEX.FM.UI.BookReport.Forms.AssetDebtForm', 'LANDANEX.FM.UI.BookReport.UIC.AssetDebtEltUIC', 1, 83)
on conflict do nothing;
insert into t_pubmenu (menuid, caption, formclass, uicclass, ismdi, orderno) values
    (84, '自定义汇总表', 'LANDANEX.FM.UI.BookReport.Forms.BPCdtAutoQueryForm', 'LANDANEX.FM.UI.BookReport.UIC.BPCdtAutoQueryUIC', 1, 84),
    (85, '自定义交叉表', 'LANDANEX.FM.UI.BookReport.Forms.BPCdtCrossQueryForm', 'LANDANEX.FM.UI.BookReport.UIC.BPCdtCrossQueryUIC', 1, 85)
on conflict do nothing;
insert into t_pubmenu (menuid, caption, formclass, uicclass, ismdi, orderno) values
    (86, '手工查询表', 'LANDANEX.FM.UI.BookReport.Forms.MenualQueryForm', 'LANDANEX.FM.UI.BookReport.UIC.MenualQueryUIC', 1, 86)
on conflict do nothing;
-- 摘要 templates (t_fmacctabst) as the element ACCTABST that the summary pickers list (voucher lines, templates, 人行日报)
insert into t_dictable (tableid, tablecode, keycolumn, codecolumn, namecolumn) values (61, 't_fmacctabst', 'abstid', 'abstcode', 'abstname') on conflict do nothing;
insert into t_dicelement (elementcode, elementname, codetype, tableid) values ('ACCTABST', '摘要', 1, 61) on conflict do nothing;
