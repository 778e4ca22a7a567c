-- Beds (DataDeal.IHDBedManager)
CREATE TABLE IF NOT EXISTS bed_rec (
    ward_code varchar,
    bed_no integer,
    room_no varchar,
    dept_code varchar,
    bed_sex_type varchar(1),
    bed_class varchar,
    bed_status varchar(1),
    bed_approved_type varchar(1),
    bed_label varchar
);
