-- Outpatient doctor's work (DataDeal.IHDOutDocOperation)
CREATE TABLE IF NOT EXISTS outp_medrec (
    patient_id varchar NOT NULL,
    outp_id integer NOT NULL,
    PRIMARY KEY (patient_id, outp_id)
);
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS visit_date timestamp;
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS visit_time varchar;
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS symptom varchar;
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS result varchar;
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS diag_name varchar;
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS doctor varchar;
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS dept varchar;
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS notes varchar;
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS admit_dept varchar;
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS patient_condition varchar;
ALTER TABLE outp_medrec ADD COLUMN IF NOT EXISTS sicken_date timestamp;
CREATE TABLE IF NOT EXISTS disease_dict (
    dept_code varchar,
    disease varchar,
    symptom varchar
);
