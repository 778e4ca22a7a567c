-- Lab tests: applies, items, results, report items, sheets, item classes, templates, interest items (DataDeal.IHDCheckDeal, LabTestService)
CREATE TABLE IF NOT EXISTS lab_test_master (
    test_no varchar,
    patient_id varchar,
    visit_id integer,
    subject varchar,
    ordering_dept varchar,
    ordering_provider varchar,
    result_status integer,
    priority_indicator integer,
    name varchar,
    sex varchar,
    charge_type varchar,
    working_id varchar,
    execute_date timestamp,
    age integer,
    test_cause varchar,
    relevant_clinic_diag varchar,
    specimen varchar,
    notes_for_spcm varchar,
    requested_date_time timestamp,
    performed_by varchar,
    results_rpt_date_time timestamp,
    spcm_sample_date_time timestamp,
    spcm_received_date_time timestamp,
    transcriptionist varchar,
    verifiedby varchar,
    costs numeric,
    charges numeric,
    billing_indicator integer,
    print_indicator integer,
    patient_source integer,
    visit_date timestamp,
    visit_no integer
);
CREATE TABLE IF NOT EXISTS lab_test_items (test_no varchar);
ALTER TABLE lab_test_items ADD COLUMN IF NOT EXISTS item_no integer;
ALTER TABLE lab_test_items ADD COLUMN IF NOT EXISTS item_name varchar;
ALTER TABLE lab_test_items ADD COLUMN IF NOT EXISTS item_code varchar;
ALTER TABLE lab_test_items ADD COLUMN IF NOT EXISTS abnormal_indicator varchar;
ALTER TABLE lab_test_items ADD COLUMN IF NOT EXISTS result varchar;
ALTER TABLE lab_test_items ADD COLUMN IF NOT EXISTS units varchar;
ALTER TABLE lab_test_items ADD COLUMN IF NOT EXISTS print_context varchar;
CREATE TABLE IF NOT EXISTS lab_result (test_no varchar);
ALTER TABLE lab_result ADD COLUMN IF NOT EXISTS item_no integer;
ALTER TABLE lab_result ADD COLUMN IF NOT EXISTS print_order integer;
ALTER TABLE lab_result ADD COLUMN IF NOT EXISTS report_item_name varchar;
ALTER TABLE lab_result ADD COLUMN IF NOT EXISTS report_item_code varchar;
ALTER TABLE lab_result ADD COLUMN IF NOT EXISTS result varchar;
ALTER TABLE lab_result ADD COLUMN IF NOT EXISTS units varchar;
ALTER TABLE lab_result ADD COLUMN IF NOT EXISTS lower_limit numeric;
ALTER TABLE lab_result ADD COLUMN IF NOT EXISTS upper_limit numeric;
ALTER TABLE lab_result ADD COLUMN IF NOT EXISTS abnormal_indicator varchar;
ALTER TABLE lab_result ADD COLUMN IF NOT EXISTS result_date_time timestamp;
ALTER TABLE lab_result ADD COLUMN IF NOT EXISTS print_context varchar;
CREATE TABLE IF NOT EXISTS lab_report_item_dict (item_code varchar);
ALTER TABLE lab_report_item_dict ADD COLUMN IF NOT EXISTS item_name varchar;
ALTER TABLE lab_report_item_dict ADD COLUMN IF NOT EXISTS result_type varchar;
ALTER TABLE lab_report_item_dict ADD COLUMN IF NOT EXISTS lower_limit numeric;
ALTER TABLE lab_report_item_dict ADD COLUMN IF NOT EXISTS upper_limit numeric;
ALTER TABLE lab_report_item_dict ADD COLUMN IF NOT EXISTS units varchar;
ALTER TABLE lab_report_item_dict ADD COLUMN IF NOT EXISTS print_context varchar;
ALTER TABLE lab_report_item_dict ADD COLUMN IF NOT EXISTS mini_increment numeric;
ALTER TABLE lab_report_item_dict ADD COLUMN IF NOT EXISTS notes varchar;
ALTER TABLE lab_report_item_dict ADD COLUMN IF NOT EXISTS default_value varchar;
CREATE TABLE IF NOT EXISTS lab_item_vs_class (item_code varchar);
ALTER TABLE lab_item_vs_class ADD COLUMN IF NOT EXISTS item_class varchar;
CREATE TABLE IF NOT EXISTS lab_sheet_master (
    lab_sheet_id varchar,
    class_name varchar,
    sheet_title varchar,
    dept_code varchar
);
CREATE TABLE IF NOT EXISTS lab_sheet_items (lab_sheet_id varchar);
ALTER TABLE lab_sheet_items ADD COLUMN IF NOT EXISTS lab_item_no integer;
ALTER TABLE lab_sheet_items ADD COLUMN IF NOT EXISTS lab_item_name varchar;
ALTER TABLE lab_sheet_items ADD COLUMN IF NOT EXISTS lab_item_code varchar;
CREATE TABLE IF NOT EXISTS lab_test_template_master (lab_test_template_id bigint);
ALTER TABLE lab_test_template_master ADD COLUMN IF NOT EXISTS lab_test_template_name varchar;
ALTER TABLE lab_test_template_master ADD COLUMN IF NOT EXISTS create_dept varchar;
ALTER TABLE lab_test_template_master ADD COLUMN IF NOT EXISTS create_doctor varchar;
ALTER TABLE lab_test_template_master ADD COLUMN IF NOT EXISTS create_date timestamp;
CREATE TABLE IF NOT EXISTS lab_test_template_items (lab_test_template_id bigint);
ALTER TABLE lab_test_template_items ADD COLUMN IF NOT EXISTS lab_test_item_no integer;
ALTER TABLE lab_test_template_items ADD COLUMN IF NOT EXISTS lab_test_item_code varchar;
ALTER TABLE lab_test_template_items ADD COLUMN IF NOT EXISTS lab_test_item_name varchar;
ALTER TABLE lab_test_template_items ADD COLUMN IF NOT EXISTS charge_item_class integer;
ALTER TABLE lab_test_template_items ADD COLUMN IF NOT EXISTS charge_item_code varchar;
CREATE TABLE IF NOT EXISTS pat_interest_lab_item (patient_id varchar);
ALTER TABLE pat_interest_lab_item ADD COLUMN IF NOT EXISTS visit_id integer;
ALTER TABLE pat_interest_lab_item ADD COLUMN IF NOT EXISTS item_name varchar;
CREATE TABLE IF NOT EXISTS diagnosis_interest_lab_item (diagnosis_name varchar);
ALTER TABLE diagnosis_interest_lab_item ADD COLUMN IF NOT EXISTS item_name varchar;
CREATE SEQUENCE IF NOT EXISTS lab_test_no_seq;
CREATE SEQUENCE IF NOT EXISTS lab_test_template_id_seq;
