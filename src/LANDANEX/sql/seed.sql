-- A first user, account set and the system elements.
insert into t_causer (userid, usercode, username, password) values (1, '001', '系统管理员', crypt('123456', gen_salt('bf'))) on conflict do nothing;
insert into t_fmsysacct (acctid, acctcode, acctname, unitcode, unitname, begindate, moneyunit)
    values (1, '001', '示例账套', '001', '示例单位', '2026-01-01', 1) on conflict do nothing;
insert into t_fmsyselement (eltfieldcode, eltfieldname, sourceelement, sourcetable, eltcodetype, eltlevel) values
    ('BDGAGENCY', '预算单位', 'UNITINFO', 't_dicbaseunit', 2, 0),
    ('EXPFUNC', '功能科目', 'FUNCSUBJECT', 't_dicfuncsubject', 2, 0)
    on conflict do nothing;
insert into t_fmsubjecttype (subjtypeid, subjtypecode, subjtypename, subjdc) values
    (1, '1', '资产', '借'), (2, '2', '负债', '贷'), (3, '3', '净资产', '贷'), (4, '4', '收入', '贷'), (5, '5', '支出', '借')
    on conflict do nothing;
-- 科目与辅助核算 (SubjElement screens): a custom element of the account set
insert into t_fmsyselement (eltfieldcode, eltfieldname, sourceelement, sourcetable, eltcodetype, eltlevel, eltaccttype, fieldelttype, isused) values
    ('FM_E01', '自定义项1', 'FM_E01', 't_fmenumitem', 1, 0, 1, 1, 1)
    on conflict do nothing;

-- 账套管理 (account area): the first set's creator, type and region; regions
update t_fmsysacct set creater = '1', acctprop = 1, xzqhbm = '41000000', acctstatus = 1 where acctid = 1 and creater is null;
insert into t_fmxzqh (xzqhbm, xzqhmc) values ('41000000', '河南省'), ('41010000', '郑州市') on conflict do nothing;

-- 凭证 (voucher screens): the first set's voucher types and voucher rules
insert into t_fmcredtype (acctid, credtypecode, credtypename, credtypechar)
    select 1, v.code, v.name, v.ch from (values ('01', '收款凭证', '收'), ('02', '付款凭证', '付'), ('03', '转账凭证', '转')) v(code, name, ch)
    where not exists (select 1 from t_fmcredtype where acctid = 1);
insert into t_fmcredrule (acctid, rulecode, rulename, intvalue) values
    (1, 'ISALLOWINSERT', '允许插入凭证', 1),
    (1, 'ISALLOWALLSUBJ', '科目显示全称', 0),
    (1, 'ISALLOWAUTOCOPY', '摘要自动复制', 1),
    (1, 'ISALLOWPRINT', '只打印本人凭证', 0),
    (1, 'ISALLOWPRINTALLSUBJ', '打印科目全称', 0),
    (1, 'ISALLOWPRINTELEMENT', '打印辅助核算', 0),
    (1, 'ISNOTALLOWNULL', '摘要不能为空', 0)
    on conflict do nothing;

-- 凭证打印格式（0704）
insert into t_fmprintconfig (printtypecode, printname, filename, orderno)
    select '0704', '记账凭证', 'ReportB5.frx', 1 where not exists (select 1 from t_fmprintconfig where printtypecode = '0704');

-- 支付导入 (payimp): match types
insert into t_rumatchtype (matchtypeid, matchtypename) values (3, '多值匹配'), (4, '最末级匹配'), (5, '全值匹配')
    on conflict do nothing;

-- 自有资金: 往来资金单据打印格式（0701 收款, 0702 付款, 0703 转账）
insert into t_fmprintconfig (printtypecode, printname, filename, orderno)
    select c, '拨款凭证', 'OwnFundA4.frx', 1 from (values ('0701'), ('0702'), ('0703')) v(c)
    where not exists (select 1 from t_fmprintconfig where printtypecode = c);
