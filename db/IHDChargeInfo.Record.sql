-- Inpatient bill items read for dept costs (RecordService.GetDeptCosts)
CREATE TABLE IF NOT EXISTS inp_bill_detail (
    patient_id varchar,
    visit_id integer
);
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS item_no integer;
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS item_name varchar;
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS item_spec varchar;
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS units varchar;
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS amount numeric;
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS costs numeric;
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS charges numeric;
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS billing_date_time timestamp;
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS ordered_by varchar;
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS performed_by varchar;
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS operator_no varchar;
ALTER TABLE inp_bill_detail ADD COLUMN IF NOT EXISTS rcpt_no varchar;
