-- Diagnoses (DataDeal.IHDDiagInfo, LabTestService)
CREATE TABLE IF NOT EXISTS diagnosis (patient_id varchar);
ALTER TABLE diagnosis ADD COLUMN IF NOT EXISTS visit_id integer;
