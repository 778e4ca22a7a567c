-- Transfers and ADT log (DataDeal.IHDADT, PatientInfoService)
CREATE TABLE IF NOT EXISTS transfer (
    patient_id varchar NOT NULL,
    visit_id integer NOT NULL
);
ALTER TABLE transfer ADD COLUMN IF NOT EXISTS dept_stayed varchar;
ALTER TABLE transfer ADD COLUMN IF NOT EXISTS admission_date_time timestamp;
ALTER TABLE transfer ADD COLUMN IF NOT EXISTS discharge_date_time timestamp;
ALTER TABLE transfer ADD COLUMN IF NOT EXISTS dept_transfered_to varchar;
ALTER TABLE transfer ADD COLUMN IF NOT EXISTS doctor_in_charge varchar;
CREATE TABLE IF NOT EXISTS adt_log (
    patient_id varchar NOT NULL,
    visit_id integer
);
ALTER TABLE adt_log ADD COLUMN IF NOT EXISTS ward_code varchar;
ALTER TABLE adt_log ADD COLUMN IF NOT EXISTS dept_code varchar;
ALTER TABLE adt_log ADD COLUMN IF NOT EXISTS log_date_time timestamp;
ALTER TABLE adt_log ADD COLUMN IF NOT EXISTS action integer;
