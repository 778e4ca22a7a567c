-- Beds (DataDeal.IHDBedManager, PatientInfoService)
CREATE TABLE IF NOT EXISTS bed_rec (
    ward_code varchar NOT NULL,
    bed_no integer NOT NULL
);
