-- Diagnoses, diagnosis categories and pathophysiology comparisons (DataDeal.IHDDiagInfo, DiagInfoService)
CREATE TABLE IF NOT EXISTS diagnosis (
    patient_id varchar,
    visit_id integer,
    diagnosis_type integer,
    diag_no integer,
    diag_desc varchar,
    diag_date timestamp,
    diag_days integer,
    diag_result varchar,
    oper_treat_indicator integer,
    consulting_doctor varchar
);
CREATE TABLE IF NOT EXISTS diagnostic_category (
    patient_id varchar NOT NULL,
    visit_id integer NOT NULL,
    diagnosis_type integer,
    diagnosis_no integer,
    diagnosis_code varchar
);
CREATE TABLE IF NOT EXISTS diag_comparing (
    patient_id varchar NOT NULL,
    visit_id integer NOT NULL,
    diag_comp_group_name varchar,
    diag_comp_group_code varchar,
    diag_corr_name varchar,
    diag_corr_code varchar
);
