-- Lab tests (DataDeal.IHDCheckDeal, PatientInfoService)
CREATE TABLE IF NOT EXISTS lab_test_master (
    test_no varchar NOT NULL,
    patient_id varchar
);
ALTER TABLE lab_test_master ADD COLUMN IF NOT EXISTS name varchar;
ALTER TABLE lab_test_master ADD COLUMN IF NOT EXISTS sex varchar;
ALTER TABLE lab_test_master ADD COLUMN IF NOT EXISTS charge_type varchar;
ALTER TABLE lab_test_master ADD COLUMN IF NOT EXISTS visit_id integer;
ALTER TABLE lab_test_master ADD COLUMN IF NOT EXISTS visit_date timestamp;
ALTER TABLE lab_test_master ADD COLUMN IF NOT EXISTS visit_no integer;
ALTER TABLE lab_test_master ADD COLUMN IF NOT EXISTS age integer;
ALTER TABLE lab_test_master ADD COLUMN IF NOT EXISTS subject varchar;
ALTER TABLE lab_test_master ADD COLUMN IF NOT EXISTS specimen varchar;
ALTER TABLE lab_test_master ADD COLUMN IF NOT EXISTS requested_date_time timestamp;
ALTER TABLE lab_test_master ADD COLUMN IF NOT EXISTS ordering_dept varchar;
ALTER TABLE lab_test_master ADD COLUMN IF NOT EXISTS ordering_provider varchar;
ALTER TABLE lab_test_master ADD COLUMN IF NOT EXISTS performed_by varchar;
ALTER TABLE lab_test_master ADD COLUMN IF NOT EXISTS result_status integer;
ALTER TABLE lab_test_master ADD COLUMN IF NOT EXISTS results_rpt_date_time timestamp;
