-- Reminds that an operation apply's orders clear (DataDeal.IHDRemindInfo, OperationService)
CREATE TABLE IF NOT EXISTS remind ();
ALTER TABLE remind ADD COLUMN IF NOT EXISTS patient_id varchar;
ALTER TABLE remind ADD COLUMN IF NOT EXISTS visit_id integer;
ALTER TABLE remind ADD COLUMN IF NOT EXISTS remind_index varchar;
