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

-- 报表 (report area): 收入/支出情况表
insert into t_pubmenu (menuid, caption, formclass, uicclass, ismdi, orderno) values
    (40, '收入情况表', 'LANDANEX.FM.UI.Report.ReportForm', 'LANDANEX.FM.UI.Report.UIC.IncomeStanceUIC', 1, 40),
    (41, '支出情况表', 'LANDANEX.FM.UI.Report.ReportForm', 'LANDANEX.FM.UI.Report.UIC.OutStanceUIC', 1, 41)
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
