-- Inpatient visits as charges and drugs read them (DataDeal.IHDPatInfo, issue 9)
CREATE TABLE IF NOT EXISTS pat_visit ();
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS patient_id varchar;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS visit_id integer;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS charge_type varchar;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS total_costs numeric;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS total_payments numeric;
