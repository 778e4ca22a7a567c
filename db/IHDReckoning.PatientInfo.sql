-- Medical-insurance reckoning groups (DataDeal.IHDReckoning, PatientInfoService)
CREATE TABLE IF NOT EXISTS reckoning_group (
    group_code varchar PRIMARY KEY,
    group_name varchar,
    group_director varchar,
    dept_code varchar,
    input_code varchar
);
CREATE TABLE IF NOT EXISTS reckoning_group_member (
    group_code varchar NOT NULL,
    emp_no varchar NOT NULL,
    PRIMARY KEY (group_code, emp_no)
);
CREATE TABLE IF NOT EXISTS reckoning_log (
    patient_id varchar,
    visit_id integer,
    operator varchar,
    ward_code varchar,
    group_code varchar,
    emp_no varchar,
    doctor_in_charge varchar,
    log_date_time timestamp
);
