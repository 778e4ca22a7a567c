-- Inpatient prescriptions and their drafts (DataDeal.IHDInHosPrescInfo, issue 9)
CREATE TABLE IF NOT EXISTS doct_drug_presc_master (
    presc_no varchar PRIMARY KEY,
    order_no varchar,
    patient_id varchar,
    visit_id integer,
    presc_date timestamp,
    presc_type integer,
    presc_attr varchar,
    presc_source integer,
    repetition integer,
    presc_ribed_by_dept varchar,
    presc_ribed_by_doct varchar,
    execute_status varchar,
    dispensary varchar,
    dispensary_name varchar,
    dianose varchar,
    memo varchar
);
CREATE TABLE IF NOT EXISTS doct_drug_presc_detail (
    presc_no varchar,
    item_no integer,
    drug_code varchar,
    drug_name varchar,
    drug_spec varchar,
    firm_id varchar,
    package_spec varchar,
    package_units varchar,
    quantity numeric,
    dosage numeric,
    dosage_units varchar,
    administration varchar,
    frequency varchar
);
CREATE TABLE IF NOT EXISTS drug_presc_master_temp (
    presc_date timestamp,
    presc_no integer,
    dispensary_code varchar,
    patient_id varchar,
    name varchar,
    name_phonetic varchar,
    identity varchar,
    charge_type varchar,
    unit_in_contract varchar,
    presc_type integer,
    presc_attr varchar,
    presc_source integer,
    repetition integer,
    cost numeric,
    pay_ments numeric,
    ordered_by varchar,
    prescribed_by varchar,
    entered_by varchar,
    queue_id varchar,
    status integer
);
CREATE TABLE IF NOT EXISTS drug_presc_detail_temp (
    presc_date timestamp,
    presc_no integer,
    item_no integer,
    drug_code varchar,
    drug_spec varchar,
    drug_name varchar,
    firm_id varchar,
    package_spec varchar,
    package_units varchar,
    quantity numeric,
    cost numeric,
    pay_ments numeric
);
CREATE SEQUENCE IF NOT EXISTS in_hos_presc_id_seq;
