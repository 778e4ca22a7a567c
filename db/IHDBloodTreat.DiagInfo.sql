-- Transfusion reactions of a visit (DataDeal.IHDBloodTreat, DiagInfoService.SaveSummary)
CREATE TABLE IF NOT EXISTS blood_transfusion (
    patient_id varchar,
    visit_id integer
);
ALTER TABLE blood_transfusion ADD COLUMN IF NOT EXISTS whole_blood integer;
ALTER TABLE blood_transfusion ADD COLUMN IF NOT EXISTS red_cell integer;
ALTER TABLE blood_transfusion ADD COLUMN IF NOT EXISTS pure_red_cell integer;
ALTER TABLE blood_transfusion ADD COLUMN IF NOT EXISTS platelet integer;
ALTER TABLE blood_transfusion ADD COLUMN IF NOT EXISTS cryoagglutinin integer;
ALTER TABLE blood_transfusion ADD COLUMN IF NOT EXISTS plasma integer;
ALTER TABLE blood_transfusion ADD COLUMN IF NOT EXISTS auto_transfusion integer;
ALTER TABLE blood_transfusion ADD COLUMN IF NOT EXISTS whole_blood2 numeric;
ALTER TABLE blood_transfusion ADD COLUMN IF NOT EXISTS red_cell2 numeric;
ALTER TABLE blood_transfusion ADD COLUMN IF NOT EXISTS pure_red_cell2 numeric;
ALTER TABLE blood_transfusion ADD COLUMN IF NOT EXISTS platelet21 numeric;
ALTER TABLE blood_transfusion ADD COLUMN IF NOT EXISTS platelet22 numeric;
ALTER TABLE blood_transfusion ADD COLUMN IF NOT EXISTS plasma2 numeric;
ALTER TABLE blood_transfusion ADD COLUMN IF NOT EXISTS auto_transfusion2 numeric;
ALTER TABLE blood_transfusion ADD COLUMN IF NOT EXISTS others numeric;
ALTER TABLE blood_transfusion ADD COLUMN IF NOT EXISTS other_blood_name varchar;
