-- Integrated view: act index rows, exams, lab tests and ADT logs (DataDeal.IHDIntegView, IntegViewService)
CREATE TABLE IF NOT EXISTS act_index (act_code varchar);
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS serial_no bigint;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS act_end_time timestamp;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS hospital_code varchar;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS hospital varchar;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS hospital_alias varchar;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS pat_local_id varchar;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS pat_id varchar;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS visit_date_time timestamp;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS subject varchar;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS lab_test_state varchar;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS exam_state varchar;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS operation_state varchar;
CREATE TABLE IF NOT EXISTS act_index_depict (
    serial_no bigint NOT NULL,
    depict_no integer NOT NULL,
    depict varchar
);
CREATE TABLE IF NOT EXISTS adt_log (
    patient_id varchar,
    visit_id integer
);
