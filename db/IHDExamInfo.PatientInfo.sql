-- Exams (DataDeal.IHDExamInfo, PatientInfoService)
CREATE TABLE IF NOT EXISTS exam_master (
    exam_no varchar NOT NULL,
    patient_id varchar
);
