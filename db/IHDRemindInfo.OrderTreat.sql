-- Reminds (DataDeal.IHDRemindInfo)
CREATE TABLE IF NOT EXISTS remind ();
ALTER TABLE remind ADD COLUMN IF NOT EXISTS remind_id bigint;
ALTER TABLE remind ADD COLUMN IF NOT EXISTS patient_id varchar;
ALTER TABLE remind ADD COLUMN IF NOT EXISTS visit_id integer;
ALTER TABLE remind ADD COLUMN IF NOT EXISTS visit_date timestamp;
ALTER TABLE remind ADD COLUMN IF NOT EXISTS visit_no integer;
ALTER TABLE remind ADD COLUMN IF NOT EXISTS remind_type integer;
ALTER TABLE remind ADD COLUMN IF NOT EXISTS start_date_time timestamp;
ALTER TABLE remind ADD COLUMN IF NOT EXISTS remind_date_time timestamp;
ALTER TABLE remind ADD COLUMN IF NOT EXISTS repeat_interval integer;
ALTER TABLE remind ADD COLUMN IF NOT EXISTS remind_depict varchar;
ALTER TABLE remind ADD COLUMN IF NOT EXISTS remind_index varchar;
ALTER TABLE remind ADD COLUMN IF NOT EXISTS remind_user_id varchar;
ALTER TABLE remind ADD COLUMN IF NOT EXISTS remind_user_name varchar;
ALTER TABLE remind ADD COLUMN IF NOT EXISTS delete_flag integer;
ALTER TABLE remind ADD COLUMN IF NOT EXISTS delete_user_id varchar;
ALTER TABLE remind ADD COLUMN IF NOT EXISTS delete_user_name varchar;
CREATE SEQUENCE IF NOT EXISTS remind_id_seq;
