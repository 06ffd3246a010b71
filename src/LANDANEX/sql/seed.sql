-- A first user, account set and the system elements.
insert into t_causer (userid, usercode, username) values (1, '001', '系统管理员') on conflict do nothing;
insert into t_fmsysacct (acctid, acctcode, acctname, unitcode, unitname, begindate, moneyunit)
    values (1, '001', '示例账套', '001', '示例单位', '2026-01-01', 1) on conflict do nothing;
insert into t_fmsyselement (eltfieldcode, eltfieldname, sourceelement, sourcetable, eltcodetype, eltlevel) values
    ('BDGAGENCY', '预算单位', 'BDGAGENCY', 't_dicelementitem', 2, 0),
    ('EXPFUNC', '功能分类', 'EXPFUNC', 't_dicelementitem', 2, 0),
    ('FUNDTYPE', '资金性质', 'FUNDTYPE', 't_dicelementitem', 1, 0)
    on conflict do nothing;
