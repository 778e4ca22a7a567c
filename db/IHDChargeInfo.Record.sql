-- Inpatient bill items read for dept costs (RecordService.GetDeptCosts)
CREATE TABLE IF NOT EXISTS inp_bill_detail (
    patient_id varchar,
    visit_id integer
);
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS costs numeric;
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS ordered_by varchar;
