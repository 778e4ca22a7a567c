-- Operations of a visit (DataDeal.IHDOperationTreat, PatientInfoService)
CREATE TABLE IF NOT EXISTS operation (
    patient_id varchar NOT NULL,
    visit_id integer NOT NULL
);
