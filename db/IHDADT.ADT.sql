-- Admission, transfer and discharge (DataDeal.IHDADT)
CREATE TABLE IF NOT EXISTS adt_log (
    patient_id varchar,
    visit_id integer,
    log_date_time timestamp,
    ward_code varchar,
    dept_code varchar,
    action integer
);
CREATE TABLE IF NOT EXISTS transfer (
    patient_id varchar,
    visit_id integer,
    dept_stayed varchar,
    admission_date_time timestamp,
    discharge_date_time timestamp,
    dept_transfered_to varchar,
    doctor_in_charge varchar,
    doctor_dept varchar
);
CREATE TABLE IF NOT EXISTS pats_in_transferring (
    patient_id varchar
);
ALTER TABLE pats_in_transferring ADD COLUMN IF NOT EXISTS dept_transferred_from varchar;
ALTER TABLE pats_in_transferring ADD COLUMN IF NOT EXISTS dept_transferred_to varchar;
ALTER TABLE pats_in_transferring ADD COLUMN IF NOT EXISTS transfer_date_time timestamp;
CREATE TABLE IF NOT EXISTS pre_dischged_pats (
    patient_id varchar
);
ALTER TABLE pre_dischged_pats ADD COLUMN IF NOT EXISTS discharged_date_expected timestamp;
ALTER TABLE pre_dischged_pats ADD COLUMN IF NOT EXISTS create_datetime timestamp;
CREATE TABLE IF NOT EXISTS wait_bed_pats (
    wait_no integer
);
ALTER TABLE wait_bed_pats ADD COLUMN IF NOT EXISTS patient_id varchar;
ALTER TABLE wait_bed_pats ADD COLUMN IF NOT EXISTS name varchar;
ALTER TABLE wait_bed_pats ADD COLUMN IF NOT EXISTS name_phonetic varchar;
ALTER TABLE wait_bed_pats ADD COLUMN IF NOT EXISTS sex varchar;
ALTER TABLE wait_bed_pats ADD COLUMN IF NOT EXISTS date_of_birth timestamp;
ALTER TABLE wait_bed_pats ADD COLUMN IF NOT EXISTS identity varchar;
ALTER TABLE wait_bed_pats ADD COLUMN IF NOT EXISTS charge_type varchar;
ALTER TABLE wait_bed_pats ADD COLUMN IF NOT EXISTS mailing_address varchar;
ALTER TABLE wait_bed_pats ADD COLUMN IF NOT EXISTS zip_code varchar;
ALTER TABLE wait_bed_pats ADD COLUMN IF NOT EXISTS contact_person varchar;
ALTER TABLE wait_bed_pats ADD COLUMN IF NOT EXISTS contact_phone varchar;
ALTER TABLE wait_bed_pats ADD COLUMN IF NOT EXISTS clinical_diagnosis varchar;
ALTER TABLE wait_bed_pats ADD COLUMN IF NOT EXISTS pat_adm_condition integer;
ALTER TABLE wait_bed_pats ADD COLUMN IF NOT EXISTS dept_wait_for varchar;
ALTER TABLE wait_bed_pats ADD COLUMN IF NOT EXISTS consult_doctor varchar;
ALTER TABLE wait_bed_pats ADD COLUMN IF NOT EXISTS register_date timestamp;
ALTER TABLE wait_bed_pats ADD COLUMN IF NOT EXISTS last_noting_date timestamp;
ALTER TABLE wait_bed_pats ADD COLUMN IF NOT EXISTS notify_times integer;
ALTER TABLE wait_bed_pats ADD COLUMN IF NOT EXISTS birth_place varchar;
CREATE SEQUENCE IF NOT EXISTS wait_no_seq;
CREATE TABLE IF NOT EXISTS hospital_index (
    hospital_code varchar
);
ALTER TABLE hospital_index ADD COLUMN IF NOT EXISTS hospital varchar;
ALTER TABLE hospital_index ADD COLUMN IF NOT EXISTS hospital_alias varchar;
CREATE TABLE IF NOT EXISTS referral (
    serial_no bigint
);
ALTER TABLE referral ADD COLUMN IF NOT EXISTS trans_type varchar;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS trans_out_pid varchar;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS name varchar;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS sex varchar;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS date_of_birth timestamp;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS id_type varchar;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS id_no varchar;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS charge_type varchar;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS insurance_type varchar;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS insurance_no varchar;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS trans_out_visit_id integer;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS trans_out_outp_id integer;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS trans_out_visit_date timestamp;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS trans_out_visit_no integer;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS trans_out_dept varchar;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS trans_out_dept_code varchar;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS trans_out_hospital varchar;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS trans_out_hospital_code varchar;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS diagnosis_desc varchar;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS trans_out_reason varchar;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS trans_out_status varchar;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS trans_apply_time timestamp;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS trans_apply_doc varchar;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS trans_in_dept varchar;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS trans_in_dept_code varchar;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS trans_in_hospital varchar;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS trans_in_hospital_code varchar;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS trans_in_pid varchar;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS trans_in_visit_id integer;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS trans_in_outp_id integer;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS trans_in_visit_date timestamp;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS trans_in_visit_no integer;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS birth_place varchar;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS citizenship varchar;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS nation varchar;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS service_class varchar;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS designated_policlinic varchar;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS unit varchar;
ALTER TABLE referral ADD COLUMN IF NOT EXISTS unit_in_contract varchar;
CREATE SEQUENCE IF NOT EXISTS referral_serial_no_seq;
