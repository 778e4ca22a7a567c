-- Blood applies, their blood types and test results, check item dictionary, transfusions
-- (DataDeal.IHDBloodTreat, BloodService)
CREATE TABLE IF NOT EXISTS blood_apply (
    apply_num varchar PRIMARY KEY,
    inp_no varchar,
    patient_id varchar,
    dept_code varchar,
    pat_name varchar,
    pat_sex varchar,
    birth_day timestamp,
    fee_type varchar,
    pat_source varchar,
    blood_paper varchar,
    blood_inuse varchar,
    blood_diagnose varchar,
    blood_taboo varchar,
    blood_history integer,
    last_blood_date timestamp,
    cyesis integer,
    birth_to integer,
    blood_purpose varchar,
    hematin integer,
    platelet integer,
    leucocyte integer,
    pat_blood_group varchar,
    blood_type_rh boolean,
    blood_sum numeric,
    apply_date timestamp,
    gather_date timestamp,
    director varchar,
    physician varchar,
    doctor varchar,
    price varchar,
    hct numeric,
    alt numeric,
    hbsag varchar,
    hcv varchar,
    hiv varchar,
    md varchar
);
CREATE SEQUENCE IF NOT EXISTS blood_apply_num_seq;
CREATE TABLE IF NOT EXISTS blood_capacity (
    apply_num varchar NOT NULL,
    match_sub_num varchar NOT NULL,
    blood_using_state integer,
    trans_date timestamp,
    trans_capacity numeric,
    blood_type varchar,
    operator varchar,
    PRIMARY KEY (apply_num, match_sub_num)
);
CREATE TABLE IF NOT EXISTS apply_check_item_dict (
    serial_no integer,
    check_name varchar PRIMARY KEY
);
CREATE TABLE IF NOT EXISTS apply_check_item (
    apply_num varchar NOT NULL,
    patient_id varchar,
    check_name varchar NOT NULL,
    check_result varchar,
    PRIMARY KEY (apply_num, check_name)
);
CREATE TABLE IF NOT EXISTS blood_transfusion (
    patient_id varchar,
    visit_id integer,
    whole_blood integer,
    red_cell integer,
    pure_red_cell integer,
    platelet integer,
    cryoagglutinin integer,
    plasma integer,
    auto_transfusion integer,
    whole_blood2 numeric,
    red_cell2 numeric,
    pure_red_cell2 numeric,
    platelet21 numeric,
    platelet22 numeric,
    plasma2 numeric,
    auto_transfusion2 numeric,
    others numeric,
    other_blood_name varchar
);
