-- Inpatient bills, charge temps, medical costs, bill templates, settlements (DataDeal.IHDChargeInfo, issue 9)
CREATE TABLE IF NOT EXISTS inp_bill_detail ();
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS patient_id varchar(20);
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS visit_id integer;
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS item_no integer;
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS item_class varchar(1);
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS item_code varchar(20);
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS item_name varchar;
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS item_spec varchar;
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS amount numeric;
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS units varchar;
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS ordered_by varchar(16);
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS performed_by varchar;
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS doctor varchar(20);
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS charges numeric;
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS costs numeric(12, 4);
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS operator_no varchar;
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS rcpt_no varchar;
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS billing_date_time timestamp;
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS special_charges numeric;
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS class_on_reckoning varchar;
CREATE TABLE IF NOT EXISTS price_list ();
ALTER TABLE price_list ADD COLUMN IF NOT EXISTS item_class varchar(1);
ALTER TABLE price_list ADD COLUMN IF NOT EXISTS item_code varchar(20);
ALTER TABLE price_list ADD COLUMN IF NOT EXISTS item_name varchar(100);
ALTER TABLE price_list ADD COLUMN IF NOT EXISTS item_spec varchar(50);
ALTER TABLE price_list ADD COLUMN IF NOT EXISTS units varchar(16);
ALTER TABLE price_list ADD COLUMN IF NOT EXISTS price numeric(12, 4);
ALTER TABLE price_list ADD COLUMN IF NOT EXISTS start_date timestamp;
ALTER TABLE price_list ADD COLUMN IF NOT EXISTS stop_date timestamp;
ALTER TABLE price_list ADD COLUMN IF NOT EXISTS input_code varchar;
ALTER TABLE price_list ADD COLUMN IF NOT EXISTS prefer_price numeric;
ALTER TABLE price_list ADD COLUMN IF NOT EXISTS foreigner_price numeric;
ALTER TABLE price_list ADD COLUMN IF NOT EXISTS performed_by varchar;
ALTER TABLE price_list ADD COLUMN IF NOT EXISTS fee_type_mask integer;
ALTER TABLE price_list ADD COLUMN IF NOT EXISTS amount_per_package integer;
CREATE TABLE IF NOT EXISTS inp_charge_item_temp (
    patient_id varchar,
    visit_id integer,
    charge_type varchar,
    subject varchar,
    index1 varchar,
    index2 varchar,
    item_class varchar(1),
    item_code varchar,
    item_name varchar,
    item_spec varchar,
    units varchar,
    amount numeric,
    ordered_by varchar,
    performed_by varchar,
    operator_no varchar,
    serial_no bigint PRIMARY KEY,
    charges numeric,
    costs numeric
);
CREATE SEQUENCE IF NOT EXISTS inp_charge_item_temp_serial_no_seq;
CREATE TABLE IF NOT EXISTS medical_costs (
    patient_id varchar,
    visit_id integer,
    fee_type varchar,
    costs numeric
);
CREATE TABLE IF NOT EXISTS template_bill_master (
    template_bill_id varchar PRIMARY KEY,
    template_title varchar,
    dept_code varchar
);
CREATE TABLE IF NOT EXISTS template_bill_items (
    template_bill_id varchar,
    item_no integer,
    item_class varchar,
    item_code varchar,
    item_name varchar,
    item_spec varchar,
    units varchar,
    perform_by varchar,
    amount numeric
);
CREATE SEQUENCE IF NOT EXISTS template_bill_id_seq;
CREATE TABLE IF NOT EXISTS inp_settle_master (
    rcpt_no varchar PRIMARY KEY,
    patient_id varchar,
    visit_id integer,
    settling_date timestamp,
    total_costs numeric,
    total_charges numeric
);
