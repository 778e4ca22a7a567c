-- Medical record QC messages (DataDeal.IHDCaseHistory, RemindService and RecordService)
CREATE TABLE IF NOT EXISTS medical_qc_msg (
    patient_id varchar,
    visit_id integer
);
ALTER TABLE medical_qc_msg ADD COLUMN IF NOT EXISTS qa_event_type varchar;
ALTER TABLE medical_qc_msg ADD COLUMN IF NOT EXISTS message varchar;
ALTER TABLE medical_qc_msg ADD COLUMN IF NOT EXISTS ask_date_time timestamp;
ALTER TABLE medical_qc_msg ADD COLUMN IF NOT EXISTS issued_date_time timestamp;
ALTER TABLE medical_qc_msg ADD COLUMN IF NOT EXISTS qc_msg_code varchar;
ALTER TABLE medical_qc_msg ADD COLUMN IF NOT EXISTS msg_status integer;
ALTER TABLE medical_qc_msg ADD COLUMN IF NOT EXISTS dept_stayed varchar;
ALTER TABLE medical_qc_msg ADD COLUMN IF NOT EXISTS doctor_in_charge varchar;
ALTER TABLE medical_qc_msg ADD COLUMN IF NOT EXISTS issued_by varchar;
