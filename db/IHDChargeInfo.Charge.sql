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
