-- Inpatient visits as charges and drugs read them (DataDeal.IHDPatInfo, issue 9)
CREATE TABLE IF NOT EXISTS pat_visit ();
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS patient_id varchar;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS visit_id integer;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS admission_date_time timestamp;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS dept_admission_to varchar;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS discharge_date_time timestamp;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS dept_discharge_from varchar;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS doctor_in_charge varchar;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS charge_type varchar;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS total_costs numeric;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS total_payments numeric;
