-- Blood cross-matches and blood issues of a patient (DataDeal.IHDUserAdmin.SearchList, BloodService)
CREATE TABLE IF NOT EXISTS blood_match (
    patient_id varchar NOT NULL,
    dept_code varchar,
    pat_blood_group varchar,
    rh varchar,
    fee_type varchar,
    apply_id varchar,
    match_sheet_id varchar,
    blood_id varchar,
    match_result varchar,
    match_date timestamp,
    stop_date timestamp,
    match_operator varchar
);
CREATE TABLE IF NOT EXISTS blood_rec (
    patient_id varchar NOT NULL,
    blood_id varchar,
    dept_code varchar,
    pat_blood_group varchar,
    rh varchar,
    donor_name varchar,
    donor_work_unit varchar,
    age varchar,
    sex varchar,
    blood_type varchar,
    blood_gather_date timestamp,
    blood_capacity numeric,
    blood_source varchar,
    blood_out_id varchar,
    blood_out_date timestamp
);
