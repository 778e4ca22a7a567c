-- Lab tests (DataDeal.IHDCheckDeal)
CREATE TABLE IF NOT EXISTS lab_test_master (
    test_no varchar
);
ALTER TABLE lab_test_master ADD COLUMN IF NOT EXISTS patient_id varchar;
ALTER TABLE lab_test_master ADD COLUMN IF NOT EXISTS visit_id integer;
ALTER TABLE lab_test_master ADD COLUMN IF NOT EXISTS subject varchar;
ALTER TABLE lab_test_master ADD COLUMN IF NOT EXISTS ordering_dept varchar;
ALTER TABLE lab_test_master ADD COLUMN IF NOT EXISTS ordering_provider varchar;
ALTER TABLE lab_test_master ADD COLUMN IF NOT EXISTS result_status integer;
