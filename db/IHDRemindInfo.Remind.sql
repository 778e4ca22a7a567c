-- Trail items, reminds and the EMR timeline (DataDeal.IHDRemindInfo, RemindService)
CREATE TABLE IF NOT EXISTS trail_items (
    item_id bigint NOT NULL,
    patient_id varchar
);
ALTER TABLE trail_items ADD COLUMN IF NOT EXISTS patient_name varchar;
ALTER TABLE trail_items ADD COLUMN IF NOT EXISTS visit_id integer;
ALTER TABLE trail_items ADD COLUMN IF NOT EXISTS visit_date timestamp;
ALTER TABLE trail_items ADD COLUMN IF NOT EXISTS visit_no integer;
ALTER TABLE trail_items ADD COLUMN IF NOT EXISTS record_doctor_id varchar;
ALTER TABLE trail_items ADD COLUMN IF NOT EXISTS record_doctor_name varchar;
ALTER TABLE trail_items ADD COLUMN IF NOT EXISTS record_date_time timestamp;
ALTER TABLE trail_items ADD COLUMN IF NOT EXISTS record_dept varchar;
ALTER TABLE trail_items ADD COLUMN IF NOT EXISTS item_depict varchar;
ALTER TABLE trail_items ADD COLUMN IF NOT EXISTS delete_date_time timestamp;
ALTER TABLE trail_items ADD COLUMN IF NOT EXISTS delete_doctor_id varchar;
ALTER TABLE trail_items ADD COLUMN IF NOT EXISTS delete_doctor_name varchar;
ALTER TABLE trail_items ADD COLUMN IF NOT EXISTS delete_depict varchar;
CREATE SEQUENCE IF NOT EXISTS trail_items_item_id_seq;
CREATE TABLE IF NOT EXISTS emr_timeline_dict (
    emr_type_id varchar NOT NULL,
    emr_type_name varchar,
    emr_rec_time_line integer,
    description varchar
);
