-- Patient status change log (DataDeal.IHDADT)
CREATE TABLE IF NOT EXISTS adt_log ();
ALTER TABLE adt_log ADD COLUMN IF NOT EXISTS ward_code varchar;
ALTER TABLE adt_log ADD COLUMN IF NOT EXISTS dept_code varchar;
ALTER TABLE adt_log ADD COLUMN IF NOT EXISTS log_date_time timestamp;
ALTER TABLE adt_log ADD COLUMN IF NOT EXISTS patient_id varchar;
ALTER TABLE adt_log ADD COLUMN IF NOT EXISTS visit_id integer;
ALTER TABLE adt_log ADD COLUMN IF NOT EXISTS action integer;
