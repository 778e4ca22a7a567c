-- Visits (DataDeal.IHDPatInfo)
CREATE TABLE IF NOT EXISTS pat_visit (
    patient_id varchar,
    visit_id integer
);
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS admission_date_time timestamp;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS dept_admission_to varchar;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS discharge_date_time timestamp;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS dept_discharge_from varchar;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS discharge_disposition varchar(1);
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS doctor_in_charge varchar;
