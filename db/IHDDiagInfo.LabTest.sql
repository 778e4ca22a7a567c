-- Diagnoses (DataDeal.IHDDiagInfo, LabTestService)
CREATE TABLE IF NOT EXISTS diagnosis (patient_id varchar);
ALTER TABLE diagnosis ADD COLUMN IF NOT EXISTS visit_id integer;
ALTER TABLE diagnosis ADD COLUMN IF NOT EXISTS diagnosis_type integer;
ALTER TABLE diagnosis ADD COLUMN IF NOT EXISTS diag_no integer;
ALTER TABLE diagnosis ADD COLUMN IF NOT EXISTS diag_desc varchar;
ALTER TABLE diagnosis ADD COLUMN IF NOT EXISTS diag_date timestamp;
ALTER TABLE diagnosis ADD COLUMN IF NOT EXISTS diag_days integer;
ALTER TABLE diagnosis ADD COLUMN IF NOT EXISTS diag_result varchar;
ALTER TABLE diagnosis ADD COLUMN IF NOT EXISTS oper_treat_indicator integer;
ALTER TABLE diagnosis ADD COLUMN IF NOT EXISTS consulting_doctor varchar;
