-- Dictionaries read by DictAdminService (DataDeal.CIHDDictAdmin). Each table is made if absent and
-- then given the columns read here.
CREATE TABLE IF NOT EXISTS administration_dict (serial_no integer);
ALTER TABLE administration_dict ADD COLUMN IF NOT EXISTS administration_code varchar, ADD COLUMN IF NOT EXISTS administration_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS anaesthesia_dict (serial_no integer);
ALTER TABLE anaesthesia_dict ADD COLUMN IF NOT EXISTS anaesthesia_code varchar(1), ADD COLUMN IF NOT EXISTS anaesthesia_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS area_dict (area_code varchar);
ALTER TABLE area_dict ADD COLUMN IF NOT EXISTS area_name varchar;
CREATE TABLE IF NOT EXISTS bed_approved_type_dict (serial_no integer);
ALTER TABLE bed_approved_type_dict ADD COLUMN IF NOT EXISTS bed_approved_type integer, ADD COLUMN IF NOT EXISTS bed_approved_type_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS bed_class_dict (serial_no integer);
ALTER TABLE bed_class_dict ADD COLUMN IF NOT EXISTS bed_class_code varchar, ADD COLUMN IF NOT EXISTS bed_class_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS bed_type_dict (serial_no integer);
ALTER TABLE bed_type_dict ADD COLUMN IF NOT EXISTS bed_type integer, ADD COLUMN IF NOT EXISTS bed_type_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS bill_item_class_dict (serial_no integer);
ALTER TABLE bill_item_class_dict ADD COLUMN IF NOT EXISTS class_code varchar(1), ADD COLUMN IF NOT EXISTS class_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS bill_units_dict (serial_no integer);
ALTER TABLE bill_units_dict ADD COLUMN IF NOT EXISTS bill_units_code varchar, ADD COLUMN IF NOT EXISTS bill_units_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS blood_component (blood_type varchar);
ALTER TABLE blood_component ADD COLUMN IF NOT EXISTS blood_type_name varchar, ADD COLUMN IF NOT EXISTS blood_match boolean, ADD COLUMN IF NOT EXISTS unit varchar, ADD COLUMN IF NOT EXISTS stop_date timestamp, ADD COLUMN IF NOT EXISTS temperature varchar, ADD COLUMN IF NOT EXISTS useful_life integer, ADD COLUMN IF NOT EXISTS sort_num integer;
CREATE TABLE IF NOT EXISTS blood_type_dict (serial_no integer);
ALTER TABLE blood_type_dict ADD COLUMN IF NOT EXISTS blood_type_code varchar, ADD COLUMN IF NOT EXISTS blood_type_name varchar;
CREATE TABLE IF NOT EXISTS charge_type_dict (
    charge_type_code integer PRIMARY KEY,
    charge_type_name varchar(40) NOT NULL,
    serial_no integer,
    charge_price_indicator integer,
    med_type varchar(1),
    storage_type varchar
);
CREATE TABLE IF NOT EXISTS deliver_rank_dict (serial_no integer);
ALTER TABLE deliver_rank_dict ADD COLUMN IF NOT EXISTS priority integer, ADD COLUMN IF NOT EXISTS deliver_rank_code varchar, ADD COLUMN IF NOT EXISTS deliver_rank_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS dept_dict (
    dept_code varchar(16) PRIMARY KEY,
    dept_name varchar(60),
    dept_group varchar(40),
    dept_alias varchar,
    clinic_attr integer,
    outp_or_inp integer,
    internal_or_sergery integer,
    input_code varchar
);
CREATE TABLE IF NOT EXISTS dept_vs_ward (
    dept_code varchar,
    ward_code varchar
);
CREATE TABLE IF NOT EXISTS diag_comp_group_dict (serial_no integer);
ALTER TABLE diag_comp_group_dict ADD COLUMN IF NOT EXISTS diag_comp_group_code varchar(1), ADD COLUMN IF NOT EXISTS diag_comp_group_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS diag_corr_dict (serial_no integer);
ALTER TABLE diag_corr_dict ADD COLUMN IF NOT EXISTS diag_corr_code varchar(1), ADD COLUMN IF NOT EXISTS diag_corr_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS diagnosis_code_compare (new_code varchar);
ALTER TABLE diagnosis_code_compare ADD COLUMN IF NOT EXISTS old_code varchar, ADD COLUMN IF NOT EXISTS new_diagnosis_name varchar, ADD COLUMN IF NOT EXISTS old_diagnosis_name varchar, ADD COLUMN IF NOT EXISTS new_input_code varchar, ADD COLUMN IF NOT EXISTS old_input_code varchar;
CREATE TABLE IF NOT EXISTS diagnosis_dict (diagnosis_code varchar);
ALTER TABLE diagnosis_dict ADD COLUMN IF NOT EXISTS diagnosis_name varchar, ADD COLUMN IF NOT EXISTS infect_indicator varchar;
CREATE TABLE IF NOT EXISTS diagnosis_type_dict (serial_no integer);
ALTER TABLE diagnosis_type_dict ADD COLUMN IF NOT EXISTS diagnosis_type integer, ADD COLUMN IF NOT EXISTS diagnosis_type_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS dict_config (outer_coding_index integer);
ALTER TABLE dict_config ADD COLUMN IF NOT EXISTS std_code_length integer, ADD COLUMN IF NOT EXISTS text_length integer, ADD COLUMN IF NOT EXISTS outer_code_length integer, ADD COLUMN IF NOT EXISTS dict_table_name varchar, ADD COLUMN IF NOT EXISTS data_filter varchar, ADD COLUMN IF NOT EXISTS out_code_field varchar, ADD COLUMN IF NOT EXISTS text_field varchar, ADD COLUMN IF NOT EXISTS std_code_field varchar;
CREATE TABLE IF NOT EXISTS discharge_disposition_dict (serial_no integer);
ALTER TABLE discharge_disposition_dict ADD COLUMN IF NOT EXISTS discharge_type_code varchar(1), ADD COLUMN IF NOT EXISTS discharge_type_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS dosage_units_dict (
    serial_no integer,
    input_code varchar,
    dosage_units varchar,
    conversion_ratio numeric,
    base_unit varchar
);
CREATE TABLE IF NOT EXISTS drug_name_dict (
    drug_code varchar,
    drug_name varchar,
    yb_apply varchar(1),
    std_indicator integer,
    input_code varchar,
    item_class varchar(1),
    user_flag varchar(1)
);
CREATE TABLE IF NOT EXISTS drug_storage_dept (
    storage_code varchar,
    storage_name varchar,
    storage_type varchar,
    upper_storage_code varchar,
    limit_day integer
);
CREATE TABLE IF NOT EXISTS heal_dict (serial_no integer);
ALTER TABLE heal_dict ADD COLUMN IF NOT EXISTS heal_code varchar(1), ADD COLUMN IF NOT EXISTS heal_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS identity_dict (serial_no integer);
ALTER TABLE identity_dict ADD COLUMN IF NOT EXISTS identity_code varchar(1), ADD COLUMN IF NOT EXISTS identity_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar, ADD COLUMN IF NOT EXISTS priority_indicator integer, ADD COLUMN IF NOT EXISTS military_indicator integer;
CREATE TABLE IF NOT EXISTS isolation_indicator_dict (serial_no integer);
ALTER TABLE isolation_indicator_dict ADD COLUMN IF NOT EXISTS isolation_indicator integer, ADD COLUMN IF NOT EXISTS isolation_indicator_name varchar;
CREATE TABLE IF NOT EXISTS media_type_dict (serial_no integer);
ALTER TABLE media_type_dict ADD COLUMN IF NOT EXISTS media_name varchar, ADD COLUMN IF NOT EXISTS media_code integer, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS medical_pay_way_dict (serial_no integer);
ALTER TABLE medical_pay_way_dict ADD COLUMN IF NOT EXISTS pay_way_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS mr_quality_dict (serial_no integer);
ALTER TABLE mr_quality_dict ADD COLUMN IF NOT EXISTS quality_code varchar(1), ADD COLUMN IF NOT EXISTS quality_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS mr_value_dict (serial_no integer);
ALTER TABLE mr_value_dict ADD COLUMN IF NOT EXISTS mr_value_code varchar(1), ADD COLUMN IF NOT EXISTS mr_value_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS nurse_rank_dict (serial_no integer);
ALTER TABLE nurse_rank_dict ADD COLUMN IF NOT EXISTS rank_code varchar, ADD COLUMN IF NOT EXISTS rank_discription varchar, ADD COLUMN IF NOT EXISTS input_code varchar, ADD COLUMN IF NOT EXISTS time_from timestamp, ADD COLUMN IF NOT EXISTS time_to timestamp;
CREATE TABLE IF NOT EXISTS nursing_class_dict (serial_no integer);
ALTER TABLE nursing_class_dict ADD COLUMN IF NOT EXISTS nursing_class_code integer, ADD COLUMN IF NOT EXISTS nursing_class_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS official_drug_catalog (drug_code varchar);
ALTER TABLE official_drug_catalog ADD COLUMN IF NOT EXISTS med_type varchar, ADD COLUMN IF NOT EXISTS charge_type varchar, ADD COLUMN IF NOT EXISTS constrain integer;
CREATE TABLE IF NOT EXISTS operating_room (
    room_no varchar,
    dept_code varchar,
    available boolean
);
CREATE TABLE IF NOT EXISTS operation_dict (operation_code varchar);
ALTER TABLE operation_dict ADD COLUMN IF NOT EXISTS operation_name varchar, ADD COLUMN IF NOT EXISTS operation_scale varchar;
CREATE TABLE IF NOT EXISTS operation_note (serial_no integer);
ALTER TABLE operation_note ADD COLUMN IF NOT EXISTS note varchar;
CREATE TABLE IF NOT EXISTS operation_result_status_dict (serial_no integer);
ALTER TABLE operation_result_status_dict ADD COLUMN IF NOT EXISTS operation_s_result_status integer, ADD COLUMN IF NOT EXISTS operation_result_status_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS operation_scale_dict (serial_no integer);
ALTER TABLE operation_scale_dict ADD COLUMN IF NOT EXISTS operation_scale integer, ADD COLUMN IF NOT EXISTS operation_scale_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS pat_adm_condition_dict (serial_no integer);
ALTER TABLE pat_adm_condition_dict ADD COLUMN IF NOT EXISTS pat_adm_condition integer, ADD COLUMN IF NOT EXISTS patient_status_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS patient_class_dict (serial_no integer);
ALTER TABLE patient_class_dict ADD COLUMN IF NOT EXISTS pat_class varchar(1), ADD COLUMN IF NOT EXISTS pat_class_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS patient_status_chg_dict (serial_no integer);
ALTER TABLE patient_status_chg_dict ADD COLUMN IF NOT EXISTS pat_status_chg_code integer, ADD COLUMN IF NOT EXISTS pat_status_chg_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS patient_status_dict (serial_no integer);
ALTER TABLE patient_status_dict ADD COLUMN IF NOT EXISTS patient_status_code integer, ADD COLUMN IF NOT EXISTS patient_status_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS perform_freq_dict (serial_no integer);
ALTER TABLE perform_freq_dict ADD COLUMN IF NOT EXISTS freq_desc varchar, ADD COLUMN IF NOT EXISTS freq_counter integer, ADD COLUMN IF NOT EXISTS freq_interval integer, ADD COLUMN IF NOT EXISTS freq_interval_units varchar;
CREATE TABLE IF NOT EXISTS print_notice (notice_class varchar);
ALTER TABLE print_notice ADD COLUMN IF NOT EXISTS notice_type varchar, ADD COLUMN IF NOT EXISTS notice_text varchar;
CREATE TABLE IF NOT EXISTS reck_item_class_dict (serial_no integer);
ALTER TABLE reck_item_class_dict ADD COLUMN IF NOT EXISTS class_code varchar, ADD COLUMN IF NOT EXISTS class_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS sex_dict (serial_no integer);
ALTER TABLE sex_dict ADD COLUMN IF NOT EXISTS sex_code varchar, ADD COLUMN IF NOT EXISTS sex_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS staff_group_dict (
    group_class varchar,
    group_code varchar,
    group_name varchar,
    dept_code varchar,
    ward_code varchar
);
CREATE TABLE IF NOT EXISTS treating_result_dict (serial_no integer);
ALTER TABLE treating_result_dict ADD COLUMN IF NOT EXISTS treating_result_code varchar(1), ADD COLUMN IF NOT EXISTS treating_result_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
CREATE TABLE IF NOT EXISTS wound_grade_dict (serial_no integer);
ALTER TABLE wound_grade_dict ADD COLUMN IF NOT EXISTS wound_grade_code varchar(1), ADD COLUMN IF NOT EXISTS wound_grade_name varchar, ADD COLUMN IF NOT EXISTS input_code varchar;
