-- Operations of a visit (DataDeal.IHDOperationTreat, DiagInfoService.SaveSummary)
CREATE TABLE IF NOT EXISTS operation (
    patient_id varchar,
    visit_id integer
);
ALTER TABLE operation ADD COLUMN IF NOT EXISTS operation_no integer;
ALTER TABLE operation ADD COLUMN IF NOT EXISTS operation_desc varchar;
ALTER TABLE operation ADD COLUMN IF NOT EXISTS operation_code varchar;
ALTER TABLE operation ADD COLUMN IF NOT EXISTS wound_grade varchar;
ALTER TABLE operation ADD COLUMN IF NOT EXISTS heal varchar;
ALTER TABLE operation ADD COLUMN IF NOT EXISTS anaesthesia_method varchar;
ALTER TABLE operation ADD COLUMN IF NOT EXISTS operator varchar;
ALTER TABLE operation ADD COLUMN IF NOT EXISTS first_assistant varchar;
ALTER TABLE operation ADD COLUMN IF NOT EXISTS second_assistant varchar;
ALTER TABLE operation ADD COLUMN IF NOT EXISTS anesthesia_doctor varchar;
