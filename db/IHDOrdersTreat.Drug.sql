-- Inpatient orders as dispensing saves and summarises them (DataDeal.IHDOrdersTreat, issue 9)
CREATE TABLE IF NOT EXISTS orders ();
ALTER TABLE orders ADD COLUMN IF NOT EXISTS patient_id varchar;
ALTER TABLE orders ADD COLUMN IF NOT EXISTS visit_id integer;
ALTER TABLE orders ADD COLUMN IF NOT EXISTS duration integer;
ALTER TABLE orders ADD COLUMN IF NOT EXISTS duration_units varchar;
ALTER TABLE orders ADD COLUMN IF NOT EXISTS freq_counter integer;
ALTER TABLE orders ADD COLUMN IF NOT EXISTS freq_interval integer;
ALTER TABLE orders ADD COLUMN IF NOT EXISTS freq_interval_unit varchar;
ALTER TABLE orders ADD COLUMN IF NOT EXISTS freq_detail varchar;
ALTER TABLE orders ADD COLUMN IF NOT EXISTS perform_schedule varchar;
ALTER TABLE orders ADD COLUMN IF NOT EXISTS perform_result varchar;
ALTER TABLE orders ADD COLUMN IF NOT EXISTS stop_doctor varchar;
ALTER TABLE orders ADD COLUMN IF NOT EXISTS stop_nurse varchar;
ALTER TABLE orders ADD COLUMN IF NOT EXISTS stop_order_date_time timestamp;
ALTER TABLE orders ADD COLUMN IF NOT EXISTS drug_billing_attr integer;
ALTER TABLE orders ADD COLUMN IF NOT EXISTS billing_attr integer;
ALTER TABLE orders ADD COLUMN IF NOT EXISTS last_perform_date_time timestamp;
ALTER TABLE orders ADD COLUMN IF NOT EXISTS last_accting_date_time timestamp;
