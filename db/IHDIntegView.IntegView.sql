-- Integrated view: act index rows, exams, lab tests and ADT logs (DataDeal.IHDIntegView, IntegViewService)
CREATE TABLE IF NOT EXISTS act_index (act_code varchar);
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS serial_no bigint;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS act_code varchar;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS act_time timestamp;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS act_end_time timestamp;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS hospital_code varchar;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS hospital varchar;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS hospital_alias varchar;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS pat_local_id varchar;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS pat_id varchar;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS visit_date_time timestamp;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS visit_id integer;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS subject varchar;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS lab_test_state varchar;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS exam_state varchar;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS operation_state varchar;
CREATE TABLE IF NOT EXISTS act_index_depict (
    serial_no bigint NOT NULL,
    depict_no integer NOT NULL,
    depict varchar
);
CREATE TABLE IF NOT EXISTS exam_master (exam_no varchar);
ALTER TABLE exam_master ADD COLUMN IF NOT EXISTS patient_id varchar;
ALTER TABLE exam_master ADD COLUMN IF NOT EXISTS visti_id integer;
ALTER TABLE exam_master ADD COLUMN IF NOT EXISTS exam_class varchar;
ALTER TABLE exam_master ADD COLUMN IF NOT EXISTS exam_sub_class varchar;
ALTER TABLE exam_master ADD COLUMN IF NOT EXISTS req_physician varchar;
ALTER TABLE exam_master ADD COLUMN IF NOT EXISTS req_date_time timestamp;
ALTER TABLE exam_master ADD COLUMN IF NOT EXISTS result_status integer;
ALTER TABLE exam_master ADD COLUMN IF NOT EXISTS reporter varchar;
ALTER TABLE exam_master ADD COLUMN IF NOT EXISTS report_date_time timestamp;
ALTER TABLE exam_master ADD COLUMN IF NOT EXISTS exam_date_time timestamp;
ALTER TABLE exam_master ADD COLUMN IF NOT EXISTS performed_by varchar;
CREATE TABLE IF NOT EXISTS lab_test_master (test_no varchar);
ALTER TABLE lab_test_master ADD COLUMN IF NOT EXISTS patient_id varchar;
ALTER TABLE lab_test_master ADD COLUMN IF NOT EXISTS visit_id integer;
ALTER TABLE lab_test_master ADD COLUMN IF NOT EXISTS subject varchar;
ALTER TABLE lab_test_master ADD COLUMN IF NOT EXISTS specimen varchar;
ALTER TABLE lab_test_master ADD COLUMN IF NOT EXISTS requested_date_time timestamp;
ALTER TABLE lab_test_master ADD COLUMN IF NOT EXISTS result_status integer;
CREATE TABLE IF NOT EXISTS adt_log (
    patient_id varchar,
    visit_id integer
);
ALTER TABLE adt_log ADD COLUMN IF NOT EXISTS log_date_time timestamp;
ALTER TABLE adt_log ADD COLUMN IF NOT EXISTS action integer;
