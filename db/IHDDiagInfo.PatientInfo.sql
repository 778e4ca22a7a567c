-- Diagnoses (DataDeal.IHDDiagInfo, PatientInfoService)
CREATE TABLE IF NOT EXISTS diagnosis (
    patient_id varchar NOT NULL,
    visit_id integer NOT NULL
);
