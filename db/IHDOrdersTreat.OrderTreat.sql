-- Doctor orders, orders, group orders, changed-drug records, inpatient prescriptions, order sheets,
-- reminder records and default schedules (DataDeal.IHDOrdersTreat)
CREATE TABLE IF NOT EXISTS doctor_orders (
    patient_id varchar,
    visit_id integer,
    order_no integer,
    order_sub_no integer,
    start_stop_indicator integer,
    start_date_time timestamp,
    repeat_indicator integer,
    order_class integer,
    order_text varchar,
    order_code varchar,
    dosage numeric,
    dosage_units varchar,
    administration varchar,
    duration integer,
    duration_units varchar,
    frequency varchar,
    freq_counter integer,
    freq_interval integer,
    freq_interval_unit varchar,
    freq_detail varchar,
    ordering_dept varchar,
    doctor varchar,
    nurse varchar,
    order_status integer,
    enter_date_time timestamp,
    processing_date_time timestamp,
    drug_billing_attr integer,
    billing_attr integer,
    order_print_indicator integer,
    related_order_no integer,
    related_order_sub_no integer,
    order_start_date_time timestamp,
    query_order_no integer,
    query_order_sub_no integer,
    relative_no varchar,
    print_flag varchar,
    relative_apply_type varchar,
    order_perform_status integer,
    order_type_name varchar,
    serial_no bigint,
    related_order_serial_no bigint
);
CREATE TABLE IF NOT EXISTS orders (
    patient_id varchar,
    visit_id integer,
    order_no integer,
    order_sub_no integer,
    repeat_indicator integer,
    order_class integer,
    order_text varchar,
    order_code varchar,
    dosage numeric,
    dosage_units varchar,
    administration varchar,
    start_date_time timestamp,
    stop_date_time timestamp,
    frequency varchar,
    ordering_dept varchar,
    doctor varchar,
    nurse varchar,
    order_status integer,
    enter_date_time timestamp,
    duration integer,
    duration_units varchar,
    freq_counter integer,
    freq_interval integer,
    freq_interval_unit varchar,
    freq_detail varchar,
    perform_schedule varchar,
    perform_result varchar,
    stop_doctor varchar,
    stop_nurse varchar,
    stop_order_date_time timestamp,
    drug_billing_attr integer,
    billing_attr integer,
    last_perform_date_time timestamp,
    last_accting_date_time timestamp,
    order_perform_status varchar,
    hospital_id varchar,
    query_order_no integer,
    query_order_sub_no integer,
    order_type_name varchar,
    print_flag1 varchar,
    print_flag3 varchar
);
CREATE TABLE IF NOT EXISTS group_order_master (group_order_id varchar PRIMARY KEY, title varchar, dept_code varchar, db_user varchar);
CREATE TABLE IF NOT EXISTS group_order_items ();
ALTER TABLE group_order_items ADD COLUMN IF NOT EXISTS group_order_id varchar;
ALTER TABLE group_order_items ADD COLUMN IF NOT EXISTS item_no integer;
ALTER TABLE group_order_items ADD COLUMN IF NOT EXISTS item_sub_no integer;
ALTER TABLE group_order_items ADD COLUMN IF NOT EXISTS repeat_indicator integer;
ALTER TABLE group_order_items ADD COLUMN IF NOT EXISTS order_class integer;
ALTER TABLE group_order_items ADD COLUMN IF NOT EXISTS order_text varchar;
ALTER TABLE group_order_items ADD COLUMN IF NOT EXISTS order_code varchar;
ALTER TABLE group_order_items ADD COLUMN IF NOT EXISTS dosage numeric;
ALTER TABLE group_order_items ADD COLUMN IF NOT EXISTS dosage_units varchar;
ALTER TABLE group_order_items ADD COLUMN IF NOT EXISTS administration varchar;
ALTER TABLE group_order_items ADD COLUMN IF NOT EXISTS frequency varchar;
ALTER TABLE group_order_items ADD COLUMN IF NOT EXISTS freq_counter integer;
ALTER TABLE group_order_items ADD COLUMN IF NOT EXISTS freq_interval integer;
ALTER TABLE group_order_items ADD COLUMN IF NOT EXISTS freq_interval_unit varchar;
ALTER TABLE group_order_items ADD COLUMN IF NOT EXISTS freq_detail varchar;
ALTER TABLE group_order_items ADD COLUMN IF NOT EXISTS duration integer;
ALTER TABLE group_order_items ADD COLUMN IF NOT EXISTS duration_units varchar;
CREATE TABLE IF NOT EXISTS user_group_order (db_user varchar, group_order_id varchar, PRIMARY KEY (db_user, group_order_id));
CREATE TABLE IF NOT EXISTS huanyao_rec ();
ALTER TABLE huanyao_rec ADD COLUMN IF NOT EXISTS patient_id varchar;
ALTER TABLE huanyao_rec ADD COLUMN IF NOT EXISTS visit_id integer;
ALTER TABLE huanyao_rec ADD COLUMN IF NOT EXISTS huanyao_date timestamp;
ALTER TABLE huanyao_rec ADD COLUMN IF NOT EXISTS dept_stayed varchar;
ALTER TABLE huanyao_rec ADD COLUMN IF NOT EXISTS ward_code varchar;
ALTER TABLE huanyao_rec ADD COLUMN IF NOT EXISTS bed_no integer;
ALTER TABLE huanyao_rec ADD COLUMN IF NOT EXISTS name varchar;
ALTER TABLE huanyao_rec ADD COLUMN IF NOT EXISTS sex varchar;
ALTER TABLE huanyao_rec ADD COLUMN IF NOT EXISTS age integer;
ALTER TABLE huanyao_rec ADD COLUMN IF NOT EXISTS doctor_in_charge varchar;
ALTER TABLE huanyao_rec ADD COLUMN IF NOT EXISTS diagnosis varchar;
ALTER TABLE huanyao_rec ADD COLUMN IF NOT EXISTS huanyao_dept varchar;
ALTER TABLE huanyao_rec ADD COLUMN IF NOT EXISTS tdhy varchar;
ALTER TABLE huanyao_rec ADD COLUMN IF NOT EXISTS dhy varchar;
ALTER TABLE huanyao_rec ADD COLUMN IF NOT EXISTS zhy varchar;
ALTER TABLE huanyao_rec ADD COLUMN IF NOT EXISTS xhy varchar;
ALTER TABLE huanyao_rec ADD COLUMN IF NOT EXISTS tdfl varchar;
ALTER TABLE huanyao_rec ADD COLUMN IF NOT EXISTS tdfl_amount integer;
ALTER TABLE huanyao_rec ADD COLUMN IF NOT EXISTS dfl varchar;
ALTER TABLE huanyao_rec ADD COLUMN IF NOT EXISTS dfl_amount integer;
ALTER TABLE huanyao_rec ADD COLUMN IF NOT EXISTS zfl varchar;
ALTER TABLE huanyao_rec ADD COLUMN IF NOT EXISTS zfl_amount integer;
ALTER TABLE huanyao_rec ADD COLUMN IF NOT EXISTS xfl varchar;
ALTER TABLE huanyao_rec ADD COLUMN IF NOT EXISTS xfl_amount integer;
ALTER TABLE huanyao_rec ADD COLUMN IF NOT EXISTS zdyfl varchar;
ALTER TABLE huanyao_rec ADD COLUMN IF NOT EXISTS zdyfl_code varchar;
ALTER TABLE huanyao_rec ADD COLUMN IF NOT EXISTS zdyfl_spec varchar;
ALTER TABLE huanyao_rec ADD COLUMN IF NOT EXISTS zdyfl_units varchar;
ALTER TABLE huanyao_rec ADD COLUMN IF NOT EXISTS zdyfl_amount integer;
ALTER TABLE huanyao_rec ADD COLUMN IF NOT EXISTS bill_flag varchar;
CREATE TABLE IF NOT EXISTS inp_presc ();
ALTER TABLE inp_presc ADD COLUMN IF NOT EXISTS patient_id varchar;
ALTER TABLE inp_presc ADD COLUMN IF NOT EXISTS visit_id integer;
ALTER TABLE inp_presc ADD COLUMN IF NOT EXISTS presc_no integer;
ALTER TABLE inp_presc ADD COLUMN IF NOT EXISTS presc_id varchar;
ALTER TABLE inp_presc ADD COLUMN IF NOT EXISTS item_no integer;
ALTER TABLE inp_presc ADD COLUMN IF NOT EXISTS charge_item_class integer;
ALTER TABLE inp_presc ADD COLUMN IF NOT EXISTS drug_code varchar;
ALTER TABLE inp_presc ADD COLUMN IF NOT EXISTS drug_name varchar;
ALTER TABLE inp_presc ADD COLUMN IF NOT EXISTS drug_spec varchar;
ALTER TABLE inp_presc ADD COLUMN IF NOT EXISTS firm_id varchar;
ALTER TABLE inp_presc ADD COLUMN IF NOT EXISTS units varchar;
ALTER TABLE inp_presc ADD COLUMN IF NOT EXISTS repetition integer;
ALTER TABLE inp_presc ADD COLUMN IF NOT EXISTS amount numeric;
ALTER TABLE inp_presc ADD COLUMN IF NOT EXISTS dosage numeric;
ALTER TABLE inp_presc ADD COLUMN IF NOT EXISTS dosage_units varchar;
ALTER TABLE inp_presc ADD COLUMN IF NOT EXISTS administration varchar;
ALTER TABLE inp_presc ADD COLUMN IF NOT EXISTS frequency varchar;
ALTER TABLE inp_presc ADD COLUMN IF NOT EXISTS provided_indicator integer;
ALTER TABLE inp_presc ADD COLUMN IF NOT EXISTS costs numeric;
ALTER TABLE inp_presc ADD COLUMN IF NOT EXISTS charges numeric;
ALTER TABLE inp_presc ADD COLUMN IF NOT EXISTS charge_indicator integer;
ALTER TABLE inp_presc ADD COLUMN IF NOT EXISTS dispensary varchar;
ALTER TABLE inp_presc ADD COLUMN IF NOT EXISTS presc_class varchar;
ALTER TABLE inp_presc ADD COLUMN IF NOT EXISTS memo varchar;
CREATE TABLE IF NOT EXISTS order_sheet_image ();
ALTER TABLE order_sheet_image ADD COLUMN IF NOT EXISTS patient_id varchar;
ALTER TABLE order_sheet_image ADD COLUMN IF NOT EXISTS visit_id integer;
ALTER TABLE order_sheet_image ADD COLUMN IF NOT EXISTS order_sheet_type integer;
ALTER TABLE order_sheet_image ADD COLUMN IF NOT EXISTS page_no integer;
ALTER TABLE order_sheet_image ADD COLUMN IF NOT EXISTS line_no integer;
ALTER TABLE order_sheet_image ADD COLUMN IF NOT EXISTS order_no integer;
ALTER TABLE order_sheet_image ADD COLUMN IF NOT EXISTS order_sub_no integer;
ALTER TABLE order_sheet_image ADD COLUMN IF NOT EXISTS start_page_no integer;
ALTER TABLE order_sheet_image ADD COLUMN IF NOT EXISTS start_line_no integer;
ALTER TABLE order_sheet_image ADD COLUMN IF NOT EXISTS description varchar;
CREATE TABLE IF NOT EXISTS pat_reminder_rec ();
ALTER TABLE pat_reminder_rec ADD COLUMN IF NOT EXISTS patient_id varchar;
ALTER TABLE pat_reminder_rec ADD COLUMN IF NOT EXISTS visit_id integer;
ALTER TABLE pat_reminder_rec ADD COLUMN IF NOT EXISTS item_no integer;
ALTER TABLE pat_reminder_rec ADD COLUMN IF NOT EXISTS reminder_date timestamp;
ALTER TABLE pat_reminder_rec ADD COLUMN IF NOT EXISTS context varchar;
ALTER TABLE pat_reminder_rec ADD COLUMN IF NOT EXISTS operator varchar;
ALTER TABLE pat_reminder_rec ADD COLUMN IF NOT EXISTS enter_date_time timestamp;
CREATE TABLE IF NOT EXISTS perform_default_schedule (serial_no integer, freq_desc varchar, administration varchar, defaut_schedule varchar);
CREATE TABLE IF NOT EXISTS insurance_vs_item (item_class varchar, item_code varchar, item_spec varchar, charge_type varchar,
    insure_code varchar, insure_name varchar, fee_grade varchar, fee_ratio varchar, memo varchar);
CREATE SEQUENCE IF NOT EXISTS doctor_orders_serial_no_seq;
CREATE SEQUENCE IF NOT EXISTS orders_serial_no_seq;
CREATE SEQUENCE IF NOT EXISTS group_order_id_seq;
