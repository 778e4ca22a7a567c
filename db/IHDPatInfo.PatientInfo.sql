-- Patients: visits, images, media library, allergies, insurance (DataDeal.IHDPatInfo, PatientInfoService)
CREATE TABLE IF NOT EXISTS pat_visit (
    patient_id varchar NOT NULL,
    visit_id integer NOT NULL
);
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS hospital_id varchar;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS hospital_name varchar;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS patient_class integer;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS pat_adm_condition integer;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS catalog_date timestamp;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS alergy_drugs varchar;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS director varchar;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS attending_doctor varchar;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS consulting_doctor varchar;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS cataloger varchar;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS marital_status varchar;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS identity varchar;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS occupation varchar;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS service_agency varchar;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS body_height numeric;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS body_weight numeric;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS insurance_no varchar;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS medical_pay_way varchar;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS blood_type varchar;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS blood_type_rh boolean;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS admitted_by varchar;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS follow_indicator integer;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS icu_days integer;
ALTER TABLE pat_visit ADD COLUMN IF NOT EXISTS ccu_days integer;
CREATE TABLE IF NOT EXISTS inp_insurance_settle (
    patient_id varchar NOT NULL,
    visit_id integer NOT NULL,
    pay_from_account numeric,
    pay_from_fund numeric,
    pay_from_insured numeric,
    pay_way numeric,
    PRIMARY KEY (patient_id, visit_id)
);
CREATE TABLE IF NOT EXISTS patient_image (
    patient_id varchar PRIMARY KEY,
    image bytea,
    modify_date timestamp,
    modify_user varchar
);
CREATE TABLE IF NOT EXISTS media_library (
    serial_no bigint,
    patient_id varchar,
    visit_id integer,
    media_type integer,
    media_name varchar,
    class_type varchar,
    class_name varchar,
    apply_sheet_no varchar,
    key_word varchar,
    title varchar,
    memo varchar,
    src varchar,
    enter_date timestamp,
    PRIMARY KEY (serial_no)
);
CREATE SEQUENCE IF NOT EXISTS media_library_serial_no_seq;
CREATE TABLE IF NOT EXISTS pat_allergic_rec (
    patient_id varchar,
    item_no integer,
    outp_or_inp varchar,
    results varchar,
    rec_date timestamp,
    name varchar,
    visit_id integer,
    outp_id integer,
    item_name varchar,
    item_code varchar,
    doctor varchar,
    order_by varchar,
    order_by_name varchar,
    operator varchar,
    performed_by varchar,
    performed_by_name varchar,
    context varchar
);
CREATE TABLE IF NOT EXISTS insurance_accounts (
    insurance_no varchar,
    patient_id varchar,
    name varchar,
    name_phonetic varchar,
    sex varchar,
    date_of_birth timestamp,
    start_date_of_work timestamp,
    working_years integer,
    salary numeric,
    unit varchar,
    identity_class varchar,
    insurance_type varchar,
    account_rated_amount numeric,
    payment_beginning_line numeric,
    account_initial_amount numeric,
    account_balance numeric,
    account_reserved_amount numeric,
    related_insurance_no1 varchar,
    relationship1 varchar,
    related_insurance_no2 varchar,
    relationship2 varchar,
    create_date timestamp,
    expiration_date timestamp,
    last_deposit_date timestamp,
    account_status integer,
    cancel_date timestamp,
    cancel_cause varchar,
    update_date_time timestamp,
    operator varchar,
    nation varchar,
    marital_status varchar,
    id_no varchar,
    designated_policlinic varchar,
    designated_hospital varchar,
    working_status integer,
    fund_type varchar,
    subsidy_type varchar
);
CREATE TABLE IF NOT EXISTS orders (
    patient_id varchar,
    visit_id integer
);
