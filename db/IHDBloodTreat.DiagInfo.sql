-- Transfusion reactions of a visit (DataDeal.IHDBloodTreat, DiagInfoService.SaveSummary)
CREATE TABLE IF NOT EXISTS blood_transfusion (
    patient_id varchar,
    visit_id integer
);
