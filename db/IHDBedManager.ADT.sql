-- Beds (DataDeal.IHDBedManager)
CREATE TABLE IF NOT EXISTS bed_rec (
    ward_code varchar,
    bed_no integer
);
ALTER TABLE bed_rec ADD COLUMN IF NOT EXISTS room_no varchar;
ALTER TABLE bed_rec ADD COLUMN IF NOT EXISTS dept_code varchar;
ALTER TABLE bed_rec ADD COLUMN IF NOT EXISTS bed_sex_type varchar(1);
ALTER TABLE bed_rec ADD COLUMN IF NOT EXISTS bed_class varchar;
ALTER TABLE bed_rec ADD COLUMN IF NOT EXISTS bed_status varchar(1);
ALTER TABLE bed_rec ADD COLUMN IF NOT EXISTS bed_approved_type varchar(1);
ALTER TABLE bed_rec ADD COLUMN IF NOT EXISTS bed_label varchar;
