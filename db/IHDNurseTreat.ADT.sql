-- Vital signs (DataDeal.IHDNurseTreat)
CREATE TABLE IF NOT EXISTS vital_signs_rec (
    patient_id varchar,
    visit_id integer
);
ALTER TABLE vital_signs_rec ADD COLUMN IF NOT EXISTS recoding_date timestamp;
ALTER TABLE vital_signs_rec ADD COLUMN IF NOT EXISTS time_point timestamp;
ALTER TABLE vital_signs_rec ADD COLUMN IF NOT EXISTS vital_signs varchar;
ALTER TABLE vital_signs_rec ADD COLUMN IF NOT EXISTS vital_signs_values numeric;
ALTER TABLE vital_signs_rec ADD COLUMN IF NOT EXISTS units varchar;
