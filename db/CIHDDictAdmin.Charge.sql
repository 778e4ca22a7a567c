-- Hospital-to-insurance code lists and inpatient receipt fee classes (DataDeal.CIHDDictAdmin, issue 9)
CREATE TABLE IF NOT EXISTS bzdm_vs_ybdm (
    charge_type varchar,
    dm varchar,
    mc varchar,
    gg varchar,
    dw varchar,
    ybdm varchar,
    ybmc varchar,
    ybdw varchar,
    mzfl varchar,
    zyfl varchar,
    sfyb varchar,
    zfbl varchar,
    ybdj numeric,
    pyt varchar,
    oper varchar,
    opdate timestamp,
    memo varchar
);
CREATE TABLE IF NOT EXISTS insur_code_dict (
    insu varchar,
    mzfl varchar,
    zyfl varchar,
    ybdm varchar,
    ybmc varchar,
    ybdw varchar,
    ybdj numeric,
    ybjx varchar,
    pyt varchar,
    zfbl varchar,
    sfyb varchar,
    charge_type varchar,
    ybfl varchar,
    memo varchar
);
CREATE TABLE IF NOT EXISTS inp_rcpt_fee_dict (
    serial_no integer,
    fee_class_code varchar PRIMARY KEY,
    fee_class_name varchar,
    input_code varchar
);
