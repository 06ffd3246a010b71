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
