-- Inpatient bills, prices and price coefficients, charge temps, medical costs, bill templates, settlements (DataDeal.IHDChargeInfo)
CREATE TABLE IF NOT EXISTS inp_bill_detail (
    patient_id varchar(20),
    visit_id integer,
    item_no integer,
    item_class varchar(1),
    item_code varchar(20),
    ordered_by varchar(16),
    doctor varchar(20),
    costs numeric(12, 4),
    billing_date_time timestamp,
    charges numeric,
    item_name varchar,
    item_spec varchar,
    amount numeric,
    units varchar,
    performed_by varchar,
    operator_no varchar,
    rcpt_no varchar,
    special_charges numeric,
    class_on_reckoning varchar
);
CREATE TABLE IF NOT EXISTS price_list (
    item_class varchar(1),
    item_code varchar(20),
    item_name varchar(100),
    item_spec varchar(50),
    units varchar(16),
    price numeric(12, 4),
    start_date timestamp,
    stop_date timestamp,
    input_code varchar,
    prefer_price numeric,
    foreigner_price numeric,
    performed_by varchar,
    fee_type_mask integer,
    amount_per_package integer,
    memo varchar,
    enter_date timestamp,
    class_on_outp_rcpt varchar(1)
);
CREATE TABLE IF NOT EXISTS inp_charge_item_temp ();
ALTER TABLE inp_charge_item_temp ADD COLUMN IF NOT EXISTS patient_id varchar,
    ADD COLUMN IF NOT EXISTS visit_id integer,
    ADD COLUMN IF NOT EXISTS charge_type varchar,
    ADD COLUMN IF NOT EXISTS subject varchar,
    ADD COLUMN IF NOT EXISTS index1 varchar,
    ADD COLUMN IF NOT EXISTS index2 varchar,
    ADD COLUMN IF NOT EXISTS item_class varchar(1),
    ADD COLUMN IF NOT EXISTS item_code varchar,
    ADD COLUMN IF NOT EXISTS item_name varchar,
    ADD COLUMN IF NOT EXISTS item_spec varchar,
    ADD COLUMN IF NOT EXISTS units varchar,
    ADD COLUMN IF NOT EXISTS amount numeric,
    ADD COLUMN IF NOT EXISTS ordered_by varchar,
    ADD COLUMN IF NOT EXISTS performed_by varchar,
    ADD COLUMN IF NOT EXISTS operator_no varchar,
    ADD COLUMN IF NOT EXISTS serial_no bigint,
    ADD COLUMN IF NOT EXISTS charges numeric,
    ADD COLUMN IF NOT EXISTS costs numeric;
CREATE SEQUENCE IF NOT EXISTS inp_charge_item_temp_serial_no_seq;
CREATE TABLE IF NOT EXISTS medical_costs ();
ALTER TABLE medical_costs ADD COLUMN IF NOT EXISTS patient_id varchar,
    ADD COLUMN IF NOT EXISTS visit_id integer,
    ADD COLUMN IF NOT EXISTS fee_type varchar,
    ADD COLUMN IF NOT EXISTS costs numeric;
CREATE TABLE IF NOT EXISTS template_bill_master ();
ALTER TABLE template_bill_master ADD COLUMN IF NOT EXISTS template_bill_id varchar,
    ADD COLUMN IF NOT EXISTS template_title varchar,
    ADD COLUMN IF NOT EXISTS dept_code varchar;
CREATE TABLE IF NOT EXISTS template_bill_items ();
ALTER TABLE template_bill_items ADD COLUMN IF NOT EXISTS template_bill_id varchar,
    ADD COLUMN IF NOT EXISTS item_no integer,
    ADD COLUMN IF NOT EXISTS item_class varchar,
    ADD COLUMN IF NOT EXISTS item_code varchar,
    ADD COLUMN IF NOT EXISTS item_name varchar,
    ADD COLUMN IF NOT EXISTS item_spec varchar,
    ADD COLUMN IF NOT EXISTS units varchar,
    ADD COLUMN IF NOT EXISTS perform_by varchar,
    ADD COLUMN IF NOT EXISTS amount numeric;
CREATE SEQUENCE IF NOT EXISTS template_bill_id_seq;
CREATE TABLE IF NOT EXISTS inp_settle_master ();
ALTER TABLE inp_settle_master ADD COLUMN IF NOT EXISTS rcpt_no varchar,
    ADD COLUMN IF NOT EXISTS patient_id varchar,
    ADD COLUMN IF NOT EXISTS visit_id integer,
    ADD COLUMN IF NOT EXISTS settling_date timestamp,
    ADD COLUMN IF NOT EXISTS total_costs numeric,
    ADD COLUMN IF NOT EXISTS total_charges numeric;
CREATE TABLE IF NOT EXISTS charge_price_schedule (
    charge_type varchar(40) PRIMARY KEY,
    price_coeff_numerator numeric(8, 4),
    price_coeff_denominator numeric(8, 4),
    charge_special_indicator integer
);
