-- Medical records on line (DataDeal.IHDCaseHistory)
CREATE TABLE IF NOT EXISTS mr_on_line (
    patient_id varchar,
    visit_id integer
);
ALTER TABLE mr_on_line ADD COLUMN IF NOT EXISTS mr_online_status integer;
ALTER TABLE mr_on_line ADD COLUMN IF NOT EXISTS request_doctor_id varchar;
ALTER TABLE mr_on_line ADD COLUMN IF NOT EXISTS request_date_time timestamp;
