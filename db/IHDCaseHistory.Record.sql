-- Medical records: on-line status, record index, file index, cancelled submits, infectious-disease reports (DataDeal.IHDCaseHistory, RecordService)
CREATE TABLE IF NOT EXISTS mr_on_line (
    patient_id varchar,
    visit_id integer
);
CREATE TABLE IF NOT EXISTS mr_index (
    patient_id varchar NOT NULL,
    visti_id integer NOT NULL,
    mr_status integer,
    storage_volume_label varchar,
    access_path varchar,
    last_access_date_time timestamp,
    submit_doctor_id varchar
);
CREATE TABLE IF NOT EXISTS mr_file_index (
    patient_id varchar NOT NULL,
    visit_id integer,
    file_no integer,
    topic varchar,
    creator_name varchar,
    creator_id varchar,
    create_date_time timestamp,
    last_modify_date_time timestamp,
    media_name varchar,
    media_type varchar,
    host_name varchar,
    port varchar,
    user_name varchar,
    user_pwd varchar,
    current_media varchar(1),
    file_name varchar
);
CREATE TABLE IF NOT EXISTS cancel_submit_mr_rec (
    serial_no integer NOT NULL,
    patient_id varchar,
    visit_id integer,
    visit_date timestamp,
    is_clinic_visit boolean,
    inp_no varchar,
    patient_name varchar,
    submit_dept_code varchar,
    submit_dept varchar,
    submit_doctor_id varchar,
    submit_doctor varchar,
    cancel_submit_date timestamp,
    operator varchar
);
CREATE SEQUENCE IF NOT EXISTS cancel_submit_mr_rec_serial_no_seq;
CREATE TABLE IF NOT EXISTS infect_diag_rep_info (
    report_no varchar NOT NULL,
    patient_id varchar,
    outp_id integer,
    inp_no varchar,
    name varchar,
    parents_name varchar,
    station varchar,
    id_no varchar,
    sex varchar,
    age varchar,
    date_of_birth timestamp,
    working_depart varchar,
    phone_number varchar,
    address_type varchar,
    address varchar,
    career varchar,
    start_infect_date timestamp,
    admission_date timestamp,
    diag_date timestamp,
    decease_date timestamp,
    medrec_catalog varchar,
    presence_dept varchar,
    presence_dept_name varchar,
    doctor varchar,
    report_date timestamp,
    infect_code varchar,
    infect_name varchar,
    patner_station varchar,
    visit_id integer,
    report_type varchar,
    infect_type varchar,
    remark varchar,
    jlinfect_name varchar,
    blinfect_name varchar,
    otherinfect_name varchar
);
