-- Care (follow-up) reports (DataDeal.IHDCareTreat)
CREATE TABLE IF NOT EXISTS care_report (patient_id varchar);
ALTER TABLE care_report ADD COLUMN IF NOT EXISTS visit_id integer;
ALTER TABLE care_report ADD COLUMN IF NOT EXISTS item_no integer;
ALTER TABLE care_report ADD COLUMN IF NOT EXISTS document_type varchar;
ALTER TABLE care_report ADD COLUMN IF NOT EXISTS first_media_name varchar;
ALTER TABLE care_report ADD COLUMN IF NOT EXISTS first_path varchar;
ALTER TABLE care_report ADD COLUMN IF NOT EXISTS second_media_name varchar;
ALTER TABLE care_report ADD COLUMN IF NOT EXISTS second_path varchar;
ALTER TABLE care_report ADD COLUMN IF NOT EXISTS data_type varchar;
ALTER TABLE care_report ADD COLUMN IF NOT EXISTS document_identify varchar;
