-- Schema of the accounting program (PostgreSQL). Later screens add their tables here.

-- Oracle's nvl, used by the program's own SQL
create or replace function nvl(anycompatible, anycompatible) returns anycompatible
    as 'select coalesce($1, $2)' language sql immutable;

-- 用户
create table if not exists t_causer (
    userid int primary key,
    usercode varchar(30) not null,
    username varchar(60)
);

-- 账套
create table if not exists t_fmsysacct (
    acctid int primary key,
    acctcode varchar(30) not null,
    acctname varchar(100),
    unitcode varchar(30),
    unitname varchar(100),
    begindate varchar(10),
    moneyunit int default 1,
    subjectlevel varchar(9) default '4222'
);

-- 摘要
create table if not exists t_fmacctabst (
    abstid serial primary key,
    acctid int not null,
    abstcode varchar(30) not null,
    abstname varchar(100),
    elementcode varchar(30),
    isuseabst int default 0,
    absthead varchar(400),
    abstinmonth int default 0,
    abstinday int default 0,
    absttail varchar(400)
);

-- 操作日志
create table if not exists t_fmoperatelog (
    logid serial primary key,
    acctid int not null,
    menuid int not null,
    userid int,
    operatedate varchar(19),
    operatelog varchar(400)
);

-- 系统要素
create table if not exists t_fmsyselement (
    eltfieldcode varchar(30) primary key,
    eltfieldname varchar(60),
    sourceelement varchar(30),
    sourcetable varchar(30),
    eltcodetype int default 1,
    eltlevel int default 0,
    eltdatatype int default 0,
    eltaccttype int default 0
);

-- 账套要素
create table if not exists t_fmelement (
    acctid int not null,
    accteltcode varchar(30) not null,
    accteltname varchar(60),
    reffieldcode varchar(30),
    reffieldname varchar(60),
    sourcetable varchar(30),
    eltcodetype int default 1,
    eltlevel int default 0,
    eltdatatype int default 0,
    eltaccttype int default 0,
    fieldelttype int default 0,
    primary key (acctid, accteltcode)
);


-- 科目类型
create table if not exists t_fmsubjecttype (
    subjtypeid int primary key,
    subjtypecode varchar(10) not null,
    subjtypename varchar(30),
    subjdc varchar(2)
);

-- 会计科目
create table if not exists t_fmsubject (
    subjid serial primary key,
    acctid int not null,
    subjcode varchar(30) not null,
    subjname varchar(100),
    superitemcode varchar(30) default '',
    isleaf int default 1,
    levelno int default 1,
    subjtypeid int
);

-- 科目与辅助核算 (SubjElement screens)
alter table t_fmsyselement add column if not exists fieldelttype int default 1;  -- 0 文本项
alter table t_fmsyselement add column if not exists isused int default 1;        -- 0 不显示
alter table t_fmelement add column if not exists accteltid serial;

-- 科目的辅助核算项
create table if not exists t_fmsubjelt (
    subjid int not null,
    accteltid int not null,
    primary key (subjid, accteltid)
);

-- 科目余额
create table if not exists t_fmsubjectblc (
    subjid int primary key,
    acctid int not null,
    yeardc varchar(2) default '借',
    yearblc numeric(18, 2) default 0,
    jietotal numeric(18, 2) default 0,
    daitotal numeric(18, 2) default 0,
    initdc varchar(2) default '借',
    initvalue numeric(18, 2) default 0
);

-- 自定义核算项的值；每个自定义核算项一个视图，登记在数据中心（host.sql）
create table if not exists t_fmenumitem (
    itemid serial primary key,
    acctid int not null,
    elementcode varchar(30) not null,
    itemcode varchar(40) not null,
    itemname varchar(100),
    shortname varchar(100),
    wholename varchar(200),
    superitemcode varchar(40) default '',
    isleaf int default 1,
    levelno int default 1,
    uselevel int default 1,
    remark varchar(200)
);
create or replace view v_fme01 as select * from t_fmenumitem where elementcode = 'FM_E01';

-- 辅助核算期初余额：每个核算项字段一列（值ID）
create table if not exists t_fmsubjeltinitblc (
    subjid int not null,
    blcdc varchar(2) default '借',
    blcvalue numeric(18, 2) default 0,
    bdgagency int,
    expfunc int,
    fm_e01 int
);

-- 账套管理、会计期间、建账与月结 (account area)
alter table t_causer add column if not exists password varchar(60) default '';
-- 口令只存 bcrypt 摘要（pgcrypto 的 crypt）；旧库里的明文口令换成摘要
create extension if not exists pgcrypto;
update t_causer set password = crypt(password, gen_salt('bf')) where password not like '$2_$%';
alter table t_fmsysacct add column if not exists acctprop int default 1;
alter table t_fmsysacct add column if not exists xzqhbm varchar(8);
alter table t_fmsysacct add column if not exists creater varchar(30);
alter table t_fmsysacct add column if not exists acctstatus int default 1;
alter table t_fmsysacct add column if not exists parentacct varchar(30);
alter table t_fmsysacct add column if not exists accountflag int default 0;  -- 1 = 已建账
create sequence if not exists s_fmsysacct start 101;

-- 行政区划
create table if not exists t_fmxzqh (
    xzqhbm varchar(8) primary key,
    xzqhmc varchar(100)
);

-- 会计期间
create table if not exists t_fmacctterm (
    termid serial primary key,
    acctid int not null,
    termcode varchar(7) not null,       -- yyyy-MM
    termname varchar(30),
    startdate varchar(10),
    enddate varchar(10),
    termstatus varchar(4) not null default '活动',
    unique (acctid, termcode)
);

-- 导入与恢复时辅助核算的对应：类型对应要素，项对应要素项
create table if not exists t_fmcveltmap (
    acctid int not null default 0,
    ztcode varchar(30) not null,
    astcode varchar(30) not null,
    astname varchar(100),
    isconvert int default 1,
    eltlevel int default 0,
    accteltcode varchar(30),
    reffieldcode varchar(30),
    reffieldname varchar(60)
);
create table if not exists t_fmcvitemmap (
    acctid int not null default 0,
    ztcode varchar(30) not null,
    astcode varchar(30) not null,
    refcode varchar(60),
    refname varchar(200),
    refid varchar(30),
    newitemid varchar(30),
    newitemcode varchar(60),
    newitemname varchar(200)
);

-- 凭证类型、凭证与分录 (voucher area; the books and reports read v_fmcredense)
create table if not exists t_fmcredtype (
    credtypeid serial primary key,
    acctid int not null,
    credtypecode varchar(10) not null,
    credtypename varchar(30),
    credtypechar varchar(10),
    orderno int default 0
);

create table if not exists t_fmcredense (
    credid int primary key,
    acctid int not null,
    credtypeid int,
    credno int,
    appnum int default 0,
    maker int,
    auditor int,
    charper int,
    credstatus int default 1,           -- 1 made, 2 audited, 3 posted
    isauto int default 0,
    makedate varchar(10),               -- yyyy-MM-dd
    maketime varchar(19),
    acctterm varchar(7)                 -- yyyy-MM
);

create table if not exists t_fmcreditem (
    recoid int primary key,
    credid int not null,
    recono int,
    subjid int,
    abstname varchar(200),
    dc varchar(2),                      -- 借 / 贷
    funds numeric(18, 2) default 0,
    bdgyear varchar(4),
    bdgagency int,
    expfunc int,
    expeconomic int,
    fm_e01 int
);
create sequence if not exists s_fmcredense;
create sequence if not exists s_fmcreditem;


-- 凭证规则与模板 (voucher screens: 凭证规则, 凭证模板)
create table if not exists t_fmcredrule (
    ruleid serial primary key,
    acctid int not null,
    rulecode varchar(30) not null,      -- FMCredOptionModel property name
    rulename varchar(60),
    intvalue int default 0,             -- 1 是 / 0 否
    strvalue varchar(60) default '',
    unique (acctid, rulecode)
);

create table if not exists t_fmcredmould (
    credmouldid serial primary key,
    acctid int not null,
    credtypeid int,
    credmouldcode varchar(10),
    credmouldname varchar(60),
    isuseabst int default 0,
    abstinunit int default 0,
    abstinmonth int default 0,
    abstinday int default 0,
    absthead varchar(60),
    absttail varchar(60)
);

create table if not exists t_fmcredmoulditem (
    creditemid serial primary key,
    credmouldid int not null,
    recono int,
    subjid int,
    abstname varchar(200),
    dc varchar(2),
    bdgyear varchar(4),
    bdgagency int,
    bdgsector int,
    expfunc int,
    expeconomic int,
    fm_e01 int
);

-- 报表 (report area): subject balances the formula functions read from t_fmsubject, query templates
-- of the 收入/支出情况表 with their subjects
alter table t_fmsubject add column if not exists initdc varchar(2) default '借';
alter table t_fmsubject add column if not exists initvalue numeric(18, 2) default 0;
alter table t_fmsubject add column if not exists yeardc varchar(2) default '借';
alter table t_fmsubject add column if not exists yearblc numeric(18, 2) default 0;
alter table t_fmsubject add column if not exists jietotal numeric(18, 2) default 0;
alter table t_fmsubject add column if not exists daitotal numeric(18, 2) default 0;

create table if not exists t_fmbpcdtconfig (
    cdtid serial primary key,
    acctid int not null,
    userid int not null,
    menuid int not null,
    rpname varchar(100),
    eltcode varchar(30),
    isdefault int default 0
);
create table if not exists t_fmbpcdtsubject (
    cdtid int not null,
    subjid int not null,
    primary key (cdtid, subjid)
);

-- 打印格式：每种单据（打印类型）的模板文件
create table if not exists t_fmprintconfig (
    printtypecode varchar(10) not null,
    printname varchar(60) not null,
    filename varchar(100) not null,
    orderno int default 0
);

-- 支付导入制证 (AutoMakeCredBO): documents made into vouchers, voucher lines per document detail, excluded documents
create table if not exists t_fmpayimpreco (
    acctid int not null,
    credid int not null,
    voucherid int,
    vouchertypeid int,
    voucherno varchar(60),
    vouchername varchar(100)
);

create table if not exists t_fmpayimprecoitem (
    acctid int not null,
    credid int not null,
    recoid int not null,
    ccid int default 0,
    voucherno varchar(60),
    vouchername varchar(100)
);

create table if not exists t_fmpayimpexclude (
    acctid int not null,
    voucherid int,
    vouchertypeid int,
    voucherno varchar(60),
    vouchername varchar(100)
);

-- 旬/月报 (TenMonth): templates (modelid 0 旬报, 1 月报; an Excel workbook; without a row the program
-- uses report/TenMonth{id}.xls) and saved reports per account set with the rows of their data sheet
create table if not exists t_tmbasemodel (
    modelid int primary key,
    modelname varchar(50),
    modelcode varchar(10),
    reporttype varchar(2),
    report bytea
);
create table if not exists t_tmreportvoucher (
    acctid int not null,
    reportcode varchar(20) not null,
    reportname varchar(100),
    istenday varchar(2),
    reporttype varchar(2),
    yearmonth varchar(7),
    createdate varchar(30),
    createuser int,
    reportdata bytea,
    primary key (acctid, reportcode)
);
create table if not exists t_tmreportdata (
    acctid int not null,
    reportcode varchar(20) not null,
    istenday varchar(2),
    reporttype varchar(2),
    orderid varchar(10),
    yearmonth varchar(7),
    subjcode1 varchar(60),
    subjname1 varchar(200),
    funds1 varchar(40),
    subjcode2 varchar(60),
    subjname2 varchar(200),
    funds2 varchar(40)
);

-- 年终转账与年结 (TransCredense): 年结标志，年结时记下的科目年末余额
alter table t_fmsysacct add column if not exists yearflag int default 0;  -- 1 = 已年结
alter table t_fmsubject add column if not exists enddc varchar(2);
alter table t_fmsubject add column if not exists endblc numeric(18, 2) default 0;

-- 银行对账 (bank area): 银行科目、日记账、对账单
create table if not exists t_fmbankbillsubject (
    banksubjid serial primary key,
    acctid int not null,
    subjid int,
    banksubjcode varchar(30),
    banksubjname varchar(100),
    bankmc varchar(100),
    bankaccount varchar(60),
    startdate varchar(10),
    initvalue numeric(18, 2) default 0,     -- 单位日记账期初余额
    daivalue numeric(18, 2) default 0,
    jievalue numeric(18, 2) default 0,
    bankblc numeric(18, 2) default 0,       -- 银行对账单期初余额
    bankdai numeric(18, 2) default 0,
    bankjie numeric(18, 2) default 0,
    status varchar(20) default ''
);

create table if not exists t_fmbankbillcredense (
    billcredid serial primary key,
    banksubjid int not null,
    recoid int default 0,                   -- 凭证分录 t_fmcreditem.recoid（期初行为 0）
    status varchar(10) default '未达',      -- 未达 / 手工 / 已达
    makedate varchar(10),
    acctterm varchar(7),
    credname varchar(30),
    recono varchar(20),
    abstname varchar(200),
    creddc varchar(2),
    voucherno varchar(40),
    maketype varchar(10),                   -- 凭证 / 期初
    credfunds numeric(18, 2) default 0
);

create table if not exists t_fmbankbillstatement (
    statementid serial primary key,
    banksubjid int not null,
    tellerwaterid varchar(40),
    bankbillno varchar(40),
    status varchar(10) default '未达',
    bankmakedate varchar(10),
    bankabstname varchar(200),
    certificateno varchar(40),
    bankdc varchar(2),
    bankfunds numeric(18, 2) default 0
);

-- 支付导入 (payimp): import rules (config, header rule ruleid = configid, detail rules, conditions, their items), match types, users' receiving accounts
create sequence if not exists s_fmpayimp;
create table if not exists t_fmpayimpconfig (
    configid int primary key default nextval('s_fmpayimp'),
    acctid int not null,
    configcode varchar(30) not null,
    configname varchar(100),
    voucherid int not null,
    makebydetail int not null default 0
);

create table if not exists t_fmpayimprule (
    ruleid int primary key,
    configid int not null,
    acctid int not null,
    rulecode varchar(30),
    rulename varchar(100),
    dsubject int default 0,
    csubject int default 0,
    vchtypeid int not null default 0,   -- 0 header, 1 detail
    ruletype int default 0,
    wheresql text
);

create table if not exists t_fmpayimpruleelt (
    ruleeltid serial primary key,
    ruleid int not null,
    elementcode varchar(40),
    columnid int,
    seqnum int default 0,
    matchtypeid int,
    voucherid int,
    vchtypeid int default 0,
    wheresql text
);

create table if not exists t_fmpayimpruleitem (
    ruleeltid int not null,
    itemid int not null
);

create table if not exists t_rumatchtype (
    matchtypeid int primary key,
    matchtypename varchar(30) not null
);

create table if not exists t_causeraccount (
    userid int not null,
    accountno varchar(40) not null
);

-- 自有资金 (own-fund screens: 往来资金类别, 往来资金单据, 制证)
create table if not exists t_fmownfundtype (
    ownfundtypeid serial primary key,
    acctid int not null,
    ownfundtypecode varchar(20) not null,
    ownfundtypename varchar(60) not null,
    titlename varchar(100) default '',
    dctype int default 0,               -- 0 收款, 1 付款, 2 转账
    dccontral int default 0,
    dsubjid int,
    csubjid int,
    payaccount int,
    subjshow int default 0,             -- 0 none, 1 debit, 2 credit, 3 both
    accountshow int default 0,          -- 0 none, 1 receiving, 2 paying, 3 both
    printtypeid int default 0,
    voucherbm varchar(30) default '',   -- card number pattern, e.g. yy-MM-####
    detailbm varchar(30) default ''     -- item number pattern, e.g. yyMM####
);

create table if not exists t_fmownfundcard (
    fundcardid serial primary key,
    acctid int not null,
    ownfundtypeid int not null,
    dctype int default 0,
    fundcardno varchar(30),
    makedate varchar(19),               -- yyyy-MM-dd HH:mm:ss
    makeper varchar(20),
    credid int default 0                -- voucher made from the card, 0 none
);

create table if not exists t_fmownfundcarditem (
    funditemid serial primary key,
    acctid int not null,
    fundcardid int not null,
    funditemno varchar(30),
    bdgagency int default 0,
    reciname varchar(100), reciaccount varchar(60), recibankname varchar(100), recibankno varchar(30),
    paybdgagency int default 0,
    payname varchar(100), payaccount varchar(60), paybankname varchar(100), paybankno varchar(30),
    digest varchar(200),
    dsubjid int default 0,
    csubjid int default 0,
    amt numeric(18, 2) default 0,
    settletype varchar(30),
    filldate varchar(30),
    paydate varchar(30)
);

-- 打印格式号：本机模板设置 FM_PrintFile_<printid> 按它区分
alter table t_fmprintconfig add column if not exists printid serial;

-- 凭证分录视图 (books and reports; 支付数据对账 reads the voucher type name)
create or replace view v_fmcredense as
    select c.acctid, c.credid, c.credtypeid, c.credno, c.credstatus, c.isauto, c.maker, c.makedate, c.acctterm,
           i.recoid, i.recono, i.subjid, s.subjcode, s.subjname, i.abstname, i.dc, i.funds,
           i.bdgagency, i.expfunc, i.expeconomic, i.fm_e01, t.credtypename
    from t_fmcredense c join t_fmcreditem i on i.credid = c.credid left join t_fmsubject s on s.subjid = i.subjid
        left join t_fmcredtype t on t.credtypeid = c.credtypeid;
-- 银行日报导入制证 (BankRepImp): 日报（报表号为日期加当日序号）与明细：科目、科目金额、现金金额
alter table t_fmacctabst add column if not exists abstinunit int default 0;
create table if not exists t_fmbankrepimp (
    reportid serial primary key,
    acctid int not null,
    reportcode varchar(20),
    reportdate varchar(10),
    rlevel int,
    rpart int,
    maker int,
    iscred int default 0,               -- 1 = 已生成凭证
    credid int
);
create table if not exists t_fmbankrepimpitem (
    reportid int not null,
    itemno int,
    subjid int,
    funds numeric(18, 2) default 0,
    amount numeric(18, 2) default 0
);

-- 账表查询模板设置 (book report area): template kind, its information items in order; the chosen subjects stay in
-- t_fmbpcdtsubject, the chosen values of the other items go to t_fmbpcdtitem
alter table t_fmbpcdtconfig add column if not exists bpcode varchar(60);
alter table t_fmbpcdtconfig add column if not exists rptype int default 0;
create table if not exists t_fmbpcdtelt (
    cdtid int not null,
    orderno int not null,
    fieldcode varchar(30) not null,     -- SUBJID or the element's reffieldcode
    elementcode varchar(40),
    fieldname varchar(60),
    primary key (cdtid, fieldcode)
);
create table if not exists t_fmbpcdtitem (
    cdtid int not null,
    fieldcode varchar(30) not null,
    itemid int not null,
    primary key (cdtid, fieldcode, itemid)
);
-- 手工查询模板 (book report area): Excel templates of an account set
create table if not exists t_fmmenualreport (
    menualid serial primary key,
    acctid int not null,
    userid int,
    menualname varchar(100),
    menualcode varchar(100),
    menualtype int default 1,
    report bytea
);
