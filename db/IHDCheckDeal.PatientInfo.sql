-- Lab tests (DataDeal.IHDCheckDeal, PatientInfoService)
CREATE TABLE IF NOT EXISTS lab_test_master (
    test_no varchar NOT NULL,
    patient_id varchar
);
