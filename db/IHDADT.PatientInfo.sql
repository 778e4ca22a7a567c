-- Transfers and ADT log (DataDeal.IHDADT, PatientInfoService)
CREATE TABLE IF NOT EXISTS transfer (
    patient_id varchar NOT NULL,
    visit_id integer NOT NULL
);
CREATE TABLE IF NOT EXISTS adt_log (
    patient_id varchar NOT NULL,
    visit_id integer
);
