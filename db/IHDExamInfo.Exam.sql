-- Exams (DataDeal.IHDExamInfo, IHDDataView)
CREATE TABLE IF NOT EXISTS exam_master (
    exam_no varchar,
    priority_indicator integer,
    local_id_class varchar(1),
    patient_local_id varchar,
    patient_id varchar,
    visit_id integer,
    name varchar,
    sex varchar,
    date_of_birth timestamp,
    birth_place varchar,
    charge_type varchar,
    identity varchar,
    inp_no varchar,
    mailing_address varchar,
    zip_code varchar,
    phone_number varchar,
    name_phonetic varchar,
    exam_class varchar,
    exam_sub_class varchar,
    spm_recved_date timestamp,
    exam_reason varchar,
    clin_symp varchar,
    phys_sign varchar,
    relevant_lab_test varchar,
    relevant_diag varchar,
    clin_diag varchar,
    exam_mode integer,
    exam_group varchar,
    device varchar,
    performed_by varchar,
    patient_source integer,
    facility varchar,
    req_date_time timestamp,
    req_dept varchar,
    req_physician varchar,
    req_memo varchar,
    scheduled_date timestamp,
    notice varchar,
    exam_date_time timestamp,
    report_date_time timestamp,
    technician varchar,
    reporter varchar,
    verifier varchar,
    result_status integer,
    costs numeric,
    charges numeric,
    charge_indicator integer,
    visit_date timestamp,
    visit_no integer,
    error_comment varchar,
    treat_process varchar,
    study_uid varchar
);
CREATE TABLE IF NOT EXISTS exam_master_items (serial_no bigint);
ALTER TABLE exam_master_items ADD COLUMN IF NOT EXISTS exam_no varchar;
ALTER TABLE exam_master_items ADD COLUMN IF NOT EXISTS exam_sub_class varchar;
ALTER TABLE exam_master_items ADD COLUMN IF NOT EXISTS exam_item varchar;
ALTER TABLE exam_master_items ADD COLUMN IF NOT EXISTS exam_item_code varchar;
ALTER TABLE exam_master_items ADD COLUMN IF NOT EXISTS patient_local_id varchar;
ALTER TABLE exam_master_items ADD COLUMN IF NOT EXISTS dicom_modality varchar;
ALTER TABLE exam_master_items ADD COLUMN IF NOT EXISTS device varchar;
ALTER TABLE exam_master_items ADD COLUMN IF NOT EXISTS scheduled_date timestamp;
ALTER TABLE exam_master_items ADD COLUMN IF NOT EXISTS notice varchar;
ALTER TABLE exam_master_items ADD COLUMN IF NOT EXISTS exam_date_time timestamp;
ALTER TABLE exam_master_items ADD COLUMN IF NOT EXISTS report_date_time timestamp;
ALTER TABLE exam_master_items ADD COLUMN IF NOT EXISTS technician varchar;
ALTER TABLE exam_master_items ADD COLUMN IF NOT EXISTS reporter varchar;
ALTER TABLE exam_master_items ADD COLUMN IF NOT EXISTS verifier varchar;
ALTER TABLE exam_master_items ADD COLUMN IF NOT EXISTS report_no bigint;
ALTER TABLE exam_master_items ADD COLUMN IF NOT EXISTS result_status integer;
ALTER TABLE exam_master_items ADD COLUMN IF NOT EXISTS costs numeric;
ALTER TABLE exam_master_items ADD COLUMN IF NOT EXISTS item_id varchar;
CREATE TABLE IF NOT EXISTS exam_items (exam_no varchar);
ALTER TABLE exam_items ADD COLUMN IF NOT EXISTS exam_sub_class varchar;
ALTER TABLE exam_items ADD COLUMN IF NOT EXISTS exam_item_no integer;
ALTER TABLE exam_items ADD COLUMN IF NOT EXISTS exam_item varchar;
ALTER TABLE exam_items ADD COLUMN IF NOT EXISTS exam_item_code varchar;
ALTER TABLE exam_items ADD COLUMN IF NOT EXISTS costs numeric;
CREATE SEQUENCE IF NOT EXISTS exam_master_items_serial_no_seq;
CREATE TABLE IF NOT EXISTS ecg_path_data (exam_no varchar);
ALTER TABLE ecg_path_data ADD COLUMN IF NOT EXISTS media varchar;
ALTER TABLE ecg_path_data ADD COLUMN IF NOT EXISTS path varchar;
CREATE SEQUENCE IF NOT EXISTS exam_no_seq;
CREATE TABLE IF NOT EXISTS exam_appoints ();
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS exam_no varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS priority_indicator integer;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS local_id_class varchar(1);
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS patient_local_id varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS patient_id varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS visit_id integer;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS name varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS sex varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS date_of_birth timestamp;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS birth_place varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS charge_type varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS identity varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS inp_no varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS mailing_address varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS zip_code varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS phone_number varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS name_phonetic varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS exam_class varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS exam_sub_class varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS spm_recved_date timestamp;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS exam_reason varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS clin_symp varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS phys_sign varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS relevant_lab_test varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS relevant_diag varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS clin_diag varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS exam_mode integer;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS exam_group varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS device varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS performed_by varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS patient_source integer;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS facility varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS req_date_time timestamp;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS req_dept varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS req_physician varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS req_memo varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS scheduled_date timestamp;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS notice varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS exam_date_time timestamp;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS report_date_time timestamp;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS technician varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS reporter varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS verifier varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS result_status integer;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS costs numeric;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS charges numeric;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS charge_indicator integer;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS visit_date timestamp;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS visit_no integer;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS error_comment varchar;
ALTER TABLE exam_appoints ADD COLUMN IF NOT EXISTS treat_process varchar;
CREATE TABLE IF NOT EXISTS exam_bill_items ();
ALTER TABLE exam_bill_items ADD COLUMN IF NOT EXISTS exam_no varchar;
ALTER TABLE exam_bill_items ADD COLUMN IF NOT EXISTS exam_item_no integer;
ALTER TABLE exam_bill_items ADD COLUMN IF NOT EXISTS charge_item_no integer;
ALTER TABLE exam_bill_items ADD COLUMN IF NOT EXISTS patient_id varchar;
ALTER TABLE exam_bill_items ADD COLUMN IF NOT EXISTS visit_id integer;
ALTER TABLE exam_bill_items ADD COLUMN IF NOT EXISTS item_class varchar(1);
ALTER TABLE exam_bill_items ADD COLUMN IF NOT EXISTS item_name varchar;
ALTER TABLE exam_bill_items ADD COLUMN IF NOT EXISTS item_code varchar;
ALTER TABLE exam_bill_items ADD COLUMN IF NOT EXISTS item_spec varchar;
ALTER TABLE exam_bill_items ADD COLUMN IF NOT EXISTS units varchar;
ALTER TABLE exam_bill_items ADD COLUMN IF NOT EXISTS amount numeric;
ALTER TABLE exam_bill_items ADD COLUMN IF NOT EXISTS ordered_by varchar;
ALTER TABLE exam_bill_items ADD COLUMN IF NOT EXISTS performed_by varchar;
ALTER TABLE exam_bill_items ADD COLUMN IF NOT EXISTS costs numeric;
ALTER TABLE exam_bill_items ADD COLUMN IF NOT EXISTS charges numeric;
ALTER TABLE exam_bill_items ADD COLUMN IF NOT EXISTS bill_date_time timestamp;
ALTER TABLE exam_bill_items ADD COLUMN IF NOT EXISTS operator_no varchar;
ALTER TABLE exam_bill_items ADD COLUMN IF NOT EXISTS verified_indicator integer;
CREATE TABLE IF NOT EXISTS exam_template_master ();
ALTER TABLE exam_template_master ADD COLUMN IF NOT EXISTS exam_template_id bigint;
ALTER TABLE exam_template_master ADD COLUMN IF NOT EXISTS exam_template_name varchar;
ALTER TABLE exam_template_master ADD COLUMN IF NOT EXISTS exam_class_name varchar;
ALTER TABLE exam_template_master ADD COLUMN IF NOT EXISTS create_dept varchar;
ALTER TABLE exam_template_master ADD COLUMN IF NOT EXISTS create_doctor varchar;
ALTER TABLE exam_template_master ADD COLUMN IF NOT EXISTS create_date timestamp;
ALTER TABLE exam_template_master ADD COLUMN IF NOT EXISTS exam_reason varchar;
ALTER TABLE exam_template_master ADD COLUMN IF NOT EXISTS clinic_symptom varchar;
ALTER TABLE exam_template_master ADD COLUMN IF NOT EXISTS physical_sign varchar;
ALTER TABLE exam_template_master ADD COLUMN IF NOT EXISTS clinic_diagnose varchar;
ALTER TABLE exam_template_master ADD COLUMN IF NOT EXISTS relavant_diagnose varchar;
ALTER TABLE exam_template_master ADD COLUMN IF NOT EXISTS relavant_lab_test varchar;
ALTER TABLE exam_template_master ADD COLUMN IF NOT EXISTS require_memo varchar;
ALTER TABLE exam_template_master ADD COLUMN IF NOT EXISTS urgency bigint;
ALTER TABLE exam_template_master ADD COLUMN IF NOT EXISTS perform_dept_code varchar;
CREATE TABLE IF NOT EXISTS exam_template_items ();
ALTER TABLE exam_template_items ADD COLUMN IF NOT EXISTS exam_template_id bigint;
ALTER TABLE exam_template_items ADD COLUMN IF NOT EXISTS exam_item_no integer;
ALTER TABLE exam_template_items ADD COLUMN IF NOT EXISTS exam_item_code varchar;
ALTER TABLE exam_template_items ADD COLUMN IF NOT EXISTS exam_item_name varchar;
ALTER TABLE exam_template_items ADD COLUMN IF NOT EXISTS exam_subclass_name varchar;
CREATE SEQUENCE IF NOT EXISTS exam_template_id_seq;
CREATE TABLE IF NOT EXISTS exam_apply_assist ();
ALTER TABLE exam_apply_assist ADD COLUMN IF NOT EXISTS serial_no bigint;
ALTER TABLE exam_apply_assist ADD COLUMN IF NOT EXISTS exam_class varchar;
ALTER TABLE exam_apply_assist ADD COLUMN IF NOT EXISTS exam_sub_class varchar;
ALTER TABLE exam_apply_assist ADD COLUMN IF NOT EXISTS exam_remind varchar;
ALTER TABLE exam_apply_assist ADD COLUMN IF NOT EXISTS relevant_lab_test varchar;
CREATE TABLE IF NOT EXISTS ecg_exam_data ();
ALTER TABLE ecg_exam_data ADD COLUMN IF NOT EXISTS exam_no varchar;
ALTER TABLE ecg_exam_data ADD COLUMN IF NOT EXISTS status integer;
