-- Hospital-to-insurance code lists and inpatient receipt fee classes (DataDeal.CIHDDictAdmin)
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
CREATE TABLE IF NOT EXISTS insur_code_dict ();
ALTER TABLE insur_code_dict ADD COLUMN IF NOT EXISTS insu varchar,
    ADD COLUMN IF NOT EXISTS mzfl varchar,
    ADD COLUMN IF NOT EXISTS zyfl varchar,
    ADD COLUMN IF NOT EXISTS ybdm varchar,
    ADD COLUMN IF NOT EXISTS ybmc varchar,
    ADD COLUMN IF NOT EXISTS ybdw varchar,
    ADD COLUMN IF NOT EXISTS ybdj numeric,
    ADD COLUMN IF NOT EXISTS ybjx varchar,
    ADD COLUMN IF NOT EXISTS pyt varchar,
    ADD COLUMN IF NOT EXISTS zfbl varchar,
    ADD COLUMN IF NOT EXISTS sfyb varchar,
    ADD COLUMN IF NOT EXISTS charge_type varchar,
    ADD COLUMN IF NOT EXISTS ybfl varchar,
    ADD COLUMN IF NOT EXISTS memo varchar;
CREATE TABLE IF NOT EXISTS inp_rcpt_fee_dict ();
ALTER TABLE inp_rcpt_fee_dict ADD COLUMN IF NOT EXISTS serial_no integer,
    ADD COLUMN IF NOT EXISTS fee_class_code varchar,
    ADD COLUMN IF NOT EXISTS fee_class_name varchar,
    ADD COLUMN IF NOT EXISTS input_code varchar;
