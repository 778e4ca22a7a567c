-- Outpatient doctor's work (DataDeal.IHDOutDocOperation)
CREATE TABLE IF NOT EXISTS outp_medrec (
    patient_id varchar NOT NULL,
    outp_id integer NOT NULL,
    PRIMARY KEY (patient_id, outp_id)
);
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS visit_date timestamp;
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS visit_time varchar;
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS symptom varchar;
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS result varchar;
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS diag_name varchar;
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS doctor varchar;
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS dept varchar;
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS notes varchar;
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS admit_dept varchar;
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS patient_condition varchar;
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS sicken_date timestamp;
CREATE TABLE IF NOT EXISTS disease_dict (
    dept_code varchar,
    disease varchar,
    symptom varchar
);
CREATE TABLE IF NOT EXISTS outp_prepay_rcpt (
    patient_id varchar,
    amount numeric
);
ALTER TABLE outp_bill_items ADD COLUMN IF NOT EXISTS patient_id varchar;
ALTER TABLE outp_bill_items ADD COLUMN IF NOT EXISTS charges numeric;
CREATE TABLE IF NOT EXISTS insurance_accounts (
    insurance_no varchar,
    patient_id varchar,
    name varchar,
    sex varchar,
    insurance_type varchar,
    identity_class varchar,
    unit varchar,
    account_balance numeric,
    expiration_date timestamp
);
CREATE TABLE IF NOT EXISTS clinic_type_dict (
    clinic_type varchar PRIMARY KEY,
    serial_no integer,
    price numeric,
    clinic_price numeric,
    reg_class varchar,
    reg_rcpt_class varchar,
    reg_code varchar,
    reg_item_name varchar,
    reg_spec varchar,
    reg_unit varchar,
    clinic_class varchar,
    clinic_rcpt_class varchar,
    clinic_code varchar,
    clinic_item_name varchar,
    clinic_spec varchar,
    clinic_unit varchar,
    addfee_flag varchar,
    storage_type varchar
);
-- registration prices by charge type; dept_code NULL is the ordinary clinic price
CREATE TABLE IF NOT EXISTS outp_regist_price (
    charge_type varchar,
    dept_code varchar,
    price numeric
);
CREATE TABLE IF NOT EXISTS reform_price (
    clinic_code varchar,
    charge_type varchar,
    clinic_price numeric,
    charge_price numeric
);
