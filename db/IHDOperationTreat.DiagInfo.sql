-- Operations of a visit (DataDeal.IHDOperationTreat, DiagInfoService.SaveSummary)
CREATE TABLE IF NOT EXISTS operation (
    patient_id varchar NOT NULL,
    visit_id integer NOT NULL,
    operation_date timestamp,
    operation_no integer,
    operation_desc varchar,
    operation_code varchar,
    wound_grade varchar,
    heal varchar,
    anaesthesia_method varchar,
    operator varchar,
    first_assistant varchar,
    second_assistant varchar,
    anesthesia_doctor varchar
);
