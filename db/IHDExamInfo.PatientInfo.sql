-- Exams (DataDeal.IHDExamInfo, PatientInfoService)
CREATE TABLE IF NOT EXISTS exam_master (
    exam_no varchar NOT NULL,
    patient_id varchar
);
ALTER TABLE exam_master ADD COLUMN IF NOT EXISTS visti_id integer;
ALTER TABLE exam_master ADD COLUMN IF NOT EXISTS visti_no integer;
ALTER TABLE exam_master ADD COLUMN IF NOT EXISTS visit_date timestamp;
ALTER TABLE exam_master ADD COLUMN IF NOT EXISTS name varchar;
ALTER TABLE exam_master ADD COLUMN IF NOT EXISTS exam_class varchar;
ALTER TABLE exam_master ADD COLUMN IF NOT EXISTS exam_sub_class varchar;
ALTER TABLE exam_master ADD COLUMN IF NOT EXISTS req_physician varchar;
ALTER TABLE exam_master ADD COLUMN IF NOT EXISTS req_date_time timestamp;
ALTER TABLE exam_master ADD COLUMN IF NOT EXISTS result_status integer;
ALTER TABLE exam_master ADD COLUMN IF NOT EXISTS reporter varchar;
ALTER TABLE exam_master ADD COLUMN IF NOT EXISTS report_date_time timestamp;
ALTER TABLE exam_master ADD COLUMN IF NOT EXISTS exam_date_time timestamp;
ALTER TABLE exam_master ADD COLUMN IF NOT EXISTS clin_diag varchar;
ALTER TABLE exam_master ADD COLUMN IF NOT EXISTS req_dept_code varchar;
ALTER TABLE exam_master ADD COLUMN IF NOT EXISTS req_dept_name varchar;
ALTER TABLE exam_master ADD COLUMN IF NOT EXISTS performed_by varchar;
