-- Act index rows imported from history (DataDeal.IHDEventIndex)
CREATE TABLE IF NOT EXISTS act_index (act_class_code varchar);
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS act_code varchar;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS act_depict varchar;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS act_time timestamp;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS subject_id varchar;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS visit_id integer;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS visit_date timestamp;
ALTER TABLE act_index ADD COLUMN IF NOT EXISTS act_status_code varchar;
